/*
 * Exercises the Allen-Bradley tag provider from both ends: TagsSource turning a source's INI
 * memory areas into tags, and FormConfig with its add, edit and remove dialogs and OK validation.
 * Each test gets its own temp config directory, and the constructor clears the static Common
 * selections that the form reads and writes. Helpers persist a station and area string through
 * ABPLCConfig, open the form, and press buttons via Dialogs.Answer with one step per window that
 * appears. They also flatten both the list rows and Common.Saved_MemoryAreas to "type/file/size"
 * text, so one expected string checks both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TagSourceLibrary.Config;
using TagSourceLibrary.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ABPLCTagProvider.Tests
{
    public class ProviderTests : IDisposable
    {
        private const string SOURCE = "Src";
        private const int N_TYPE = 4;
        /// <summary>
        /// The area list a fresh source shows, as "type/file/size" rows joined by ';', the same
        /// format Rows and Saved produce; the INI stores this text with a trailing ';' (see
        /// OkSavesTheSource).
        /// </summary>
        private const string DEFAULT_ROWS = "I/0/32;O/0/32;S/0/32;B/3/255;T/4/255;C/5/255;R/6/255;N/7/255;F/8/255";
        /// <summary>
        /// Unique per test instance so no config file leaks between tests; Dispose deletes it
        /// recursively.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "abplc-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every opened form is tracked so Dispose can release it even when an assert fails first.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();

        public ProviderTests()
        {
            Directory.CreateDirectory(_dir);
            // Null so each test starts with no saved areas; opening a form fills this again.
            Common.Saved_MemoryAreas = null;
            Common.Selected_MemoryArea = Common.Selected_FileNumber = Common.Selected_MemoryAreaIndex = string.Empty;
            Common.Selected_PLCFamily = string.Empty;
        }

        public void Dispose()
        {
            // Forms are disposed before the directory is deleted.
            _forms.ForEach(f => f.Dispose());
            Directory.Delete(_dir, true);
        }

        private string IniFile
        {
            // The file the config writes under the directory; tests check whether it exists to
            // tell whether anything was written.
            get { return Path.Combine(_dir, "Allen-Bradley PLC5, SLC500.ini"); }
        }

        private void Save(string driverStation, string memoryAreas)
        {
            // Setting the properties alone persists them; tests read the values back through a new
            // ABPLCConfig or a newly opened form.
            ABPLCConfig config = new ABPLCConfig(_dir, SOURCE);
            config.DriverStation = driverStation;
            config.MemoryAreas = memoryAreas;
        }

        private FormConfig Open(int family = -1)
        {
            FormConfig form = new FormConfig(_dir, SOURCE, "en-US", false);
            _forms.Add(form);
            form.Show();
            // -1 leaves the combo as loaded; per later asserts, index 1 yields PLC5 and index 3
            // yields SLC500.
            if (family != -1)
            {
                Dialogs.Get<ComboBox>(form, "PLCFamilyComboBox").SelectedIndex = family;
            }
            return form;
        }

        private static string Rows(FormConfig form)
        {
            // SubItems 1 and 2 hold the file/slot and size columns.
            return string.Join(";", form.MemoryAreasListView.Items.Cast<ListViewItem>().Select(r => r.Text + "/" + r.SubItems[1].Text + "/" + r.SubItems[2].Text));
        }

        private static string Saved()
        {
            return string.Join(";", Common.Saved_MemoryAreas.Select(m => m.MemoryType + "/" + m.FileSlotNumber + "/" + m.Size));
        }

        private static List<string> Click(Form form, string button, params Action<Form>[] steps)
        {
            // The returned list holds the texts of the windows that appeared during the click, in
            // order, with each step applied to the next window; an empty list means no window
            // opened.
            return Dialogs.Answer(() => Dialogs.Get<Button>(form, button).PerformClick(), steps);
        }

        private static List<string> AddArea(FormConfig form, int typeIndex, string file, string size)
        {
            return Click(form, "AddMemoryAreaButton", Dialogs.FillArea(typeIndex, file, size));
        }

        private static void SelectRow(FormConfig form, string row)
        {
            // If the row is missing, IndexOf gives -1 and Items[-1] throws, so the test fails
            // here.
            form.MemoryAreasListView.Items[Rows(form).Split(';').ToList().IndexOf(row)].Selected = true;
        }

        [Fact]
        public void TagsSourceExpandsEachMemoryArea()
        {
            // An unrelated section precedes the source's own, so the provider must pick its
            // section by SourceName.
            File.WriteAllText(IniFile, "[Other]\nMemoryAreas=N/9/9;\n[" + SOURCE + "]\nMemoryAreas=I/0/8;O/0/0;S/0/0;B/3/0;N/7/1;T/4/0;C/5/0;R/6/0;F/8/2;ST/9/0;\n");

            Tag[] tags = new TagsSource { ConfigPath = _dir, SourceName = SOURCE }.GetTagList();
            Dictionary<string, Tag> bySource = tags.ToDictionary(t => t.SourceName);

            // The total is the sum of per-area expansions; a word-typed area adds 17 tags per word
            // (the word itself plus 16 Bool bits, as checked below), so changing any type's
            // expansion changes this figure.
            Assert.Equal(9 * 17 + 17 + 17 + 17 + 2 * 17 + 6 + 9 + 11 + 3 + 1, tags.Length);
            Tag word8 = bySource["I:0.10"];
            Assert.Equal(new[] { "I.Slot 0.10", "I_10", "Integer" }, new[] { word8.BrowseName, word8.TargetName, word8.Type.ToString() });
            Assert.Equal(16, tags.Count(t => t.SourceName.StartsWith("I:0.10.") && t.Type == TagType.Bool));
            Assert.Equal("I.Slot 0.Word 10.15", bySource["I:0.10.15"].BrowseName);
            // I/0/8 yields a word 10 but no word 8, so word numbers are not a plain 0 to size-1
            // count.
            Assert.False(bySource.ContainsKey("I:0.8"));
            Assert.Equal("S_0_15", bySource["S:0.15"].TargetName);
            Assert.Equal("N.File 7.Word 1.15", bySource["N7:1.15"].BrowseName);
            Assert.Equal(TagType.Integer, bySource["T4:0.ACC"].Type);
            Assert.Equal("T.File 4.Element 0.ACC", bySource["T4:0.ACC"].BrowseName);
            Assert.Equal(TagType.Bool, bySource["T4:0.EN"].Type);
            Assert.Equal(TagType.Bool, bySource["C5:0.CU"].Type);
            Assert.Equal(TagType.Integer, bySource["R6:0.POS"].Type);
            Assert.Equal(TagType.Float, bySource["F8:2"].Type);
            // Float browse names take the "F8.File8.n" form, unlike the "Type.File n" names of
            // other types.
            Assert.Equal("F8.File8.2", bySource["F8:2"].BrowseName);
            Assert.Equal(TagType.AfterText, bySource["ST9:0.82"].Type);
            Assert.Contains(SOURCE, bySource["T4:0.ACC"].CommUrl);
            Assert.Contains("T4:0.ACC", bySource["T4:0.ACC"].CommUrl);
        }

        [Fact]
        public void NewSourceShowsTheDefaultAreasAndNoFamily()
        {
            FormConfig form = Open();

            Assert.Equal(DEFAULT_ROWS, Rows(form));
            Assert.Equal(DEFAULT_ROWS, Saved());
            Assert.Equal(-1, Dialogs.Get<ComboBox>(form, "PLCFamilyComboBox").SelectedIndex);
            Assert.Equal(string.Empty, Common.Selected_PLCFamily);
        }

        [Fact]
        public void SavedSourceShowsAddressFamilyAndSortedAreas()
        {
            // Port 2222 is hidden in the address box while 44818 is kept (below), and SLC500
            // selects combo index 3.
            Save("10.1.2.3:2222:SLC500", "N/7/2;B/3/1;N/10/5;");
            FormConfig form = Open();

            Assert.Equal("10.1.2.3", Dialogs.Get<TextBox>(form, "PLCIPAddressTextBox").Text);
            Assert.Equal(3, Dialogs.Get<ComboBox>(form, "PLCFamilyComboBox").SelectedIndex);
            Assert.Equal("SLC500", Common.Selected_PLCFamily);
            // The rows come out in a different order than the saved text, and Saved_MemoryAreas
            // follows that same order.
            Assert.Equal("N/10/5;B/3/1;N/7/2", Rows(form));
            Assert.Equal("N/10/5;B/3/1;N/7/2", Saved());

            Save("10.1.2.3:44818:PLC5", "F/8/1;");
            Assert.Equal("10.1.2.3:44818", Dialogs.Get<TextBox>(Open(), "PLCIPAddressTextBox").Text);
        }

        [Fact]
        public void AddEditAndRemoveAMemoryArea()
        {
            FormConfig form = Open(1);

            AddArea(form, N_TYPE, "10", "20");
            // The new N area lands after the S row rather than at the end; this position is part
            // of what is checked.
            Assert.Equal("I/0/32;O/0/32;S/0/32;N/10/20;B/3/255;T/4/255;C/5/255;R/6/255;N/7/255;F/8/255", Rows(form));
            Assert.Equal(Rows(form), Saved());

            SelectRow(form, "N/10/20");
            string shown = null;
            // The step reads the edit dialog's prefilled fields before overwriting them, which
            // shows that Edit loads the selected row.
            Click(form, "EditMemoryAreaButton", dialog =>
            {
                shown = Dialogs.Get<ComboBox>(dialog, "MemoryTypeComboBox").SelectedItem + "/" + Dialogs.Get<TextBox>(dialog, "FileSlotTextBox").Text + "/" + Dialogs.Get<TextBox>(dialog, "SizeTextBox").Text;
                Dialogs.FillArea(N_TYPE, "12", "30")(dialog);
            });
            Assert.Equal("N/10/20", shown);
            Assert.Equal("I/0/32;O/0/32;S/0/32;N/12/30;B/3/255;T/4/255;C/5/255;R/6/255;N/7/255;F/8/255", Rows(form));
            Assert.Equal(Rows(form), Saved());

            SelectRow(form, "N/12/30");
            // Remove asks for confirmation; only the Yes answer lets the row go.
            Click(form, "RemoveMemoryAreaButton", box => box.DialogResult = DialogResult.Yes);
            Assert.Equal(DEFAULT_ROWS, Rows(form));
            Assert.Equal(DEFAULT_ROWS, Saved());
        }

        [Fact]
        public void OkSavesTheSource()
        {
            FormConfig form = Open(1);
            Dialogs.Get<TextBox>(form, "PLCIPAddressTextBox").Text = "10.1.2.3";

            // An empty list means OK raised no message box.
            Assert.Empty(Click(form, "ButtonOK"));

            ABPLCConfig config = new ABPLCConfig(_dir, SOURCE);
            Assert.Equal("ABTCP", config.DriverName);
            Assert.Equal(SourceConfig.CommunicationMethod.NIC, config.CommMethod);
            // With no port typed, 2222 is appended, and family index 1 is stored as PLC5.
            Assert.Equal("10.1.2.3:2222:PLC5", config.DriverStation);
            Assert.Equal(DEFAULT_ROWS + ";", config.MemoryAreas);
            Assert.Contains("CommMethod=NIC", File.ReadAllText(IniFile));
        }

        [Fact]
        public void CancelWritesNothing()
        {
            FormConfig form = Open(1);
            Dialogs.Get<TextBox>(form, "PLCIPAddressTextBox").Text = "10.1.2.3";

            // Afterwards no INI file exists at all, so not even a partial write happened.
            Click(form, "CancelMemoryAreaButton");

            Assert.False(File.Exists(IniFile));
        }

        [Fact]
        public void MemoryAreaLimitsFollowFamilyAndType()
        {
            Save("10.1.2.3:2222:PLC5", "F/8/1;");
            FormConfig form = Open();
            string[] accepted = { "MemoryArea" };
            // A refusal shows the area dialog, then the error box, then the area dialog again.
            string[] refused = { "MemoryArea", "Boundary Limit Exceeds", "MemoryArea" };

            // Under PLC5, N file 999 with size 1999 is accepted, while file 2 or size 2000 is
            // refused.
            Assert.Equal(accepted, AddArea(form, N_TYPE, "999", "1999"));
            Assert.Equal(refused, AddArea(form, N_TYPE, "2", "10"));
            Assert.Equal(refused, AddArea(form, N_TYPE, "20", "2000"));
            // Type index 0 accepts only file 0; the accepted row is stored as O/0/10 (see the
            // final rows).
            Assert.Equal(refused, AddArea(form, 0, "1", "10"));
            Assert.Equal(accepted, AddArea(form, 0, "0", "10"));
            // An empty file number adds a field message before the limit message.
            Assert.Equal(new[] { "MemoryArea", "check file/slot and size fields", "Boundary Limit Exceeds", "MemoryArea" }, AddArea(form, N_TYPE, "", "10"));
            // An oversized size number gets the normal refusal rather than an exception.
            Assert.Equal(refused, AddArea(form, N_TYPE, "20", "99999999999"));

            // Switching to SLC500 keeps the existing rows but changes the limits: N7 is accepted,
            // N8 is refused, and N9 with size 1000 is refused.
            Dialogs.Get<ComboBox>(form, "PLCFamilyComboBox").SelectedIndex = 3;
            Assert.Equal(accepted, AddArea(form, N_TYPE, "7", "10"));
            Assert.Equal(refused, AddArea(form, N_TYPE, "8", "10"));
            Assert.Equal(refused, AddArea(form, N_TYPE, "9", "1000"));

            // Only accepted entries appear, in the list's own order.
            Assert.Equal("O/0/10;N/7/10;F/8/1;N/999/1999", Rows(form));
        }

        [Fact]
        public void DuplicateIsRefusedAlsoAfterACancelledEdit()
        {
            FormConfig form = Open(1);
            // Adding a type/file pair that is already listed (N/7) yields this window sequence.
            string[] refused = { "MemoryArea", "Invalid plc family", "MemoryArea" };

            Assert.Equal(refused, AddArea(form, N_TYPE, "7", "10"));

            SelectRow(form, "N/7/255");
            // Cancelling an edit must not disturb the duplicate check, so the same add is refused
            // again below.
            Click(form, "EditMemoryAreaButton", dialog => Dialogs.Get<Button>(dialog, "ButtonCancel").PerformClick());
            Assert.Equal(refused, AddArea(form, N_TYPE, "7", "10"));

            Assert.Equal(DEFAULT_ROWS, Rows(form));
            Assert.Equal(DEFAULT_ROWS, Saved());
        }

        [Fact]
        public void OkChecksAddressFamilyAndPortInOrder()
        {
            FormConfig form = Open();
            TextBox address = Dialogs.Get<TextBox>(form, "PLCIPAddressTextBox");
            Func<string, List<string>> ok = text =>
            {
                address.Text = text;
                return Click(form, "ButtonOK");
            };

            // The checks run in a fixed order (empty address, bad IP, missing family, port out of
            // range), and only the first failure's message is shown.
            Assert.Equal(new[] { "Invalid plc ipaddress" }, ok(""));
            Assert.Equal(new[] { "Invalid IP Address" }, ok("256.1.2.3"));
            Assert.Equal(new[] { "Invalid IP Address" }, ok("167772165"));
            Assert.Equal(new[] { "Invalid plc family" }, ok("10.1.2.3"));
            Dialogs.Get<ComboBox>(form, "PLCFamilyComboBox").SelectedIndex = 1;
            Assert.Equal(new[] { "Invalid plc ipaddress" }, ok("10.1.2.3:70000"));
            // None of the failed OKs wrote the file.
            Assert.False(File.Exists(IniFile));

            // An explicit valid port is kept in DriverStation in place of 2222.
            Assert.Empty(ok("10.1.2.3:502"));
            Assert.Equal("10.1.2.3:502:PLC5", new ABPLCConfig(_dir, SOURCE).DriverStation);
        }

        [Fact]
        public void BrowseSourceNamesCarryTheFileExceptForSlotZero()
        {
            // The argument is the file/slot number as a string.
            BrowseSourceNames[] zero = Common.LoadBrowseSourceValues("0").ToArray();
            BrowseSourceNames one = Common.LoadBrowseSourceValues("1").Single(b => b.MemoryType == "I");

            Assert.Equal("I,O,S,B,N,T,C,R,F,ST", string.Join(",", zero.Select(b => b.MemoryType)));
            // Slot 0 templates omit the file number after the type letter, "1" inserts it, and S
            // never carries it.
            Assert.Equal(new[] { "I:{0}.{1}", "I:{0}.{1}.{2}" }, new[] { zero[0].Sourcename, zero[0].FieldSourcename });
            Assert.Equal(new[] { "I1:{0}.{1}", "I1:{0}.{1}.{2}", "I1_{0}" }, new[] { one.Sourcename, one.FieldSourcename, one.Targetname });
            Assert.Equal("S:{0}", Common.LoadBrowseSourceValues("1").Single(b => b.MemoryType == "S").Sourcename);
        }
    }
}
