/*
 * Holds a subnet address, a device list renewed by RefreshDevices, and a VDN table moved in and
 * out by LoadVdnTable and StoreVdnTable.
 */
using System.Collections.Generic;

using VDNMgr.Model.DataTypes;

namespace VDNMgr.Model
{
    public interface ISubnet
    {
        string IpAddress { set; get; }
        List<Device> Devices { get; }
        void RefreshDevices();
        List<VdnEntry> VdnTable { set; get; }
        void LoadVdnTable();
        void StoreVdnTable();
    }
}
