/*
 * Builds the program's forms, wrappers, subnet model and binding lists behind IFactory, and hands
 * out one shared factory through Instance. Each New method returns a new object on every call.
 * Subnet and the protocol wrapper are given this factory so they can build their own parts, as
 * Subnet does with its protocol wrapper.
 */
using VDNMgr.Controllers;
using VDNMgr.Model;
using VDNMgr.Model.DataTypes;
using VDNMgr.Utility;
using VDNMgr.Views;

namespace VDNMgr.Factory
{
    public class Factory : IFactory
    {
        /// <summary>
        /// Created on the first read; every later read returns that same object.
        /// </summary>
        public static IFactory Instance
        {
            get
            {
                if (singletonObject == null)
                {
                    singletonObject = new Factory();
                }
                return singletonObject;
            }
        }

        public IIpAddressForm NewIpAddressForm()
        {
            return new IpAddressForm();
        }

        public ITcpClientWrapper NewTcpClientWrapper()
        {
            return new TcpClientWrapper();
        }

        public IThirdPartyProtocolWrapper NewThirdPartyProtocolWrapper()
        {
            return new ThirdPartyProtocolWrapper(this);
        }

        public ISubnet NewSubnet()
        {
            return new Subnet(this);
        }

        public ISettingsWrapper NewSettingsWrapper()
        {
            return new SettingsWrapper();            
        }

        public ISortableBindingList<Device> NewDeviceList()
        {
            return new SortableBindingList<Device>();
        }

        public ISortableBindingList<VdnEntryUI> NewVdnEntryList()
        {
            return new SortableBindingList<VdnEntryUI>();
        }
        
        #region private
        /// <summary>
        /// Private, so Instance is the only way to get a Factory.
        /// </summary>
        private Factory()
        {
        }

        private static Factory singletonObject = null;
        #endregion
    }
}
