using VDNMgr.Model;
using VDNMgr.Model.DataTypes;

namespace VDNMgr.Controllers
{
    /// <summary>
    /// A row of the VDN grid: an entry plus the position of its device on the subnet.
    /// </summary>
    public class VdnEntryUI
    {
        public VdnEntryUI(uint serialNumber, string virtualDeviceName, ISubnet subnet)
        {
            SerialNumber = serialNumber;
            VirtualDeviceName = virtualDeviceName;
            this.subnet = subnet;
        }

        public VdnEntryUI(VdnEntry vdnEntry, ISubnet subnet)
            : this(vdnEntry.SerialNumber, vdnEntry.VirtualDeviceName, subnet)
        {
        }

        public uint SerialNumber { get; set; }

        public string VirtualDeviceName { get; set; }

        /// <summary>
        /// Looked up on every read, so it follows the latest refresh of the subnet's devices. A number,
        /// so that it sorts as one; null, which the grid shows as Missing, when the device is absent.
        /// </summary>
        public uint? Position
        {
            get
            {
                var device = subnet.Devices.Find(d => d.SerialNumber == SerialNumber);
                return device == null ? (uint?)null : device.Position;
            }
        }

        #region private
        private ISubnet subnet;
        #endregion
    }
}
