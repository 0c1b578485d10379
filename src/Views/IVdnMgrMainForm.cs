/*
 * The main window as driven from outside. It has two data grids, one for unassigned devices and
 * one for the VDN table. Each grid is given a data source and the property names its columns bind
 * to, along with selection, button enabling and message boxes. Most members are write-only, so the
 * form receives state rather than reporting it; selections, the current VDN row and the cursor are
 * the readable exceptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VDNMgr.Views
{
    public interface IVdnMgrMainForm : IWin32Window
    {
        #region Form settings

        string SelectedIpAddress { set; }

        #endregion

        #region Unassigned Devices Data Grid

        string UnassignedDevicesSerialNumberDataPropertyName { set; }

        string UnassignedDevicesPositionDataPropertyName { set; }

        object UnassignedDevicesDataSource { set; }

        List<Object> UnassignedDevicesSelectedItems { get; }
        bool AddDeviceToVdnTableButtonEnabled { set; }

        bool ReplaceSerialNumberInVdnTableButtonEnabled { set; }

        #endregion

        #region Vdn Table Data Grid

        string VdnTableVdnDataPropertyName { set; }

        string VdnTableSerialNumberDataPropertyName { set; }

        string VdnTablePositionDataPropertyName { set; }

        object VdnTableDataSource { set; }

        List<Object> VdnTableSelectedItems { get; }

        void VdnTableCancelEdit();

        void ResetVdnTableSelection();

        int CurrentVdnEntryIndex { get; }

        bool IsCurrentVdnEntryNew { get; }

        bool RemoveVdnEntryButtonEnabled { set; }

        #endregion

        void ShowWarningMessage(string message);

        /// <summary>
        /// Returns the button the user pressed, so a caller can act on a confirmation.
        /// </summary>
        DialogResult ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon);

        #region Windows.Forms.Controls

        Cursor Cursor { set; get; }

        void Refresh();

        #endregion
    }
}
