/*
 * Exposes the stored IP address setting, together with saving and upgrading the stored settings.
 */
namespace VDNMgr.Utility
{
    public interface ISettingsWrapper
    {
        string IpAddress { set; get; }
        void Save();
        void Upgrade();
    }
}
