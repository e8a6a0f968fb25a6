/*
 * Edits one settings file made of "key = value" lines in a window, guided by a catalogue of
 * per-key rules kept in an XML file in the working directory. The constructor can rebuild that XML
 * from a CSV file. It then loads the XML into a set of dictionaries keyed by setting name, reads
 * the settings file, gives every key the catalogue lacks a blank entry, and binds the key list to
 * the top combo box. Choosing a key fills the value, default, range, description and comment boxes
 * from those dictionaries. Saving a value checks it with IsLegal and rewrites the settings file
 * through a temporary file, while comments and new keys are written to the XML file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Numerics;

namespace INIedit
{
    /// <summary>
    /// The controls are built in InitializeComponent. All other state lives in the fields below and
    /// is filled by the constructor.
    /// </summary>
    public class FormINIedit : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox cboBoxKeys;
        private System.Windows.Forms.Label lblIniKey;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.ComboBox cboBoxValues;
        private System.Windows.Forms.Label lblDefault;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblUserComments;
        private System.Windows.Forms.RichTextBox rtxtDesc;
        private System.Windows.Forms.RichTextBox rtxtUserComments;
        private System.Windows.Forms.TextBox txtDefault;
        private System.Windows.Forms.Button btnSaveValue;
        private System.Windows.Forms.Button btnSaveComments;
        private System.Windows.Forms.Button btnAddKey;
        private System.Windows.Forms.Button btnSearchKey;
        private System.Windows.Forms.Button btnReloadKeys;
        private System.Windows.Forms.ToolTip MyToolTip;
        private System.Windows.Forms.Button btnRestoreDefault;
        private System.Windows.Forms.OpenFileDialog openFD;
        private System.Windows.Forms.RichTextBox rtbStatus;
        private System.Windows.Forms.TextBox txtMin;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.TextBox txtMax;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.RadioButton rdoIniSort;
        private System.Windows.Forms.RadioButton rdoAtoZsort;

        /// <summary>
        /// True only while btnAddKey_Click rebinds the key list, so cboBoxKeys_SelectedIndexChanged
        /// skips its lookups for a key whose catalogue data is not loaded yet.
        /// </summary>
        public bool newKeyTemp = false;
        /// <summary>
        /// If either of these two flags is set, FormINIedit_FormClosing shows its restart reminder.
        /// </summary>
        public bool newKeyOnSession = false;
        public bool modifiedValue = false;
        /// <summary>
        /// Set once comments are saved and never cleared. From then on, every key selection rereads
        /// all comments from the XML file.
        /// </summary>
        private bool userCommentsModified = false;

        /// <summary>
        /// Maps each key to its value as first read from the settings file. btnSaveValue_Click and
        /// btnAddKey_Click update it whenever they change the file.
        /// </summary>
        Dictionary<string, string> dictIniEntries;
        /// <summary>
        /// The same keys as listIniKeysNotSorted, in the order Array.Sort gives. It is bound when
        /// the A-Z radio button is checked.
        /// </summary>
        List<string> listIniKeysSorted;
        /// <summary>
        /// Keys in the order they first appear in the settings file; a repeated key is listed once.
        /// </summary>
        List<string> listIniKeysNotSorted;
        List<string> iniValuesList;
        public List<string> emptyList;

        /// <summary>
        /// One dictionary per XML attribute, all keyed by the same setting names. Entries are
        /// always added to all eight together, so a key found in one is in every one. A key
        /// repeated in the XML makes Add throw ArgumentException.
        /// </summary>
        Dictionary<string, string> dictLegal;
        Dictionary<string, string> dictDefault;
        Dictionary<string, string> dictMin;
        Dictionary<string, string> dictMax;
        Dictionary<string, string> dictOptionalValues;
        Dictionary<string, string> dictEmptyAllowed;
        Dictionary<string, string> dictDescription;
        Dictionary<string, string> dictUserComments;

        /// <summary>
        /// These file names are relative, so the XML, CSV and .xmt files are looked up in the
        /// process's working directory.
        /// </summary>
        string xmlFile;
        string iniFile;
        int iniFileDotIndex;
        FileInfo iniFileInfo;
        string iniFileFullPath;
        string iniFileNameOnly;
        string tmpIniToSave;

        /// <summary>
        /// Scratch values shared between handlers. optValues is set on each key selection and
        /// reused when btnSaveValue_Click refills the value list.
        /// </summary>
        string value;
        string optValues;
        /// <summary>
        /// Parsing scratch reused by the constructor and btnAddKey_Click.
        /// </summary>
        string iniLineTrimmed;
        string iniKey;
        string iniValue;
        int firstIndexOfEqualSign;

        /// <summary>
        /// An empty path skips all loading and only shows an error in the status box.
        /// InitializeComponent must run first, because the body writes to the controls.
        /// </summary>
        public FormINIedit(string myIniFile)
        {
            InitializeComponent();

            iniFile = myIniFile;
            if (iniFile != "")
            {
                TopMost = true;
                iniFileInfo = new FileInfo(iniFile);
                iniFileFullPath = iniFileInfo.FullName;
                iniFileNameOnly = iniFileInfo.Name;
                // Index where the extension starts. For example, "C:\cfg\app.ini" (14 characters)
                // with ".ini" gives 10; a name without an extension gives its full length.
                iniFileDotIndex = iniFileFullPath.Length - iniFileInfo.Extension.Length;
                string csvFile;
                string xmtFile;
                xmtFile = "INIedit.xmt";
                // The temporary file name is the full path without the file's extension plus "int",
                // e.g. "C:\cfg\app.ini" gives "C:\cfg\appint". Saves are written there first and then
                // moved over the settings file.
                tmpIniToSave = iniFileFullPath.Substring(0, iniFileDotIndex) + "int";
                csvFile = "INIedit.csv";
                xmlFile = "INIedit.xml";

                listIniKeysNotSorted = new List<string>();
                iniValuesList = new List<string>();

                dictIniEntries = new Dictionary<string, string>();
                dictLegal = new Dictionary<string, string>();
                dictDefault = new Dictionary<string, string>();
                dictMin = new Dictionary<string, string>();
                dictMax = new Dictionary<string, string>();
                dictOptionalValues = new Dictionary<string, string>();
                dictEmptyAllowed = new Dictionary<string, string>();
                dictDescription = new Dictionary<string, string>();
                dictUserComments = new Dictionary<string, string>();

                // You should check if arguments were supplied
                string[] args = Environment.GetCommandLineArgs();
                string readCSV = "";
                if (args.Length > 0)
                {
                    // Search for your value
                    foreach (string arg in args)
                    {

                        // Get value if it's there
                        if (arg.Trim().ToLower().Contains("readcsv"))
                        {
                            readCSV = "yes";
                        }
                    }
                }

                // read csv string
                if (readCSV == "yes")
                {
                    // If the CSV file is missing, the existing XML is left untouched.
                    if (File.Exists(csvFile))
                    {
                        var csv = File.ReadAllLines(csvFile);
                        // The .xmt file is deleted first because the loop below appends to it.
                        if (File.Exists(xmtFile))
                            File.Delete(xmtFile);

                        // skip header line
                        foreach (var line in csv)
                        {
                            // The comparison is by text, so every line equal to the first line is
                            // left out, not only the first.
                            if (line != csv[0]) // skip Header line
                            {
                                File.AppendAllText(xmtFile, line);
                                File.AppendAllText(xmtFile, Environment.NewLine);
                            }
                        }

                        string[] lines = File.ReadAllLines(xmtFile);

                        // Each line is split on commas and must give at least nine fields, or
                        // fields[8] throws; extra fields are ignored. For example,
                        // "Port,number,80,1,65535,,0,Listen port," gives nine fields, with empty
                        // optionalValues and userComments.
                        XElement x_element = new XElement("Root",
                             from str in lines
                             let fields = str.Split(',')
                             select new XElement("IniEntry",
                                  new XAttribute("Key", fields[0]),
                                  new XAttribute("legal", fields[1]),
                                  new XAttribute("default", fields[2]),
                                  new XAttribute("min", fields[3]),
                                  new XAttribute("max", fields[4]),
                                  new XAttribute("optionalValues", fields[5]),
                                  new XAttribute("emptyAllowed", fields[6]),
                                  new XAttribute("description", fields[7]),
                                  new XAttribute("userComments", fields[8]))
                            );

                        // This replaces the whole XML catalogue, including any comments saved in
                        // it earlier.
                        x_element.Save(xmlFile);

                        if (File.Exists(xmtFile))
                        {
                            File.Delete(xmtFile);
                        }
                    }
                }

                string missingFiles = "";
                if (File.Exists(xmlFile))
                {
                    // Read XML file
                    XDocument xDoc = XDocument.Load(xmlFile);
                    foreach (XElement entry in xDoc.Root.Elements("IniEntry"))
                    {
                        // An attribute missing from an entry becomes null through the string cast.
                        string key = (string)entry.Attribute("Key");
                        string legal = (string)entry.Attribute("legal");
                        string defaultValue = (string)entry.Attribute("default");
                        string min = (string)entry.Attribute("min");
                        string max = (string)entry.Attribute("max");                        
                        string optionalValues = (string)entry.Attribute("optionalValues");
                        string emptyAllowed = (string)entry.Attribute("emptyAllowed");
                        string description = (string)entry.Attribute("description");
                        string userComments = (string)entry.Attribute("userComments");

                        dictLegal.Add(key, legal);
                        dictDefault.Add(key, defaultValue);
                        dictMin.Add(key, min);
                        dictMax.Add(key, max);
                        dictOptionalValues.Add(key, optionalValues);
                        dictEmptyAllowed.Add(key, emptyAllowed);
                        // The CSV import splits fields on commas, so descriptions carry '|' where
                        // a comma is meant, and it is turned back here.
                        string descCommas = description.Replace('|', ',');
                        // "#appName#" becomes the settings file name without its extension, e.g.
                        // "app.ini" gives "app".
                        string descLineFinal = descCommas.Replace("#appName#", Path.GetFileNameWithoutExtension(iniFileNameOnly));
                        dictDescription.Add(key, descLineFinal);
                        dictUserComments.Add(key, userComments);
                    }
                }

                // Keys are read only when both files exist. Otherwise the key list stays unbound
                // and the status box names the missing files.
                if (File.Exists(xmlFile) && File.Exists(iniFile))
                {
                    //read .ini file
                    var lines = File.ReadAllLines(iniFile);
                    foreach (var line in lines)
                    {
                        iniLineTrimmed = line.Trim();
                        if (iniLineTrimmed.Length != 0)
                        {
                            // Blank lines, lines starting with ';' or '*', and lines without '='
                            // (such as "[Section]" headers) are skipped.
                            if (iniLineTrimmed.Substring(0, 1) != ";" && iniLineTrimmed.Substring(0, 1) != "*" && iniLineTrimmed.IndexOf('=') != -1)
                            {
                                // Splitting at the first '=' lets a value hold '='. For example,
                                // "cmd = a=b" gives key "cmd" and value "a=b".
                                firstIndexOfEqualSign = iniLineTrimmed.IndexOf('=');
                                iniKey = iniLineTrimmed.Substring(0, firstIndexOfEqualSign).Trim();
                                iniValue = iniLineTrimmed.Substring(firstIndexOfEqualSign + 1).Trim();
                                // A key that appears again, e.g. in another section, keeps its
                                // first value. A save rewrites every line with that key.
                                if (dictIniEntries.ContainsKey(iniKey))
                                    continue;
                                listIniKeysNotSorted.Add(iniKey);
                                iniValuesList.Add(iniValue);
                                dictIniEntries.Add(iniKey, iniValue);
                            }
                        }
                    }

                    // check if each key from .ini file exist in dictDefault. If not, add the key pair
                    List<string> listDictDefault = new List<string>();
                    listDictDefault.Clear();
                    foreach (KeyValuePair<string, string> item in dictDefault)
                    {
                        listDictDefault.Add(item.Key);
                    }
                    HashSet<string> hashIniKeysNotSorted = new HashSet<string>(listIniKeysNotSorted);
                    // What remains are the settings-file keys that have no catalogue entry.
                    hashIniKeysNotSorted.ExceptWith(listDictDefault);

                    XDocument xDocOut = XDocument.Load(xmlFile);

                    // Each such key gets an all-empty entry, both in the XML file and in the
                    // dictionaries, so the lookups in cboBoxKeys_SelectedIndexChanged find every
                    // listed key.
                    foreach (var item in hashIniKeysNotSorted)
                    {
                        xDocOut.Element("Root").Add(new XElement("IniEntry",
                                      new XAttribute("Key", item),
                                      new XAttribute("legal", ""),
                                      new XAttribute("default", ""),
                                      new XAttribute("min", ""),
                                      new XAttribute("max", ""),
                                      new XAttribute("optionalValues", ""),
                                      new XAttribute("emptyAllowed", ""),
                                      new XAttribute("description", ""),
                                      new XAttribute("userComments", "")));

                        dictLegal.Add(item, "");
                        dictDefault.Add(item, "");
                        dictMin.Add(item, "");
                        dictMax.Add(item, "");
                        dictOptionalValues.Add(item, "");
                        dictEmptyAllowed.Add(item, "");
                        dictDescription.Add(item, "");
                        dictUserComments.Add(item, "");
                    }
                    xDocOut.Save(xmlFile);

                    // listIniKeysSorted is the .ini keys sorted alphabetically.
                    // It is received by combobox in alphanumeric order
                    string[] arrayOfIniKeysSorted;
                    arrayOfIniKeysSorted = listIniKeysNotSorted.ToArray();
                    // Array.Sort compares strings as text, not as numbers, so "key10" comes before
                    // "key2".
                    Array.Sort(arrayOfIniKeysSorted);
                    listIniKeysSorted = arrayOfIniKeysSorted.ToList();
                    // Assigning DataSource raises SelectedIndexChanged, which fills the detail
                    // boxes for the first key. That is why the dictionaries must be complete
                    // before this point.
                    if (rdoIniSort.Checked){
                        cboBoxKeys.DataSource = listIniKeysNotSorted;
                    }else{
                        cboBoxKeys.DataSource = listIniKeysSorted;
                    }
                }

                if (File.Exists(xmlFile) == false || File.Exists(iniFile) == false)
                {
                    if (File.Exists(xmlFile) == false)
                        missingFiles = missingFiles + xmlFile + "\n";
                    if (File.Exists(iniFile) == false)
                        missingFiles = missingFiles + iniFile + "\n";
                    rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Bold);
                    rtbStatus.ForeColor = Color.Red;
                    rtbStatus.Text = "File not found: " + "\n" + missingFiles;
                }
            }

            if(iniFile == "")
            {
                rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Bold);
                rtbStatus.ForeColor = Color.Red;
                rtbStatus.Text = "No file selected. Restart this editor.";
            }
        }

        /// <summary>
        /// Runs whenever the selection or the bound list changes. Each lookup uses the indexer, so
        /// a key missing from any dictionary throws KeyNotFoundException.
        /// </summary>
        private void cboBoxKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (newKeyTemp == false)
            {
                value = dictIniEntries[cboBoxKeys.Text];
                optValues = dictOptionalValues[cboBoxKeys.Text];
                // The value box offers the current value together with the key's optional values;
                // see GetCombinedValues.
                cboBoxValues.DataSource = GetCombinedValues(value, optValues);
                cboBoxValues.Text = value;
                txtDefault.Text = dictDefault[cboBoxKeys.Text];
                txtMin.Text = dictMin[cboBoxKeys.Text];
                txtMax.Text = dictMax[cboBoxKeys.Text];
                rtxtDesc.Text = dictDescription[cboBoxKeys.Text];

                // After comments were saved, the XML on disk is newer than the dictionary, so the
                // comments are reread from it before the text box is filled.
                if(userCommentsModified == true)
                {
                    dictUserComments.Clear(); 
                    XDocument doc = XDocument.Load(xmlFile);
                    foreach (XElement entry in doc.Root.Elements("IniEntry"))
                    {
                        string key = (string)entry.Attribute("Key");                        
                        string userComments = (string)entry.Attribute("userComments");
                        dictUserComments.Add(key, userComments);
                    }
                }
                rtxtUserComments.Text = dictUserComments[cboBoxKeys.Text];

                // Filling rtxtUserComments raises its TextChanged handler, which enables this
                // button, so the button is disabled again after the text is set.
                btnSaveComments.Enabled = false;
            }
        }

        /// <summary>
        /// Checks the text in the value box against the selected key's rules. If it passes and
        /// differs from the stored value, it is written into the settings file.
        /// </summary>
        private void btnSaveValue_Click(object sender, EventArgs e)
        {
            string errMsg = "Error in attempting to save the value";
            string key = cboBoxKeys.Text;
            string currentValue = dictIniEntries.ContainsKey(key) ? dictIniEntries[key] : "";
            string valueToSave = cboBoxValues.Text;

            if (dictIniEntries.ContainsKey(key))
            {
                // IsLegal returns "ok" or the message to show.
                string legal = IsLegal(valueToSave, dictLegal[key], dictMin[key], dictMax[key], dictEmptyAllowed[key]);
                if (legal != "ok")
                {
                    rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Bold);
                    rtbStatus.ForeColor = Color.Red;
                    errMsg = legal;
                }
                else
                {
                    if (valueToSave != currentValue)
                    {
                        // A leftover temporary file would otherwise have the new lines appended to
                        // its old content.
                        if (File.Exists(tmpIniToSave))
                            File.Delete(tmpIniToSave);

                        var lines = File.ReadAllLines(iniFile);
                        // Every line is copied unchanged except active lines whose text before the
                        // first '=' equals the key exactly, including case. Each such line,
                        // wherever it sits, becomes "key = value". For example, "  Timeout=30"
                        // saved as 45 becomes "Timeout = 45" and loses its indentation.
                        foreach (var line in lines)
                        {
                            string lineTrimmed = line.Trim();
                            string[] keyValueTokens = lineTrimmed.Split(new char[] { '=' }); // 0 is key; 1 is value
                            if (lineTrimmed.Length != 0 && lineTrimmed.Substring(0, 1) != ";" && lineTrimmed.Substring(0, 1) != "*" && lineTrimmed.IndexOf('=') != -1 && (key == keyValueTokens[0].Trim() && valueToSave != currentValue)) //don't copy comments or blank lines or if user changed value
                            {
                                File.AppendAllText(tmpIniToSave, key + " = " + valueToSave);
                                File.AppendAllText(tmpIniToSave, Environment.NewLine);
                            }
                            else
                            {
                                File.AppendAllText(tmpIniToSave, line);
                                File.AppendAllText(tmpIniToSave, Environment.NewLine);
                            }
                        }

                        // The original is deleted before the move because this File.Move overload
                        // throws IOException when the destination exists.
                        if (File.Exists(iniFile))
                            File.Delete(iniFile);

                        File.Move(tmpIniToSave, iniFile);

                        cboBoxValues.DataSource = GetCombinedValues(valueToSave, optValues);

                        cboBoxValues.DataSource = emptyList;
                        cboBoxValues.Text = valueToSave;

                        // update dictIniEntries
                        dictIniEntries[cboBoxKeys.Text] = valueToSave;

                        // This makes the closing handler show the restart reminder.
                        modifiedValue = true;

                        rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Regular);
                        rtbStatus.ForeColor = Color.Black;
                        errMsg = "Value saved successfully!";
                    }
                    else
                        errMsg = "No change detected. Nothing to save.";
                }                
            }
            // Runs last, so for a key not in the settings file this message replaces the default
            // error text.
            if (dictIniEntries.ContainsKey(cboBoxKeys.Text) == false)
                errMsg = "Key not found on the .ini file.";

            rtbStatus.Text = errMsg;
        }

        /// <summary>
        /// Builds the value box's choices: the '#'-separated optional values plus the current
        /// value, with repeats dropped and sorted as text. For example, value "5" with "1#5#10"
        /// gives "1", "10", "5". A trailing '#' leaves one empty piece, which Remove drops; an
        /// empty current value adds an empty choice.
        /// </summary>
        public static string[] GetCombinedValues(string value, string optValues)
        {
            List<string> oneValue = new List<string>();
            List<string> listOptValues = new List<string>();
            oneValue.Add(value);
            string[] optValuesArray = optValues.Split(new char[] { '#' });
            listOptValues = optValuesArray.ToList();
            listOptValues.Remove("");
            var hashOptValues = new HashSet<string>(listOptValues);
            hashOptValues.UnionWith(oneValue);
            string[] arrayOpts;
            arrayOpts = new string[hashOptValues.Count];
            hashOptValues.CopyTo(arrayOpts);
            Array.Sort(arrayOpts);
            return arrayOpts;
        }

        /// <summary>
        /// Writes the comment box into the userComments attribute of the first XML entry whose Key
        /// matches exactly. First() throws if no entry matches, but the constructor gives every
        /// listed key an entry.
        /// </summary>
        private void btnSaveComments_Click(object sender, EventArgs e)
        {
            string currentKey = cboBoxKeys.Text;
            String userCommentsToSave = rtxtUserComments.Text;

            XElement xml = XElement.Load(xmlFile);
            IEnumerable<XElement> childList =
                from el in xml.Elements("IniEntry")
                where el.Attribute("Key").Value.Equals(currentKey)
                select el;
            XElement firstChild = childList.First();
            firstChild.Attribute("userComments").Value = userCommentsToSave;
            xml.Save(xmlFile);

            // Tells cboBoxKeys_SelectedIndexChanged that the comments held in memory are out of
            // date.
            userCommentsModified = true;

            rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Regular);
            rtbStatus.ForeColor = Color.Black;
            rtbStatus.Text = "Comments saved!";

            btnSaveComments.Enabled = false;
        }

        private void rtxtUserComments_TextChanged(object sender, EventArgs e)
        {
            btnSaveComments.Enabled = true;
        }

        /// <summary>
        /// Shows the add-key dialog. For a key not already present, appends "key = value" to the
        /// settings file and gives the key a catalogue entry. Whatever the outcome, the catalogue
        /// dictionaries are then reloaded from the XML file.
        /// </summary>
        private void btnAddKey_Click(object sender, EventArgs e)
        {
            string msg = "";
            FormAddNewKey FAddK = new FormAddNewKey();
            FAddK.StartPosition = FormStartPosition.CenterParent;
            FAddK.ShowDialog();
            if (FAddK.IsNewKey == true)
            {
                List<string> dictIniEntriesKeys = new List<string>(); // map all the ini keys in lower characters
                foreach (var item in dictIniEntries)
                {
                    dictIniEntriesKeys.Add(item.Key.ToLower());
                }

                // The check ignores case, so "Timeout" is refused when "timeout" exists.
                if (dictIniEntriesKeys.Contains(FAddK.GetNewKey.ToLower()) != true)
                {
                    // Set before the key list is rebound below. Otherwise the SelectedIndexChanged
                    // handler would look up the new key in dictionaries that are only reloaded at
                    // the end of this method.
                    newKeyTemp = true;
                    newKeyOnSession = true;
                    // The line goes after the last line of the file, so in a file with sections it
                    // falls under whichever section comes last.
                    File.AppendAllText(iniFile, FAddK.GetNewKey + " = " + FAddK.GetNewValue + Environment.NewLine);
                    XDocument xDoc = XDocument.Load(xmlFile);

                    // A key that the catalogue already describes keeps its one entry.
                    if (!dictDefault.ContainsKey(FAddK.GetNewKey))
                        xDoc.Element("Root").Add(new XElement("IniEntry",
                                      new XAttribute("Key", FAddK.GetNewKey),
                                      new XAttribute("default", ""),
                                      new XAttribute("optionalValues", ""),
                                      new XAttribute("description", ""),
                                      new XAttribute("userComments", ""),
                                      new XAttribute("legal", ""),
                                      new XAttribute("emptyAllowed", "")
                            ));
                    // The entry written above has no min or max attribute, so after the reload
                    // below both dictionaries hold null for this key.
                    xDoc.Save(xmlFile);

                    dictIniEntries.Add(FAddK.GetNewKey, FAddK.GetNewValue);

                    listIniKeysNotSorted.Clear();
                    // The file-order list is rebuilt from the dictionary keys, which now include
                    // the new key.
                    listIniKeysNotSorted = new List<string>(dictIniEntries.Keys);
                    string[] arrayOfIniKeysSorted;
                    arrayOfIniKeysSorted = listIniKeysNotSorted.ToArray();
                    Array.Sort(arrayOfIniKeysSorted);
                    listIniKeysSorted = arrayOfIniKeysSorted.ToList();

                    if (rdoIniSort.Checked)
                    {
                        cboBoxKeys.DataSource = listIniKeysNotSorted;
                    }
                    if (rdoAtoZsort.Checked)
                    {
                        cboBoxKeys.DataSource = listIniKeysSorted;
                    }
                    // Selects the new key by its text. The detail boxes are then cleared by hand
                    // because the selection handler is switched off.
                    cboBoxKeys.Text = FAddK.GetNewKey;

                    cboBoxValues.DataSource = emptyList;
                    cboBoxValues.Text = FAddK.GetNewValue;

                    txtDefault.Text = "";
                    txtMin.Text = "";
                    txtMax.Text = "";
                    rtxtDesc.Text = "";
                    rtxtUserComments.Text = "";

                    rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Regular);
                    rtbStatus.ForeColor = Color.Black;
                    msg = "New key added successfully!";
                }
                else
                {
                    rtbStatus.ForeColor = Color.Red;
                    rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Bold);
                    msg = "Key already exists!";
                }
            }
            else
            {
                rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Bold);
                rtbStatus.ForeColor = Color.Red;
                msg = "Empty key!";
            }
            newKeyTemp = false;

            rtbStatus.Text = msg;

            // Reloading from the XML file brings in the entry just added, so the handler can find
            // the new key on its next selection.
            dictLegal.Clear();
            dictDefault.Clear();
            dictMin.Clear();
            dictMax.Clear();
            dictOptionalValues.Clear();
            dictEmptyAllowed.Clear();
            dictDescription.Clear();
            dictUserComments.Clear();

            XDocument doc = XDocument.Load(xmlFile);
            foreach (XElement entry in doc.Root.Elements("IniEntry"))
            {
                string key = (string)entry.Attribute("Key");
                string legal = (string)entry.Attribute("legal");
                string defaultValue = (string)entry.Attribute("default");
                string min = (string)entry.Attribute("min");
                string max = (string)entry.Attribute("max");
                string optionalValues = (string)entry.Attribute("optionalValues");
                string emptyAllowed = (string)entry.Attribute("emptyAllowed");
                string description = (string)entry.Attribute("description");
                string userComments = (string)entry.Attribute("userComments");


                dictLegal.Add(key, legal);
                dictDefault.Add(key, defaultValue);
                dictMin.Add(key, min);
                dictMax.Add(key, max);
                dictOptionalValues.Add(key, optionalValues);
                dictEmptyAllowed.Add(key, emptyAllowed);
                dictDescription.Add(key, description.Replace('|', ',').Replace("#appName#", Path.GetFileNameWithoutExtension(iniFileNameOnly)));
                dictUserComments.Add(key, userComments);
            }

            // Only iniValuesList grows here; the key lists and dictIniEntries are left as they
            // are.
            if (File.Exists(iniFile))
            {
                //read .ini file
                var lines = File.ReadAllLines(iniFile);
                foreach (var line in lines)
                {
                    iniLineTrimmed = line.Trim();
                    if (iniLineTrimmed.Length != 0)
                    {
                        if (iniLineTrimmed.Substring(0, 1) != ";" && iniLineTrimmed.Substring(0, 1) != "*" && iniLineTrimmed.IndexOf('=') != -1)
                        {
                            firstIndexOfEqualSign = iniLineTrimmed.IndexOf('=');
                            iniKey = iniLineTrimmed.Substring(0, firstIndexOfEqualSign).Trim();
                            iniValue = iniLineTrimmed.Substring(firstIndexOfEqualSign + 1).Trim();
                            iniValuesList.Add(iniValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Narrows the key list to keys that contain the entered text, ignoring case, and swaps the
        /// search button for the reload button.
        /// </summary>
        private void btnSearchKey_Click(object sender, EventArgs e)
        {
            FormSearch FSearch = new FormSearch();
            FSearch.ShowDialog();
            string keyTextToSearch = FSearch.KeyTextToSearch;
            try
            {
                // Backslash, '*', '?' and parentheses are refused. The other characters are
                // escaped before the text is used as a regular expression, so they match themselves.
                if (!keyTextToSearch.Contains('\\') && !keyTextToSearch.Contains('*') && !keyTextToSearch.Contains('?') 
                    && !keyTextToSearch.Contains('(') && !keyTextToSearch.Contains(')'))
                {
                    // theText is used only in the status message.
                    string theText = string.Empty;
                    var tokens = keyTextToSearch.ToCharArray();
                    foreach (var token in tokens)
                    {
                        var field = token.ToString();
                        // The status below shows '+' as "\+".
                        if (field == "+")
                            field = @"\+";
                        theText = theText + field;
                    }
                    List<string> listIniKeysLower = new List<string>();
                    listIniKeysLower.Clear();
                    foreach (var item in listIniKeysNotSorted)
                    {
                        listIniKeysLower.Add(item.ToLower());
                    }

                    // Regex.Escape makes the pattern literal, so this is a plain substring test:
                    // "time" matches both "Timeout" and "MaxTime".
                    Regex regEx = new Regex(Regex.Escape(keyTextToSearch.ToLower()));
                    var result = listIniKeysLower.Where(item => regEx.IsMatch(item)).ToList();

                    List<string> ListSearch = new List<string>();
                    ListSearch.Clear();
                    // Matches are mapped back to their original spelling and kept in settings-file
                    // order, whichever sort is chosen.
                    foreach (var item in listIniKeysNotSorted)
                    {
                        if (result.Contains(item.ToLower()))
                        {
                            ListSearch.Add(item);
                        }
                    }

                    cboBoxKeys.DataSource = ListSearch;
                    var keysNumberFound = ListSearch.Count.ToString();

                    // The count chooses the wording: 0 is shown as an error, 1 as singular and any
                    // higher count as plural.
                    switch (ListSearch.Count)
                    {
                        case 0:
                            rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Bold);
                            rtbStatus.ForeColor = Color.Red;
                            rtbStatus.Text = "None of the keys contain \"" + theText + "\".";
                            break;
                        case 1:
                            rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Regular);
                            rtbStatus.ForeColor = Color.Black;
                            rtbStatus.Text = "Found " + keysNumberFound + " key with \"" + theText + "\".";
                            break;
                        default:
                            rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Regular);
                            rtbStatus.ForeColor = Color.Black;
                            rtbStatus.Text = "Found " + keysNumberFound + " keys with \"" + theText + "\".";
                            break;
                    }
                }
                else
                {
                    rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Bold);
                    rtbStatus.ForeColor = Color.Red;
                    rtbStatus.Text = "Error. Use of illegal character for search.";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // The two buttons share one spot, so only one is visible at a time. This swap also
            // happens after refused text or an exception.
            btnReloadKeys.Visible = true;
            btnSearchKey.Visible = false;
        }

        private void btnReloadKeys_Click(object sender, EventArgs e)
        {
            // Restores the full list in the order the radio buttons select.
            cboBoxKeys.DataSource = rdoIniSort.Checked ? listIniKeysNotSorted : listIniKeysSorted;
            btnReloadKeys.Visible = false;
            btnSearchKey.Visible = true;
            rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Regular);
            rtbStatus.ForeColor = Color.Black;
            rtbStatus.Text = "Full key list reloaded";
        }

        private void btnRestoreDefault_Click(object sender, EventArgs e)
        {
            // Only the screen changes. The value is checked and written only when
            // btnSaveValue_Click runs.
            cboBoxValues.Text = txtDefault.Text;
            rtbStatus.Font = new Font(rtbStatus.Font, FontStyle.Bold);
            rtbStatus.ForeColor = Color.Black;
            rtbStatus.Text = "Default value set to screen. Save to update.";
        }

        /// <summary>
        /// Returns "ok" or a message for the user. The criteria string picks the check, and min,
        /// max and emptyAllowed are used as stored in the catalogue.
        /// </summary>
        private static string IsLegal(string value, string criteria, string min, string max, string emptyAllowed)
        {
            string valid = "ok";
            // if empty value and emptyAllowed=0 return ERROR 
            if (value == "" && emptyAllowed == "0")
            {
                valid = "This key cannot accept an empty value!";
            }
            else
            {
                switch (criteria)
                {
                    // Any text is accepted.
                    case "text":
                        break;
                    case "bool":
                        if (value != "0" && value != "1" && value != "")
                        {
                            valid = "The legal values are 0 or 1 (or empty).";
                        }
                        break;
                    case "number":
                            // accept drops below 1 at the first non-digit, so signs, decimal
                            // points and spaces fail: "-5" and "1.5" are refused, while "" passes
                            // and "007" is accepted.
                            int accept = 1;
                        foreach (var c in value.ToCharArray())
                        {
                            if (!char.IsDigit(c))
                                accept--;
                        }
                        if (accept < 1)
                        {
                            valid = ("Legal value is only positive integer.");
                            break;
                        }
                        // An empty value skips both range checks, so it is limited only by
                        // emptyAllowed. min and max must parse as int, or Convert.ToInt32 throws
                        // FormatException.
                        if (min != "" && value != "")
                        {
                            // Both bounds are inclusive, e.g. with min 1 and max 10, the values 1
                            // and 10 are accepted. The value may have more digits than an int holds.
                            if (BigInteger.Parse(value) < Convert.ToInt32(min))
                            {
                                valid = ("The value cannot be smaller than " + min + ".");
                            }
                        }
                        // For example, with min 1, max 100 and value 250, the check 250 > 100
                        // gives the max message.
                        if (max != "" && value != "")
                        {
                            if (BigInteger.Parse(value) > Convert.ToInt32(max))
                            {
                                valid = ("The value cannot be higher than " + max + ".");
                            }
                        }
                        break;
                    default:
                        // Any other criteria text containing '#' is the list of the only accepted
                        // values, compared exactly, including case. With "low#mid#high", "mid"
                        // passes, "Mid" fails and the message lists "low, mid, high". Criteria
                        // without '#', such as an empty string, accept anything.
                        if (criteria.Contains('#'))
                        {
                            string[] arrayCriteria = criteria.Split(new char[] { '#' });
                            if (!arrayCriteria.Contains(value))
                            {
                                string combinedValues = criteria.Replace("#", ", ");
                                valid = "The valid values for this key are only " + combinedValues + ".";
                            }
                        }
                        break;
                }
            }

            return valid;
        }

        /// <summary>
        /// The restart reminder appears only if a value was saved or a key was added in this
        /// session.
        /// </summary>
        private void FormINIedit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (newKeyOnSession == true || modifiedValue == true)
            {
                // The file name without its last four characters, e.g. "app.ini" gives "app".
                string appName = iniFileNameOnly.Substring(0, iniFileNameOnly.Length - 4);
                MessageBox.Show("Restart the main " + appName + " application to apply the changes.");
            }
        }

        /// <summary>
        /// Rebinding raises SelectedIndexChanged, which refills the detail boxes for the first key
        /// in the new order.
        /// </summary>
        private void rdoIniSort_CheckedChanged(object sender, EventArgs e)
        {
            cboBoxKeys.DataSource = listIniKeysNotSorted;
        }

        private void rdoAtoZsort_CheckedChanged(object sender, EventArgs e)
        {
            cboBoxKeys.DataSource = listIniKeysSorted;
        }

        /// <summary>
        /// Disposes the designer container (and with it the tooltip) before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the event handlers. The search and reload
        /// buttons share one position with reload hidden, the comment save button starts disabled,
        /// and the default, min, max and description boxes are read-only. The file-order radio
        /// button is checked before its handler is attached, so nothing is rebound while the form
        /// is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormINIedit));
            this.cboBoxKeys = new System.Windows.Forms.ComboBox();
            this.lblIniKey = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.cboBoxValues = new System.Windows.Forms.ComboBox();
            this.lblDefault = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblUserComments = new System.Windows.Forms.Label();
            this.rtxtDesc = new System.Windows.Forms.RichTextBox();
            this.rtxtUserComments = new System.Windows.Forms.RichTextBox();
            this.txtDefault = new System.Windows.Forms.TextBox();
            this.MyToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnRestoreDefault = new System.Windows.Forms.Button();
            this.btnSearchKey = new System.Windows.Forms.Button();
            this.btnAddKey = new System.Windows.Forms.Button();
            this.btnSaveComments = new System.Windows.Forms.Button();
            this.btnSaveValue = new System.Windows.Forms.Button();
            this.btnReloadKeys = new System.Windows.Forms.Button();
            this.openFD = new System.Windows.Forms.OpenFileDialog();
            this.rtbStatus = new System.Windows.Forms.RichTextBox();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.lblMax = new System.Windows.Forms.Label();
            this.rdoIniSort = new System.Windows.Forms.RadioButton();
            this.rdoAtoZsort = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // cboBoxKeys
            // 
            this.cboBoxKeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cboBoxKeys.FormattingEnabled = true;
            this.cboBoxKeys.Location = new System.Drawing.Point(14, 57);
            this.cboBoxKeys.Name = "cboBoxKeys";
            this.cboBoxKeys.Size = new System.Drawing.Size(270, 24);
            this.cboBoxKeys.TabIndex = 0;
            this.cboBoxKeys.SelectedIndexChanged += new System.EventHandler(this.cboBoxKeys_SelectedIndexChanged);
            // 
            // lblIniKey
            // 
            this.lblIniKey.AutoSize = true;
            this.lblIniKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblIniKey.Location = new System.Drawing.Point(14, 38);
            this.lblIniKey.Name = "lblIniKey";
            this.lblIniKey.Size = new System.Drawing.Size(31, 16);
            this.lblIniKey.TabIndex = 1;
            this.lblIniKey.Text = "Key";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblValue.Location = new System.Drawing.Point(14, 93);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(43, 16);
            this.lblValue.TabIndex = 3;
            this.lblValue.Text = "Value";
            // 
            // cboBoxValues
            // 
            this.cboBoxValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cboBoxValues.FormattingEnabled = true;
            this.cboBoxValues.Location = new System.Drawing.Point(14, 112);
            this.cboBoxValues.Name = "cboBoxValues";
            this.cboBoxValues.Size = new System.Drawing.Size(270, 24);
            this.cboBoxValues.TabIndex = 1;
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = true;
            this.lblDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDefault.Location = new System.Drawing.Point(179, 147);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(50, 16);
            this.lblDefault.TabIndex = 5;
            this.lblDefault.Text = "Default";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDesc.Location = new System.Drawing.Point(14, 197);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(76, 16);
            this.lblDesc.TabIndex = 9;
            this.lblDesc.Text = "Description";
            // 
            // lblUserComments
            // 
            this.lblUserComments.AutoSize = true;
            this.lblUserComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblUserComments.Location = new System.Drawing.Point(14, 322);
            this.lblUserComments.Name = "lblUserComments";
            this.lblUserComments.Size = new System.Drawing.Size(104, 16);
            this.lblUserComments.TabIndex = 11;
            this.lblUserComments.Text = "User Comments";
            // 
            // rtxtDesc
            // 
            this.rtxtDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.rtxtDesc.Location = new System.Drawing.Point(14, 218);
            this.rtxtDesc.Name = "rtxtDesc";
            this.rtxtDesc.ReadOnly = true;
            this.rtxtDesc.Size = new System.Drawing.Size(382, 96);
            this.rtxtDesc.TabIndex = 3;
            this.rtxtDesc.Text = "";
            // 
            // rtxtUserComments
            // 
            this.rtxtUserComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.rtxtUserComments.Location = new System.Drawing.Point(14, 343);
            this.rtxtUserComments.Name = "rtxtUserComments";
            this.rtxtUserComments.Size = new System.Drawing.Size(328, 44);
            this.rtxtUserComments.TabIndex = 4;
            this.rtxtUserComments.Text = "";
            this.rtxtUserComments.TextChanged += new System.EventHandler(this.rtxtUserComments_TextChanged);
            // 
            // txtDefault
            // 
            this.txtDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtDefault.Location = new System.Drawing.Point(182, 166);
            this.txtDefault.Name = "txtDefault";
            this.txtDefault.ReadOnly = true;
            this.txtDefault.Size = new System.Drawing.Size(102, 22);
            this.txtDefault.TabIndex = 2;
            // 
            // btnRestoreDefault
            // 
            this.btnRestoreDefault.Image = global::INIedit.Properties.Resources.RestoreDefault;
            this.btnRestoreDefault.Location = new System.Drawing.Point(348, 111);
            this.btnRestoreDefault.Name = "btnRestoreDefault";
            this.btnRestoreDefault.Size = new System.Drawing.Size(48, 44);
            this.btnRestoreDefault.TabIndex = 9;
            this.MyToolTip.SetToolTip(this.btnRestoreDefault, "Restore default value (for the selected key)");
            this.btnRestoreDefault.UseVisualStyleBackColor = true;
            this.btnRestoreDefault.Click += new System.EventHandler(this.btnRestoreDefault_Click);
            // 
            // btnSearchKey
            // 
            this.btnSearchKey.Image = global::INIedit.Properties.Resources.Search;
            this.btnSearchKey.Location = new System.Drawing.Point(290, 57);
            this.btnSearchKey.Name = "btnSearchKey";
            this.btnSearchKey.Size = new System.Drawing.Size(48, 44);
            this.btnSearchKey.TabIndex = 5;
            this.MyToolTip.SetToolTip(this.btnSearchKey, "Search");
            this.btnSearchKey.UseVisualStyleBackColor = true;
            this.btnSearchKey.Click += new System.EventHandler(this.btnSearchKey_Click);
            // 
            // btnAddKey
            // 
            this.btnAddKey.Image = global::INIedit.Properties.Resources.AddKey;
            this.btnAddKey.Location = new System.Drawing.Point(348, 57);
            this.btnAddKey.Name = "btnAddKey";
            this.btnAddKey.Size = new System.Drawing.Size(48, 44);
            this.btnAddKey.TabIndex = 7;
            this.MyToolTip.SetToolTip(this.btnAddKey, "Add new key");
            this.btnAddKey.UseVisualStyleBackColor = true;
            this.btnAddKey.Click += new System.EventHandler(this.btnAddKey_Click);
            // 
            // btnSaveComments
            // 
            this.btnSaveComments.Enabled = false;
            this.btnSaveComments.Image = global::INIedit.Properties.Resources.SaveCommnets;
            this.btnSaveComments.Location = new System.Drawing.Point(348, 343);
            this.btnSaveComments.Name = "btnSaveComments";
            this.btnSaveComments.Size = new System.Drawing.Size(48, 44);
            this.btnSaveComments.TabIndex = 10;
            this.MyToolTip.SetToolTip(this.btnSaveComments, "Save my comments");
            this.btnSaveComments.UseVisualStyleBackColor = true;
            this.btnSaveComments.Click += new System.EventHandler(this.btnSaveComments_Click);
            // 
            // btnSaveValue
            // 
            this.btnSaveValue.Image = global::INIedit.Properties.Resources.Save;
            this.btnSaveValue.Location = new System.Drawing.Point(290, 111);
            this.btnSaveValue.Name = "btnSaveValue";
            this.btnSaveValue.Size = new System.Drawing.Size(48, 44);
            this.btnSaveValue.TabIndex = 8;
            this.MyToolTip.SetToolTip(this.btnSaveValue, "Save value");
            this.btnSaveValue.UseVisualStyleBackColor = true;
            this.btnSaveValue.Click += new System.EventHandler(this.btnSaveValue_Click);
            // 
            // btnReloadKeys
            // 
            this.btnReloadKeys.Image = global::INIedit.Properties.Resources.Reload;
            this.btnReloadKeys.Location = new System.Drawing.Point(290, 57);
            this.btnReloadKeys.Name = "btnReloadKeys";
            this.btnReloadKeys.Size = new System.Drawing.Size(48, 44);
            this.btnReloadKeys.TabIndex = 6;
            this.MyToolTip.SetToolTip(this.btnReloadKeys, "Reload all keys");
            this.btnReloadKeys.UseVisualStyleBackColor = true;
            this.btnReloadKeys.Visible = false;
            this.btnReloadKeys.Click += new System.EventHandler(this.btnReloadKeys_Click);
            // 
            // openFD
            // 
            this.openFD.FileName = "openFileDialog1";
            // 
            // rtbStatus
            // 
            this.rtbStatus.BackColor = System.Drawing.SystemColors.Control;
            this.rtbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.rtbStatus.Location = new System.Drawing.Point(14, 397);
            this.rtbStatus.Name = "rtbStatus";
            this.rtbStatus.Size = new System.Drawing.Size(382, 27);
            this.rtbStatus.TabIndex = 13;
            this.rtbStatus.Text = "";
            // 
            // txtMin
            // 
            this.txtMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtMin.Location = new System.Drawing.Point(14, 166);
            this.txtMin.Name = "txtMin";
            this.txtMin.ReadOnly = true;
            this.txtMin.Size = new System.Drawing.Size(71, 22);
            this.txtMin.TabIndex = 14;
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblMin.Location = new System.Drawing.Point(11, 147);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(32, 16);
            this.lblMin.TabIndex = 15;
            this.lblMin.Text = "Min.";
            // 
            // txtMax
            // 
            this.txtMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtMax.Location = new System.Drawing.Point(97, 166);
            this.txtMax.Name = "txtMax";
            this.txtMax.ReadOnly = true;
            this.txtMax.Size = new System.Drawing.Size(72, 22);
            this.txtMax.TabIndex = 16;
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblMax.Location = new System.Drawing.Point(94, 147);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(36, 16);
            this.lblMax.TabIndex = 17;
            this.lblMax.Text = "Max.";
            // 
            // rdoIniSort
            // 
            this.rdoIniSort.AutoSize = true;
            this.rdoIniSort.Checked = true;
            this.rdoIniSort.Location = new System.Drawing.Point(14, 12);
            this.rdoIniSort.Name = "rdoIniSort";
            this.rdoIniSort.Size = new System.Drawing.Size(82, 17);
            this.rdoIniSort.TabIndex = 18;
            this.rdoIniSort.TabStop = true;
            this.rdoIniSort.Text = "INI file order";
            this.rdoIniSort.UseVisualStyleBackColor = true;
            this.rdoIniSort.CheckedChanged += new System.EventHandler(this.rdoIniSort_CheckedChanged);
            // 
            // rdoAtoZsort
            // 
            this.rdoAtoZsort.AutoSize = true;
            this.rdoAtoZsort.Location = new System.Drawing.Point(104, 12);
            this.rdoAtoZsort.Name = "rdoAtoZsort";
            this.rdoAtoZsort.Size = new System.Drawing.Size(89, 17);
            this.rdoAtoZsort.TabIndex = 19;
            this.rdoAtoZsort.Text = "A-Z sort order";
            this.rdoAtoZsort.UseVisualStyleBackColor = true;
            this.rdoAtoZsort.CheckedChanged += new System.EventHandler(this.rdoAtoZsort_CheckedChanged);
            // 
            // FormINIedit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 436);
            this.Controls.Add(this.rdoAtoZsort);
            this.Controls.Add(this.rdoIniSort);
            this.Controls.Add(this.txtMax);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.rtbStatus);
            this.Controls.Add(this.btnRestoreDefault);
            this.Controls.Add(this.btnAddKey);
            this.Controls.Add(this.btnSaveComments);
            this.Controls.Add(this.btnSaveValue);
            this.Controls.Add(this.txtDefault);
            this.Controls.Add(this.rtxtUserComments);
            this.Controls.Add(this.rtxtDesc);
            this.Controls.Add(this.lblUserComments);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.cboBoxValues);
            this.Controls.Add(this.lblIniKey);
            this.Controls.Add(this.cboBoxKeys);
            this.Controls.Add(this.btnReloadKeys);
            this.Controls.Add(this.btnSearchKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormINIedit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "INI edit 1.10";
            this.MyToolTip.SetToolTip(this, "Restore default value for this key");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormINIedit_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
