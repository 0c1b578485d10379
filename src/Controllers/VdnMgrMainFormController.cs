using System;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using VDNMgr.Factory;
using VDNMgr.Model;
using VDNMgr.Model.DataTypes;
using VDNMgr.Resources;
using VDNMgr.Utility;
using VDNMgr.Views;

namespace VDNMgr.Controllers
{
    public class VdnMgrMainFormController
    {
        public VdnMgrMainFormController(IVdnMgrMainForm vdnMgrMainForm, IFactory factory)
        {
            this.vdnMgrMainForm = vdnMgrMainForm;
            ipAddressForm = factory.NewIpAddressForm();
            subnet = factory.NewSubnet();
            settings = factory.NewSettingsWrapper();
            // Called before any setting is read, so values saved by an earlier build are carried
            // over.
            settings.Upgrade();
            unassignedDevices = factory.NewDeviceList(); 
            vdnEntries = factory.NewVdnEntryList();
            vdnEntries.AddingNew += VdnTable_AddingNew;
        }

        public void FormClosed()
        {
            settings.Save();
            ipAddressForm.Dispose();
        }

        public void Load()
        {
            unassignedDevices.AllowEdit = true;
            unassignedDevices.AllowNew = true;
            unassignedDevices.AllowRemove = true;
            unassignedDevices.RaiseListChangedEvents = true;
            vdnMgrMainForm.UnassignedDevicesSerialNumberDataPropertyName = "SerialNumber";
            vdnMgrMainForm.UnassignedDevicesPositionDataPropertyName = "Position";
            vdnMgrMainForm.UnassignedDevicesDataSource = unassignedDevices;
            vdnEntries.AllowEdit = true;
            vdnEntries.AllowNew = true;
            vdnEntries.AllowRemove = true;
            vdnEntries.RaiseListChangedEvents = true;
            vdnMgrMainForm.VdnTableVdnDataPropertyName = "VirtualDeviceName";
            vdnMgrMainForm.VdnTableSerialNumberDataPropertyName = "SerialNumber";
            vdnMgrMainForm.VdnTablePositionDataPropertyName = "Position";
            vdnMgrMainForm.VdnTableDataSource = vdnEntries;
            var savedIpAddress = settings.IpAddress;
            subnet.IpAddress = savedIpAddress;
            // An empty saved address means none has been remembered yet, so the placeholder text
            // is shown in its place.
            if (savedIpAddress.Equals(""))
            {
                vdnMgrMainForm.SelectedIpAddress = Strings.None;
            }
            else
            {
                vdnMgrMainForm.SelectedIpAddress = subnet.IpAddress;
            }
            SelectIpAddress();
        }

        public void SelectIpAddress()
        {
            // The dialog opens with the current address, so cancelling leaves the address, the
            // settings and the table as they were.
            ipAddressForm.IpAddress = subnet.IpAddress;
            if (ipAddressForm.ShowDialog(vdnMgrMainForm) == DialogResult.OK)
            {
                var ipAddress = ipAddressForm.IpAddress;
                subnet.IpAddress = ipAddress;
                vdnMgrMainForm.SelectedIpAddress = ipAddress;
                settings.IpAddress = ipAddress;
                vdnMgrMainForm.Refresh();
                if (LoadVdnTable())
                {
                    RefreshUnassignedDevices();
                }
            }
        }

        public void UnassignedDevicesSelectionChanged()
        {
            UpdateButtonEnabled();
        }

        public void RefreshUnassignedDevices()
        {
            try
            {
                vdnMgrMainForm.Cursor = Cursors.WaitCursor;
                subnet.RefreshDevices();
                UpdateUnassignedDevices();
            }
            catch (Exception ex)
            {
                vdnMgrMainForm.ShowWarningMessage(ex.Message);
            }
            finally
            {
                vdnMgrMainForm.Cursor = Cursors.Default;
            }
        }

