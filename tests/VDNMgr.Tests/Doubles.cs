/*
 * Test doubles that let the main-window controller run with no visible window. ViewDouble records
 * what the controller sets and shows, and DialogDouble scripts the IP address dialog's answer.
 * FactoryDouble injects that dialog while building the program's real network, settings and list
 * objects. StandIn runs the device control program as a child process for the length of a using
 * block. The assembly attribute turns off parallel test runs, because every StandIn listens on the
 * same fixed port and the tests share saved settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VDNMgr.Controllers;
using VDNMgr.Factory;
using VDNMgr.Model;
using VDNMgr.Model.DataTypes;
using VDNMgr.Utility;
using VDNMgr.Views;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VDNMgr.Tests
{
    /// <summary>
    /// The main window as the controller sees it: it keeps what it is given and the selection
    /// that a test sets, and records the messages it is asked to show.
    /// </summary>
    public class ViewDouble : IVdnMgrMainForm
    {
        /// <summary>
        /// Every warning the controller asks to show, in order, so tests can assert on the exact
        /// text.
        /// </summary>
        public List<string> Warnings = new List<string>();
        public string SelectedIpAddress { set; get; }
        public string UnassignedDevicesSerialNumberDataPropertyName { set; get; }
        public string UnassignedDevicesPositionDataPropertyName { set; get; }
        public object UnassignedDevicesDataSource { set; get; }
        public List<object> UnassignedDevicesSelectedItems { get; set; } = new List<object>();
        public bool AddDeviceToVdnTableButtonEnabled { set; get; }
        public bool ReplaceSerialNumberInVdnTableButtonEnabled { set; get; }
        public string VdnTableVdnDataPropertyName { set; get; }
        public string VdnTableSerialNumberDataPropertyName { set; get; }
        public string VdnTablePositionDataPropertyName { set; get; }
        public object VdnTableDataSource { set; get; }
        public List<object> VdnTableSelectedItems { get; set; } = new List<object>();
        /// <summary>
        /// Set by VdnTableCancelEdit, so a test can see that the grid's edit was cancelled.
        /// </summary>
        public bool Cancelled;
        public void VdnTableCancelEdit() { Cancelled = true; }
        public void ResetVdnTableSelection() { }
        public int CurrentVdnEntryIndex { get; set; }
        public bool IsCurrentVdnEntryNew { get; set; }
        public bool RemoveVdnEntryButtonEnabled { set; get; }
        public void ShowWarningMessage(string message) { Warnings.Add(message); }
        /// <summary>
        /// Every ShowMessageBox call returns this, whatever its text or buttons; it is Yes unless a
        /// test changes it.
        /// </summary>
        public DialogResult Answer = DialogResult.Yes;
        public DialogResult ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon) { return Answer; }
        public Cursor Cursor { set; get; }
        public void Refresh() { }
        /// <summary>
        /// A zero handle, because no native window exists behind this double.
        /// </summary>
        public IntPtr Handle { get { return IntPtr.Zero; } }

        /// <summary>
        /// Typed views of whatever the controller bound; both are null before anything is bound,
        /// and the cast throws InvalidCastException if a list of another element type was bound.
        /// </summary>
        public ISortableBindingList<Device> Devices { get { return (ISortableBindingList<Device>)UnassignedDevicesDataSource; } }
        public ISortableBindingList<VdnEntryUI> Entries { get { return (ISortableBindingList<VdnEntryUI>)VdnTableDataSource; } }
    }

    /// <summary>
    /// The IP address dialog answering as a user would: OK with its address, or Cancel.
    /// </summary>
    public class DialogDouble : IIpAddressForm
    {
        /// <summary>
        /// Counts ShowDialog calls, so a test can tell whether and how often the controller opened
        /// the dialog.
        /// </summary>
        public int Shown;
        public string Answer = "127.0.0.1";
        public DialogResult Result = DialogResult.OK;
        public string IpAddress { get; set; }
        public List<string> Warnings = new List<string>();
        public void ShowWarningMessage(string message) { Warnings.Add(message); }
        public bool Disposed;
        public void Dispose() { Disposed = true; }

        /// <summary>
        /// Copies Answer into IpAddress only on OK, so after Cancel IpAddress keeps its earlier
        /// value, which is null at first.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            Shown++;
            if (Result == DialogResult.OK)
            {
                IpAddress = Answer;
            }
            return Result;
        }
    }

    /// <summary>
    /// Hands out the dialog double and takes everything else from the program's factory.
    /// </summary>
    public class FactoryDouble : IFactory
    {
        /// <summary>
        /// A single shared instance: every NewIpAddressForm call returns it, so Shown and Disposed
        /// add up over the controller's whole life.
        /// </summary>
        public DialogDouble Dialog = new DialogDouble();
        public IIpAddressForm NewIpAddressForm() { return Dialog; }
        /// <summary>
        /// Everything except the dialog comes from Factory.Factory.Instance, so the tests exercise
        /// the program's own TCP, protocol, subnet, settings and list code.
        /// </summary>
        public ITcpClientWrapper NewTcpClientWrapper() { return Factory.Factory.Instance.NewTcpClientWrapper(); }
        public IThirdPartyProtocolWrapper NewThirdPartyProtocolWrapper() { return Factory.Factory.Instance.NewThirdPartyProtocolWrapper(); }
        public ISubnet NewSubnet() { return Factory.Factory.Instance.NewSubnet(); }
        public ISettingsWrapper NewSettingsWrapper() { return Factory.Factory.Instance.NewSettingsWrapper(); }
        public ISortableBindingList<Device> NewDeviceList() { return Factory.Factory.Instance.NewDeviceList(); }
        public ISortableBindingList<VdnEntryUI> NewVdnEntryList() { return Factory.Factory.Instance.NewVdnEntryList(); }
    }

    /// <summary>
    /// The device control's stand-in from stubs/, run as its own process for one test.
    /// </summary>
    public class StandIn : IDisposable
    {
        private readonly Process process;

        public StandIn(params uint[] serialNumbers)
        {
            // Swaps path parts to reach the sibling project's output; for example,
            // root/tests/VDNMgr.Tests/bin/Debug/ becomes root/stubs/DeviceControl/bin/Debug/.
            var folder = AppDomain.CurrentDomain.BaseDirectory.Replace(
                Path.Combine("tests", "VDNMgr.Tests"), Path.Combine("stubs", "DeviceControl"));
            // The path is quoted so a folder containing spaces stays one argument; serial numbers
            // (1001, 1002) become the trailing arguments 1001 1002, the devices at positions 1 and
            // 2.
            process = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(folder, "DeviceControl.exe") + "\" " + string.Join(" ", serialNumbers))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // The child prints a line only after its listener has started, so any output line
            // releases the wait; after 10 seconds the constructor returns anyway.
            var listening = new ManualResetEvent(false);
            // The handler is attached before BeginOutputReadLine, so the first line cannot be
            // missed.
            process.OutputDataReceived += (sender, e) => listening.Set(); // it says when it listens
            process.BeginOutputReadLine();
            listening.WaitOne(10000);
        }

        /// <summary>
        /// Kills the child only if it is still running, so a second Dispose does nothing, as
        /// happens when a test disposes inside its using block; WaitForExit makes the process end
        /// before the next test starts another on the same port.
        /// </summary>
        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }
}
