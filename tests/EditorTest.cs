/*
 * Base for the editor tests. Each instance makes a fresh temporary folder, makes it the working
 * folder, writes the catalogue and settings files there and opens the editor on app.ini. Private
 * controls are reached by field name through reflection. The dialog helpers start a timer before
 * clicking the button that opens a modal dialog, and the timer fills and confirms the dialog while
 * it runs. Dispose closes the form, restores the working folder and deletes the temporary one.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The form reads INIedit.xml and the settings file from the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace INIedit.Tests
{
    // Opens the editor as Program does, in a folder of its own, and drives it through its controls.
    public abstract class EditorTest : IDisposable
    {
        /// <summary>
        /// Describes only "size", so "name" and "color" start without entries. The description
        /// holds #appName# and a "|", which the editor shows as "Size of app, in px".
        /// </summary>
        protected const string Catalogue = "<Root><IniEntry Key=\"size\" legal=\"number\" default=\"12\" min=\"1\" max=\"99\" optionalValues=\"12#20\" emptyAllowed=\"0\" description=\"Size of #appName#| in px\" userComments=\"\" /></Root>";
        /// <summary>
        /// Holds a comment line and a blank line, so tests can check that both survive an edit.
        /// </summary>
        protected const string Settings = "; my settings\nsize = 10\nname = abc\n\ncolor = red\n";
        /// <summary>
        /// Each test instance gets its own folder, so files left by one test never reach another.
        /// </summary>
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "INIeditTest" + Guid.NewGuid().ToString("N"));
        readonly string startFolder = Directory.GetCurrentDirectory();
        protected FormINIedit form;

        protected EditorTest()
        {
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            if (form != null)
                form.Dispose();
            Directory.SetCurrentDirectory(startFolder);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A null argument skips writing that file, so the file stays as it is, or stays absent in
        /// a fresh folder.
        /// </summary>
        protected FormINIedit Open(string settings = Settings, string catalogue = Catalogue)
        {
            if (catalogue != null)
                File.WriteAllText("INIedit.xml", catalogue);
            if (settings != null)
                File.WriteAllText("app.ini", settings);
            form = new FormINIedit("app.ini");
            form.Show();
            return form;
        }

        protected T Get<T>(string name, Form owner = null)
        {
            owner = owner ?? form;
            // Reads a private instance field by its exact name. If that name is not a field,
            // GetField returns null and the call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected string Status { get { return Get<RichTextBox>("rtbStatus").Text; } }

        protected string[] Keys { get { return Get<ComboBox>("cboBoxKeys").Items.Cast<string>().ToArray(); } }

        protected void Click(string button) { Get<Button>(button).PerformClick(); }

        /// <summary>
        /// Setting SelectedItem to a different item raises the combo box's selection-change events.
        /// </summary>
        protected void Choose(string key) { Get<ComboBox>("cboBoxKeys").SelectedItem = key; }

        protected void AddKey(string key, string value)
        {
            // The dialog action is set up before the click, because the click does not return
            // until the modal dialog closes.
            OnDialog(d => { Get<TextBox>("txtNewKey", d).Text = key; Get<TextBox>("txtNewValue", d).Text = value; Get<Button>("btnOK", d).PerformClick(); });
            Click("btnAddKey");
        }

        protected void Search(string text)
        {
            OnDialog(d => { Get<TextBox>("txtSearch", d).Text = text; Get<Button>("btnSearch", d).PerformClick(); });
            Click("btnSearchKey");
        }

        // Runs the action on the next modal dialog, once it is shown.
        protected static void OnDialog(Action<Form> act)
        {
            // Ticks run on the UI thread, so they are handled by the modal dialog's own message
            // loop while it is open.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                // No modal form is open yet, so the timer keeps running and the next tick tries
                // again.
                if (dialog == null)
                    return;
                // Disposing the timer first keeps the action from running a second time on a later
                // tick.
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }
    }
}
