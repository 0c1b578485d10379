/*
 * Holds one device read from the subnet: its serial number and the position it was found at.
 */
namespace VDNMgr.Model.DataTypes
{
    public class Device
    {
        #region Properties
        public uint SerialNumber { get; set; }
        public uint Position { get; set; }
        #endregion
        #region Constructor
        public Device(uint serialNumber, uint position)
        {
            SerialNumber = serialNumber;
            Position = position;
        }
        #endregion
    }
}
