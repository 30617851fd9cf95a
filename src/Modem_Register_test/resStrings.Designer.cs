namespace Modem_Register_test {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class resStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal resStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Modem_Register_test.resStrings", typeof(resStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to auto detect.
        /// </summary>
        internal static string SelectUnitAutoDetect {
            get {
                return ResourceManager.GetString("SelectUnitAutoDetect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update modem.
        /// </summary>
        internal static string btnUpdateModem {
            get {
                return ResourceManager.GetString("btnUpdateModem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not open the COM port..
        /// </summary>
        internal static string errorComportCouldNotOpen {
            get {
                return ResourceManager.GetString("errorComportCouldNotOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a COM port that is present..
        /// </summary>
        internal static string errorComportStringInvalid {
            get {
                return ResourceManager.GetString("errorComportStringInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not connect to the modem..
        /// </summary>
        internal static string errorConnection {
            get {
                return ResourceManager.GetString("errorConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not open the modem definition file..
        /// </summary>
        internal static string errorCouldNotOpenModemDefinitionFile {
            get {
                return ResourceManager.GetString("errorCouldNotOpenModemDefinitionFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The modem definition file is not valid:.
        /// </summary>
        internal static string errorFirstPassDefinitionFileFailed {
            get {
                return ResourceManager.GetString("errorFirstPassDefinitionFileFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The modem definition file could not be decoded:.
        /// </summary>
        internal static string errorSecondPassDefinitionFileFailed {
            get {
                return ResourceManager.GetString("errorSecondPassDefinitionFileFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a valid folder for the log files..
        /// </summary>
        internal static string errorPathStringNotValid {
            get {
                return ResourceManager.GetString("errorPathStringNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a unit from the list..
        /// </summary>
        internal static string errorUnitStringNotValid {
            get {
                return ResourceManager.GetString("errorUnitStringNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not send the value. Select a read-write register and enter a decimal or 0x hex value..
        /// </summary>
        internal static string errorCouldNotSendCustomRegisterValue {
            get {
                return ResourceManager.GetString("errorCouldNotSendCustomRegisterValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown wireline end in the definition file, expected Topside or Downhole..
        /// </summary>
        internal static string errorMsgFileDefWireLineEnd {
            get {
                return ResourceManager.GetString("errorMsgFileDefWireLineEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown modem type in the definition file, expected QPSK or FSK..
        /// </summary>
        internal static string errorMsgFileDefVarient {
            get {
                return ResourceManager.GetString("errorMsgFileDefVarient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter passcode.
        /// </summary>
        internal static string passCodeInfoText {
            get {
                return ResourceManager.GetString("passCodeInfoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not connected..
        /// </summary>
        internal static string statusBarNotConnected {
            get {
                return ResourceManager.GetString("statusBarNotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not logging to file.
        /// </summary>
        internal static string statusBarNotFile {
            get {
                return ResourceManager.GetString("statusBarNotFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abort.
        /// </summary>
        internal static string textAbortConnectionAttempt {
            get {
                return ResourceManager.GetString("textAbortConnectionAttempt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All registers retrieved..
        /// </summary>
        internal static string textAllRegistersRetreived {
            get {
                return ResourceManager.GetString("textAllRegistersRetreived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect.
        /// </summary>
        internal static string textConnectToModem {
            get {
                return ResourceManager.GetString("textConnectToModem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting to modem.
        /// </summary>
        internal static string textConnectingToModem {
            get {
                return ResourceManager.GetString("textConnectingToModem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieving register: .
        /// </summary>
        internal static string textCurrentlyRetreivingRegister {
            get {
                return ResourceManager.GetString("textCurrentlyRetreivingRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnect.
        /// </summary>
        internal static string textDisconnectFromModem {
            get {
                return ResourceManager.GetString("textDisconnectFromModem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searching for modem.
        /// </summary>
        internal static string textSearchingForModem {
            get {
                return ResourceManager.GetString("textSearchingForModem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COM port.
        /// </summary>
        internal static string textSelectComport {
            get {
                return ResourceManager.GetString("textSelectComport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the folder for the log files.
        /// </summary>
        internal static string textSelectFolderDialog {
            get {
                return ResourceManager.GetString("textSelectFolderDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log folder.
        /// </summary>
        internal static string textSelectPath {
            get {
                return ResourceManager.GetString("textSelectPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit.
        /// </summary>
        internal static string textSelectUnit {
            get {
                return ResourceManager.GetString("textSelectUnit", resourceCulture);
            }
        }
    }
}
