/*
 * Forwards the IP address and saving to the application's Properties.Settings.Default store.
 */
namespace VDNMgr.Utility
{
    public class SettingsWrapper : ISettingsWrapper
    {
        public string IpAddress
        {
            get
            {
                return Properties.Settings.Default.IpAddress;
            }
            set
            {
                Properties.Settings.Default.IpAddress = value;
            }
        }

        public void Save()
        {
            Properties.Settings.Default.Save();
        }

        public void Upgrade()
        {
            // Upgrade pulls earlier stored values into the current settings. Clearing the flag
            // afterwards makes this run only once, but only if Save is called later to persist the
            // false value.
            if (Properties.Settings.Default.CallUpgrade)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.CallUpgrade = false;
            }
        }
    }
}
