/*
 * Connects to an IP address given as a string, then reads serials by position and reads or writes
 * VDN entries by number.
 */
using System;

using VDNMgr.Model.DataTypes;

namespace VDNMgr.Model
{
    public interface IThirdPartyProtocolWrapper
    {
        void Connect(string ipAddress);
        void Disconnect();
        UInt32 GetSerialAtPos(UInt32 position);
        VdnEntry GetVdnEntry(UInt32 number);
        void SetVdnEntry(UInt32 number, VdnEntry vdnEntry);
    }
}
