using System.Text.RegularExpressions;
using VDNMgr.Resources;
using VDNMgr.Views;

namespace VDNMgr.Controllers
{
    /// <summary>
    /// Decides whether the IP address dialog may close with OK.
    /// </summary>
    public class IpAddressFormController
    {
        public IpAddressFormController(IIpAddressForm ipAddressForm)
        {
            this.ipAddressForm = ipAddressForm;
        }

        /// <summary>
        /// Accepts four numbers from 0 to 255 separated by dots; anything else is warned about.
        /// </summary>
        public bool Ok()
        {
            const string number = "(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])";
            if (Regex.IsMatch(ipAddressForm.IpAddress, "^" + number + @"(\." + number + "){3}$"))
            {
                return true;
            }
            ipAddressForm.ShowWarningMessage(Strings.InvalidIpAddress);
            return false;
        }

        #region private
        private IIpAddressForm ipAddressForm;
        #endregion
    }
}
