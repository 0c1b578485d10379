/*
 * Keeps an IP address and, through a protocol wrapper made by the factory, reads the devices and
 * the VDN table from it or writes the table back. Each of RefreshDevices, LoadVdnTable and
 * StoreVdnTable connects, works, then disconnects in a finally block, so an exception still
 * reaches the caller but the connection is closed. Results are built in a new list and assigned
 * only after the loop ends, so a failure leaves the previous Devices or VdnTable unchanged.
 */
using System;
using System.Collections.Generic;
using VDNMgr.Factory;
using VDNMgr.Model.DataTypes;
using VDNMgr.Resources;

namespace VDNMgr.Model
{
    public class Subnet : ISubnet
    {
        public Subnet(IFactory factory)
        {
            thirdPartyProtocolWrapper = factory.NewThirdPartyProtocolWrapper();
            IpAddress = "";
            Devices = new List<Device>();
            VdnTable = new List<VdnEntry>();
        }
        
        #region ISubnet

        public string IpAddress { get; set; }

        public List<Device> Devices
        {
            get;
            private set; // a new list is set when the devices are refreshed
        } 

        public void RefreshDevices()
        {
            if (IpAddress == null)
            {
                throw new InvalidOperationException();
            }
            try
            {
                thirdPartyProtocolWrapper.Connect(IpAddress);
                var newDevices = new List<Device>();
                // Positions are read in order and the first serial of 0 ends the scan: nonzero
                // serials at the first two positions and 0 at the third give two devices, even if
                // later positions would answer.
                for (uint position = Constants.FirstDevicePosition; position <= Constants.LastDevicePosition; position++)
                {
                    uint serial = thirdPartyProtocolWrapper.GetSerialAtPos(position);
                    if (serial == 0) // no more devices
                    {
                        break;
                    }
                    newDevices.Add(new Device(serial, position));
                }
                Devices = newDevices;
            }
            finally
            {
                thirdPartyProtocolWrapper.Disconnect();
            }
        }

        public List<VdnEntry> VdnTable
        {
            get; 
            set;
        }

        public void LoadVdnTable()
        {
            if(IpAddress == null)
            {
                throw new InvalidOperationException();
            }
            try
            {
                thirdPartyProtocolWrapper.Connect(IpAddress);
                var newVdnTable = new List<VdnEntry>();
                // Every number in the range is asked for and a null entry is skipped, not treated
                // as the end, so entries found at numbers 1 and 3 become list items 0 and 1.
                for (uint vdnNumber = Constants.FirstVdnNumber; vdnNumber <= Constants.LastVdnNumber; vdnNumber++)
                {
                    VdnEntry entry = thirdPartyProtocolWrapper.GetVdnEntry(vdnNumber);
                    if (entry != null)
                    {
                        newVdnTable.Add(entry);
                    }
                }
                VdnTable = newVdnTable;
            }
            finally
            {
                thirdPartyProtocolWrapper.Disconnect();
            }
       }

        public void StoreVdnTable()
        {
            if (IpAddress == null)
            {
                throw new InvalidOperationException();
            }
            try
            {
                thirdPartyProtocolWrapper.Connect(IpAddress);
                var vdnTableEnumerator = VdnTable.GetEnumerator();
                // Entries go to consecutive numbers from FirstVdnNumber in list order, and every
                // number after the last entry is written with null, so the whole range is
                // overwritten; entries beyond the range are not written, and gaps closed by
                // LoadVdnTable stay closed.
                for (uint vdnNumber = Constants.FirstVdnNumber; vdnNumber <= Constants.LastVdnNumber; vdnNumber++)
                {
                    if (vdnTableEnumerator.MoveNext())
                    {
                        thirdPartyProtocolWrapper.SetVdnEntry(vdnNumber, vdnTableEnumerator.Current);
                    }
                    else // no more vdn entries
                    {
                        thirdPartyProtocolWrapper.SetVdnEntry(vdnNumber, null);
                    }
                }
            }
            finally
            {
                thirdPartyProtocolWrapper.Disconnect();
            }
        }

        #endregion

        #region private
        private IThirdPartyProtocolWrapper thirdPartyProtocolWrapper;
        #endregion
    }
}