        public void AddSelectedDevicesToVdnTable()
        {
            var selectedDevices = vdnMgrMainForm.UnassignedDevicesSelectedItems;
            // The whole selection is checked against the limit before any entry is added, so the
            // table is either given every selected device or none. An entry made for the grid's
            // new row and never typed into does not count.
            if (TypedEntryCount() + selectedDevices.Count > Constants.LastVdnNumber)
            {
                vdnMgrMainForm.ShowWarningMessage(Strings.TableCannotContainMoreThan60Entries);
                return;
            }
            // The grid is unbound while entries are added: Mono's grid takes the first entry added
            // to an empty table for the user entering its new row. An entry made for the new row
            // and never typed into is dropped, so that none is added behind it.
            vdnMgrMainForm.VdnTableDataSource = null;
            foreach (var newEntry in vdnEntries.NewItems)
            {
                vdnEntries.Remove(newEntry);
            }
            foreach (Device selectedDevice in selectedDevices)
            {
                var entry = new VdnEntryUI(selectedDevice.SerialNumber, GenerateUniqueVirtualDeviceName(), subnet);
                vdnEntries.Add(entry);
            }
            vdnMgrMainForm.VdnTableDataSource = vdnEntries;
        }

        public void ReplaceSerialNumber()
        {
            // Relies on exactly one item being selected in each grid, which the Replace button's
            // enabled state requires.
            var device = vdnMgrMainForm.UnassignedDevicesSelectedItems[0] as Device;
            var vdnEntry = vdnMgrMainForm.VdnTableSelectedItems[0] as VdnEntryUI;
            vdnEntry.SerialNumber = device.SerialNumber;
            vdnEntries.ResetItem(vdnEntries.IndexOf(vdnEntry));
            UpdateUnassignedDevices();
        }

        public void VdnTableRowsAdded()
        {
            UpdateUnassignedDevices();
        }

        public void VdnTableRowsDeleted()
        {
            UpdateUnassignedDevices();
        }

        public void VdnTableSelectionChanged()
        {
            UpdateButtonEnabled();
        }

        public void VdnTableUserAddedRow()
        {
            // Mono's grid raises this again from inside the cancel and the removals below, which
            // are not the user's entering the new row.
            if (!changingNewRow)
                newRowEntered = true;
        }

        /// <summary>
        /// Run once the grid is done: Mono's grid makes an entry for its new row from inside its own
        /// moves into and out of that row too, and can leave one behind as an ordinary row.
        /// </summary>
        public void VdnTableAfterUserAddedRow(int currentItemIndex)
        {
            var entered = newRowEntered;
            newRowEntered = false;
            changingNewRow = true;
            var newEntries = vdnEntries.NewItems;
            var currentEntry = currentItemIndex >= 0 && currentItemIndex < vdnEntries.Count ? vdnEntries[currentItemIndex] : null;
            if (newEntries.Count > 1)
            {
                // One is kept: the current row's, else the last, under the new row (removing the
                // current row would send the grid into its new row again), with the serial number
                // and name of the first one made.
                var keptEntry = newEntries.Contains(currentEntry) ? currentEntry : vdnEntries[vdnEntries.Count - 1];
                if (newEntries.Contains(keptEntry))
                {
                    keptEntry.SerialNumber = newEntries[0].SerialNumber;
                    keptEntry.VirtualDeviceName = newEntries[0].VirtualDeviceName;
                }
                foreach (var newEntry in newEntries)
                {
                    if (newEntry != keptEntry)
                        vdnEntries.Remove(newEntry);
                }
            }
            // The grid adds the new row before this runs, so a count above the limit means the row
            // just added must be cancelled, while the user is in it.
            if (entered && IsNewEntryPastTheLimit(currentEntry))
            {
                vdnMgrMainForm.VdnTableCancelEdit();
                vdnMgrMainForm.ShowWarningMessage(Strings.TableCannotContainMoreThan60Entries);
            }
            changingNewRow = false;
        }

        /// <summary>
        /// Mono's grid does not raise UserAddedRow again when its new row, entered before, is typed
        /// into: an entry for the new row is not edited past the limit either.
        /// </summary>
        public bool VdnTableCellBeginEdit(int itemIndex)
        {
            if (itemIndex < vdnEntries.Count && IsNewEntryPastTheLimit(vdnEntries[itemIndex]))
            {
                vdnMgrMainForm.ShowWarningMessage(Strings.TableCannotContainMoreThan60Entries);
                return false;
            }
            return true;
        }

        public void VdnTableCellValueChanged(int itemIndex)
        {
            // An entry counts as added once a value is committed in it: Mono's grid would cancel
            // it when it next enters its new row.
            vdnEntries.EndNew(itemIndex);
        }

        public void VdnTableCellValidated(int itemIndex)
        {
            UpdateUnassignedDevices();
            vdnEntries.ResetItem(itemIndex);
        }

