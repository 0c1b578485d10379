namespace VDNMgr.Resources
{
    /// <summary>
    /// Fixed ranges of the device control: device positions on the subnet, VDN table numbers and
    /// serial numbers, and the TCP port it listens on.
    /// </summary>
    public static class Constants
    {
        public const uint FirstDevicePosition = 1;
        public const uint LastDevicePosition = 255;
        public const uint FirstVdnNumber = 1;
        public const uint LastVdnNumber = 60;
        public const uint MaxSerialNumber = int.MaxValue;
        public const int DeviceControlPort = 4001;
    }
}
