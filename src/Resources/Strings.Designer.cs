namespace VDNMgr.Resources {
    /// <summary>
    ///   Klass f&#246;r att hantera lokaliserade str&#228;ngar m.m.
    /// </summary>
    // Den h&#228;r klassen har genererats automatiskt av StronglyTypedResourceBuilder
    // klass via ett verktyg som Culture ResGen eller Visual Studio.
    // F&#246;r att l&#228;gga till eller ta bort en medlem, redigera .ResX-filen och k&#246;r sedan ResGen
    // igen med /str-alternativet eller skapa om VS-projektet.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   &#197;terger den cachade ResourceManager-instans som anv&#228;nds av den h&#228;r klassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VDNMgr.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Add selected devices to virtual device name table.
        /// </summary>
        internal static string AddDevicesToVdnTableButtonToolTip {
            get {
                return ResourceManager.GetString("AddDevicesToVdnTableButtonToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Communication error.
        /// </summary>
        internal static string CommunicationError {
            get {
                return ResourceManager.GetString("CommunicationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Could not connect to &quot;{0}&quot;..
        /// </summary>
        internal static string CouldNotConnect {
            get {
                return ResourceManager.GetString("CouldNotConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar DeviceControl is connected..
        /// </summary>
        internal static string DeviceControlIsConnected {
            get {
                return ResourceManager.GetString("DeviceControlIsConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Invalid IP address..
        /// </summary>
        internal static string InvalidIpAddress {
            get {
                return ResourceManager.GetString("InvalidIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Serial numbers must a positive integers between {0} and {1}..
        /// </summary>
        internal static string InvalidSerialNumber {
            get {
                return ResourceManager.GetString("InvalidSerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Virtual device name must be between 1 and 63 alphanumeric characters..
        /// </summary>
        internal static string InvalidVirtualDeviceName {
            get {
                return ResourceManager.GetString("InvalidVirtualDeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Missing.
        /// </summary>
        internal static string Missing {
            get {
                return ResourceManager.GetString("Missing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar None.
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Refresh unassigned devices table.
        /// </summary>
        internal static string RefreshUnassignedDevicesButtonToolTip {
            get {
                return ResourceManager.GetString("RefreshUnassignedDevicesButtonToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Reload virtual device name table from device control.
        /// </summary>
        internal static string ReloadVdnTableButtonToolTip {
            get {
                return ResourceManager.GetString("ReloadVdnTableButtonToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Reload virtual device name table from device control?.
        /// </summary>
        internal static string ReloadVirtualDeviceNameTableQuestion {
            get {
                return ResourceManager.GetString("ReloadVirtualDeviceNameTableQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Remove selected virtual device name entries.
        /// </summary>
        internal static string RemoveVdnEntryButtonToolTip {
            get {
                return ResourceManager.GetString("RemoveVdnEntryButtonToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Replace serial number in virtual device name table entry with selected unassigned device.
        /// </summary>
        internal static string ReplaceSerialNumberInVdnTableButtonToolTip {
            get {
                return ResourceManager.GetString("ReplaceSerialNumberInVdnTableButtonToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Serial numbers must be unique..
        /// </summary>
        internal static string SerialNumberIsNotUnique {
            get {
                return ResourceManager.GetString("SerialNumberIsNotUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Store virtual device name table to device control.
        /// </summary>
        internal static string StoreVdnTableButtonToolTip {
            get {
                return ResourceManager.GetString("StoreVdnTableButtonToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Virtual device name table cannot contain more than 60 entries.
        /// </summary>
        internal static string TableCannotContainMoreThan60Entries {
            get {
                return ResourceManager.GetString("TableCannotContainMoreThan60Entries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Unknown third party protocol response from device control..
        /// </summary>
        internal static string UnknownThirdPartyProtocolResponse {
            get {
                return ResourceManager.GetString("UnknownThirdPartyProtocolResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Select IP address....
        /// </summary>
        internal static string VdnTableTopLeftHeaderCellToolTip {
            get {
                return ResourceManager.GetString("VdnTableTopLeftHeaderCellToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anv&#228;ndare s&#246;ker efter en lokaliserad str&#228;ng som liknar Virtual device names must be unique..
        /// </summary>
        internal static string VirtualDeviceNameIsNotUnique {
            get {
                return ResourceManager.GetString("VirtualDeviceNameIsNotUnique", resourceCulture);
            }
        }
    }
}
