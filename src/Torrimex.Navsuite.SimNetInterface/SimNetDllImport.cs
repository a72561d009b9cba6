using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Torrimex.Navsuite.SimNetInterface
{
    /// <summary>
    /// Class to store all SimNet dll exports.
    /// </summary>
    public class SimNetDllImport
    {
        /// <summary>
        /// This version of SimNet DLL is for testing only
        /// </summary>
        private const string SimNetDll = "DllSimNetTest.dll";

        /// <summary>
        /// Data Source
        /// </summary>
        public const int FACTORY = 4;

        /// <summary>
        /// Prod info defs.
        /// </summary>
        public const byte PROD_NAME_CHARS = 16;
        /**<  NMEA_SERIAL_CODE_LENGTH 3 + NMEA_UNIT_NUMBER_LENGTH 2 + NULL = 6 */
        public const byte SERIAL_NUM_CHARS = 6;
        /** SIMNET_VER_LENGTHS **/
        public const byte SW_VER_NUM_CHARS = 9;

        // Structure sizes
        public const byte DEV_TAG_CHARS = 7;
        /**<  Eight byte Unique Number in the Device ID */
        public const byte DEV_ID_BYTES = 8;

        // Thread IDs
        public const byte THREAD_FOREG = 0;

        // Tx message sources
        /* This message comes from SimNet. */
        public const byte TX_TYPE_SOURCE_SIMNET = 0;


        /** Target addresses of SimNet messages. NO_ADDRESS means
         *  that the target address is unspecified, HAS_ADDRESS means
         *  that the target address is specified - i.e. a specific dest addr.
         **/
        public const byte NO_ADDRESS = 0;
        public const byte HAS_ADDRESS = 1;

        // Network address for NMEA global REQUESTs and ACKNOWLEDGEs      
        /** Sent to a specific address */
        public const byte NMEA_GLOBAL = 0xFF;
        /**<  Null SimNet address, 0xFE 254 */
        public const byte NULLADDR = 0xFE;

        // Network id for some special messages:
        //   SimNet Product information request, NetworkId = Global
        //   SimNet Product information response, NetworkId = Address of the responding device
        public const int GLOBAL = 0;   // SimNet global request, network id


        // Data types
        /** These are used to access NV parameter values for devices */
        public const byte DT_S_COMPASS = 0;              // 0x74000XYZh..0x7404001Bh
        public const byte DT_S_SPEED_WATER = 1;          // 0x74040100h..0x7404011Bh
        public const byte DT_S_POSITION = 2;             // 0x74080200h..0x7408021Bh
        public const byte DT_S_WIND_APP = 3;             // 0x740C0300h..0x740C031Bh
        public const byte DT_S_DEPTH = 4;                // 0x74040400h..0x7404041Bh
        public const byte DT_S_TEMPERATURE = 5;          // 0x74040500h..0x7404051Bh
        public const byte DT_S_ENVIRONMENT = 6;          // 0x74040600h..0x7404061Bh
        public const byte DT_S_ENGINE = 7;               // 0x75040700h..0x7504071Bh
        public const byte DT_S_BATTERY = 8;              // 0x75040800h..0x7504081Bh
        public const byte DT_S_FUEL_FLOW = 9;            // 0x75040900h..0x7504091Bh
        public const byte DT_S_FUEL_LEVEL = 10;          // 0x75040A00h..0x74040A1Bh
        public const byte DT_S_WATER_LEVEL = 11;         // 0x75040B00h..0x7504081Bh
        public const byte DT_S_RUDDER = 12;              // 0x6C0E0C00h..0x6C0E0C1Bh
        public const byte DT_S_TRIM_TAB = 13;            // 0x6C080D00h..0x6C080D1Bh
        public const byte DT_S_WIND_CALC = 14;           // 0x74080E00h..0x744081Bh
        public const byte DT_S_DIST_LOG = 15;            // 0x74080F00h..0x7408081Bh
        public const byte DT_S_NAVIGATION = 16;          // 0x7C161000h..0x7C16101Bh
        public const byte DT_S_AUTOPILOT = 17;           // 0x74061100h..0x740611Bh
        public const byte DT_S_VHF = 18;                 // 193 0x74101200h..0x7410121Bh

        /// <summary>
        /// Display data types continue straight after the sensor types, in F/C pairs from 19
        /// through 36.
        /// </summary>
        public const byte DT_F_MENU = 19;                // 121200h..121200h+1Bh
        public const byte DT_C_MENU = 20;                // 121B00h..121B00h+1Bh
        public const byte DT_F_MENU_TEXT = 21;           // 121D00h..121D00h+1Bh
        public const byte DT_C_MENU_TEXT = 22;           // 121F00h..121F00h+1Bh
        public const byte DT_F_DATA_PAGES = 23;          // 121F08h..121F08h+1Bh
        public const byte DT_C_DATA_PAGES = 24;          // 122108h..122108h+1Bh
        public const byte DT_F_NAVIGATION = 25;          // 126C00h..126C00h+1Bh
        public const byte DT_C_NAVIGATION = 26;          // 126C0Ch..126C0Ch+1Bah
        public const byte DT_F_RUDDER = 27;              // 146E04h..146E04h+1Bh
        public const byte DT_C_RUDDER = 28;              // 146E10h..146E10h+1Bh
        public const byte DT_F_THRUST = 29;              // 147004h..147004h+1Bh
        public const byte DT_C_THRUST = 30;              // 147210h..147210h+1Bh
        public const byte DT_F_THROTTLE = 31;            // 147604h..147604h+1Bh
        public const byte DT_C_THROTTLE = 32;            // 147810h..147810h+1Bh
        public const byte DT_F_MANOEUVRE = 33;           // 147C00h..147C00h+1Bh
        public const byte DT_C_MANOEUVRE = 34;           // 147E0Ch..147E0Ch+1Bh
        public const byte DT_F_AUTOPILOT = 35;           // 147E0Ch..147E0Ch+1Bh
        public const byte DT_C_AUTOPILOT = 36;           // 147E0Ch..147E0Ch+1Bh

        /// <summary>
        /// Sensor data types are DT_S_COMPASS (0) through DT_S_VHF (18), so there are 19. This
        /// count also equals DT_F_MENU, so any data type below it is a sensor type. Adding a sensor
        /// type means renumbering everything from DT_F_MENU onward.
        /// </summary>
        public const byte NUM_OF_SENSOR_DATA_TYPES = 19;    // Upto Vhf
        /// <summary>
        /// Data types run from 0 through DT_C_AUTOPILOT (36), giving 37. This count must stay one
        /// above the last DT_ value.
        /// </summary>
        public const byte NUM_OF_DATA_TYPES = 37;    // Upto chart plotter

        // Message data types
        public const byte MSG_DT_F_MENU = 50;
        /// <summary>
        /// Message data types start at 50, above every DT_ value (0..36), so the two ranges never
        /// overlap. Their order is not the DT_F_ order, so no fixed offset maps one to the other.
        /// For example, DT_F_MENU 19 maps to 50, but DT_F_AUTOPILOT 35 maps to 54.
        /// </summary>
        public const byte MSG_DT_F_MENU_TEXT = 51;
        public const byte MSG_DT_F_DATA_PAGES = 52;
        public const byte MSG_DT_F_NAVIGATION = 53;
        public const byte MSG_DT_F_AUTOPILOT = 54;
        public const byte MSG_DT_F_MANOEUVRE = 55;
        public const byte MSG_DT_F_RUDDER = 56;
        public const byte MSG_DT_F_THRUSTER = 57;
        public const byte MSG_DT_F_THROTTLE = 58;
        /// <summary>
        /// 0xFF lies outside the 50..58 range and marks that no message data type applies.
        /// </summary>
        public const byte MSG_DT_NOT_AVAIL = 0xFF;

        // Selection modes
        public const ushort SEL_MODE_LOAD_PARAMS = 0;
        /// <summary>
        /// These values are ushort to match the return type of uwGetDevSelMode, which reports one
        /// of them.
        /// </summary>
        public const ushort SEL_MODE_NO_SOURCES = 1;
        public const ushort SEL_MODE_CHK_ADDRESSES = 2;
        public const ushort SEL_MODE_CHK_SELECTIONS = 3;
        public const ushort SEL_MODE_WAIT_EXT_SELECT = 4;
        public const ushort SEL_MODE_WAIT_AUTO_SEL = 5;
        public const ushort SEL_MODE_DEV_SELECTED = 6;
        public const ushort SEL_MODE_AUTO_SELECT = 7;



        /**< Initial value for ubKnownSerialsStampRunt */
        public const byte CHG_STAMP_INVALID = 0xFF;

        /** Maximum possible number of sources in the network at a time */
        public const int NUM_OF_POSS_DEV = 20;

        /** Maximum number of all sources in the network */
        public const int NUM_OF_ALL_DEV = 50;
        /** SP_RB_UNIQUE_NUMBER */
        public const ushort SP_RB_UNIQUE_NUMBER = 1137;   //(SP_NC_BASE_ID + 900),

        /** Message ids as they come from e2p, not by the order of DT_xx */
        public const byte MSG_ID_INTERNAL = 33;  //SimNet Internal */
        /// <summary>
        /// This value sets only bit 0.
        /// </summary>
        public const byte VAR_STATUS_VALID = 0x01;


        // In order to allow CLR to marshal these unmanaged functions as C style callback parameters, the 
        // callback NmeaMsgCallback has been marked as __cdecl calling convention and the function to 
        // receive the first callback is also decorated with _cdecl. The remaining functions are declared along with the __cdecl 
        // callback on the unmanaged side - These functions return the address of the callback.

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public static NmeaMsgCallback FrameReceivedCallback;

        /// <summary>
        /// Holding each callback delegate in a static field keeps it reachable for as long as the
        /// DLL may call it. If the only reference were the argument passed to a Set...Callback
        /// method, the garbage collector could reclaim the delegate, and the next unmanaged call
        /// through the stored function pointer would fail.
        /// </summary>
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public static NmeaMsgCallback FrameSentCallback;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public static NmeaMsgCallback FastPacketReceivedCallback;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public static NmeaMsgCallback FastPacketSentCallback;


        [MarshalAs(UnmanagedType.FunctionPtr)]
        public static NmeaMsgCallback MultiPacketReceivedCallback;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public static NmeaMsgCallback MultiPacketSentCallback;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public static BusStateChangedCallback BusStateChangedCallback;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public static AddressChangedCallback AddressChangedCallback;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public static NmeaMsgCallback SingleFrameReceivedCallback;


        /// <summary>
        /// Check if SimNet event is enabled.
        /// </summary>
        [DllImport(SimNetDll, EntryPoint = "bIsEventEnabled")]
        public static extern byte bIsEventEnabled(ushort uwEventId);

        /// <summary>
        /// Set SimNet event from application and 
        /// and send a request a target address and instance.
        /// </summary>
        /// <param name="uwEventId">Event Id</param>
        /// <param name="ubTargAddr">Target Address</param>
        /// <param name="ubTargInst">Target Instance</param>
        [DllImport(SimNetDll, EntryPoint = "SetEventFromApp")]
        public static extern void SetEventFromApp(ushort uwEventId, byte ubTargAddr, byte ubTargInst);

        /// <summary>
        /// Enables a system event
        /// </summary>
        /// <param name="uwEventId">Event Id</param>
        /// <param name="bEnable">Enable the event (true.false)</param>
        [DllImport(SimNetDll, EntryPoint = "EnableSysEvent")]
        public static extern void EnableSysEvent(ushort uwEventId, byte bEnable);
        
        /// <summary>
        /// Read the next available Id of the application event queue sent from the network.
        /// </summary>
        [DllImport(SimNetDll, EntryPoint = "wLogAppEventFromNet")]
        public static extern short wLogAppEventFromNet();

        [DllImport(SimNetDll, EntryPoint = "SetAppEventFromNet")]
        public static extern void SetAppEventFromNet(ushort uwEventId);

        /// <summary>
        /// Initialises the SimNet foreground, background and communication tasks and sets
        /// the the Nmea 2000 Product Information.
        /// </summary>
        /// <param name="name">NmeaDeviceName</param>
        /// <param name="pProdInfo">Product Information</param>
        [DllImport(SimNetDll, EntryPoint = "InitTasks")]
        public static extern void InitTasks(ref tDeviceName name, ref PROD_INFO_T pProdInfo);

        /// <summary>
        /// Inform the SimNet Stack that parameter loading from EEPROM has completed
        /// The EEPROM is assumed to be blank and default parameters are loaded
        /// Called once only on startup
        /// </summary>
        [DllImport(SimNetDll, EntryPoint = "ParameterLoadingComplete")]
        public static extern Byte ParameterLoadingComplete();

        /// <summary>
        /// Set the serial number for Factory use
        /// </summary>
        /// <param name="serialNumber">Serial Number</param>
        [DllImport(SimNetDll, EntryPoint = "SetSimnetSerialNumber")]
        public static extern void SetSimnetSerialNumber(uint serialNumber);

        /// <summary>
        /// Loads the SimNet Dev Id.
        /// </summary>
        /// <param name="pubSetDevId">NmeaDeviceName</param>
        [DllImport(SimNetDll, EntryPoint = "LoadSimNetDevId")]
        public static extern void LoadSimNetDevId(ref tDeviceName pubSetDevId);

        /// <summary>
        /// Enables parameter save from foreground.
        /// </summary>
        /// <param name="uwVarId"></param>
        [DllImport(SimNetDll, EntryPoint = "EnableParamSaveFromForeg")]
        public static extern void EnableParamSaveFromForeg(ushort uwVarId);

        /// <summary>
        /// Timer tick method for 25ms.
        /// </summary>
        [DllImport(SimNetDll, EntryPoint = "Timer_25ms")]
        public static extern void Timer_25ms();

        /// <summary>
        /// Runs background loop for 10ms while sending messages due to
        /// the repeat count changed by the foreground.
        /// </summary>
        /// <param name="ubRunCont">Run count.</param>
        [DllImport(SimNetDll, EntryPoint = "RunBackgroundTasks")]
        public static extern void RunBackgroundTasks(byte ubRunCont);

        /// <summary>
        /// Required to pump the messages in the CAN Bus.
        /// Unlike a stand alone application, in a shared dll the message loop cannot be run
        /// </summary>
        [DllImport(SimNetDll, EntryPoint = "SimNetComm_1Ms")]
        public static extern void SimNetComm_1Ms();

        /// <summary>
        /// Get the Eeprom buffer.
        /// </summary>
        /// <param name="s">Eeprom buffer contents</param>
        [DllImport(SimNetDll, EntryPoint = "GetEepromBuf")]
        public static extern void GetEepromBuf([Out] StringBuilder s);

        /// <summary>
        /// Set the Eeprom buffer.
        /// </summary>
        /// <param name="s">Eeprom buffer contents</param>
        [DllImport(SimNetDll, EntryPoint = "SetEepromBuf")]
        public static extern void SetEepromBuf(string s);

        /// <summary>
        /// Reset all or a part of the SimNet parameters from application
        /// </summary>
        [DllImport(SimNetDll, EntryPoint = "ResetParametersApp")]
        public static extern void ResetParametersApp(int wResetType);

        /// <summary>
        /// Which SimNet parameters ResetParametersApp puts back to their defaults.
        /// </summary>
        public enum eResetParamsTypes { RESET_ALL, RESET_EXCL_OPERATING }

        /// <summary>
        /// This overload binds to the same entry point as the int overload. The enum marshals as
        /// its underlying int, with RESET_ALL = 0 and RESET_EXCL_OPERATING = 1, so both overloads
        /// send the same values.
        /// </summary>
        [DllImport(SimNetDll, EntryPoint = "ResetParametersApp")]
        public static extern void ResetParametersApp(eResetParamsTypes wResetType);

        /// <summary>
        /// Reads the unique number from the currently loaded
        /// parameter set into the name parameter.
        /// </summary>
        /// <param name="name">NmeaDeviceName</param>
        /// <returns>If the read operation was sucessfull</returns>
        [DllImport(SimNetDll, EntryPoint = "ReadUniqueNumberParameter")]
        public static extern Byte ReadUniqueNumberParameter(ref tDeviceName name);

        /// <summary>
        ///  Write the current device's unique number to the parameter.
        /// </summary>
        [DllImport(SimNetDll, EntryPoint = "WriteUniqueNumberParameter")]
        public static extern void WriteUniqueNumberParameter(ref tDeviceName name);

        /// <summary>
        /// Returns combined 32 bit integer of serial number, and unit number,
        /// for SinNet address claim.Done for endian compatibility
        /// </summary>
        /// <returns>The identity number</returns>
        [DllImport(SimNetDll, EntryPoint = "ulGetSimNetIdentityNumber")]
        public static extern uint ulGetSimNetIdentityNumber();

        /// <summary>
        /// Request a SimNet parameter from a target address and instance with the data to Set.
        /// </summary>
        /// <param name="uwParamId">Param Id</param>
        /// <param name="ubDestAddr">Target Address</param>
        /// <param name="ubDestInst">Target Instance</param>
        [DllImport(SimNetDll, EntryPoint = "SetSimNetParameter")]
        public static extern void SetSimNetParameter(ushort uwParamId, byte ubDestAddr, byte ubDestInst);

        /// <summary>
        /// System parameter change from application, if param request and if not OK send the system param.
        /// </summary>
        /// <param name="uwParamId">Param Id</param>
        /// <param name="ubTargAddr">Target Address</param>
        /// <param name="ubTargInst">Target Instance</param>
        /// <returns></returns>
        [DllImport(SimNetDll, EntryPoint = "bChgSysParamFromApp")]
        public static extern byte bChgSysParamFromApp(ushort uwParamId, byte ubTargAddr, byte ubTargInst);

        /// <summary>
        /// Sets a variable from the background
        /// </summary>
        /// <param name="ubThread"></param>
        /// <param name="uwVarId"></param>
        /// <param name="lVarValue"></param>
        [DllImport(SimNetDll, EntryPoint = "SetBitParamVar")]
        public static extern void SetBitParamVar(byte ubThread, ushort uwVarId, int lVarValue);

        /// <summary>
        /// Sets a system parametr change by request from the PC.
        /// </summary>
        /// <param name="uwParamId"></param>
        /// <param name="ubTxMsgType"></param>
        [DllImport(SimNetDll, EntryPoint = "SetSysParamSelDevFromApp")]
        public static extern void SetSysParamSelDevFromApp(ushort uwParamId, byte ubTxMsgType);

        /// <summary>
        /// Gets the network address of the selected device - used by Device selection class
        /// </summary>
        /// <param name="ubDataType"></param>
        /// <returns>network address of the selected device</returns>
        [DllImport(SimNetDll, EntryPoint = "ubGetSelDevOwner")]
        public static extern byte ubGetSelDevOwner(byte ubDataType);

        /// <summary>
        /// Gets the serial number (valid if ubGetSelDevOwner returns internal device)
        /// </summary>
        /// <param name="ubDataType"></param>
        /// <returns>Serial number of the selected device</returns>
        [DllImport(SimNetDll, EntryPoint = "ubGetSelDevChgStamp")]
        public static extern byte ubGetSelDevChgStamp(byte ubDataType);

        /// <summary>
        /// Gets the tag of the device specified by ubDataType.
        /// Probably a string of 32 ASCII characters.
        /// </summary>
        /// <param name="ubDataType"></param>
        /// <param name="pDevTag"></param>
        [DllImport(SimNetDll, EntryPoint = "GetSelDevTag")]
        public static extern void GetSelDevTag(byte ubDataType, [Out] StringBuilder pDevTag);

        /// <summary>
        /// Gets the device instance number that is selected.
        /// </summary>
        /// <param name="ubDataType"></param>
        /// <returns>The device instance</returns>
        [DllImport(SimNetDll, EntryPoint = "ubGetSelDevMsgInst")]
        public static extern byte ubGetSelDevMsgInst(byte ubDataType);


        /// <summary>
        /// Gets the network address of the device specified by ubDataType. 
        /// It is a network address of the device, 0..253. 
        /// If ubGetSelDevAddr returns SimNetDllImport.NULLADDR then no device is 
        /// selected and ubGetSelDevSerial also returns SimNetDllImport.NULLADDR. 
        /// If the device is external, ubGetSelDevAddr returns its network 
        /// address and ubGetSelDevSerial returns NULLADDR. 
        /// </summary>
        /// <param name="ubDataType"></param>
        /// <returns>The network address.</returns>
        [DllImport(SimNetDll, EntryPoint = "ubGetSelDevNetAddr")]
        public static extern byte ubGetSelDevNetAddr(byte ubDataType);

        /// <summary>
        /// Get the current device selection mode.
        /// </summary>
        /// <returns>The current device selection mode.</returns>
        [DllImport(SimNetDll, EntryPoint = "uwGetDevSelMode")]
        public static extern ushort uwGetDevSelMode();

        /// <summary>
        /// Initialize automatic searching and selecting (changed 2004-09-24)
        /// </summary>
        /// <param name="bOnlySources"></param>
        [DllImport(SimNetDll, EntryPoint = "InitAutoSearchAndSelect")]
        public static extern void InitAutoSearchAndSelect(byte bOnlySources);

        //--------------------- Devic selections ------------------------

        /// <summary>
        /// Get manually searching data type index.
        /// </summary>
        /// <returns>Data type index.</returns>
        [DllImport(SimNetDll, EntryPoint = "ubGetActiveDataType")]
        public static extern byte ubGetActiveDataType();

        /// <summary>
        /// Get no. of devices found during manual search
        /// </summary>
        /// <returns>No. of devices found during manual search.</returns>
        [DllImport(SimNetDll, EntryPoint = "uwGetNumOfDevFound")]
        public static extern ushort uwGetNumOfDevFound();

        /// <summary>
        /// Get the source at index in the list of devices that was found
        /// during last time manual searching.
        /// </summary>
        /// <param name="pGetDevInfo"></param>
        /// <param name="uwFoundIndex"></param>
        [DllImport(SimNetDll, EntryPoint = "GetFoundDevInfo")]
        public static extern void GetFoundDevInfo(ref DEVICE_DATA_TS pGetDevInfo, ushort uwFoundIndex);

        /// <summary>
        ///  Start to search manually available devices
        /// </summary>
        /// <param name="ubDataType"></param>
        [DllImport(SimNetDll, EntryPoint = "InitManualSearchDevices")]
        public static extern void InitManualSearchDevices(byte ubDataType);

        /// <summary>
        ///  Select device in a position ubFoundIndex from the list of sources
        ///  found during previous manual searching. 
        /// </summary>
        /// <param name="ubFoundIndex"></param>
        /// <returns>Ok (true.false)</returns>
        [DllImport(SimNetDll, EntryPoint = "bSelectDevFromApp")]
        public static extern byte bSelectDevFromApp(byte ubFoundIndex);

        /// <summary>
        /// Sets simnet events to available (SimNet foreground sends talker events).
        /// </summary>
        /// <param name="ubDataTypeId"></param>
        [DllImport(SimNetDll, EntryPoint = "SetSimNetEventsAvailable")]
        public static extern void SetSimNetEventsAvailable(byte ubDataTypeId);

        /// <summary>
        /// Set this device to be a data source for this data type.
        /// </summary>
        /// <param name="ubDataType"></param>
        /// <param name="bSet">Send Data</param>
        [DllImport(SimNetDll, EntryPoint = "SetDataOwnerFromApp")]
        public static extern void SetDataOwnerFromApp(byte ubDataType, byte bSet);

        /// <summary>
        /// Checks if the  device selection has changed.
        /// </summary>
        /// <returns></returns>
        [DllImport(SimNetDll, EntryPoint = "bCheckDevSelChange")]
        public static extern byte bCheckDevSelChange();


        /// <summary>
        /// Resets the device.
        /// </summary>
        /// <param name="wResetType">Type of reset.</param>
        [DllImport(SimNetDll, EntryPoint = "ResetDevSel")]
        public static extern void ResetDevSel(int wResetType);

        /// <summary>
        /// Checks the represent message to see if an external device notified
        /// that it is the current source of its data type.
        /// </summary>
        /// <param name="pDevData"></param>
        [DllImport(SimNetDll, EntryPoint = "CheckReprMessage")]
        public static extern void CheckReprMessage(ref SEL_DEV_DATA_TS pDevData);

        /// <summary>
        /// Correct device in pDevData. Does nothing if pDevData originally
        /// is a valid device.
        /// </summary>
        /// <param name="pDevData"></param>
        /// <returns></returns>
        [DllImport(SimNetDll, EntryPoint = "bCorrectSelDevice")]
        public static extern byte bCorrectSelDevice(ref SEL_DEV_DATA_TS pDevData);

        /// <summary>
        ///  Sets a bit parameter type variable from the foreground. It sets also bChanged if the value is changed. 
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <param name="lVarValue">Variable value.</param>
        [DllImport(SimNetDll, EntryPoint = "SetForegBitVar")]
        public static extern void SetForegBitVar(ushort uwVarId, int lVarValue);

        /// <summary>
        ///  Sets a byte array parameter type variable from the foreground.
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <param name="VarValue">Variable value</param>
        [DllImport(SimNetDll, EntryPoint = "SetForegByteVar")]
        public static extern void SetForegByteVar(ushort uwVarId, [In] [MarshalAs(UnmanagedType.LPArray, SizeConst = DEV_ID_BYTES)] byte[] VarValue);

        /// <summary>
        ///  Sets a compas data value (magnetic or true) from the foreground
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <param name="lVarValue">Variable value.</param>
        /// <param name="isMagnetic">If the data is magnetic (true/false)</param>
        [DllImport(SimNetDll, EntryPoint = "SetForegHeadingVar")]
        public static extern void SetForegHeadingVar(ushort uwVarId, int lVarValue, bool isMagnetic);

        /// <summary>
        /// Reads a bit parameter type variable.
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <returns>Bit parameter type value.</returns>
        [DllImport(SimNetDll, EntryPoint = "lGetForegBitVar")]
        public static extern int lGetForegBitVar(ushort uwVarId);

        /// <summary>
        /// Reads a compass type parameter type variable.
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <param name="isMagnetic">Is Magnetic (true/false)</param>
        /// <returns>Bit parameter type value (value, true, false)</returns>
        [DllImport(SimNetDll, EntryPoint = "lGetForegHeadingVar")]
        public static extern int lGetForegHeadingVar(ushort uwVarId, bool isMagnetic);

        /// <summary>
        /// Enables a data type - source of the device.
        /// </summary>
        /// <param name="ubDataType"></param>
        /// <param name="bEnable"></param>
        [DllImport(SimNetDll, EntryPoint = "EnableSource")]
        public static extern void EnableSource(ushort ubDataType, byte bEnable);

        /// <summary>
        /// Sets a bit parameter type variable from the background thread.
        /// It sets also wSendCount if the value is changed.
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <param name="lVarValue">Variable value.</param>
        [DllImport(SimNetDll, EntryPoint = "SetTxBitVar")]
        public static extern void SetTxBitVar(ushort uwVarId, int lVarValue);

        /// <summary>
        /// Sets the variable status in a transmitted message to Valid.
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <param name="ubStatusFlag">Status flag to set.</param>
        [DllImport(SimNetDll, EntryPoint = "SetTxStatusVar")]
        public static extern void SetTxStatusVar(ushort uwVarId, byte ubStatusFlag);

        /// <summary>
        /// Resets the variable status in a transmitted message to Invalid.
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <param name="ubStatusFlag">Status flag to reset.</param>
        [DllImport(SimNetDll, EntryPoint = "ResetTxStatusVar")]
        public static extern void ResetTxStatusVar(ushort uwVarId, byte ubStatusFlag);


        /// <summary>
        /// Get the status variable.
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <returns>Status code.</returns>
        [DllImport(SimNetDll, EntryPoint = "ubGetTxStatusVar")]
        public static extern byte ubGetTxStatusVar(ushort uwVarId);

        /// <summary>
        /// Sets a new instance number for the device.
        /// </summary>
        /// <param name="ubNewDevInst">New Device Instance.</param>
        [DllImport(SimNetDll, EntryPoint = "SetSimNetDevInstance")]
        public static extern void SetSimNetDevInstance(byte ubNewDevInst);


        /// <summary>
        /// Sets a new lower instance number for the device.
        /// </summary>
        /// <param name="ubNewDevInst">New Device Instance.</param>
        [DllImport(SimNetDll, EntryPoint = "SetSimNetDevInstLower")]
        public static extern void SetSimNetDevInstLower(byte ubNewDevInst);


        /// <summary>
        /// Sets a new upper instance number for the device.
        /// </summary>
        /// <param name="ubNewDevInst">New Device Instance.</param>
        [DllImport(SimNetDll, EntryPoint = "SetSimNetDevInstUpper")]
        public static extern void SetSimNetDevInstUpper(byte ubNewDevInst);

        /// <summary>
        /// Get the current device instance.
        /// </summary>
        /// <returns>Device Instance.</returns>
        [DllImport(SimNetDll, EntryPoint = "ubGetSimNetDevInstance")]
        public static extern byte ubGetSimNetDevInstance();

        /// <summary>
        /// Set new SimNet system instance.
        /// </summary>
        /// <param name="ubNewSysInst">System Instance.</param>
        [DllImport(SimNetDll, EntryPoint = "SetSimNetSysInstance")]
        public static extern void SetSimNetSysInstance(byte ubNewSysInst);

        /// <summary>
        /// Retreive current SimNet system instance.
        /// </summary>
        /// <returns>System Instance.</returns>
        [DllImport(SimNetDll, EntryPoint = "ubGetSimNetSysInstance")]
        public static extern byte ubGetSimNetSysInstance();

        /// <summary>
        /// Requests a SimNet parameter from network
        /// </summary>
        /// <param name="uwParamId">Param Id.</param>
        /// <param name="ubDestAddress">Dest Address.</param>
        [DllImport(SimNetDll, EntryPoint = "RequestParamFromNet")]
        public static extern void RequestParamFromNet(ushort uwParamId, byte ubDestAddress);

        /// <summary>
        /// Gets a status variable status.
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <returns>Variable Status Code.</returns>
        [DllImport(SimNetDll, EntryPoint = "ubGetForegStatusVar")]
        public static extern byte ubGetForegStatusVar(ushort uwVarId);

        /// <summary>
        /// Resets the variable status.
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <param name="ubStatusFlag">Status Flag.</param>
        [DllImport(SimNetDll, EntryPoint = "ResetStatusVarForeg")]
        public static extern void ResetStatusVarForeg(ushort uwVarId, byte ubStatusFlag);

        /// <summary>
        ///  Gets a byte array parameter type variable from the foreground
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <param name="pubVarValue">Array of Variable Value.</param>
        [DllImport(SimNetDll, EntryPoint = "GetForegByteVar")]
        public static extern void GetForegByteVar(ushort uwVarId, [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = DEV_ID_BYTES)] byte[] pubVarValue);

        /// <summary>
        /// Resets the variable status.
        /// </summary>
        /// <param name="uwVarId">Variable Id.</param>
        /// <param name="ubStatusFlag">Status Flag.</param>
        [DllImport(SimNetDll, EntryPoint = "ResetStatusVarBackg")]
        public static extern void ResetStatusVarBackg(ushort uwVarId, byte ubStatusFlag);

        /// <summary>
        /// Set an event from application
        /// </summary>
        /// <param name="uwEventId">Event Id.</param>
        [DllImport(SimNetDll, EntryPoint = "SetEventFromApp")]
        public static extern void SetEventFromApp(ushort uwEventId, int lEventData);

        /// <summary>
        /// Read frames on the CAN bus directly from the CAN Bus Detail Thread
        /// </summary>
        /// <param name="prgulGetIds"></param>
        [DllImport(SimNetDll, EntryPoint = "wGetCanFramesRead")]
        public static extern short wGetCanFramesRead(uint[] prgulGetIds);

        /// <summary>
        /// Get the CAN Status string for displaying on the PC
        /// </summary>
        /// <param name="szStatString"></param>
        [DllImport(SimNetDll, EntryPoint = "GetCanStatus")]
        public static extern void GetCanStatus([Out] StringBuilder szStatString);

        /// <summary>
        /// In this simulator, the send happens immediately so this function only returns 0.
        /// </summary>
        /// <returns></returns>
        [DllImport(SimNetDll, EntryPoint = "wGetCanFramesTransmitted")]
        public static extern short wGetCanFramesTransmitted();

        /// <summary>
        /// Gets the CAN receive error counter
        /// </summary>
        /// <returns></returns>
        [DllImport(SimNetDll, EntryPoint = "GetCanReceiveErrorCounter")]
        public static extern short GetCanReceiveErrorCounter();


        /// <summary>
        /// Gets the CAN transmit error counter
        /// </summary>
        /// <returns></returns>
        [DllImport(SimNetDll, EntryPoint = "GetCanTransmitErrorCounter")]
        public static extern short GetCanTransmitErrorCounter();

        /// <summary>
        /// Returns the current simnet mode
        /// </summary>
        /// <returns>0 if simnet mode is simnet master</returns>
        [DllImport(SimNetDll, EntryPoint = "ubGetSimNetMode")]
        public static extern Byte ubGetSimNetMode();

        /// <summary>
        /// Returns the current simnet address
        /// </summary>
        /// <returns></returns>
        [DllImport(SimNetDll, EntryPoint = "ubGetSimNetAddress")]
        public static extern Byte ubGetSimNetAddress();

        /// <summary>
        /// Gets the Sim Net test data.
        /// </summary>
        /// <param name="uwTestDataId">The uw test data id.</param>
        /// <returns></returns>
        [DllImport(SimNetDll, EntryPoint = "lGetSimNetTestData")]
        public static extern int lGetSimNetTestData(ushort uwTestDataId);

        // Message unit test functions

        [DllImport(SimNetDll, EntryPoint = "bIsMsgReceived")]
        public static extern byte bIsMsgReceived(ushort uwMsgId);

        [DllImport(SimNetDll, EntryPoint = "SetNavigationTerminated")]
        public static extern void SetNavigationTerminated();

        // Nmea 2000 Lib

        /// <summary>
        /// Convert the unmanaged array of bytes to managed byte[].
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static byte[] MarshalUnmanagedArray(IntPtr data, int length)
        {
            //  Copy the unmanaged array back to a managed array
            var managedArray = new byte[length];

            // The data pointer must have at least length readable bytes. For example, length 3
            // reads offsets 0, 1 and 2. A length of 0 returns an empty array without touching
            // data. A negative length throws when the array is created.
            for (int i = 0; i < length; i++)
            {
                managedArray[i] = Marshal.ReadByte(data, i);
            }

            return managedArray;
        }

        /// <summary>
        /// Convert the unmanaged nmea message to managed nmea message
        /// </summary>
        /// <param name="nmeaMessageT">The nmea message t.</param>
        /// <returns></returns>
        public static NmeaMessage MarshalNMEA_MSG_T(NMEA_MSG_T nmeaMessageT)
        {
            // The struct local is not created with new, so every field must be assigned before the
            // return for the local to be definitely assigned. A field added to NmeaMessage needs a
            // matching assignment here.
            NmeaMessage message;

            message.PGN = nmeaMessageT.PGN;
            message.size = nmeaMessageT.size;
            message.priority = nmeaMessageT.priority;
            message.SourceAddr = nmeaMessageT.SourceAddr;
            message.DestAddr = nmeaMessageT.DestAddr;
            // Exactly size bytes are copied, whatever the real length of the unmanaged buffer. The
            // returned array is a separate managed copy, so it stays valid after the unmanaged
            // buffer goes away. This method does not free pData.
            message.data = MarshalUnmanagedArray(nmeaMessageT.pData, message.size);

            return message;
        }

        /// <summary>
        /// Convert the managed nmea message to unmanaged nmea message
        /// </summary>
        /// <param name="nmeaMessage">The nmea message.</param>
        /// <returns></returns>
        public static NMEA_MSG_T MarshalNmeaMessage(NmeaMessage nmeaMessage)
        {
            // The caller owns the returned pData and must release it with Marshal.FreeHGlobal.
            // Every send wrapper in this class does so in a finally block.
            NMEA_MSG_T message;
            
            message.PGN = nmeaMessage.PGN;
            message.size = nmeaMessage.size;
            message.priority = nmeaMessage.priority;
            message.SourceAddr = nmeaMessage.SourceAddr;
            message.DestAddr = nmeaMessage.DestAddr;
            // The unmanaged buffer is sized by data.Length, but size is copied unchanged. Callers
            // must keep size no larger than data.Length so the DLL never reads past the copy. A
            // null data array throws here, before anything is allocated.
            message.pData = Marshal.AllocHGlobal(nmeaMessage.data.Length);
            Marshal.Copy(nmeaMessage.data, 0, message.pData, nmeaMessage.data.Length);

            return message;
        }

        /// <summary>
        /// Sends a message as an arbitrary frama
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public static Byte SendFrame(NmeaMessage message)
        {
            // The buffer is allocated before the try block. If MarshalNmeaMessage throws, nothing
            // has been allocated and nothing needs freeing. Once it returns, the finally block
            // frees pData even if the send throws. The DLL can therefore use the data only during
            // the SendArbitraryFrame call and must not keep the pointer after it returns.
            var nmeaMessage = MarshalNmeaMessage(message);
            try
            {
                return SendArbitraryFrame(ref nmeaMessage);
            }
            finally
            {
                // Freeing here pairs with the AllocHGlobal in MarshalNmeaMessage. Without it,
                // every sent message would leak its data buffer on the unmanaged heap.
                Marshal.FreeHGlobal(nmeaMessage.pData);
            }
        }

        /// <summary>
        /// Sends a message as an arbitrary Fast Packet.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public static Byte SendFastPacket(NmeaMessage message)
        {
            // Same allocation and ownership rule as SendFrame: the buffer is valid only until
            // SendArbitraryFastPacket returns.
            var nmeaMessage = MarshalNmeaMessage(message);
            try
            {
                return SendArbitraryFastPacket(ref nmeaMessage);
            }
            finally
            {
                Marshal.FreeHGlobal(nmeaMessage.pData);
            }
        }

        /// <summary>
        /// Send an arbitrary multi packet (more than 8 bytes).
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public static Byte SendMultiPacket(NmeaMessage message)
        {
            // Same allocation and ownership rule as SendFrame: the buffer is valid only until
            // SendArbitraryMultiPacket returns.
            var nmeaMessage = MarshalNmeaMessage(message);
            try
            {
                return SendArbitraryMultiPacket(ref nmeaMessage);
            }
            finally
            {
                Marshal.FreeHGlobal(nmeaMessage.pData);
            }

        }

        /// <summary>
        /// Called when a message is received on the nmea 2000 stack which has been registered with the stack
        /// or alwaus if a broadcast message is sent by the stack.
        /// </summary>
        /// <param name="frameReceivedCallback">Function pointer to register to receive callback handlers. </param>
        [DllImport(SimNetDll, EntryPoint = "SetFrameReceivedCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetFrameReceivedCallback(NmeaMsgCallback frameReceivedCallback);

        /// <summary>
        /// Called when a message is sent on the nmea 2000 stack which has been registered with the stack.
        /// </summary>
        /// <param name="frameSentCallback">Function pointer to register to receive callback handlers.</param>
        [DllImport(SimNetDll, EntryPoint = "SetFrameSentCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetFrameSentCallback(NmeaMsgCallback frameSentCallback);

        /// <summary>
        /// Method to send messages over the nmea 2000 network. All messages sent through this method are
        /// standard one frame messages. Message data must be less than or equal to 8 bytes in length. Fast Packet
        /// and Multiframe messages cannot be sent via this method.
        /// </summary>
        /// <param name="frame">NMEA2000 message struct.</param>
        /// <returns></returns>
        [DllImport(SimNetDll, EntryPoint = "SendArbitraryFrame", CallingConvention = CallingConvention.Cdecl)]
        public static extern Byte SendArbitraryFrame(ref NMEA_MSG_T frame);

        /// <summary>
        /// Called when a fast packet message is received on the nmea 2000 stack which has been
        ///  registered with the stack or always if a broadcast fast packet message is sent by the stack. 
        /// </summary>
        /// <param name="frameReceivedCallback">Function pointer to register to receive callback handlers.</param>
        [DllImport(SimNetDll, EntryPoint = "SetFastPacketReceivedCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetFastPacketReceivedCallback(NmeaMsgCallback frameReceivedCallback);

        /// <summary>
        /// Called when a fast packet message is sent on the nmea 2000 stack which has been
        /// registered with the stack. 
        /// </summary>
        /// <param name="frameSentCallback">Function pointer to register to receive callback handlers.</param>
        [DllImport(SimNetDll, EntryPoint = "SetFastPacketSentCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetFastPacketSentCallback(NmeaMsgCallback frameSentCallback);

        /// <summary>
        /// Method to send messages over the nmea 2000 network. All messages sent through this method are
        /// fast packet messages. Message data must be less than or equal to 223 bytes in length.
        /// </summary>
        /// <param name="frame">NMEA2000 message struct.</param>
        /// <returns></returns>
        [DllImport(SimNetDll, EntryPoint = "SendArbitraryFastPacket", CallingConvention = CallingConvention.Cdecl)]
        public static extern Byte SendArbitraryFastPacket(ref NMEA_MSG_T frame);

        /// <summary>
        /// Called when a multipacket message is received on the nmea 2000 stack which has been registered with the stack
        /// or alwaus if a broadcast message is sent by the stack. 
        /// </summary>
        /// <param name="frameReceivedCallback">Function pointer to register to receive callback handlers.</param>
        [DllImport(SimNetDll, EntryPoint = "SetMultiPacketReceivedCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetMultiPacketReceivedCallback(NmeaMsgCallback frameReceivedCallback);

        /// <summary>
        /// Called when a multipacket message is sent on the nmea 2000 stack which has been registered with the stack.
        /// </summary>
        /// <param name="frameSentCallback">Function pointer to register to receive callback handlers.</param>
        [DllImport(SimNetDll, EntryPoint = "SetMultiPacketSentCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetMultiPacketSentCallback(NmeaMsgCallback frameSentCallback);

        /// <summary>
        /// Method to send messages over the nmea 2000 network. All messages sent through this method are
        /// multipacket messages. Message length must be greater than 8 bytes.
        /// </summary>
        /// <param name="frame">NMEA2000 message struct.</param>
        /// <returns></returns>
        [DllImport(SimNetDll, EntryPoint = "SendArbitraryMultiPacket", CallingConvention = CallingConvention.Cdecl)]
        public static extern Byte SendArbitraryMultiPacket(ref NMEA_MSG_T frame);


        /// <summary>
        /// Called when the bus state has changed on the nmea 2000 stack
        /// </summary>
        /// <param name="busStateChangedCallback">Function pointer to register to receive callback handlers.</param>
        [DllImport(SimNetDll, EntryPoint = "SetBusStateChangedCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetBusStateChangedCallback(BusStateChangedCallback busStateChangedCallback);

        /// <summary>
        /// Called when the address has changed on the nmea 2000 stack
        /// </summary>
        /// <param name="addressChangedCallback">Function pointer to register to receive callback handlers.</param>
        [DllImport(SimNetDll, EntryPoint = "SetAddressChangedCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetAddressChangedCallback(AddressChangedCallback addressChangedCallback);

        /// <summary>
        /// Called when a  frame is received on the nmea 2000 stack
        /// </summary>
        /// <param name="frameReceivedCallback">Function pointer to register to receive callback handlers.</param>
        [DllImport(SimNetDll, EntryPoint = "SetSingleFrameReceivedCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetSingleFrameReceivedCallback(NmeaMsgCallback frameReceivedCallback);


        /// <summary>
        /// Device Information Element.
        /// </summary>
        public struct DEVICE_DATA_TS
        {
            /// <summary>
            /// Network Address.
            /// </summary>
            public Byte ubNetworkAddr;
            /// <summary>
            /// Message Instance
            /// </summary>
            public Byte ubMsgInstNum;
            /// <summary>
            /// Device Id
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DEV_ID_BYTES)]
            public Byte[] rgubDevId;
            /// <summary>
            /// Device Tag
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DEV_TAG_CHARS)]
            public string rgchDevTag;
            /// <summary>
            /// Product Name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = PROD_NAME_CHARS)]
            public string rgchProdName;
            /// <summary>
            /// Serial Number.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SERIAL_NUM_CHARS)]
            public string rgchSerialNum;
            /// <summary>
            /// Software Version.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SW_VER_NUM_CHARS)]
            public string rgchSwVerNum;

            /// <summary>
            /// rgubDevId is created with exactly DEV_ID_BYTES (8) elements to match the ByValArray
            /// SizeConst the marshaler copies. The strings start empty rather than null.
            /// </summary>
            public DEVICE_DATA_TS(byte ubInitNetAddr, byte ubInitInstNum)
            {
                ubNetworkAddr = ubInitNetAddr;
                ubMsgInstNum = ubInitInstNum;
                rgubDevId = new byte[DEV_ID_BYTES];
                // ByValTStr fields keep one character for the terminator and truncate anything
                // longer. A tag can hold 6 characters (DEV_TAG_CHARS 7), a product name 15
                // (PROD_NAME_CHARS 16), a serial number 5 (SERIAL_NUM_CHARS 6, matching 3 + 2 +
                // NULL), and a software version 8 (SW_VER_NUM_CHARS 9).
                rgchDevTag = "";
                rgchProdName = "";
                rgchSerialNum = "";
                rgchSwVerNum = "";
            }
        }

        // Structs

        public struct SEL_DEV_DATA_TS
        {
            /// <summary>
            /// Structs default to sequential layout, so the field order and widths here are the
            /// layout that CheckReprMessage and bCorrectSelDevice read and write by ref. Reordering
            /// a field, or widening a byte to bool or int, changes what the DLL sees.
            /// </summary>
            public byte ubDataTypeId;                                         /**<  Device type */
            public byte ubAddress;                                            /**<  Device address */
            public byte ubMsgInst;                                            /**<  Device instance */
            /// <summary>
            /// This is a byte flag, not bool, so its one-byte width in the layout is kept.
            /// </summary>
            public byte bDataValid;                                           /**<  1 if ubMsgInst is device selection is checked at least once ,
                                                                               *     updated at DevSelGetStateAvail in select.c */
            public byte bSelDevice;                                           /**<  Internal of external device */
            /// <summary>
            /// Only the less significant 16 bits of the id fit in this ushort.
            /// </summary>
            public ushort uwMsgId;                                            /**<  NMEA 2000 Message id using less significant 16 bits of uNum - NMEA_MSG_ID_ID */
            public ushort uwNetworkId;                                        /**<  Network position using less significant 16 bits of uNum - NMEA_MSG_GRP_ID_ID */
        };
    }

    /// <summary>
    /// NMEA MSg Simulation Type.
    /// </summary>
    public struct NMEA_MSG_T
    {
        /// <summary>
        /// PGN of the message
        /// </summary>
        public UInt32 PGN;

        /// <summary>
        /// Size of Message
        /// </summary>
        public UInt16 size;

        /// <summary>
        /// Data which follows the PGN in the NMea 2000 Message Frame.
        /// </summary>
        public IntPtr pData;

        /// <summary>
        /// Usually set to 3 as default. Higher priorities below 3 have special uses
        /// and should be avoided.
        /// </summary>
        public Byte priority;

        /// <summary>
        /// The address of the device for whom the message is
        /// intended.
        /// </summary>
        public Byte DestAddr;

        /// <summary>
        /// The message source address. If not a valid address (also called
        /// not "claimed" in NMEA 2000 jargon) the message will not be sent.
        /// </summary>
        public Byte SourceAddr;

        /// <summary>
        /// Creates an intialized NMEA_MSG_T for sending arbitrary messages over an NMEA 2000 network.
        /// </summary>
        /// <param name="PGN">The PGN of the message</param>
        /// <param name="size">Size of the message</param>
        /// <param name="pData">Data which follows the PGN in the NMea 2000 Message Frame</param>
        /// <param name="priority">Usually set to 3 as default. Higher priorities below 3 have special uses and should be avoided.</param>
        /// <param name="DestAddr">The address of the device for whom the message is intended.</param>
        /// <param name="SourceAddr">The message source address. If not a valid address (also called not "claimed" in NMEA 2000 jargon) the message will not be sent.</param>
        public NMEA_MSG_T(uint PGN, ushort size, IntPtr pData, byte priority, byte DestAddr, byte SourceAddr)
        {
            // The constructor parameter order is not the field order. The layout passed by ref to
            // the SendArbitrary* methods follows the declared field order (PGN, size, pData,
            // priority, DestAddr, SourceAddr), not this order.
            this.PGN = PGN;
            this.size = size;
            this.pData = pData;
            this.priority = priority;
            this.DestAddr = DestAddr;
            this.SourceAddr = SourceAddr;
        }
    }

    /// <summary>
    /// NMEA Message
    /// </summary>
    public struct NmeaMessage
    {
        /// <summary>
        /// PGN of the message.
        /// </summary>
        public UInt32 PGN;
        /// <summary>
        /// Size of Message.
        /// </summary>
        public ushort size;
        /// <summary>
        /// Data which follows the PGN in the NMea 2000 Message Frame.
        /// </summary>
        public byte[] data;
        /// <summary>
        ///  Usually set to 3 as default. Higher priorities below 3 have special uses
        ///  and should be avoided.
        /// </summary>
        public byte priority;
        /// <summary>
        /// The address of the device for whom the message is
        /// intended.
        /// </summary>
        public byte DestAddr;
        /// <summary>
        /// The message source address. If not a valid address (also called
        /// not "claimed" in NMEA 2000 jargon) the message will not be sent.
        /// </summary>
        public byte SourceAddr;

        /// <summary>
        /// Initialises a Nmea Message.
        /// </summary>
        /// <param name="PGN">Which message (PGN) to send</param>
        /// <param name="size">The size of the data in bytes</param>
        /// <param name="data">ptr to the raw data for this message</param>
        /// <param name="priority">NMEA 2000 priority (0-7) 0= highest</param>
        /// <param name="DestAddr">The destination address of the message</param>
        /// <param name="SourceAddr">NMEA source address.</param>
        public NmeaMessage(uint PGN, ushort size, byte[] data, byte priority, byte DestAddr, byte SourceAddr)
        {
            // size is stored separately from data.Length. MarshalNMEA_MSG_T makes them equal, but
            // a message built by hand can set them apart, and MarshalNmeaMessage passes size on
            // unchanged.
            this.PGN = PGN;
            this.size = size;
            this.data = data;
            this.priority = priority;
            this.DestAddr = DestAddr;
            this.SourceAddr = SourceAddr;
        }
    }

    /// <summary>
    /// Nmea 2000 Product Info.
    /// </summary>
    public struct PROD_INFO_T
    {
        /// <summary>
        /// This struct is passed by ref to InitTasks, so field order and widths are the unmanaged
        /// layout. The two UInt16 fields come first and the two Byte fields last.
        /// </summary>
        public UInt16 NMEA_version;
        public UInt16 NMEA_product_code;
        /// <summary>
        /// Each of the four 32-character fields holds at most 31 characters plus the terminator.
        /// Longer text is truncated when the struct is marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string modelID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string software_version;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string model_version;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string model_serial_code;
        public Byte certification_level;
        public Byte load_equivalency;

        /// <summary>
        /// Strings passed here are not checked for length; truncation to 31 characters happens only
        /// when the struct is marshaled to InitTasks.
        /// </summary>
        public PROD_INFO_T(UInt16 usNMEA_version, UInt16 usNMEA_product_code, string strModelID, string strSoftware_version, string strModel_version, string strModel_serial_code, Byte bCertification_level, Byte bLoad_equivalency)
        {
            NMEA_version = usNMEA_version;
            NMEA_product_code = usNMEA_product_code;
            modelID = strModelID;
            software_version = strSoftware_version;
            model_version = strModel_version;
            model_serial_code = strModel_serial_code;
            certification_level = bCertification_level;
            load_equivalency = bLoad_equivalency;
        }
    }

    /// <summary>
    /// Device Name.
    /// </summary>
    public struct tDeviceName
    {
        /// <summary>
        /// Low byte of Device Name.
        /// </summary>
        public Byte byte0;
        /// <summary>
        /// The eight single-byte fields give an 8-byte block, the same count as DEV_ID_BYTES.
        /// InitTasks, LoadSimNetDevId and the unique-number methods all take this struct by ref.
        /// </summary>
        public Byte byte1;
        public Byte byte2;
        public Byte byte3;
        public Byte byte4;
        /// <summary>
        /// Serial Byte.
        /// </summary>
        public Byte byte5;
        /// <summary>
        /// High Byte of Device Name.
        /// </summary>
        public Byte byte6;
        public Byte byte7;

        /// <summary>
        /// b0 goes to byte0 (documented as the low byte) and b7 to byte7, so arguments must be
        /// given from low byte to high byte.
        /// </summary>
        public tDeviceName(byte b0, byte b1, byte b2, byte b3, byte b4, byte b5, byte b6, byte b7)
        {
            byte0 = b0;
            byte1 = b1;
            byte2 = b2;
            byte3 = b3;
            byte4 = b4;
            byte5 = b5;
            byte6 = b6;
            byte7 = b7;
        }
    }
}