        public bool VdnTableCellValidating(string dataPropertyName, int itemIndex, object formattedValue)
        {
            switch (dataPropertyName)
            {
                case "SerialNumber":
                {
                    uint formattedSerialNumber = 0;
                    if (!uint.TryParse(Convert.ToString(formattedValue), out formattedSerialNumber) 
                            || !VdnEntry.IsValidSerialNumber(formattedSerialNumber))
                    {
                        vdnMgrMainForm.ShowWarningMessage(new StringBuilder().
                            AppendFormat(Strings.InvalidSerialNumber, 1, Constants.MaxSerialNumber).ToString());
                        return false;
                    }
                    foreach (VdnEntryUI entry in vdnEntries)
                    {
                        // The row being edited is skipped by its index, so keeping a value
                        // unchanged is never reported as a duplicate of itself.
                        var otherItemIndex = vdnEntries.IndexOf(entry);
                        if (!otherItemIndex.Equals(itemIndex) && entry.SerialNumber.Equals(formattedSerialNumber))
                        {
                            vdnMgrMainForm.ShowWarningMessage(Strings.SerialNumberIsNotUnique);
                            return false;
                        }
                    }
                    break;
                }
                case "VirtualDeviceName":
                {
                    var formattedVirtualDeviceName = Convert.ToString(formattedValue);
                    if (!VdnEntry.IsValidVirtualDeviceName(formattedVirtualDeviceName))
                    {
                        vdnMgrMainForm.ShowWarningMessage(Strings.InvalidVirtualDeviceName);
                        return false;
                    }
                    foreach (VdnEntryUI entry in vdnEntries)
                    {
                        var otherItemIndex = vdnEntries.IndexOf(entry);
                        if (!otherItemIndex.Equals(itemIndex)
                            && entry.VirtualDeviceName.Equals(formattedVirtualDeviceName))
                        {
                            vdnMgrMainForm.ShowWarningMessage(Strings.VirtualDeviceNameIsNotUnique);
                            return false;
                        }
                    }
                    break;
                }
            }
            return true;
        }

        public void VdnTableHandleEscKey()
        {
            if (vdnMgrMainForm.IsCurrentVdnEntryNew)
            {
                vdnEntries.CancelNew(vdnMgrMainForm.CurrentVdnEntryIndex);
                vdnMgrMainForm.ResetVdnTableSelection();
            }
        }

