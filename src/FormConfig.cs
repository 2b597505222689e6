/*
 * Edits one PLC tag source's connection settings in a dialog: the PLC address and port, the PLC
 * family, and a list of memory areas. The constructor fills the family list and then restores the
 * saved DriverStation and MemoryAreas settings, or shows default memory areas if none were saved.
 * Memory areas are held in two places that are kept in step: the rows of MemoryAreasListView and
 * the static Common.Saved_MemoryAreas list. Add and Edit open a modal MemoryArea dialog, passing
 * this form and the selection through the static Common.Selected_* fields. OK validates the input,
 * then writes DriverStation as "ip:port:familyId" and MemoryAreas as "type/slot/size;" entries to
 * the ABPLCConfig.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net;

namespace ABPLCTagProvider
{
    public partial class FormConfig : Form    

    {
        /// <summary>
        /// Pairs a family id with a display name for the family combo box; the id is the value that
        /// gets stored and shared.
        /// </summary>
        public class FamilyListItem
        {
            private string plcFamilyId = string.Empty;
            private string plcFamilyName = string.Empty;

            public FamilyListItem(string sid, string sname)
            {
                plcFamilyId = sid;
                plcFamilyName = sname;
            }

            /// <summary>
            /// Returns the id, not the name, so SelectedItem.ToString() gives the id that Ok_Click
            /// writes into DriverStation and that the SelectedIndexChanged handler copies to
            /// Common.Selected_PLCFamily.
            /// </summary>
            public override string ToString()
            {
                return plcFamilyId;
            }

            public string PLCFamilyId
            {
                get
                {
                    return plcFamilyId;
                }

                set
                {
                    plcFamilyId = value;
                }
            }

            public string PLCFamilyName
            {
                get
                {
                    return plcFamilyName;
                }
                set
                {
                    plcFamilyName = value;
                }
            }
        }
        /// <summary>
        /// Settings store for this source; it is read when the dialog opens and written only when
        /// OK passes validation.
        /// </summary>
        private ABPLCConfig _config;
        public FormConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: InitializeComponent creates the controls, LoadPlcFamily fills the
        /// combo box, and only then can LoadPreConfiguredValue select a family by index.
        /// </summary>
        public FormConfig(string configPath, string source, string language, Boolean disableOk)
        {
            _config = new ABPLCConfig(configPath, source);
            InitializeComponent();
            // With disableOk the dialog can be looked at and cancelled, but not saved.
            ButtonOK.Enabled = !disableOk;
            LoadPlcFamily();
            LoadPreConfiguredValue();
        }

        /// <summary>
        /// Method to add the plc family to list
        /// </summary>
        private void LoadPlcFamily()
        {
            // The order of these four items fixes the combo indexes that LoadPreConfiguredValue
            // takes from Constants.PLC_FAMILY, so reordering them changes which family gets
            // restored.
            PLCFamilyComboBox.Items.Add(new FamilyListItem(Constants.PLC2_VALUE, Constants.PLC2_TEXT));
            PLCFamilyComboBox.Items.Add(new FamilyListItem(Constants.PLC5_VALUE, Constants.PLC5_TEXT));
            PLCFamilyComboBox.Items.Add(new FamilyListItem(Constants.PLC5S_VALUE, Constants.PLC5S_TEXT));
            PLCFamilyComboBox.Items.Add(new FamilyListItem(Constants.SLC500_VALUE, Constants.SLC500_TEXT));
            PLCFamilyComboBox.DisplayMember = Constants.FAMILY_NAME;
            PLCFamilyComboBox.ValueMember = Constants.FAMILY_ID;
        }

        /// <summary>
        /// Method to Load memory areas added to list
        /// </summary>
        private void LoadPreConfiguredValue()
        {
            // A saved DriverStation means an earlier OK wrote settings, so they are restored;
            // otherwise the default memory areas are shown.
            if (!string.IsNullOrEmpty(_config.DriverStation))
            {
                string driverStation = _config.DriverStation;

                //set up last used memory areas
                String memoryAreas = _config.MemoryAreas.Trim().Replace("\r\n", string.Empty);

                // Parses the format Ok_Click writes; RemoveEmptyEntries drops the empty piece
                // after the trailing ';', e.g. "N/7/10;B/3/5;" gives ["N/7/10", "B/3/5"].
                var memAreaList = new List<string>(memoryAreas.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries));
                var memories = from n in memAreaList
                               let parts = n.Split('/')
                               select new
                               {
                                   // Each entry needs at least three '/'-separated parts, or
                                   // parts[1] or parts[2] throws when the query is enumerated; any
                                   // extra parts are ignored.
                                   MemoryType = parts[0],
                                   FileSlotNumber = parts[1],
                                   Size = parts[2]
                               };

                // To sort Alphabetically based
                var sortedMemories = memories.OrderBy(x => x.FileSlotNumber).ThenBy(y => y.MemoryType);

                // sortedMemories is lazy and is enumerated twice, here and for the rows, giving
                // the same order both times. FileSlotNumber sorts as a string, so "10" comes
                // before "7". The static list is replaced, not appended to.
                Common.Saved_MemoryAreas = new List<MemoryAreaElements>();

                foreach (var mem in sortedMemories)
                {
                    Common.Saved_MemoryAreas.Add(new MemoryAreaElements
                    {
                        MemoryType = mem.MemoryType,
                        FileSlotNumber = mem.FileSlotNumber,
                        Size = mem.Size
                    });
                }

                var listItems = from r in sortedMemories
                                select new ListViewItem(new[]
                            {
                                r.MemoryType,
                                r.FileSlotNumber,                                
                                r.Size
                            });

                // Rows are added in the same sorted order as Common.Saved_MemoryAreas, so each row
                // has a matching saved entry.
                MemoryAreasListView.Items.AddRange(listItems.ToArray());


                string plcip = driverStation.Substring(0, driverStation.LastIndexOf(":"));
                // When the port equals Constants.DEFAULT_PORTNUMBER, the box shows only the
                // address; Ok_Click appends the default port again when the text has no colon.
                plcip = plcip.Substring(plcip.IndexOf(":") + 1) == Constants.DEFAULT_PORTNUMBER ? plcip.Replace(":" + Constants.DEFAULT_PORTNUMBER, string.Empty) : plcip;
                PLCIPAddressTextBox.Text = plcip;


                // Each Constants.PLC_FAMILY entry is read as "index:familyId"; an entry whose id
                // equals the text after the last ':' of DriverStation selects that combo index.
                // With no match the combo stays unselected.
                string[] keyValue = Constants.PLC_FAMILY.Split(',');
                foreach (string eachValue in keyValue)
                {
                    if (eachValue.Substring(eachValue.IndexOf(":") + 1).Equals(driverStation.Substring(driverStation.LastIndexOf(":") + 1)))
                    {
                        PLCFamilyComboBox.SelectedIndex = Convert.ToInt32(eachValue.Substring(0, eachValue.IndexOf(":")));
                    }
                }
            }
            else
            {
                if (Common.Saved_MemoryAreas == null)
                {
                    Common.Saved_MemoryAreas = new List<MemoryAreaElements>();
                }

                // Defaults are ordered by FileSlotNumber only, and the same sorted sequence fills
                // both the static list and the rows.
                var sortedMemories = Constants.DEFAULT_MEMORY_VALUES.OrderBy(x => x.FileSlotNumber);

                Common.Saved_MemoryAreas = sortedMemories.ToList();

                var listItems = from r in sortedMemories
                                select new ListViewItem(new[]
                            {
                                r.MemoryType,
                                r.FileSlotNumber,                                
                                r.Size
                            });

                MemoryAreasListView.Items.AddRange(listItems.ToArray());

            }
        }

        /// <summary>
        /// Event to handle the ok button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ok_Click(object sender, EventArgs e)
        {
            string driverStation = PLCIPAddressTextBox.Text.IndexOf(":") == -1 ? PLCIPAddressTextBox.Text + ":" + Constants.DEFAULT_PORTNUMBER : PLCIPAddressTextBox.Text;
            string plcipaddress = driverStation.Substring(0, driverStation.IndexOf(":"));
            string portnumber = driverStation.Substring(driverStation.IndexOf(":") + 1);
            StringBuilder memoryAreaStorage = new StringBuilder(string.Empty);

            if (ValidateSave(plcipaddress, portnumber))
            {
                // Settings are written only after every check in ValidateSave has passed.
                _config.CommMethod = TagSourceLibrary.Config.SourceConfig.CommunicationMethod.NIC;

                _config.DriverName = "ABTCP";
                _config.DriverStation = plcipaddress + ":" + portnumber + ":" + PLCFamilyComboBox.SelectedItem.ToString();

                // Serializes the rows in their current order as "type/slot/size;", the format that
                // LoadPreConfiguredValue parses.
                for (int i = 0; i < MemoryAreasListView.Items.Count; i++)
                {
                    memoryAreaStorage.Append(MemoryAreasListView.Items[i].SubItems[0].Text + "/" + MemoryAreasListView.Items[i].SubItems[1].Text + "/" + MemoryAreasListView.Items[i].SubItems[2].Text + ";");
                }

                _config.MemoryAreas = memoryAreaStorage.ToString();
                DialogResult = DialogResult.OK;
                Close();
            }

        }

        /// <summary>
        /// Method used to validate before saving the data
        /// </summary>
        /// <param name="ipaddress"></param>
        /// <param name="portnumber"></param>
        /// <returns></returns>
        private bool ValidateSave(string ipaddress, string portnumber)
        {
            int port;

            // Checks run in order and stop at the first failure. The empty-text check comes first
            // because an empty box still yields a port after Ok_Click appends the default.
            if (string.IsNullOrEmpty(PLCIPAddressTextBox.Text))
            {
                MessageBox.Show(Constants.INVALID_PLC_IP_MESSAGE, Constants.INVALID_PLC_IP_ADDRESS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            else if (MemoryAreasListView.Items.Count == 0)
            {
                // Answering Yes opens the add dialog, but the save still fails, so the user must
                // press OK again.
                if (MessageBox.Show(Constants.NO_MEMORYAREA_MESSAGE, Constants.NO_MEMORYAREA_HEADER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    AddMemoryAreaButton_Click(null, null);
                }
                return false;
            }

            // IPAddress.TryParse also accepts forms without dots, such as a single number, so the
            // dot test rejects those. A port longer than five characters fails here before the
            // numeric check.
            if (!IsAddressValid(ipaddress) || portnumber.Length > 5 || ipaddress.IndexOf('.') == -1)
            {
                MessageBox.Show(Constants.INVALID_PLC_IP_MESSAGE, Constants.INVALID_PLC_IP_HEADER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (PLCFamilyComboBox.SelectedIndex == -1)
            {
                MessageBox.Show(Constants.INVALID_PLCFAMILY_MESSAGE, Constants.INVALID_PLC_FAMILYHEADER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            else if (string.IsNullOrEmpty(portnumber))
            {
                MessageBox.Show(Constants.INVALID_PLC_IP_MESSAGE, Constants.INVALID_PLC_IP_ADDRESS, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if (!int.TryParse(portnumber, out port) || !Enumerable.Range(0, 65536).Contains(port))
            {
                MessageBox.Show(Constants.INVALID_PLC_IP_MESSAGE, Constants.INVALID_PLC_IP_ADDRESS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Event on Double click of memoryArea listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemoryAreasListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking a row takes the same path as the Edit button.
            EditMemoryArea();
        }


        /// <summary>
        /// Event on Click of add memoryArea button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddMemoryAreaButton_Click(object sender, EventArgs e)
        {
            // A family must be chosen first. The shared selection fields are cleared so that
            // values left by an earlier edit do not reach the new dialog.
            if (PLCFamilyComboBox.SelectedIndex != -1)
            {
                Common.Selected_MemoryArea = string.Empty;
                Common.Selected_FileNumber = string.Empty;
                Common.Selected_MemoryAreaIndex = string.Empty;
                using (MemoryArea _MemoryArea = new MemoryArea(this))
                {
                    _MemoryArea.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    _MemoryArea.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show(Constants.INVALID_PLCFAMILY_MESSAGE, Constants.INVALID_PLC_FAMILYHEADER, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Edit memoryArea button event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditMemoryAreaButton_Click(object sender, EventArgs e)
        {
            EditMemoryArea();
        }

        /// <summary>
        /// Method used to handle the event to edit the memory area entry
        /// </summary>
        private void EditMemoryArea()
        {
            // Only the first selected row is edited; its type, slot and row index go to the shared
            // fields for the MemoryArea dialog.
            if (MemoryAreasListView.SelectedItems.Count > 0 && PLCFamilyComboBox.SelectedIndex != -1)
            {
                Common.Selected_MemoryArea = MemoryAreasListView.SelectedItems[0].Text;
                Common.Selected_FileNumber = MemoryAreasListView.SelectedItems[0].SubItems[1].Text;
                Common.Selected_MemoryAreaIndex = Convert.ToString(MemoryAreasListView.SelectedIndices[0]);
                // Single() throws unless exactly one saved entry matches the row's type and slot,
                // so the rows and Common.Saved_MemoryAreas must stay in step, with unique
                // type/slot pairs.
                var dMemoryAreaStorage = Common.Saved_MemoryAreas
                                                .Where(x => x.MemoryType == Common.Selected_MemoryArea && x.FileSlotNumber == Common.Selected_FileNumber).Single();
                dMemoryAreaStorage.EditFlag = true;

                using (MemoryArea _MemoryArea = new MemoryArea(this))
                {
                    _MemoryArea.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    _MemoryArea.ShowDialog();
                }
                // A cancelled edit keeps the entry, which must not stay hidden from the duplicate check.
                dMemoryAreaStorage.EditFlag = false;
            }
            else
            {
                // When both checks fail, the missing row selection is reported first.
                if (MemoryAreasListView.SelectedItems.Count == 0)
                {
                    MessageBox.Show(Constants.EDIT_MEM_MESS, Constants.EDIT_MEM_HEADER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (PLCFamilyComboBox.SelectedIndex == -1)
                {
                    MessageBox.Show(Constants.INVALID_PLCFAMILY_MESSAGE, Constants.INVALID_PLC_FAMILYHEADER, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Event on Click of remove memoryArea button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveMemoryAreaButton_Click(object sender, EventArgs e)
        {
            // Each removed row also removes every saved entry with the same type and slot, keeping
            // the static list in step with the view.
            if (MemoryAreasListView.SelectedItems.Count > 0)
            {
                if (MessageBox.Show(Constants.REMOVE_MEMORYAREA_CONFIRMATIONMESSAGE, Constants.REMOVE_MEMORYAREA_HEADER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (ListViewItem eachItem in MemoryAreasListView.SelectedItems)
                    {
                        Common.Saved_MemoryAreas.RemoveAll(x => x.MemoryType == eachItem.SubItems[0].Text && x.FileSlotNumber == eachItem.SubItems[1].Text);
                        MemoryAreasListView.Items.Remove(eachItem);
                    }
                }
            }
            else
            {
                MessageBox.Show(Constants.REMOVE_MEM_MESS, Constants.REMOVE_MEM_HEADER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Method for Validating the entered ip address
        /// </summary>
        /// <param name="addrString"></param>
        /// <returns></returns>
        public bool IsAddressValid(string addrString)
        {
            // Accepts any string that IPAddress.TryParse parses, IPv4 or IPv6.
            IPAddress address;
            return IPAddress.TryParse(addrString, out address);
        }


        /// <summary>
        /// With no family restored, the shared family is cleared so that a value from an earlier
        /// dialog does not carry over.
        /// </summary>
        private void FormConfig_Load(object sender, EventArgs e)
        {
            if (PLCFamilyComboBox.SelectedIndex == -1)
            {
                Common.Selected_PLCFamily = string.Empty;
            }
        }

        /// <summary>
        /// Publishes the id, through FamilyListItem.ToString, to Common.Selected_PLCFamily; this
        /// also runs when LoadPreConfiguredValue sets SelectedIndex.
        /// </summary>
        private void PLCFamilyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Common.Selected_PLCFamily = PLCFamilyComboBox.SelectedItem.ToString();
        }

        /// <summary>
        /// Event to accept digits, dot and colon in the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PLCIPAddressTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character codes 46 and 58 are '.' and ':'. Control characters pass so that keys such
            // as Backspace still work; every other key is swallowed by setting Handled.
            if ((Char.IsDigit(e.KeyChar)) || (Char.IsControl(e.KeyChar)) || Convert.ToInt32(e.KeyChar) == 46 || Convert.ToInt32(e.KeyChar) == 58)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

        }


        /// <summary>
        /// Event cancel button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelMemoryAreaButton_Click(object sender, EventArgs e)
        {            
            // Closing here saves nothing, because the config is written only in Ok_Click. This
            // button is also the form's CancelButton, so Escape has the same effect.
            this.Close();
        }
    }
}
