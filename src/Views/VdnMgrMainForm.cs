/*
 * Serves as the view half of the main window: every user action on the two grids, the buttons and
 * the toolbar is passed to a controller created in the constructor, and the controller drives the
 * window back through write-only setters that only push values into controls. Grid columns are
 * bound by data property names the controller supplies, and selections go back to it as lists of
 * bound items. Several grid handlers adjust to the order in which Mono's DataGridView raises
 * events and handles its new row, so the controller gets the same calls on either runtime. Message
 * boxes use the form's title as their caption.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VDNMgr.Factory;
using VDNMgr.Controllers;

namespace VDNMgr.Views
{
    public partial class VdnMgrMainForm : IVdnMgrMainForm
    {
        /// <summary>
        /// Created in the constructor with this form as its view; every handler below delegates to
        /// it.
        /// </summary>
        private VdnMgrMainFormController controller;
        #region Construction

        public VdnMgrMainForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so any setter the controller calls while being built
            // finds its controls already created.
            controller = new VdnMgrMainFormController(this, Factory.Factory.Instance);

            // With AutoGenerateColumns off, binding a data source adds no columns; the grids keep
            // the designer's columns, whose DataPropertyName values arrive through the setters
            // below.
            vdnTableDataGridView.AutoGenerateColumns = false;
            unassignedDevicesDataGridView.AutoGenerateColumns = false;
            SetToolTip(refreshUnassignedDevicesButton, Resources.Strings.RefreshUnassignedDevicesButtonToolTip);
            SetToolTip(addDevicesToVdnTableButton, Resources.Strings.AddDevicesToVdnTableButtonToolTip);
            SetToolTip(replaceSerialNumberInVdnTableButton, Resources.Strings.ReplaceSerialNumberInVdnTableButtonToolTip);
            SetToolTip(reloadVdnTableButton, Resources.Strings.ReloadVdnTableButtonToolTip);
            SetToolTip(removeVdnEntryButton, Resources.Strings.RemoveVdnEntryButtonToolTip);
            SetToolTip(storeVdnTableButton, Resources.Strings.StoreVdnTableButtonToolTip);
            vdnTableDataGridView.TopLeftHeaderCell.ToolTipText = Resources.Strings.VdnTableTopLeftHeaderCellToolTip;
        }
        #endregion

        #region Properties

        public string SelectedIpAddress
        {
            set { selectedIpAddressToolStripLabel.Text = value; }
        }

        public string UnassignedDevicesSerialNumberDataPropertyName
        {
            set { unassignedSerialNumberColumn.DataPropertyName = value; }
        }

        public string UnassignedDevicesPositionDataPropertyName
        {
            set { unassignedPositionColumn.DataPropertyName = value; }
        }

        public object UnassignedDevicesDataSource
        {
            set { unassignedDevicesDataGridView.DataSource = value; }
        }

        /// <summary>
        /// Each item is inserted at the front, which reverses the order of SelectedRows:
        /// SelectedRows holding rows 3 then 1 gives the items of row 1 then row 3.
        /// </summary>
        public List<object> UnassignedDevicesSelectedItems
        {
            get
            {
                List<object> list = new List<object>();
                foreach (DataGridViewRow row in unassignedDevicesDataGridView.SelectedRows)
                {
                    list.Insert(0, row.DataBoundItem);
                }
                return list;
            }
        }

        public bool AddDeviceToVdnTableButtonEnabled
        {
            set { addDevicesToVdnTableButton.Enabled = value; }
        }

        public bool ReplaceSerialNumberInVdnTableButtonEnabled
        {
            set { replaceSerialNumberInVdnTableButton.Enabled = value; }
        }

        public string VdnTableVdnDataPropertyName
        {
            set { vdnColumn.DataPropertyName = value; }
        }

        public string VdnTableSerialNumberDataPropertyName
        {
            set { assignedSerialNumberColumn.DataPropertyName = value; }
        }

        public string VdnTablePositionDataPropertyName
        {
            set { assignedPositionColumn.DataPropertyName = value; }
        }

        public object VdnTableDataSource
        {
            set
            {
                vdnTableDataGridView.DataSource = value;
                // Bound again once its new row was entered, Mono's grid takes the last entry for its
                // new row: the list then makes one of its own for that row.
                var list = value as IBindingList;
                // Rows.Count includes the new row, so 3 entries normally give 4 rows; 3 rows means
                // the new row has taken the last entry, and AddNew appends a fourth for it.
                if (list != null && vdnTableDataGridView.AllowUserToAddRows && vdnTableDataGridView.Rows.Count == list.Count)
                    list.AddNew();
            }
        }

        /// <summary>
        /// Unlike UnassignedDevicesSelectedItems, the items keep the order of SelectedRows.
        /// </summary>
        public List<object> VdnTableSelectedItems
        {
            get
            {
                List<object> items = new List<object>();
                foreach (DataGridViewRow row in vdnTableDataGridView.SelectedRows)
                {
                    items.Add(row.DataBoundItem);
                }
                return items;
            }
        }

        public void VdnTableCancelEdit()
        {
            vdnTableDataGridView.CancelEdit();
        }

        /// <summary>
        /// Afterwards there is no current row, so CurrentVdnEntryIndex must not be read until a
        /// cell is current again.
        /// </summary>
        public void ResetVdnTableSelection()
        {
            vdnTableDataGridView.CurrentCell = null;
        }

        /// <summary>
        /// Precondition: a current row exists, as CurrentRow is read without a null check.
        /// </summary>
        public int CurrentVdnEntryIndex
        {
            get { return vdnTableDataGridView.CurrentRow.Index; }
        }

        /// <summary>
        /// False rather than an exception when there is no current row.
        /// </summary>
        public bool IsCurrentVdnEntryNew
        {
            get { return vdnTableDataGridView.CurrentRow != null && vdnTableDataGridView.CurrentRow.IsNewRow; }
        }

        public bool RemoveVdnEntryButtonEnabled
        {
            set { removeVdnEntryButton.Enabled = value; }
        }
        #endregion Properties

        public void ShowWarningMessage(string message)
        {
            MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// The pressed button is returned so the controller can branch on the user's answer.
        /// </summary>
        public DialogResult ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, this.Text, buttons, icon);
        }

        #region Event handlers

        private void VdnMgrMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            controller.FormClosed();
        }

        /// <summary>
        /// The controller loads only once the window is on screen, so its dialogs and warnings open
        /// over the visible main window.
        /// </summary>
        private void VdnMgrMainForm_Shown(object sender, EventArgs e)
        {
            Show();
            controller.Load();
        }

        private void selectIpToolStripButton_Click(object sender, EventArgs e)
        {
            controller.SelectIpAddress();
        }

        private void unassignedDevicesDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            controller.UnassignedDevicesSelectionChanged();
        }

        private void refreshUnassignedDevicesButton_Click(object sender, EventArgs e)
        {
            controller.RefreshUnassignedDevices();
        }

        private void addDevicesToVdnTableButton_Click(object sender, EventArgs e)
        {
            controller.AddSelectedDevicesToVdnTable();
        }

        private void replaceSerialNumberInVdnTableButton_Click(object sender, EventArgs e)
        {
            controller.ReplaceSerialNumber();
        }

        private void vdnTableDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            controller.VdnTableRowsAdded();
        }

        private void vdnTableDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            controller.VdnTableRowsDeleted();
        }

        private void vdnTableDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            controller.VdnTableSelectionChanged();
        }

        private void vdnTableDataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Mono's grid also raises this from inside its own moves into and out of its new row,
            // where no row may be removed or cancelled: the controller runs once the grid is done.
            controller.VdnTableUserAddedRow();
            // BeginInvoke posts the call to the message queue, so the current cell is read when it
            // runs, after the grid has finished; -1 stands for no current cell.
            BeginInvoke(new MethodInvoker(() => controller.VdnTableAfterUserAddedRow(
                vdnTableDataGridView.CurrentCell == null ? -1 : vdnTableDataGridView.CurrentCell.RowIndex)));
        }

        private void vdnTableDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The controller decides row by row whether editing may start; false cancels the edit
            // before the editor opens.
            e.Cancel = !controller.VdnTableCellBeginEdit(e.RowIndex);
        }

        private void vdnTableDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Mono's grid shows its new row empty; the entry made for it is shown while the row is
            // current, as on .NET.
            var row = e.RowIndex >= 0 ? vdnTableDataGridView.Rows[e.RowIndex] : null;
            // The value is read from the bound entry through TypeDescriptor by the column's
            // DataPropertyName, and only for the current new row; a new row that is not current
            // stays blank.
            if (e.Value == null && row != null && row.IsNewRow && row.DataBoundItem != null
                && e.RowIndex == vdnTableDataGridView.CurrentCellAddress.Y)
                e.Value = TypeDescriptor.GetProperties(row.DataBoundItem)[
                    vdnTableDataGridView.Columns[e.ColumnIndex].DataPropertyName].GetValue(row.DataBoundItem);
            // An entry whose device is not on the subnet has no position: it shows Missing.
            if (e.Value == null && row != null && e.ColumnIndex == assignedPositionColumn.Index
                && (!row.IsNewRow || e.RowIndex == vdnTableDataGridView.CurrentCellAddress.Y))
            {
                // For example, an entry whose device is absent has a null position and shows
                // Missing, while a blank new row that is not current shows nothing;
                // FormattingApplied stops the grid formatting the string further.
                e.Value = Resources.Strings.Missing;
                e.FormattingApplied = true;
            }
        }

        private void vdnTableDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            controller.VdnTableCellValueChanged(e.RowIndex);
        }

        private void vdnTableDataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Also wired to CellEndEdit: Mono's grid raises CellValidated before it pushes the value
            // into the entry, CellEndEdit after it, so the unassigned list follows the new value.
            controller.VdnTableCellValidated(e.RowIndex);
        }

        private void vdnTableDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The column reaches the controller as its DataPropertyName rather than its index, and
            // FormattedValue is the typed text; a cancel keeps the cell in edit until its text
            // passes.
            if (!controller.VdnTableCellValidating(vdnTableDataGridView.Columns[e.ColumnIndex].DataPropertyName, e.RowIndex, e.FormattedValue))
                e.Cancel = true;
            else
                e.Cancel = false;
        }

        /// <summary>
        /// Errors raised outside a commit, such as while painting, are left to the grid's own
        /// handling.
        /// </summary>
        private void vdnTableDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Mono's grid parses the edited text before CellValidating and, when it does not parse,
            // raises only this event; the text gets the same check and warning as CellValidating.
            if ((e.Context & DataGridViewDataErrorContexts.Commit) != 0)
                e.Cancel = !controller.VdnTableCellValidating(vdnTableDataGridView.Columns[e.ColumnIndex].DataPropertyName,
                    e.RowIndex, vdnTableDataGridView[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
        }

        private void vdnTableDataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Escape is passed on, and every other key gets the grid's default handling.
            if (e.KeyChar == (char)Keys.Escape)
                controller.VdnTableHandleEscKey();
        }

        private void reloadVdnTableButton_Click(object sender, EventArgs e)
        {
            controller.ReloadVdnTable();
        }

        private void removeVdnEntryButton_Click(object sender, EventArgs e)
        {
            controller.RemoveSelectedVdnEntries();
        }

        private void storeVdnTableButton_Click(object sender, EventArgs e)
        {
            controller.StoreVdnTable();
        }

        private void aboutToolStripButton_Click(object sender, EventArgs e)
        {
            // The about box is modal, owned by this form, and disposed as soon as it closes.
            using (var aboutBox = new AboutBox())
                aboutBox.ShowDialog(this);
        }
        #endregion Event handlers

        /// <summary>
        /// Each call makes its own ToolTip; AutoPopDelay is in milliseconds, so each tip stays up
        /// for 30 seconds.
        /// </summary>
        private void SetToolTip(Control control, string caption)
        {
            ToolTip tip = new ToolTip();
            tip.AutoPopDelay = 30000;
            tip.SetToolTip(control, caption);
        }
    }
}