        public void ReloadVdnTable()
        {
            if (vdnMgrMainForm.ShowMessageBox(Strings.ReloadVirtualDeviceNameTableQuestion,
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                vdnMgrMainForm.Refresh();
                LoadVdnTable();
            }
        }

        public void RemoveSelectedVdnEntries()
        {
            var selectedVdnEntries = vdnMgrMainForm.VdnTableSelectedItems;
            foreach (VdnEntryUI vdnEntry in selectedVdnEntries)
            {
                vdnEntries.Remove(vdnEntry);
            }
        }

        /// <summary>
        /// The UI entries are copied into plain entries in display order; that order sets which
        /// table number each entry is written to.
        /// </summary>
        public void StoreVdnTable()
        {
            try
            {
                vdnMgrMainForm.Cursor = Cursors.WaitCursor;
                var newVdnTable = new List<VdnEntry>();
                var newEntries = vdnEntries.NewItems;
                foreach (VdnEntryUI vdnEntry in vdnEntries)
                {
                    // An entry made for the grid's new row is not stored until it is typed into.
                    if (!newEntries.Contains(vdnEntry))
                        newVdnTable.Add(new VdnEntry(vdnEntry.SerialNumber, vdnEntry.VirtualDeviceName));
                }
                subnet.VdnTable = newVdnTable;
                subnet.StoreVdnTable();
            }
            catch (Exception ex)
            {
                vdnMgrMainForm.ShowWarningMessage(ex.Message);
            }
            finally
            {
                vdnMgrMainForm.Cursor = Cursors.Default;
            }
        }

        #region private

        /// <summary>
        /// Unassigned devices are those on the subnet whose serial number appears in no table
        /// entry; it is rebuilt from scratch after every change to the table.
        /// </summary>
        private void UpdateUnassignedDevices()
        {
            unassignedDevices.Clear();
            foreach (Device device in subnet.Devices)
            {
                if (vdnEntries.Find(entry => entry.SerialNumber.Equals(device.SerialNumber)) == null)
                {
                    unassignedDevices.Add(device);
                }
            }
        }

        /// <summary>
        /// Returns false when loading fails, so the caller skips refreshing devices; the displayed
        /// entries are only cleared after the controller read has succeeded.
        /// </summary>
        private bool LoadVdnTable()
        {
            try
            {
                vdnMgrMainForm.Cursor = Cursors.WaitCursor;
                subnet.LoadVdnTable();
                // Unbound while refilled, as in AddSelectedDevicesToVdnTable, and before clearing,
                // which also clears what Mono's grid makes for its new row as it is unbound.
                vdnMgrMainForm.VdnTableDataSource = null;
                vdnEntries.Clear();
                foreach (var vdnEntry in subnet.VdnTable)
                {
                    vdnEntries.Add(new VdnEntryUI(vdnEntry, subnet));
                }
                vdnMgrMainForm.VdnTableDataSource = vdnEntries;
                return true;
            }
            catch (Exception ex)
            {
                vdnMgrMainForm.ShowWarningMessage(ex.Message);
                return false;
            }
            finally
            {
                vdnMgrMainForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The entries typed into count, with the one for the new row.
        /// </summary>
        private bool IsNewEntryPastTheLimit(VdnEntryUI entry)
        {
            return vdnEntries.NewItems.Contains(entry) && TypedEntryCount() + 1 > Constants.LastVdnNumber;
        }

        private int TypedEntryCount()
        {
            return vdnEntries.Count - vdnEntries.NewItems.Count;
        }

        private string GenerateUniqueVirtualDeviceName()
        {
            // Trying starts at A followed by the entry count plus one, so with 3 entries the first
            // try is A4; lower free suffixes such as A1 after a removal are never reused here.
            for (int nameSuffix = vdnEntries.Count + 1; nameSuffix < Constants.MaxSerialNumber; nameSuffix++)
            {
                var defaultVirtualDeviceName = new StringBuilder().AppendFormat("A{0}", nameSuffix).ToString();
                if (vdnEntries.Find(entry => entry.VirtualDeviceName.Equals(defaultVirtualDeviceName)) == null)
                {
                    return defaultVirtualDeviceName;
                }                
            }
            throw new OverflowException("All possible names are in use.");
        }

        private uint GenerateUniqueSerialNumber()
        {
            // Serial numbers are tried from 1 up, so the lowest free one is always chosen, for
            // example 2 when the table holds 1 and 3.
            for (uint defaultSerialNumber = 1; defaultSerialNumber < Constants.MaxSerialNumber; defaultSerialNumber++)
            {
                // A per-iteration copy is captured by the lambda so that each Find tests the value
                // of its own pass.
                var serialNumber = defaultSerialNumber;
                if (vdnEntries.Find(entry => entry.SerialNumber.Equals(serialNumber)) == null)
                {
                    return defaultSerialNumber;
                }
            }
            throw new OverflowException("All serial numbers are in use.");
        }

        /// <summary>
        /// Supplies a unique serial number and name whenever a new row is created, so a fresh row
        /// passes the uniqueness checks from the start.
        /// </summary>
        private void VdnTable_AddingNew(object sender, AddingNewEventArgs e)
        {
            e.NewObject = new VdnEntryUI(
                GenerateUniqueSerialNumber(), GenerateUniqueVirtualDeviceName(), subnet);
        }

        private void UpdateButtonEnabled()
        {
            var unassignedDevicesSelectionCount = vdnMgrMainForm.UnassignedDevicesSelectedItems.Count;
            vdnMgrMainForm.AddDeviceToVdnTableButtonEnabled = unassignedDevicesSelectionCount > 0;
            var vdnTableSelectionCount = vdnMgrMainForm.VdnTableSelectedItems.Count;
            vdnMgrMainForm.RemoveVdnEntryButtonEnabled = vdnTableSelectionCount > 0;
            // Replacing is refused for a row still being added, since that row is not yet a
            // committed entry.
            vdnMgrMainForm.ReplaceSerialNumberInVdnTableButtonEnabled
                = unassignedDevicesSelectionCount == 1 && vdnTableSelectionCount == 1
                  && !vdnMgrMainForm.IsCurrentVdnEntryNew;
        }

        private IVdnMgrMainForm vdnMgrMainForm;
        private ISortableBindingList<Device> unassignedDevices;
        private ISortableBindingList<VdnEntryUI> vdnEntries;
        private IIpAddressForm ipAddressForm;
        private ISubnet subnet;
        private ISettingsWrapper settings;
        private bool newRowEntered;
        private bool changingNewRow;
        #endregion
    }
}
