/*
 * A dialog for adding or editing one PLC memory area (type, file or slot number, size) in the
 * parent config form's list. The type combo is filled from constant pairs. Choosing a type shows
 * the allowed ranges and default values for the selected PLC family, both read from the shared
 * Common state. OK checks the typed numbers against the ranges shown in the helper labels and
 * rejects duplicates. It then updates Common.Saved_MemoryAreas and rebuilds the parent's list view
 * from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ABPLCTagProvider
{
    internal sealed class MemoryArea : Form
    {
        /// <summary>
        /// Parent config form; AddMemoryArea rewrites its MemoryAreasListView directly.
        /// </summary>
        FormConfig frmConfg_Parent;
        private System.ComponentModel.IContainer components = null;
        private Button ButtonCancel;
        private Button ButtonOK;
        private Label SizeLabel;
        private Label FileSlotLabel;
        private ComboBox MemoryTypeComboBox;
        private Label MemoryTypeLabel;
        private Label LabelHelperFileSlot;
        private Label LabelHelperSize;
        private TextBox FileSlotTextBox;
        private TextBox SizeTextBox;

        public MemoryArea(FormConfig formcng)
        {
            // InitializeComponent must run first because it creates the combo box that
            // LoadMemoryTypes fills.
            InitializeComponent();
            LoadMemoryTypes();
            frmConfg_Parent = formcng;
        }
        private void LoadMemoryTypes()
        {
            // The insertion order fixes each type's combo index, which MemoryArea_Load looks up
            // through MEMORYAREAS_LIST.
            MemoryTypeComboBox.Items.Add(new MemoryAreaItem(Constants.OTYPEMEMORY_VALUE, Constants.OTYPEMEMORY_TEXT));
            MemoryTypeComboBox.Items.Add(new MemoryAreaItem(Constants.ITYPEMEMORY_VALUE, Constants.ITYPEMEMORY_TEXT));
            MemoryTypeComboBox.Items.Add(new MemoryAreaItem(Constants.STYPEMEMORY_VALUE, Constants.STYPEMEMORY_TEXT));
            MemoryTypeComboBox.Items.Add(new MemoryAreaItem(Constants.BTYPEMEMORY_VALUE, Constants.BTYPEMEMORY_TEXT));
            MemoryTypeComboBox.Items.Add(new MemoryAreaItem(Constants.NTYPEMEMORY_VALUE, Constants.NTYPEMEMORY_TEXT));
            MemoryTypeComboBox.Items.Add(new MemoryAreaItem(Constants.TTYPEMEMORY_VALUE, Constants.TTYPEMEMORY_TEXT));
            MemoryTypeComboBox.Items.Add(new MemoryAreaItem(Constants.CTYPEMEMORY_VALUE, Constants.CTYPEMEMORY_TEXT));
            MemoryTypeComboBox.Items.Add(new MemoryAreaItem(Constants.RTYPEMEMORY_VALUE, Constants.RTYPEMEMORY_TEXT));
            MemoryTypeComboBox.Items.Add(new MemoryAreaItem(Constants.FTYPEMEMORY_VALUE, Constants.FTYPEMEMORY_TEXT));
            MemoryTypeComboBox.Items.Add(new MemoryAreaItem(Constants.STTYPEMEMORY_VALUE, Constants.STTYPEMEMORY_TEXT));
            // DisplayMember and ValueMember are given as property names held in Constants.
            MemoryTypeComboBox.DisplayMember = Constants.MEMORYAREA_NAME;
            MemoryTypeComboBox.ValueMember = Constants.MEMORYAREA_ID;
        }
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void MemoryTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            LabelHelperFileSlot.Visible = true;
            LabelHelperSize.Visible = true;
            // MemoryAreaItem.ToString returns the id, so memoryType is the type id, not the
            // display name.
            String memoryType = MemoryTypeComboBox.SelectedItem.ToString();
            var defaultmemoryvalues = Constants.DEFAULT_MEMORY_VALUES.Where(x => x.MemoryType == memoryType);
            var memorylimits = Constants.MEMORY_LIMITS.Where(x => x.MemoryType == memoryType && x.PLCFamily == Common.Selected_PLCFamily);
            // If several limit rows match, the last one's values remain; if none match, the labels
            // keep their earlier text.
            foreach (var item in memorylimits)
            {
                FileSlotTextBox.Enabled = item.IsFileEnabled;
                // A "0-0" range is shown as "0"; validatelimit restores "0-0" because "0" splits
                // into a single part.
                LabelHelperFileSlot.Text = item.FileSlotRange == "0-0" ? "0" : item.FileSlotRange;
                LabelHelperSize.Text = item.SizeRange;
                FileSlotLabel.Text = item.FileSlotLabel;
            }
            foreach (var defaultmemoryvalue in defaultmemoryvalues)
            {
                FileSlotTextBox.Text = defaultmemoryvalue.FileSlotNumber;
                SizeTextBox.Text = defaultmemoryvalue.Size;
            }
        }
        /// <summary>
        /// Edit mode is signalled by Common.Selected_MemoryArea and Common.Selected_FileNumber
        /// being set; otherwise the dialog starts on the first type.
        /// </summary>
        private void MemoryArea_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Common.Selected_MemoryArea) && Common.Saved_MemoryAreas != null && !string.IsNullOrEmpty(Common.Selected_FileNumber))
            {
                var memoryElements = Common.Saved_MemoryAreas.Where(p => Common.Selected_MemoryArea == p.MemoryType && Common.Selected_FileNumber == p.FileSlotNumber);
                // MEMORYAREAS_LIST maps combo index to type id. It must follow the order of
                // LoadMemoryTypes, e.g. index 9 is "ST" only because ST is added tenth.
                string[] Values;
                foreach (var item in memoryElements)
                {
                    Values = Constants.MEMORYAREAS_LIST.Split(',');
                    foreach (string val in Values)
                    {
                        if (val.Substring(val.IndexOf(":") + 1) == item.MemoryType)
                        {
                            // Setting SelectedIndex fires SelectedIndexChanged, which writes the
                            // type's defaults into the text boxes; the two lines below then
                            // overwrite them with the saved values.
                            MemoryTypeComboBox.SelectedIndex = Convert.ToInt32(val.Substring(0, val.IndexOf(":")));
                        }
                    }
                    FileSlotTextBox.Text = item.FileSlotNumber;
                    SizeTextBox.Text = item.Size;
                }
            }
            else
            {
                // Also fires SelectedIndexChanged, so a new entry opens with the first type's
                // ranges and defaults.
                MemoryTypeComboBox.SelectedIndex = 0;
            }
        }
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // On failure validatelimit may already have shown its own message for empty fields;
            // LIMIT_ERROR follows it in the else branch.
            if (validatelimit())
            {
                String memoryType = MemoryTypeComboBox.SelectedItem.ToString();
                if (Common.Saved_MemoryAreas != null)
                {
                    // The key is the type id joined with the slot text. Entries with EditFlag set
                    // are ignored by this check.
                    bool exists = Common.Saved_MemoryAreas.Where(p => memoryType + FileSlotTextBox.Text == p.MemoryType + p.FileSlotNumber && !p.EditFlag).Any();
                    if (exists)
                    {
                        MessageBox.Show(Constants.MEMORYAREA_EXISTS, Constants.INVALID_PLC_FAMILYHEADER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        AddMemoryArea(memoryType);
                    }
                }
                else
                {
                    AddMemoryArea(memoryType);
                }
            }
            else
            {
                MessageBox.Show(Constants.LIMIT_ERROR, Constants.INVALID_LIMIT, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Expects validatelimit to have passed. Common.Selected_MemoryAreaIndex must be the
        /// list-view row of the entry being edited.
        /// </summary>
        private void AddMemoryArea(String memorytype)
        {
            // In edit mode the old row and its saved entry are removed first, so the edited entry
            // does not count as a duplicate of itself.
            if (!string.IsNullOrEmpty(Common.Selected_MemoryAreaIndex))
            {
                frmConfg_Parent.MemoryAreasListView.Items.RemoveAt(Convert.ToInt32(Common.Selected_MemoryAreaIndex));
                Common.Saved_MemoryAreas.RemoveAll(x => x.MemoryType == Common.Selected_MemoryArea && x.FileSlotNumber == Common.Selected_FileNumber);
            }
            // Skips the add only when both fields are empty; the dialog then stays open.
            if (!(string.IsNullOrEmpty(FileSlotTextBox.Text) && string.IsNullOrEmpty(SizeTextBox.Text)))
            {
                var item = new ListViewItem(memorytype);
                item.SubItems.Add(FileSlotTextBox.Text.Trim());
                item.SubItems.Add(SizeTextBox.Text.Trim());
                frmConfg_Parent.MemoryAreasListView.Items.AddRange(new ListViewItem[] { item });
                if (Common.Saved_MemoryAreas == null)
                {
                    Common.Saved_MemoryAreas = new List<MemoryAreaElements>();
                }
                Common.Saved_MemoryAreas.Add(new MemoryAreaElements()
                {
                    MemoryType = memorytype,
                    FileSlotNumber = FileSlotTextBox.Text.Trim(),
                    Size = SizeTextBox.Text.Trim(),
                    EditFlag = false
                });
                // FileSlotNumber is sorted as text, so slot "10" comes before slot "9".
                Common.Saved_MemoryAreas = Common.Saved_MemoryAreas.OrderBy(x => x.FileSlotNumber).ThenBy(y => y.MemoryType).ToList();
                // The list view is cleared and rebuilt from the sorted list, so its row order and
                // row indexes follow Saved_MemoryAreas.
                frmConfg_Parent.MemoryAreasListView.Items.Clear();
                frmConfg_Parent.MemoryAreasListView.Items.AddRange(Common.Saved_MemoryAreas.Select(r => new ListViewItem(new String[] { r.MemoryType, r.FileSlotNumber, r.Size })).ToArray());
                frmConfg_Parent.MemoryAreasListView.Refresh();
                frmConfg_Parent.Refresh();
                this.Close();
            }
        }

        /// <summary>
        /// Parses the "low-high" ranges shown in the helper labels and returns true only if both
        /// numbers fall inside them, bounds included.
        /// </summary>
        private bool validatelimit()
        {
            if (!string.IsNullOrEmpty(FileSlotTextBox.Text.Trim()) && !string.IsNullOrEmpty(SizeTextBox.Text.Trim()))
            {
                // Pasted text is not filtered by KeyPress, and a long number overflows Int32, so
                // either one fails here and gets the boundary message instead of an exception.
                if (!Int32.TryParse(FileSlotTextBox.Text.Trim(), out _) || !Int32.TryParse(SizeTextBox.Text.Trim(), out _))
                {
                    return false;
                }
                // A comma in the file-slot label marks one extra allowed value before the range.
                // Only the label's first character is taken as that value.
                string optionalfilenumber = LabelHelperFileSlot.Text.Contains(",") ? LabelHelperFileSlot.Text.Trim().Substring(0, 1) : string.Empty;
                String[] helpertext1 = LabelHelperFileSlot.Text.Split('-');
                String[] helpertext2 = LabelHelperSize.Text.Split('-');
                if (helpertext1.Length != 2)
                {
                    helpertext1 = "0-0".Split('-');
                }
                if (!string.IsNullOrEmpty(optionalfilenumber))
                {
                    // Example: label "0,3-255" splits into "0,3" and "255". The lower bound is the
                    // text after the comma (3), so slots 0 and 3 to 255 pass. The size must also
                    // lie within LabelHelperSize's range.
                    if ((((Int32.Parse(helpertext1[0].Substring(helpertext1[0].IndexOf(",") + 1))) <= Int32.Parse(FileSlotTextBox.Text.Trim())
                        && (Int32.Parse(helpertext1[1])) >= Int32.Parse(FileSlotTextBox.Text.Trim())) || (Int32.Parse(FileSlotTextBox.Text.Trim()) == Int32.Parse(optionalfilenumber)))
                        && ((Int32.Parse(helpertext2[0]) <= Int32.Parse(SizeTextBox.Text.Trim())) && (Int32.Parse(helpertext2[1]) >= Int32.Parse(SizeTextBox.Text.Trim()))))
                    {
                        return true;
                    }
                }
                else
                {
                    // Example: labels "3-255" and "1-100" accept slot 3 to 255 and size 1 to 100.
                    if ((Int32.Parse(helpertext1[0]) <= Int32.Parse(FileSlotTextBox.Text.Trim()) && (Int32.Parse(helpertext1[1])) >= Int32.Parse(FileSlotTextBox.Text.Trim())) &&
                        (Int32.Parse(helpertext2[0]) <= Int32.Parse(SizeTextBox.Text.Trim())) && (Int32.Parse(helpertext2[1]) >= Int32.Parse(SizeTextBox.Text.Trim())))
                    {
                        return true;
                    }
                }
            }
            else
            {
                MessageBox.Show(Constants.FILE_SLOT_SIZEMESSAGE, Constants.FILE_SLOT_SIZEHEADER, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached when a field is empty or a value is outside its range.
            return false;
        }

        /// <summary>
        /// Also attached to SizeTextBox. Only digits and control characters (backspace, Ctrl+V) are
        /// accepted, so pasted text is checked later in validatelimit.
        /// </summary>
        private void FileSlotTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Click, SelectedIndexChanged, KeyPress and Load handlers
        /// the form relies on. The combo is a DropDownList, so a type can only be picked from the
        /// list.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonCancel = new Button();
            this.ButtonOK = new Button();
            this.SizeLabel = new Label();
            this.FileSlotLabel = new Label();
            this.MemoryTypeComboBox = new ComboBox();
            this.MemoryTypeLabel = new Label();
            this.LabelHelperFileSlot = new Label();
            this.LabelHelperSize = new Label();
            this.FileSlotTextBox = new TextBox();
            this.SizeTextBox = new TextBox();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ButtonCancel.Location = new Point(197, 108);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(75, 23);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ButtonOK.Location = new Point(116, 108);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(75, 23);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
            // 
            // SizeLabel
            // 
            this.SizeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.SizeLabel.AutoSize = true;
            this.SizeLabel.Location = new Point(13, 80);
            this.SizeLabel.Name = "SizeLabel";
            this.SizeLabel.Size = new Size(30, 13);
            this.SizeLabel.TabIndex = 8;
            this.SizeLabel.Text = "Size:";
            // 
            // FileSlotLabel
            // 
            this.FileSlotLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.FileSlotLabel.AutoSize = true;
            this.FileSlotLabel.Location = new Point(13, 48);
            this.FileSlotLabel.Name = "FileSlotLabel";
            this.FileSlotLabel.Size = new Size(66, 13);
            this.FileSlotLabel.TabIndex = 7;
            this.FileSlotLabel.Text = "File Number:";
            // 
            // MemoryTypeComboBox
            // 
            this.MemoryTypeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.MemoryTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.MemoryTypeComboBox.FormattingEnabled = true;
            this.MemoryTypeComboBox.Location = new Point(108, 12);
            this.MemoryTypeComboBox.Name = "MemoryTypeComboBox";
            this.MemoryTypeComboBox.Size = new Size(164, 21);
            this.MemoryTypeComboBox.TabIndex = 1;
            this.MemoryTypeComboBox.SelectedIndexChanged += new EventHandler(this.MemoryTypeComboBox_SelectedIndexChanged);
            // 
            // MemoryTypeLabel
            // 
            this.MemoryTypeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.MemoryTypeLabel.AutoSize = true;
            this.MemoryTypeLabel.Location = new Point(13, 15);
            this.MemoryTypeLabel.Name = "MemoryTypeLabel";
            this.MemoryTypeLabel.Size = new Size(34, 13);
            this.MemoryTypeLabel.TabIndex = 6;
            this.MemoryTypeLabel.Text = "Type:";
            // 
            // LabelHelperFileSlot
            // 
            this.LabelHelperFileSlot.AutoSize = true;
            this.LabelHelperFileSlot.ForeColor = Color.DimGray;
            this.LabelHelperFileSlot.Location = new Point(164, 48);
            this.LabelHelperFileSlot.Name = "LabelHelperFileSlot";
            this.LabelHelperFileSlot.Size = new Size(45, 13);
            this.LabelHelperFileSlot.TabIndex = 14;
            this.LabelHelperFileSlot.Text = "helper 1";
            this.LabelHelperFileSlot.Visible = false;
            // 
            // LabelHelperSize
            // 
            this.LabelHelperSize.AutoSize = true;
            this.LabelHelperSize.ForeColor = Color.DimGray;
            this.LabelHelperSize.Location = new Point(164, 80);
            this.LabelHelperSize.Name = "LabelHelperSize";
            this.LabelHelperSize.Size = new Size(45, 13);
            this.LabelHelperSize.TabIndex = 15;
            this.LabelHelperSize.Text = "helper 2";
            this.LabelHelperSize.Visible = false;
            // 
            // FileSlotTextBox
            // 
            this.FileSlotTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.FileSlotTextBox.Location = new Point(108, 45);
            this.FileSlotTextBox.Name = "FileSlotTextBox";
            this.FileSlotTextBox.Size = new Size(50, 20);
            this.FileSlotTextBox.TabIndex = 2;
            this.FileSlotTextBox.KeyPress += new KeyPressEventHandler(this.FileSlotTextBox_KeyPress);
            // 
            // SizeTextBox
            // 
            this.SizeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.SizeTextBox.Location = new Point(108, 77);
            this.SizeTextBox.Name = "SizeTextBox";
            this.SizeTextBox.Size = new Size(50, 20);
            this.SizeTextBox.TabIndex = 3;
            this.SizeTextBox.KeyPress += new KeyPressEventHandler(this.FileSlotTextBox_KeyPress);
            // 
            // MemoryArea
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 140);
            this.Controls.Add(this.SizeTextBox);
            this.Controls.Add(this.FileSlotTextBox);
            this.Controls.Add(this.LabelHelperSize);
            this.Controls.Add(this.LabelHelperFileSlot);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.SizeLabel);
            this.Controls.Add(this.FileSlotLabel);
            this.Controls.Add(this.MemoryTypeComboBox);
            this.Controls.Add(this.MemoryTypeLabel);
            this.Name = "MemoryArea";
            this.Text = "MemoryArea";
            this.Load += new EventHandler(this.MemoryArea_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    /// <summary>
    /// One saved memory area, with its numbers kept as the trimmed text from the dialog. EditFlag
    /// set to true exempts the entry from ButtonOK_Click's duplicate check.
    /// </summary>
    internal class MemoryAreaElements
    {
        public string MemoryType { get; set; }
        public string FileSlotNumber { get; set; }
        public string Size { get; set; }
        public bool EditFlag { get; set; }
        public MemoryAreaElements()
        {
        }
    }

    /// <summary>
    /// Limits for one type in one PLC family. FileSlotRange and SizeRange are "low-high" text that
    /// validatelimit parses from the helper labels.
    /// </summary>
    internal class MemoryAreaLimits
    {
        public string MemoryType { get; set; }
        public string FileSlotLabel { get; set; }
        public string PLCFamily { get; set; }
        public bool IsFileEnabled { get; set; }
        public int FileNumberDefault { get; set; }
        public String FileSlotRange { get; set; }
        public String SizeRange { get; set; }
        public MemoryAreaLimits()
        { }
    }

    /// <summary>
    /// A combo entry pairing a type id with its display name.
    /// </summary>
    internal class MemoryAreaItem
    {
        string memoryAreaId = string.Empty;
        string memoryAreaName = string.Empty;
        public MemoryAreaItem(string sid, string sname)
        {
            this.memoryAreaId = sid;
            this.memoryAreaName = sname;
        }

        /// <summary>
        /// Returns the id, not the name; the dialog uses this string as the memory type when
        /// matching and saving.
        /// </summary>
        public override String ToString()
        {
            return this.memoryAreaId;
        }

        public string MemoryAreaId
        {
            get { return memoryAreaId; }
            set { memoryAreaId = value; }
        }
        public string MemoryAreaName
        {
            get { return memoryAreaName; }
            set { memoryAreaName = value; }
        }
    }
}
