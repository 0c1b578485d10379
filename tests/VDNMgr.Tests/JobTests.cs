/*
 * Drives the main-window controller end to end. Each test gets a fresh ViewDouble, FactoryDouble
 * and controller, usually starts a StandIn whose arguments become the devices at positions 1, 2,
 * and so on, and seeds the VDN table over the real protocol wrapper. It then calls controller
 * methods as the window would and checks the lists through compact strings. Assertions placed
 * after a using block read only lists and devices already held in memory, so they still hold once
 * the child process is gone.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VDNMgr.Controllers;
using VDNMgr.Model.DataTypes;
using VDNMgr.Resources;
using VDNMgr.Utility;
using VDNMgr.Views;
using Xunit;

namespace VDNMgr.Tests
{
    /// <summary>
    /// One test a job, through the controller joined to the program's own subnet, protocol and TCP
    /// wrappers, talking to the device control's stand-in.
    /// </summary>
    public class JobTests
    {
        private readonly ViewDouble view = new ViewDouble();
        private readonly FactoryDouble factory = new FactoryDouble();
        private readonly VdnMgrMainFormController controller;

        public JobTests()
        {
            // Clears the saved IP address before each controller is built, so Load finds none and,
            // as the first test checks, opens the dialog.
            new SettingsWrapper().IpAddress = ""; // as on a first run
            controller = new VdnMgrMainFormController(view, factory);
        }

        /// <summary>
        /// Writes one VDN table number directly on the device control over a connection of its own,
        /// bypassing the controller; a null entry clears that number, and a running StandIn is
        /// required.
        /// </summary>
        internal static void Preset(uint number, VdnEntry entry)
        {
            var wrapper = Factory.Factory.Instance.NewThirdPartyProtocolWrapper();
            wrapper.Connect("127.0.0.1");
            wrapper.SetVdnEntry(number, entry);
            wrapper.Disconnect();
        }

        /// <summary>
        /// Reads one VDN table number back the same way, giving null for an empty number, so tests
        /// can see what the controller actually stored.
        /// </summary>
        internal static VdnEntry Stored(uint number)
        {
            var wrapper = Factory.Factory.Instance.NewThirdPartyProtocolWrapper();
            wrapper.Connect("127.0.0.1");
            var entry = wrapper.GetVdnEntry(number);
            wrapper.Disconnect();
            return entry;
        }

        /// <summary>
        /// Formats the grid as name/serial@position joined by spaces, for example Lamp/1002@2; a
        /// null Position prints as nothing, which gives Gone/7@.
        /// </summary>
        private string Table()
        {
            return string.Join(" ", view.Entries.Select(e => e.VirtualDeviceName + "/" + e.SerialNumber + "@" + e.Position));
        }

        /// <summary>
        /// Formats the unassigned devices as serial@position, for example 1001@1 1003@3.
        /// </summary>
        private string Devices()
        {
            return string.Join(" ", view.Devices.Select(d => d.SerialNumber + "@" + d.Position));
        }

        [Fact]
        public void StartShowsNoneAndOpensTheDialog()
        {
            factory.Dialog.Result = DialogResult.Cancel;
            controller.Load();
            Assert.Equal(Strings.None, view.SelectedIpAddress);
            Assert.Equal(1, factory.Dialog.Shown);
        }

        [Fact]
        public void SelectIpAddressLoadsTheTableThenTheUnassignedDevices()
        {
            // Devices 1001, 1002 and 1003 sit at positions 1 to 3, and VDN 1 names 1002 Lamp; the
            // table therefore shows Lamp/1002@2 and leaves only 1001 and 1003 unassigned.
            using (new StandIn(1001, 1002, 1003))
            {
                Preset(1, new VdnEntry(1002, "Lamp"));
                controller.Load();
                Assert.Equal("127.0.0.1", view.SelectedIpAddress);
                Assert.Equal("127.0.0.1", new SettingsWrapper().IpAddress);
                Assert.Equal("Lamp/1002@2", Table());
                Assert.Equal("1001@1 1003@3", Devices());

                // The entry is cleared on the device, yet cancelling the dialog must leave the
                // loaded table unchanged, so a cancel must not reload.
                factory.Dialog.Result = DialogResult.Cancel;
                Preset(1, null);
                controller.SelectIpAddress();
                Assert.Equal("Lamp/1002@2", Table());
            }
        }

        [Fact]
        public void RefreshListsTheDevicesInNoEntryAndWarnsWhenItCannotConnect()
        {
            using (var standIn = new StandIn(1001, 1002))
            {
                Preset(1, new VdnEntry(1001, "Lamp"));
                controller.Load();
                Assert.Equal("1002@2", Devices());
                // Ending the process inside the block makes the refresh fail to connect; exactly
                // one warning is expected, and the earlier device list must survive.
                standIn.Dispose();
                controller.RefreshUnassignedDevices();
            }
            Assert.Equal("Could not connect to \"127.0.0.1\".", view.Warnings.Single());
            Assert.Equal("1002@2", Devices());
        }

        [Fact]
        public void AddGivesEachSelectedDeviceAFreeName()
        {
            using (new StandIn(1001, 1002, 1003))
            {
                controller.Load();
                // Skip(1) leaves out 1001, so 1002 and 1003 are selected; they are expected to be
                // named A1 and A2 and to leave the unassigned list.
                view.UnassignedDevicesSelectedItems = view.Devices.Skip(1).Cast<object>().ToList();
                controller.AddSelectedDevicesToVdnTable();
                controller.VdnTableRowsAdded(); // the grid's own call
            }
            Assert.Equal("A1/1002@2 A2/1003@3", Table());
            Assert.Equal("1001@1", Devices());
        }

        [Fact]
        public void ReplacePutsTheSelectedDevicesSerialNumberInTheEntry()
        {
            using (new StandIn(1001, 1002))
            {
                Preset(1, new VdnEntry(1001, "Lamp"));
                controller.Load();
                view.UnassignedDevicesSelectedItems = view.Devices.Cast<object>().ToList();
                view.VdnTableSelectedItems = view.Entries.Cast<object>().ToList();
                // With the only entry, Lamp/1001, and the only device, 1002, both selected, the
                // entry is expected to take 1002, and 1001 becomes unassigned.
                controller.ReplaceSerialNumber();
            }
            Assert.Equal("Lamp/1002@2", Table());
            Assert.Equal("1001@1", Devices());
        }

        [Fact]
        public void ANewGridRowGetsAFreeSerialNumberAndNameAndEscDropsIt()
        {
            // No StandIn here: the dialog is cancelled, so nothing connects, and the entry list is
            // still created.
            factory.Dialog.Result = DialogResult.Cancel;
            controller.Load();
            // AddNew is expected to prefill the first free name and serial number, A1 and 1; once
            // the row is marked new, Esc removes it.
            var entry = view.Entries.AddNew();
            Assert.Equal("A1/1", entry.VirtualDeviceName + "/" + entry.SerialNumber);
            view.IsCurrentVdnEntryNew = true;
            controller.VdnTableHandleEscKey();
            Assert.Empty(view.Entries);
        }

        [Fact]
        public void RemoveDropsTheSelectedEntries()
        {
            using (new StandIn(1001, 1002))
            {
                Preset(1, new VdnEntry(1001, "Lamp"));
                Preset(2, new VdnEntry(1002, "Fan"));
                controller.Load();
                // Take(1) selects Lamp/1001; once it is removed, its device is expected back among
                // the unassigned.
                view.VdnTableSelectedItems = view.Entries.Take(1).Cast<object>().ToList();
                controller.RemoveSelectedVdnEntries();
                controller.VdnTableRowsDeleted(); // the grid's own call
            }
            Assert.Equal("Fan/1002@2", Table());
            Assert.Equal("1001@1", Devices());
        }

        [Fact]
        public void ReloadLoadsTheTableAfterYesOnly()
        {
            using (new StandIn(1001))
            {
                controller.Load();
                // Presetting after Load changes the device's table behind the controller;
                // answering No keeps the empty grid, and Yes reloads it, so Lamp appears.
                Preset(1, new VdnEntry(1001, "Lamp"));
                view.Answer = DialogResult.No;
                controller.ReloadVdnTable();
                Assert.Empty(view.Entries);
                view.Answer = DialogResult.Yes;
                controller.ReloadVdnTable();
            }
            Assert.Equal("Lamp/1001@1", Table());
        }

        [Fact]
        public void StoreWritesTheEntriesInDisplayOrderAndClearsTheRest()
        {
            using (new StandIn(1001, 1002))
            {
                Preset(5, new VdnEntry(7, "Old"));
                controller.Load();
                // Reversing the devices selects 1002 before 1001, so display order differs from
                // position order.
                view.UnassignedDevicesSelectedItems = view.Devices.Reverse().Cast<object>().ToList();
                controller.AddSelectedDevicesToVdnTable();
                view.Entries.AddNew(); // the grid's new row, not typed into
                controller.StoreVdnTable();
                // Entries are expected to be written from number 1 in display order: Old/7,
                // A2/1002, A3/1001. The blank new row writes nothing, and numbers 4 and 5, no
                // longer used, end up empty even though 5 held Old before.
                Assert.Equal("Old/7 A2/1002 A3/1001 - -", string.Join(" ", new uint[] { 1, 2, 3, 4, 5 }
                    .Select(Stored).Select(e => e == null ? "-" : e.VirtualDeviceName + "/" + e.SerialNumber)));
            }
        }

        [Fact]
        public void PositionShowsWhereTheDeviceIsOrMissing()
        {
            using (new StandIn(1001, 1002, 1003, 1004, 1005, 1006, 1007, 1008, 1009, 1010))
            {
                Preset(1, new VdnEntry(1010, "Lamp"));
                Preset(2, new VdnEntry(7, "Gone"));
                Preset(3, new VdnEntry(1002, "Fan"));
                controller.Load();
            }
            // Serial 7 is at no position, so Gone's Position is null.
            Assert.Equal("Lamp/1010@10 Gone/7@ Fan/1002@2", Table()); // the grid shows Missing for none
            // Positions sort as numbers: 2 before 10.
            ((IBindingList)view.Entries).ApplySort(TypeDescriptor.GetProperties(typeof(VdnEntryUI))["Position"], ListSortDirection.Ascending);
            // After an ascending sort by Position, the null Position comes first, then 2, then 10;
            // a text sort would put 10 before 2.
            Assert.Equal("Gone/7@ Fan/1002@2 Lamp/1010@10", Table());
        }

        [Fact]
        public void SortingAGridColumnOrdersItsList()
        {
            // Uses no controller; it checks that ApplySort reorders the list in place and ends
            // with a Reset change, the kind of event a bound grid redraws on.
            IBindingList list = new SortableBindingList<Device> { new Device(1002, 1), new Device(1001, 2) };
            ListChangedType? change = null;
            list.ListChanged += (sender, e) => change = e.ListChangedType;
            list.ApplySort(TypeDescriptor.GetProperties(typeof(Device))["SerialNumber"], ListSortDirection.Ascending);
            Assert.Equal(new uint[] { 1001, 1002 }, list.Cast<Device>().Select(d => d.SerialNumber));
            Assert.Equal(ListChangedType.Reset, change); // the bound grid shows the new order
        }

        [Fact]
        public void AboutBoxOpensAndCloses()
        {
            using (var aboutBox = new AboutBox())
            {
                // Closing from the Shown handler lets the modal ShowDialog return without a user,
                // after the caption has been set from the assembly title.
                aboutBox.Shown += (sender, e) => aboutBox.Close();
                aboutBox.ShowDialog();
                Assert.Equal("About Virtual Device Name Manager", aboutBox.Text);
            }
        }

        [Fact]
        public void TheIpAddressIsRememberedFromOneRunToTheNext()
        {
            // Saves the address the constructor cleared, so the stored settings start empty.
            Properties.Settings.Default.Save(); // none saved yet
            using (new StandIn())
            {
                controller.Load();
            }
            // FormClosed is expected to dispose the dialog and save the address.
            controller.FormClosed();
            Assert.True(factory.Dialog.Disposed);
            Properties.Settings.Default.Reload();
            var nextView = new ViewDouble();
            var nextFactory = new FactoryDouble();
            nextFactory.Dialog.Result = DialogResult.Cancel;
            new VdnMgrMainFormController(nextView, nextFactory).Load();
            Assert.Equal("127.0.0.1", nextView.SelectedIpAddress);
        }
    }
}
