using System.Text.RegularExpressions;
using VDNMgr.Resources;

namespace VDNMgr.Model.DataTypes
{
    /// <summary>
    /// An entry of the VDN table kept by the device control: a device's serial number and the
    /// virtual device name given to it.
    /// </summary>
    public class VdnEntry
    {
        #region Properties
        public uint SerialNumber { get; set; }
        public string VirtualDeviceName { get; set; }
        #endregion
        #region Constructor
        public VdnEntry(uint serialNumber, string virtualDeviceName)
        {
            SerialNumber = serialNumber;
            VirtualDeviceName = virtualDeviceName;
        }
        #endregion
        #region Validation
        /// <summary>
        /// 0 stands for "no device", so a serial number is 1 to MaxSerialNumber.
        /// </summary>
        public static bool IsValidSerialNumber(uint serialNumber)
        {
            return serialNumber >= 1 && serialNumber <= Constants.MaxSerialNumber;
        }

        public static bool IsValidVirtualDeviceName(string virtualDeviceName)
        {
            return Regex.IsMatch(virtualDeviceName, "^[A-Za-z0-9]{1,63}$");
        }
        #endregion
    }
}
