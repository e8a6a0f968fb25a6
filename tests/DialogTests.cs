/*
 * Tests that fill the add-key and search dialogs through the editor that EditorTest opens. Each
 * test checks the status line, the settings file, the catalogue file and the key list.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace INIedit.Tests
{
    public class DialogTests : EditorTest
    {
        [Fact]
        public void AddKeyAppendsItToFileAndCatalogue()
        {
            Open();
            // The dialog trims the padded key and value, so app.ini gains "depth = 3" after the
            // settings that were already there.
            AddKey(" depth ", " 3 ");
            Assert.Equal("New key added successfully!", Status);
            Assert.Equal(Settings + "depth = 3\n", File.ReadAllText("app.ini"));
            Assert.Contains("<IniEntry Key=\"depth\"", File.ReadAllText("INIedit.xml"));
            // The new key goes to the end of the list in file order and becomes the shown key.
            Assert.Equal(new[] { "size", "name", "color", "depth" }, Keys);
            Assert.Equal("depth", Get<ComboBox>("cboBoxKeys").Text);
            // The reload of the catalogue keeps the descriptions converted.
            Choose("size");
            Assert.Equal("Size of app, in px", Get<RichTextBox>("rtxtDesc").Text);
        }

        [Fact]
        public void AddKeyRefusesAnExistingOrEmptyKey()
        {
            Open();
            // "Size" is refused because "size" already exists, so this check ignores case.
            AddKey("Size", "1");
            Assert.Equal("Key already exists!", Status);
            AddKey("", "1");
            Assert.Equal("Empty key!", Status);
            // Neither refusal changes the settings file.
            Assert.Equal(Settings, File.ReadAllText("app.ini"));
        }

        [Fact]
        public void AddKeyThatTheCatalogueDescribesKeepsOneEntry()
        {
            Open(Settings, Catalogue.Replace("</Root>", "<IniEntry Key=\"depth\" legal=\"text\" default=\"\" min=\"\" max=\"\" optionalValues=\"\" emptyAllowed=\"\" description=\"Depth\" userComments=\"\" /></Root>"));
            AddKey("depth", "3");
            Assert.Equal("New key added successfully!", Status);
            // Adding a key that the catalogue already describes must not write a second entry for
            // it.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(File.ReadAllText("INIedit.xml"), "Key=\"depth\""));
            form.Dispose();
            // Null arguments leave both files as the first form wrote them, so the description is
            // read back from disk.
            Open(null, null);
            Choose("depth");
            Assert.Equal("Depth", Get<RichTextBox>("rtxtDesc").Text);
        }

        [Fact]
        public void SearchNarrowsTheKeysAndReloadBringsThemBack()
        {
            Open("size = 1\nname = a\ncolor = b\nCount = 2\n");
            // The search ignores case here: "co" finds both "color" and "Count".
            Search("co");
            Assert.Equal(new[] { "color", "Count" }, Keys);
            Assert.Equal("Found 2 keys with \"co\".", Status);
            Click("btnReloadKeys");
            Assert.Equal(new[] { "size", "name", "color", "Count" }, Keys);
            // An asterisk is refused as an illegal search character.
            Search("*");
            Assert.Equal("Error. Use of illegal character for search.", Status);
            Click("btnReloadKeys");
            Search("zz");
            Assert.Equal("None of the keys contain \"zz\".", Status);
        }

        [Fact]
        public void ReloadKeepsTheCheckedSortOrder()
        {
            Open();
            Get<RadioButton>("rdoAtoZsort").PerformClick();
            // The A-Z button is still checked after the search, so the reload brings all keys back
            // in that order.
            Search("e");
            Click("btnReloadKeys");
            Assert.Equal(new[] { "color", "name", "size" }, Keys);
        }
    }
}
