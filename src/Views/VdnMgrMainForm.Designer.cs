using VDNMgr.Properties;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System;

namespace VDNMgr.Views
{
    partial class VdnMgrMainForm : Form, IVdnMgrMainForm
    {
        private IContainer components;
        private GroupBox unassignedDevicesGroupBox;
        private Button refreshUnassignedDevicesButton;
        private DataGridView unassignedDevicesDataGridView;
        private GroupBox vdnTableGroupBox;
        private DataGridView vdnTableDataGridView;
        private Button storeVdnTableButton;
        private Button removeVdnEntryButton;
        private Button reloadVdnTableButton;
        private Button addDevicesToVdnTableButton;
        private Button replaceSerialNumberInVdnTableButton;
        private DataGridViewTextBoxColumn unassignedSerialNumberColumn;
        private DataGridViewTextBoxColumn unassignedPositionColumn;
        private ToolStrip mainToolStrip;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel selectedIpAddressToolStripLabel;
        private ToolStripButton selectIpToolStripButton;
        private ToolStripButton aboutToolStripButton;
        private DataGridViewTextBoxColumn vdnColumn;
        private DataGridViewTextBoxColumn assignedSerialNumberColumn;
        private DataGridViewTextBoxColumn assignedPositionColumn;
        private DataGridViewTextBoxColumn dummyColumn;
        private ToolStripSeparator toolStripSeparator1;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VdnMgrMainForm));
            this.unassignedDevicesGroupBox = new GroupBox();
            this.refreshUnassignedDevicesButton = new Button();
            this.unassignedDevicesDataGridView = new DataGridView();
            this.unassignedSerialNumberColumn = new DataGridViewTextBoxColumn();
            this.unassignedPositionColumn = new DataGridViewTextBoxColumn();
            this.vdnTableGroupBox = new GroupBox();
            this.storeVdnTableButton = new Button();
            this.removeVdnEntryButton = new Button();
            this.reloadVdnTableButton = new Button();
            this.vdnTableDataGridView = new DataGridView();
            this.vdnColumn = new DataGridViewTextBoxColumn();
            this.assignedSerialNumberColumn = new DataGridViewTextBoxColumn();
            this.assignedPositionColumn = new DataGridViewTextBoxColumn();
            this.dummyColumn = new DataGridViewTextBoxColumn();
            this.mainToolStrip = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.selectedIpAddressToolStripLabel = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.selectIpToolStripButton = new ToolStripButton();
            this.aboutToolStripButton = new ToolStripButton();
            this.replaceSerialNumberInVdnTableButton = new Button();
            this.addDevicesToVdnTableButton = new Button();
            this.unassignedDevicesGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.unassignedDevicesDataGridView)).BeginInit();
            this.vdnTableGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.vdnTableDataGridView)).BeginInit();
            this.mainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // unassignedDevicesGroupBox
            // 
            this.unassignedDevicesGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.unassignedDevicesGroupBox.Controls.Add(this.refreshUnassignedDevicesButton);
            this.unassignedDevicesGroupBox.Controls.Add(this.unassignedDevicesDataGridView);
            this.unassignedDevicesGroupBox.Location = new System.Drawing.Point(12, 40);
            this.unassignedDevicesGroupBox.Name = "unassignedDevicesGroupBox";
            this.unassignedDevicesGroupBox.Size = new System.Drawing.Size(200, 416);
            this.unassignedDevicesGroupBox.TabIndex = 2;
            this.unassignedDevicesGroupBox.TabStop = false;
            this.unassignedDevicesGroupBox.Text = "Unassigned devices on subnet";
            // 
            // refreshUnassignedDevicesButton
            // 
            this.refreshUnassignedDevicesButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.refreshUnassignedDevicesButton.Image = Properties.Resources.Refresh;
            this.refreshUnassignedDevicesButton.Location = new System.Drawing.Point(7, 386);
            this.refreshUnassignedDevicesButton.Name = "refreshUnassignedDevicesButton";
            this.refreshUnassignedDevicesButton.Size = new System.Drawing.Size(75, 24);
            this.refreshUnassignedDevicesButton.TabIndex = 1;
            this.refreshUnassignedDevicesButton.Text = "Refresh";
            this.refreshUnassignedDevicesButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.refreshUnassignedDevicesButton.UseVisualStyleBackColor = true;
            this.refreshUnassignedDevicesButton.Click += new System.EventHandler(this.refreshUnassignedDevicesButton_Click);
            // 
            // unassignedDevicesDataGridView
            // 
            this.unassignedDevicesDataGridView.AllowUserToAddRows = false;
            this.unassignedDevicesDataGridView.AllowUserToDeleteRows = false;
            this.unassignedDevicesDataGridView.AllowUserToResizeColumns = false;
            this.unassignedDevicesDataGridView.AllowUserToResizeRows = false;
            this.unassignedDevicesDataGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.unassignedDevicesDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.unassignedDevicesDataGridView.Columns.AddRange(
                new DataGridViewColumn[] { this.unassignedSerialNumberColumn, 
                                            this.unassignedPositionColumn });
            this.unassignedDevicesDataGridView.Location = new System.Drawing.Point(7, 20);
            this.unassignedDevicesDataGridView.Name = "unassignedDevicesDataGridView";
            this.unassignedDevicesDataGridView.RowHeadersVisible = false;
            this.unassignedDevicesDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.unassignedDevicesDataGridView.Size = new System.Drawing.Size(187, 361);
            this.unassignedDevicesDataGridView.TabIndex = 0;
            this.unassignedDevicesDataGridView.SelectionChanged += new System.EventHandler(this.unassignedDevicesDataGridView_SelectionChanged);
            // 
            // unassignedSerialNumberColumn
            // 
            this.unassignedSerialNumberColumn.HeaderText = "Serial number";
            this.unassignedSerialNumberColumn.Name = "unassignedSerialNumberColumn";
            this.unassignedSerialNumberColumn.ReadOnly = true;
            // 
            // unassignedPositionColumn
            // 
            this.unassignedPositionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.unassignedPositionColumn.HeaderText = "Position";
            this.unassignedPositionColumn.Name = "unassignedPositionColumn";
            this.unassignedPositionColumn.ReadOnly = true;
            // 
            // vdnTableGroupBox
            // 
            this.vdnTableGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.vdnTableGroupBox.Controls.Add(this.storeVdnTableButton);
            this.vdnTableGroupBox.Controls.Add(this.removeVdnEntryButton);
            this.vdnTableGroupBox.Controls.Add(this.reloadVdnTableButton);
            this.vdnTableGroupBox.Controls.Add(this.vdnTableDataGridView);
            this.vdnTableGroupBox.Location = new System.Drawing.Point(299, 40);
            this.vdnTableGroupBox.Name = "vdnTableGroupBox";
            this.vdnTableGroupBox.Size = new System.Drawing.Size(382, 416);
            this.vdnTableGroupBox.TabIndex = 5;
            this.vdnTableGroupBox.TabStop = false;
            this.vdnTableGroupBox.Text = "Virtual device name table";
            // 
            // storeVdnTableButton
            // 
            this.storeVdnTableButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.storeVdnTableButton.Image = Properties.Resources.Import;
            this.storeVdnTableButton.Location = new System.Drawing.Point(301, 386);
            this.storeVdnTableButton.Name = "storeVdnTableButton";
            this.storeVdnTableButton.Size = new System.Drawing.Size(75, 24);
            this.storeVdnTableButton.TabIndex = 4;
            this.storeVdnTableButton.Text = "Store";
            this.storeVdnTableButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.storeVdnTableButton.UseVisualStyleBackColor = true;
            this.storeVdnTableButton.Click += new System.EventHandler(this.storeVdnTableButton_Click);
            // 
            // removeVdnEntryButton
            // 
            this.removeVdnEntryButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.removeVdnEntryButton.Enabled = false;
            this.removeVdnEntryButton.Image = Properties.Resources.Delete;
            this.removeVdnEntryButton.Location = new System.Drawing.Point(87, 386);
            this.removeVdnEntryButton.Name = "removeVdnEntryButton";
            this.removeVdnEntryButton.Size = new System.Drawing.Size(75, 24);
            this.removeVdnEntryButton.TabIndex = 3;
            this.removeVdnEntryButton.Text = "Remove";
            this.removeVdnEntryButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.removeVdnEntryButton.UseVisualStyleBackColor = true;
            this.removeVdnEntryButton.Click += new System.EventHandler(this.removeVdnEntryButton_Click);
            // 
            // reloadVdnTableButton
            // 
            this.reloadVdnTableButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.reloadVdnTableButton.Image = Properties.Resources.Restart;
            this.reloadVdnTableButton.Location = new System.Drawing.Point(6, 386);
            this.reloadVdnTableButton.Name = "reloadVdnTableButton";
            this.reloadVdnTableButton.Size = new System.Drawing.Size(75, 24);
            this.reloadVdnTableButton.TabIndex = 1;
            this.reloadVdnTableButton.Text = "Reload";
            this.reloadVdnTableButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.reloadVdnTableButton.UseVisualStyleBackColor = true;
            this.reloadVdnTableButton.Click += new System.EventHandler(this.reloadVdnTableButton_Click);
            // 
            // vdnTableDataGridView
            // 
            this.vdnTableDataGridView.AllowUserToResizeColumns = false;
            this.vdnTableDataGridView.AllowUserToResizeRows = false;
            this.vdnTableDataGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.vdnTableDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.vdnTableDataGridView.Columns.AddRange(
                new DataGridViewColumn[] { this.vdnColumn, 
                                            this.assignedSerialNumberColumn, 
                                            this.assignedPositionColumn, 
                                            this.dummyColumn });
            this.vdnTableDataGridView.Location = new System.Drawing.Point(7, 20);
            this.vdnTableDataGridView.Name = "vdnTableDataGridView";
            this.vdnTableDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.vdnTableDataGridView.Size = new System.Drawing.Size(369, 361);
            this.vdnTableDataGridView.TabIndex = 0;
            this.vdnTableDataGridView.UserAddedRow += new DataGridViewRowEventHandler(this.vdnTableDataGridView_UserAddedRow);
            this.vdnTableDataGridView.CellValidated += new DataGridViewCellEventHandler(this.vdnTableDataGridView_CellValidated);
            this.vdnTableDataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.vdnTableDataGridView_CellValidated);
            this.vdnTableDataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.vdnTableDataGridView_CellValueChanged);
            this.vdnTableDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.vdnTableDataGridView_CellFormatting);
            this.vdnTableDataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.vdnTableDataGridView_CellBeginEdit);
            this.vdnTableDataGridView.DataError += new DataGridViewDataErrorEventHandler(this.vdnTableDataGridView_DataError);
            this.vdnTableDataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.vdnTableDataGridView_CellValidating);
            this.vdnTableDataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(this.vdnTableDataGridView_RowsAdded);
            this.vdnTableDataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.vdnTableDataGridView_RowsRemoved);
            this.vdnTableDataGridView.KeyPress += new KeyPressEventHandler(this.vdnTableDataGridView_KeyPress);
            this.vdnTableDataGridView.SelectionChanged += new System.EventHandler(this.vdnTableDataGridView_SelectionChanged);
            // 
            // vdnColumn
            // 
            this.vdnColumn.HeaderText = "Virtual device name";
            this.vdnColumn.MaxInputLength = 10;
            this.vdnColumn.Name = "vdnColumn";
            this.vdnColumn.Width = 130;
            // 
            // assignedSerialNumberColumn
            // 
            this.assignedSerialNumberColumn.HeaderText = "Serial number";
            this.assignedSerialNumberColumn.MaxInputLength = 10;
            this.assignedSerialNumberColumn.Name = "assignedSerialNumberColumn";
            // 
            // assignedPositionColumn
            // 
            this.assignedPositionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.assignedPositionColumn.HeaderText = "Position";
            this.assignedPositionColumn.Name = "assignedPositionColumn";
            this.assignedPositionColumn.ReadOnly = true;
            this.assignedPositionColumn.ToolTipText = "The device's position on the subnet if it is present.";
            // 
            // dummyColumn
            // 
            this.dummyColumn.HeaderText = "Dummy";
            this.dummyColumn.Name = "dummyColumn";
            this.dummyColumn.Visible = false;
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.mainToolStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.selectedIpAddressToolStripLabel,
            this.toolStripSeparator1,
            this.selectIpToolStripButton,
            this.aboutToolStripButton});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(694, 25);
            this.mainToolStrip.TabIndex = 6;
            this.mainToolStrip.TabStop = true;
            this.mainToolStrip.Text = "Main";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Padding = new Padding(12, 0, 0, 0);
            this.toolStripLabel1.Size = new System.Drawing.Size(111, 22);
            this.toolStripLabel1.Text = "Subnet IP address:";
            // 
            // selectedIpAddressToolStripLabel
            // 
            this.selectedIpAddressToolStripLabel.Font = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.selectedIpAddressToolStripLabel.Name = "selectedIpAddressToolStripLabel";
            this.selectedIpAddressToolStripLabel.Size = new System.Drawing.Size(12, 22);
            this.selectedIpAddressToolStripLabel.Text = "-";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // selectIpToolStripButton
            // 
            this.selectIpToolStripButton.Image = Properties.Resources.Configuration;
            this.selectIpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectIpToolStripButton.Name = "selectIpToolStripButton";
            this.selectIpToolStripButton.Size = new System.Drawing.Size(133, 22);
            this.selectIpToolStripButton.Text = "Select new IP address";
            this.selectIpToolStripButton.Click += new System.EventHandler(this.selectIpToolStripButton_Click);
            // 
            // aboutToolStripButton
            // 
            this.aboutToolStripButton.Alignment = ToolStripItemAlignment.Right;
            this.aboutToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.aboutToolStripButton.Image = Properties.Resources.Symbol_Information;
            this.aboutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.aboutToolStripButton.Name = "aboutToolStripButton";
            this.aboutToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.aboutToolStripButton.Text = "About";
            this.aboutToolStripButton.Click += new System.EventHandler(this.aboutToolStripButton_Click);
            // 
            // replaceSerialNumberInVdnTableButton
            // 
            this.replaceSerialNumberInVdnTableButton.Enabled = false;
            this.replaceSerialNumberInVdnTableButton.Image = Properties.Resources.Rename;
            this.replaceSerialNumberInVdnTableButton.Location = new System.Drawing.Point(218, 238);
            this.replaceSerialNumberInVdnTableButton.Name = "replaceSerialNumberInVdnTableButton";
            this.replaceSerialNumberInVdnTableButton.Size = new System.Drawing.Size(75, 24);
            this.replaceSerialNumberInVdnTableButton.TabIndex = 4;
            this.replaceSerialNumberInVdnTableButton.Text = "Replace";
            this.replaceSerialNumberInVdnTableButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.replaceSerialNumberInVdnTableButton.UseVisualStyleBackColor = true;
            this.replaceSerialNumberInVdnTableButton.Click += new System.EventHandler(this.replaceSerialNumberInVdnTableButton_Click);
            // 
            // addDevicesToVdnTableButton
            // 
            this.addDevicesToVdnTableButton.Enabled = false;
            this.addDevicesToVdnTableButton.Image = Properties.Resources.Add;
            this.addDevicesToVdnTableButton.Location = new System.Drawing.Point(218, 208);
            this.addDevicesToVdnTableButton.Name = "addDevicesToVdnTableButton";
            this.addDevicesToVdnTableButton.Size = new System.Drawing.Size(75, 24);
            this.addDevicesToVdnTableButton.TabIndex = 3;
            this.addDevicesToVdnTableButton.Text = "Add";
            this.addDevicesToVdnTableButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.addDevicesToVdnTableButton.UseVisualStyleBackColor = true;
            this.addDevicesToVdnTableButton.Click += new System.EventHandler(this.addDevicesToVdnTableButton_Click);
            // 
            // VdnMgrMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 468);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.replaceSerialNumberInVdnTableButton);
            this.Controls.Add(this.addDevicesToVdnTableButton);
            this.Controls.Add(this.vdnTableGroupBox);
            this.Controls.Add(this.unassignedDevicesGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "VdnMgrMainForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Virtual Device Name Manager";
            this.Shown += new EventHandler(this.VdnMgrMainForm_Shown);
            this.FormClosed += new FormClosedEventHandler(this.VdnMgrMainForm_FormClosed);
            this.unassignedDevicesGroupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.unassignedDevicesDataGridView)).EndInit();
            this.vdnTableGroupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.vdnTableDataGridView)).EndInit();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
