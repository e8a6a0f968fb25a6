/*
 * Tests of the editor's main work: opening files and naming the missing ones, browsing and sorting
 * keys, and saving values and comments. They also cover restoring defaults, rebuilding the
 * catalogue from CSV in a separate process, and the message shown on closing after a save.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace INIedit.Tests
{
    public class JobTests : EditorTest
    {
        [Fact]
        public void OpenShowsKeysInFileOrderAndAddsUnknownKeysToCatalogue()
        {
            Open();
            // Keys are listed in file order. The comment line and the blank line do not become
            // keys.
            Assert.Equal(new[] { "size", "name", "color" }, Keys);
            Assert.Equal("10", Get<ComboBox>("cboBoxValues").Text);
            // The value list joins the current value "10" with the catalogue's optionalValues
            // "12#20".
            Assert.Equal(new[] { "10", "12", "20" }, Get<ComboBox>("cboBoxValues").Items.Cast<string>());
            Assert.Equal(new[] { "12", "1", "99" }, new[] { "txtDefault", "txtMin", "txtMax" }.Select(t => Get<TextBox>(t).Text));
            Assert.Equal("Size of app, in px", Get<RichTextBox>("rtxtDesc").Text);
            string xml = File.ReadAllText("INIedit.xml");
            // On open, keys that the catalogue lacks are written to it with empty fields.
            Assert.Contains("Key=\"name\" legal=\"\"", xml);
            Assert.Contains("Key=\"color\" legal=\"\"", xml);
        }

        [Fact]
        public void OpenNamesWhatIsMissing()
        {
            Open(null, null);
            // Both missing files are named, the catalogue first.
            Assert.Equal("File not found: \nINIedit.xml\napp.ini\n", Status);
            form.Dispose();
            // An empty path, which Program passes when no argument is given, gives its own message
            // even without Show.
            form = new FormINIedit("");
            Assert.Equal("No file selected. Restart this editor.", Status);
        }

        [Fact]
        public void ReadCsvRebuildsCatalogue()
        {
            File.WriteAllText("app.ini", Settings);
            // A header row followed by one row. optionalValues is left empty on purpose, and
            // comments are set to "big".
            File.WriteAllText("INIedit.csv", "Key,legal,default,min,max,optionalValues,emptyAllowed,description,userComments\nsize,number,12,1,99,,0,Size,big\n");
            string exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "INIedit.exe");
            // Runs the built editor under mono with "readcsv" after the file name, in the test
            // folder.
            using (Process editor = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" app.ini readcsv") { UseShellExecute = false, WorkingDirectory = folder }))
            {
                string xml = "";
                // Polls up to 600 times at 100 ms, about a minute, until the catalogue also lists
                // "color" from app.ini.
                for (int i = 0; i < 600 && !xml.Contains("Key=\"color\""); i++)
                {
                    Thread.Sleep(100);
                    // The editor may still be writing the file, so a failed read is ignored and
                    // retried on the next pass.
                    try { xml = File.ReadAllText("INIedit.xml"); } catch (IOException) { }
                }
                editor.Kill();
                // The CSV row is copied field by field, and the header row does not become an
                // entry keyed "Key".
                Assert.Contains("<IniEntry Key=\"size\" legal=\"number\" default=\"12\" min=\"1\" max=\"99\" optionalValues=\"\" emptyAllowed=\"0\" description=\"Size\" userComments=\"big\" />", xml);
                Assert.DoesNotContain("Key=\"Key\"", xml);
            }
        }

        [Fact]
        public void BrowseShowsTheChosenKey()
        {
            Open();
            Choose("color");
            Assert.Equal("red", Get<ComboBox>("cboBoxValues").Text);
            // A key without a catalogue entry shows empty bounds and an empty description.
            Assert.Equal("", Get<TextBox>("txtMax").Text);
            Assert.Equal("", Get<RichTextBox>("rtxtDesc").Text);
        }

        [Fact]
        public void SortOrderSwitchesTheKeyList()
        {
            Open();
            Get<RadioButton>("rdoAtoZsort").PerformClick();
            Assert.Equal(new[] { "color", "name", "size" }, Keys);
            Get<RadioButton>("rdoIniSort").PerformClick();
            Assert.Equal(new[] { "size", "name", "color" }, Keys);
        }

        [Fact]
        public void SaveValueRewritesOnlyItsLineAndRefusesIllegalValues()
        {
            Open();
            // 100 is above max 99, so the save is refused and the file stays as it was.
            Get<ComboBox>("cboBoxValues").Text = "100";
            Click("btnSaveValue");
            Assert.Equal("The value cannot be higher than 99.", Status);
            Assert.Equal(Settings, File.ReadAllText("app.ini"));
            Get<ComboBox>("cboBoxValues").Text = "20";
            Click("btnSaveValue");
            Assert.Equal("Value saved successfully!", Status);
            // Only the size line changes. The comment line and the blank line are kept.
            Assert.Equal(Settings.Replace("size = 10", "size = 20"), File.ReadAllText("app.ini"));
            // Saving the same value again is refused as no change.
            Click("btnSaveValue");
            Assert.Equal("No change detected. Nothing to save.", Status);
        }

        [Fact]
        public void RestoreDefaultPutsItOnScreen()
        {
            Open();
            // The default "12" appears in the value box, but the file is not written.
            Click("btnRestoreDefault");
            Assert.Equal("12", Get<ComboBox>("cboBoxValues").Text);
            Assert.Equal("Default value set to screen. Save to update.", Status);
            Assert.Equal(Settings, File.ReadAllText("app.ini"));
        }

        [Fact]
        public void SavedCommentsAreShownWhenTheKeyIsChosenAgain()
        {
            Open();
            Choose("color");
            Get<RichTextBox>("rtxtUserComments").Text = "warm";
            Click("btnSaveComments");
            Assert.Equal("Comments saved!", Status);
            Assert.Contains("Key=\"color\" legal=\"\" default=\"\" min=\"\" max=\"\" optionalValues=\"\" emptyAllowed=\"\" description=\"\" userComments=\"warm\"", File.ReadAllText("INIedit.xml"));
            // A-Z order selects "color" first, right after the save.
            Get<RadioButton>("rdoAtoZsort").PerformClick();
            Assert.Equal("warm", Get<RichTextBox>("rtxtUserComments").Text);
        }

        [Fact]
        public void ClosingAfterASaveTellsToRestart()
        {
            Open();
            Get<ComboBox>("cboBoxValues").Text = "20";
            Click("btnSaveValue");
            string[] said = null;
            // Collects every private string field of the dialog that appears on closing. It then
            // closes that dialog so that form.Close can return.
            OnDialog(d => { said = d.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(f => f.GetValue(d)).OfType<string>().ToArray(); d.Close(); });
            form.Close();
            Assert.Contains("Restart the main app application to apply the changes.", said);
        }
    }
}
