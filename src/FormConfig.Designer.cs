namespace ABPLCTagProvider
{
    partial class FormConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PLCFamilyComboBox = new System.Windows.Forms.ComboBox();
            this.PLCFamilyLabel = new System.Windows.Forms.Label();
            this.MemoryAreasLabel = new System.Windows.Forms.Label();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.RemoveMemoryAreaButton = new System.Windows.Forms.Button();
            this.EditMemoryAreaButton = new System.Windows.Forms.Button();
            this.AddMemoryAreaButton = new System.Windows.Forms.Button();
            this.MemoryAreasListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.PLCIPAddressLabel = new System.Windows.Forms.Label();
            this.PLCIPAddressTextBox = new System.Windows.Forms.TextBox();
            this.CancelMemoryAreaButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PLCFamilyComboBox
            // 
            this.PLCFamilyComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PLCFamilyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PLCFamilyComboBox.FormattingEnabled = true;
            this.PLCFamilyComboBox.Location = new System.Drawing.Point(99, 39);
            this.PLCFamilyComboBox.Name = "PLCFamilyComboBox";
            this.PLCFamilyComboBox.Size = new System.Drawing.Size(306, 21);
            this.PLCFamilyComboBox.TabIndex = 2;
            this.PLCFamilyComboBox.SelectedIndexChanged += new System.EventHandler(this.PLCFamilyComboBox_SelectedIndexChanged);
            // 
            // PLCFamilyLabel
            // 
            this.PLCFamilyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PLCFamilyLabel.AutoSize = true;
            this.PLCFamilyLabel.Location = new System.Drawing.Point(9, 42);
            this.PLCFamilyLabel.Name = "PLCFamilyLabel";
            this.PLCFamilyLabel.Size = new System.Drawing.Size(62, 13);
            this.PLCFamilyLabel.TabIndex = 20;
            this.PLCFamilyLabel.Text = "PLC Family:";
            // 
            // MemoryAreasLabel
            // 
            this.MemoryAreasLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryAreasLabel.AutoSize = true;
            this.MemoryAreasLabel.Location = new System.Drawing.Point(10, 67);
            this.MemoryAreasLabel.Name = "MemoryAreasLabel";
            this.MemoryAreasLabel.Size = new System.Drawing.Size(77, 13);
            this.MemoryAreasLabel.TabIndex = 18;
            this.MemoryAreasLabel.Text = "Memory Areas:";
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Location = new System.Drawing.Point(336, 315);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(70, 23);
            this.ButtonOK.TabIndex = 6;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.Ok_Click);
            // 
            // RemoveMemoryAreaButton
            // 
            this.RemoveMemoryAreaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RemoveMemoryAreaButton.Location = new System.Drawing.Point(174, 315);
            this.RemoveMemoryAreaButton.Name = "RemoveMemoryAreaButton";
            this.RemoveMemoryAreaButton.Size = new System.Drawing.Size(70, 23);
            this.RemoveMemoryAreaButton.TabIndex = 5;
            this.RemoveMemoryAreaButton.Text = "Remove";
            this.RemoveMemoryAreaButton.UseVisualStyleBackColor = true;
            this.RemoveMemoryAreaButton.Click += new System.EventHandler(this.RemoveMemoryAreaButton_Click);
            // 
            // EditMemoryAreaButton
            // 
            this.EditMemoryAreaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EditMemoryAreaButton.Location = new System.Drawing.Point(93, 315);
            this.EditMemoryAreaButton.Name = "EditMemoryAreaButton";
            this.EditMemoryAreaButton.Size = new System.Drawing.Size(70, 23);
            this.EditMemoryAreaButton.TabIndex = 4;
            this.EditMemoryAreaButton.Text = "Edit";
            this.EditMemoryAreaButton.UseVisualStyleBackColor = true;
            this.EditMemoryAreaButton.Click += new System.EventHandler(this.EditMemoryAreaButton_Click);
            // 
            // AddMemoryAreaButton
            // 
            this.AddMemoryAreaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AddMemoryAreaButton.Location = new System.Drawing.Point(12, 315);
            this.AddMemoryAreaButton.Name = "AddMemoryAreaButton";
            this.AddMemoryAreaButton.Size = new System.Drawing.Size(70, 23);
            this.AddMemoryAreaButton.TabIndex = 3;
            this.AddMemoryAreaButton.Text = "Add";
            this.AddMemoryAreaButton.UseVisualStyleBackColor = true;
            this.AddMemoryAreaButton.Click += new System.EventHandler(this.AddMemoryAreaButton_Click);
            // 
            // MemoryAreasListView
            // 
            this.MemoryAreasListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryAreasListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.MemoryAreasListView.FullRowSelect = true;
            this.MemoryAreasListView.Location = new System.Drawing.Point(12, 85);
            this.MemoryAreasListView.Name = "MemoryAreasListView";
            this.MemoryAreasListView.Size = new System.Drawing.Size(393, 226);
            this.MemoryAreasListView.TabIndex = 13;
            this.MemoryAreasListView.UseCompatibleStateImageBehavior = false;
            this.MemoryAreasListView.View = System.Windows.Forms.View.Details;
            this.MemoryAreasListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MemoryAreasListView_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Type";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "File/Slot";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Size";
            // 
            // PLCIPAddressLabel
            // 
            this.PLCIPAddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PLCIPAddressLabel.AutoSize = true;
            this.PLCIPAddressLabel.Location = new System.Drawing.Point(9, 15);
            this.PLCIPAddressLabel.Name = "PLCIPAddressLabel";
            this.PLCIPAddressLabel.Size = new System.Drawing.Size(84, 13);
            this.PLCIPAddressLabel.TabIndex = 2;
            this.PLCIPAddressLabel.Text = "PLC IP Address:";
            // 
            // PLCIPAddressTextBox
            // 
            this.PLCIPAddressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PLCIPAddressTextBox.Location = new System.Drawing.Point(99, 12);
            this.PLCIPAddressTextBox.Name = "PLCIPAddressTextBox";
            this.PLCIPAddressTextBox.Size = new System.Drawing.Size(145, 20);
            this.PLCIPAddressTextBox.TabIndex = 1;
            this.PLCIPAddressTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PLCIPAddressTextBox_KeyPress);
            // 
            // CancelMemoryAreaButton
            // 
            this.CancelMemoryAreaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CancelMemoryAreaButton.Location = new System.Drawing.Point(254, 315);
            this.CancelMemoryAreaButton.Name = "CancelMemoryAreaButton";
            this.CancelMemoryAreaButton.Size = new System.Drawing.Size(70, 23);
            this.CancelMemoryAreaButton.TabIndex = 21;
            this.CancelMemoryAreaButton.Text = "Cancel";
            this.CancelMemoryAreaButton.UseVisualStyleBackColor = true;
            this.CancelMemoryAreaButton.Click += new System.EventHandler(this.CancelMemoryAreaButton_Click);
            // 
            // FormConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelMemoryAreaButton;
            this.ClientSize = new System.Drawing.Size(417, 349);
            this.Controls.Add(this.CancelMemoryAreaButton);
            this.Controls.Add(this.PLCIPAddressTextBox);
            this.Controls.Add(this.PLCFamilyComboBox);
            this.Controls.Add(this.PLCFamilyLabel);
            this.Controls.Add(this.MemoryAreasLabel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.RemoveMemoryAreaButton);
            this.Controls.Add(this.EditMemoryAreaButton);
            this.Controls.Add(this.AddMemoryAreaButton);
            this.Controls.Add(this.MemoryAreasListView);
            this.Controls.Add(this.PLCIPAddressLabel);
            this.Name = "FormConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ABTCP Provider ";
            this.Load += new System.EventHandler(this.FormConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox PLCFamilyComboBox;
        private System.Windows.Forms.Label PLCFamilyLabel;
        private System.Windows.Forms.Label MemoryAreasLabel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button RemoveMemoryAreaButton;
        private System.Windows.Forms.Button EditMemoryAreaButton;
        private System.Windows.Forms.Button AddMemoryAreaButton;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label PLCIPAddressLabel;
        public System.Windows.Forms.ListView MemoryAreasListView;
        private System.Windows.Forms.TextBox PLCIPAddressTextBox;
        private System.Windows.Forms.Button CancelMemoryAreaButton;
    }
}
