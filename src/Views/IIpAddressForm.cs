/*
 * A modal dialog that edits an IP address string and can show warnings; it is disposable.
 */
using System;
using System.Windows.Forms;

namespace VDNMgr.Views
{
    public interface IIpAddressForm : IDisposable
    {
        DialogResult ShowDialog(IWin32Window owner);

        string IpAddress { get; set; }

        void ShowWarningMessage(string message);
    }
}
