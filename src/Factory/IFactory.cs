/*
 * Declares one creation method for each collaborator: the address dialog, TCP and protocol
 * wrappers, subnet, settings and the two sortable grid lists, each returned through its interface.
 */
using VDNMgr.Model;
using VDNMgr.Views;
using VDNMgr.Utility;
using VDNMgr.Controllers;
using VDNMgr.Model.DataTypes;

namespace VDNMgr.Factory
{
    public interface IFactory
    {
        IIpAddressForm NewIpAddressForm();
        ITcpClientWrapper NewTcpClientWrapper();
        IThirdPartyProtocolWrapper NewThirdPartyProtocolWrapper();
        ISubnet NewSubnet();
        ISettingsWrapper NewSettingsWrapper();
        ISortableBindingList<Device> NewDeviceList();
        ISortableBindingList<VdnEntryUI> NewVdnEntryList();
    }
}
