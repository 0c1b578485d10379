/*
 * Checks the editor's rules through its controllers, model and protocol wrapper, driving them the
 * way the grid and dialogs would but with doubles in place of the forms. Each test gets a fresh
 * view double and a controller loaded against it, so entries and warnings start empty. Helpers
 * type entries into the table, and a loopback listener plays the device control. Several tests
 * open the same local port one after another, so each must stop its listener before the next
 * starts.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VDNMgr.Controllers;
using VDNMgr.Model;
using VDNMgr.Model.DataTypes;
using VDNMgr.Resources;
using VDNMgr.Utility;
using Xunit;

namespace VDNMgr.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Shared by the controller and the assertions: entries, warnings and the cancel flag are
        /// read back from here.
        /// </summary>
        private readonly ViewDouble view = new ViewDouble();
        private readonly VdnMgrMainFormController controller;

        public RuleTests()
        {
            var factory = new FactoryDouble();
            // Set before the controller is built, so any dialog it shows through this factory,
            // including during Load, returns Cancel.
            factory.Dialog.Result = DialogResult.Cancel;
            controller = new VdnMgrMainFormController(view, factory);
            controller.Load();
        }

        /// <summary>
        /// Entries made in the grid's new row and typed into.
        /// </summary>
        private void AddNewEntries(int count)
        {
            for (var i = 0; i < count; i++)
            {
                var entry = view.Entries.AddNew();
                // Passing the entry's index marks it as typed into, so it counts toward the limit
                // and is sorted like the others, unlike an untouched new-row entry.
                controller.VdnTableCellValueChanged(view.Entries.IndexOf(entry)); // the grid's own call
            }
        }

        [Fact]
        public void SerialNumbersAndNamesFollowTheirRules()
        {
            Assert.False(VdnEntry.IsValidSerialNumber(0));
            Assert.True(VdnEntry.IsValidSerialNumber(1));
            Assert.True(VdnEntry.IsValidSerialNumber(Constants.MaxSerialNumber));
            Assert.False(VdnEntry.IsValidSerialNumber(Constants.MaxSerialNumber + 1));
            // Five letters plus 58 gives 63 characters, which is accepted; the next line's 64 is
            // refused.
            Assert.True(VdnEntry.IsValidVirtualDeviceName("Lamp2" + new string('x', 58)));
            Assert.False(VdnEntry.IsValidVirtualDeviceName(new string('x', 64)));
            Assert.False(VdnEntry.IsValidVirtualDeviceName(""));
            Assert.False(VdnEntry.IsValidVirtualDeviceName("Lamp 2"));
        }

        [Fact]
        public void TheIpAddressDialogRefusesAnEmptyOrMalformedAddress()
        {
            var dialog = new DialogDouble();
            var dialogController = new IpAddressFormController(dialog);
            foreach (var address in new[] { "", "1.2.3", "1.2.3.256", "a.b.c.d" })
            {
                dialog.IpAddress = address;
                Assert.False(dialogController.Ok(), address);
            }
            Assert.Equal(4, dialog.Warnings.Count(w => w == Strings.InvalidIpAddress));
            dialog.IpAddress = "192.168.0.255";
            Assert.True(dialogController.Ok());
        }

        [Fact]
        public void TheTableHoldsAtMost60Entries()
        {
            // 59 typed entries plus the untouched new-row entry make 60 in the list; adding a
            // device keeps the count at 60, and a second add is refused.
            AddNewEntries(59);
            view.Entries.AddNew(); // the new row's entry, never typed into, does not count
            view.UnassignedDevicesSelectedItems.Add(new Device(1001, 1));
            controller.AddSelectedDevicesToVdnTable();
            Assert.Equal(60, view.Entries.Count);
            controller.AddSelectedDevicesToVdnTable();
            Assert.Equal(60, view.Entries.Count);

            // Mono's grid makes a new row's entry as the user leaves that row: not cancelled.
            view.Entries.AddNew();
            controller.VdnTableUserAddedRow();
            // Index 0 is an existing row, so the add is allowed; index 60 lies past the 60 entries
            // and is cancelled.
            controller.VdnTableAfterUserAddedRow(0);
            Assert.False(view.Cancelled);

            controller.VdnTableUserAddedRow();
            controller.VdnTableAfterUserAddedRow(60);
            Assert.True(view.Cancelled);

            // Typed into later, where Mono's grid raises no UserAddedRow: refused too.
            Assert.True(controller.VdnTableCellBeginEdit(0));
            Assert.False(controller.VdnTableCellBeginEdit(60));
            // Three warnings, from the second device add, the cancelled row at 60 and the refused
            // edit at 60.
            Assert.Equal(Enumerable.Repeat(Strings.TableCannotContainMoreThan60Entries, 3), view.Warnings);
        }

        [Fact]
        public void TheNewRowHoldsOneEntryUntilItIsTypedInto()
        {
            AddNewEntries(1);
            var entry = view.Entries.AddNew();
            Assert.Same(entry, view.Entries.AddNew()); // asked again while it is still open

            // Left behind as an ordinary row by Mono's grid: the current row's entry is kept, else
            // the last, with the first one's serial number and name.
            ((ICancelAddNew)view.Entries).EndNew(1);
            var second = view.Entries.AddNew();
            // Both untyped entries sit at indices 1 and 2 and the current row is 0, so the last
            // one, second, is kept. It takes the first untyped entry's values A2/2 and moves to
            // index 1.
            controller.VdnTableAfterUserAddedRow(0);
            Assert.Equal(new[] { "A1/1", "A2/2" }, view.Entries.Select(e => e.VirtualDeviceName + "/" + e.SerialNumber));
            Assert.Same(second, view.Entries[1]);
            ((ICancelAddNew)view.Entries).EndNew(1);
            view.Entries.AddNew();
            // Now the current row holds second, so that entry is kept and ends up last.
            controller.VdnTableAfterUserAddedRow(1);
            Assert.Same(second, view.Entries.Last());

            // Sorted, it stays last; typed into, it is sorted like the others.
            var serialNumber = TypeDescriptor.GetProperties(typeof(VdnEntryUI))["SerialNumber"];
            ((IBindingList)view.Entries).ApplySort(serialNumber, ListSortDirection.Descending);
            Assert.Same(second, view.Entries.Last());
            // Typed into, second (serial 2) sorts ahead of serial 1 in descending order.
            controller.VdnTableCellValueChanged(1);
            ((IBindingList)view.Entries).ApplySort(serialNumber, ListSortDirection.Descending);
            Assert.Same(second, view.Entries.First());
        }

        [Fact]
        public void AnEditedValueMustBeWellFormedAndUnique()
        {
            AddNewEntries(2);
            // A value equal to the row's own (row 0 already has serial 1) passes; the same value
            // on another row fails as not unique.
            Assert.True(controller.VdnTableCellValidating("SerialNumber", 0, "1"));
            Assert.True(controller.VdnTableCellValidating("VirtualDeviceName", 1, "A2"));
            Assert.False(controller.VdnTableCellValidating("SerialNumber", 1, "1"));
            Assert.False(controller.VdnTableCellValidating("VirtualDeviceName", 1, "A1"));
            Assert.False(controller.VdnTableCellValidating("SerialNumber", 1, "x"));
            Assert.False(controller.VdnTableCellValidating("VirtualDeviceName", 1, "A 1"));
            Assert.Equal(new[]
            {
                Strings.SerialNumberIsNotUnique,
                Strings.VirtualDeviceNameIsNotUnique,
                "Serial numbers must a positive integers between 1 and 2147483647.",
                Strings.InvalidVirtualDeviceName,
            }, view.Warnings);
        }

        [Fact]
        public void ANewEntryGetsTheLowestFreeSerialNumberAndAFreeNameFromTheCount()
        {
            AddNewEntries(3);
            view.Entries.RemoveAt(1);
            var entry = view.Entries.AddNew();
            // Serials 1, 2 and 3 minus the removed 2 leave 2 as the lowest free number. The name
            // is A4, not the freed A2, so names do not fill gaps the way serial numbers do.
            Assert.Equal(2u, entry.SerialNumber);
            Assert.Equal("A4", entry.VirtualDeviceName);
        }

        [Fact]
        public void RefreshStopsAtTheFirstZeroAndKeepsTheOldListWhenAReadFails()
        {
            var subnet = Factory.Factory.Instance.NewSubnet();
            subnet.IpAddress = "127.0.0.1";
            using (new StandIn(1001, 0, 1003))
            {
                // The reply 1001, 0, 1003 yields only 1001 at position 1, since reading stops at
                // the zero and 1003 is never listed.
                subnet.RefreshDevices();
            }
            // Outside the using block the read fails, and the list from the earlier refresh
            // remains.
            Assert.Throws<CommunicationException>(() => subnet.RefreshDevices());
            Assert.Equal("1001@1", string.Join(" ", subnet.Devices.Select(d => d.SerialNumber + "@" + d.Position)));
        }

        [Fact]
        public void LoadSkipsEmptyNumbersAndStoreClearsThoseAfterTheLastEntry()
        {
            var subnet = Factory.Factory.Instance.NewSubnet();
            subnet.IpAddress = "127.0.0.1";
            using (new StandIn())
            {
                JobTests.Preset(2, new VdnEntry(1001, "Lamp"));
                JobTests.Preset(60, new VdnEntry(1002, "Fan"));
                // Numbers 2 and 60 are filled and the rest empty; the load keeps only the two
                // filled ones, in order.
                subnet.LoadVdnTable();
                Assert.Equal("Lamp Fan", string.Join(" ", subnet.VdnTable.Select(e => e.VirtualDeviceName)));

                subnet.VdnTable.RemoveAt(0);
                // With only Fan left it is stored at 1, and 2 and 60, which held entries before,
                // are read back as empty.
                subnet.StoreVdnTable();
                Assert.Equal("Fan", JobTests.Stored(1).VirtualDeviceName);
                Assert.Null(JobTests.Stored(2));
                Assert.Null(JobTests.Stored(60));
            }
        }

        /// <summary>
        /// Stands in for a device control that answers every request with the given parts.
        /// </summary>
        private static uint SerialFromReplyOf(params string[] replyParts)
        {
            var listener = new TcpListener(IPAddress.Loopback, Constants.DeviceControlPort);
            listener.Start();
            // The peer answers one connection: it reads the request, then writes each part with a
            // 100 ms pause so the parts arrive in separate reads.
            var peer = new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    client.GetStream().Read(new byte[100], 0, 100);
                    foreach (var part in replyParts)
                    {
                        // ASCII writes one byte per character, so part.Length is also the byte
                        // count.
                        client.GetStream().Write(Encoding.ASCII.GetBytes(part), 0, part.Length);
                        Thread.Sleep(100);
                    }
                }
            });
            peer.Start();
            var wrapper = Factory.Factory.Instance.NewThirdPartyProtocolWrapper();
            try
            {
                wrapper.Connect("127.0.0.1");
                return wrapper.GetSerialAtPos(1);
            }
            finally
            {
                // The listener is stopped only after the peer finishes, freeing the port for the
                // next call of this helper.
                wrapper.Disconnect();
                peer.Join();
                listener.Stop();
            }
        }

        [Fact]
        public void TheProtocolWrapperReadsASplitReplyAndRefusesOneItDoesNotUnderstand()
        {
            // "SERIAL 4" and "2\r\n" arrive apart and are joined into 42. A reply of another form
            // is unknown, and one that ends without a line end is a communication error.
            Assert.Equal(42u, SerialFromReplyOf("SERIAL 4", "2\r\n"));
            Assert.Equal(Strings.UnknownThirdPartyProtocolResponse,
                Assert.Throws<CommunicationException>(() => SerialFromReplyOf("WHAT\r\n")).Message);
            Assert.Equal(Strings.CommunicationError,
                Assert.Throws<CommunicationException>(() => SerialFromReplyOf("SERIAL")).Message);
        }

        [Fact]
        public void TheProtocolWrapperReportsAMalformedAddressAndOneWhereNothingListens()
        {
            var wrapper = Factory.Factory.Instance.NewThirdPartyProtocolWrapper();
            Assert.Equal(Strings.InvalidIpAddress,
                Assert.Throws<CommunicationException>(() => wrapper.Connect("not an address")).Message);
            // Nothing listens on the port yet, so the connect is refused.
            Assert.Equal("Could not connect to \"127.0.0.1\".",
                Assert.Throws<CommunicationException>(() => wrapper.Connect("127.0.0.1")).Message);

            // A link that the device control dropped is reported, and closed for the next connect.
            var listener = new TcpListener(IPAddress.Loopback, Constants.DeviceControlPort);
            listener.Start();
            // The listener's backlog accepts the connection before AcceptTcpClient is called.
            wrapper.Connect("127.0.0.1");
            using (var client = listener.AcceptTcpClient())
                client.LingerState = new LingerOption(true, 0); // closing resets the link
            Assert.Equal(Strings.CommunicationError,
                Assert.Throws<CommunicationException>(() => wrapper.GetSerialAtPos(1)).Message);
            wrapper.Disconnect();
            // A second connect after Disconnect succeeds, showing the dropped link was closed.
            wrapper.Connect("127.0.0.1");
            wrapper.Disconnect();
            listener.Stop();
        }

        [Fact]
        public void SortingPutsNullsFirstAndReversesWhenDescending()
        {
            var list = new SortableBindingList<VdnEntry> { new VdnEntry(1, "B"), new VdnEntry(2, null), new VdnEntry(3, "A") };
            var name = TypeDescriptor.GetProperties(typeof(VdnEntry))["VirtualDeviceName"];
            ((IBindingList)list).ApplySort(name, ListSortDirection.Ascending);
            // Ascending puts the null name first: null(2), A(3), B(1). Descending gives the exact
            // reverse: 1, 3, 2.
            Assert.Equal(new uint[] { 2, 3, 1 }, list.Select(e => e.SerialNumber));
            ((IBindingList)list).ApplySort(name, ListSortDirection.Descending);
            Assert.Equal(new uint[] { 1, 3, 2 }, list.Select(e => e.SerialNumber));
            // The property name matches without regard to case and finds A at index 1; an unknown
            // property gives -1.
            Assert.Equal(1, list.Find("virtualdevicename", "A"));
            Assert.Equal(-1, list.Find("Nothing", "A"));
        }
    }
}
