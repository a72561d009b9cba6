/*
 * Holds the simulator's numeric variables as process-wide static state: single-value variables
 * declared as fields, and per-instance engine, battery, tank, transmission and rudder variables
 * cloned from template fields. The static constructor runs after every field initializer. It
 * collects the public SimVarNum and SimVarNumTest fields by reflection into dictionaries keyed by
 * NumId. It then copies each template once per instance into dictionaries keyed by channel IDs.
 * The public Get...ChannelID and Get...ChannelName helpers let callers rebuild those keys, or
 * matching display names, from an instance number.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Torrimex.Navsuite.SimNetInterface
{
    /// <summary>
    /// Being a static class, all of its state is shared by the whole process, and its type
    /// initializer runs once, on first access to any member.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public static class SimNetVariables
    {
        public static Object Sync = new Object(); //Lock through every accesses to the variables
        /// <summary>
        /// These counts are read only while the static constructor runs. Engines, transmissions and
        /// rudders get instances 0 to NumberOfSupportedEngines - 1, which is 0..3 with the value 4.
        /// Changing these public fields after the type is initialized adds or removes no dictionary
        /// entries.
        /// </summary>
        public static byte NumberOfSupportedEngines = 4;
        public static byte NumberOfSupportedBatteries = 4;
        public static byte NumberOfSupportedTanks = 4;
        public static byte NumberOfSupportedSatellites = 12;

        #region real value sim variables
        /// <summary>
        /// Each public static SimVarNum field in this region is found by CreateRealSimVars through
        /// reflection, so declaring one here is enough to register it in RealSimVarNums. Its NumId
        /// must differ from that of every other SimVarNum field, or Dictionary.Add throws during
        /// type initialization.
        /// </summary>
        public static SimVarNum varHeading = new SimVarNum("Heading [deg]", 182.042, 0);
        public static SimVarNum varMeasRate = new SimVarNum("Meas rate [deg/s]", 182.042, 1);
        public static SimVarNum varCog = new SimVarNum("COG [deg]", 182.042, 2);
        public static SimVarNum varSog = new SimVarNum("SOG [kts]", 100.0, 3);
        public static SimVarNum varLat = new SimVarNum("Latitude [deg]", 10000000.0, 4);
        public static SimVarNum varLong = new SimVarNum("Longitude [deg]", 10000000.0, 5);
        public static SimVarNum varMagVar = new SimVarNum("Magn. var. [deg]", 182.042, 6);
        public static SimVarNum varUtcDate = new SimVarNum("UTC Date [d]", 1.0, 7);
        public static SimVarNum varUtcTime = new SimVarNum("UTC Time [s]", 100.0, 8);
        /// <summary>
        /// Ids need only be unique, not in order, so 87 sitting between 8 and 9 has no effect on
        /// registration.
        /// </summary>
        public static SimVarNum varLocalTime = new SimVarNum("Local Time [s]", 100.0, 87);
        public static SimVarNum varTimeOffset = new SimVarNum("Time offset [s]", 100.0, 9);
        public static SimVarNum varDtw = new SimVarNum("Dist. to WPT [nm]", 10000.0, 10);
        public static SimVarNum varXte = new SimVarNum("XTE [nm]", 10000.0, 11);
        public static SimVarNum varBww = new SimVarNum("BWW [deg]", 182.042, 12);
        public static SimVarNum varBpw = new SimVarNum("BPW [deg]", 182.042, 13);
        public static SimVarNum varWcv = new SimVarNum("WCV [kts]", 100.0, 14);
        public static SimVarNum varEtaTime = new SimVarNum("ETA [s]", 100.0, 15);
        public static SimVarNum varTtg = new SimVarNum("TTG [s]", 100.0, 17);
        public static SimVarNum varDww = new SimVarNum("DWW [deg]", 1000.0, 19);
        public static SimVarNum varSet = new SimVarNum("Set [deg]", 182.042, 20);
        public static SimVarNum varDrift = new SimVarNum("Drift [kts]", 100.0, 21);
        public static SimVarNum varDestLat = new SimVarNum("Dest. lat. [deg]", 10000000.0, 24);
        public static SimVarNum varDestLong = new SimVarNum("Dest. long [deg]", 10000000.0, 25);
        public static SimVarNum varSeaTemp = new SimVarNum("Sea. temp. [degC]", 100.0, 26);
        public static SimVarNum varSpeedWat = new SimVarNum("Speed water [kts]", 100.0, 27);
        public static SimVarNum varDepth = new SimVarNum("Depth [m]", 100.0, 28);
        public static SimVarNum varTripLog = new SimVarNum("Trip log [nm]", 1000.0, 29);
        public static SimVarNum varAppWindAng = new SimVarNum("App. wind angle [deg]", 182.042, 32);
        public static SimVarNum varAppWindSpeed = new SimVarNum("App. wind speed [kts]", 100.0, 33);
        public static SimVarNum varTruWindAng = new SimVarNum("True wind angle [deg]", 182.042, 36);
        public static SimVarNum varTruWindSpeed = new SimVarNum("True wind speed [kts]", 100.0, 37);
        public static SimVarNum varWindDir = new SimVarNum("Wind direction [deg]", 182.042, 38);
        public static SimVarNum varVmgWind = new SimVarNum("VMG to wind [kts]", 100.0, 39);
        public static SimVarNum varRudderAngle = new SimVarNum("Rudder angle [deg]", 182.042, 40);
        /// <summary>
        /// 1.0 / 1.0 evaluates to a scale of 1.0.
        /// </summary>
        public static SimVarNum varRudderCmd = new SimVarNum("Rudder cmd [deg]", 1.0 / 1.0, 41);
        public static SimVarNum varAirTemp = new SimVarNum("Air temp. [degC]", 1000.0, 50);
        public static SimVarNum varAtmPress = new SimVarNum("Atm. pressure [bar]", 100.0, 51);
        public static SimVarNum varHumidity = new SimVarNum("Humidity [%]", 182.054, 52);
        public static SimVarNum varHeadingCmd = new SimVarNum("Heading cmd [deg]", 182.054, 53);
        public static SimVarNum varAppWindCmd = new SimVarNum("App. wind cmd [deg]", 182.054, 55);
        public static SimVarNum varAltitude = new SimVarNum("Altitude [m]", 100.0, 61);
        public static SimVarNum varGnssSystemType = new SimVarNum("GNSS System Type", 1.0, 62);
        public static SimVarNum varGnssFixQuality = new SimVarNum("GNSS Fix Quality", 1.0, 63);
        public static SimVarNum varGnssIntegrity = new SimVarNum("GNSS Integrity", 1.0, 64);
        public static SimVarNum varNumSatellites = new SimVarNum("GNSS Num Satellites", 1.0, 65);
        public static SimVarNum varHDOP = new SimVarNum("GNSS HDOP", 100.0, 66);
        public static SimVarNum varPDOP = new SimVarNum("GNSS PDOP", 100.0, 67);
        public static SimVarNum varGeoidalSeparation = new SimVarNum("GNSS Geoidal Separation", 100.0, 68);
        /// <summary>
        /// The two fuel-level fields and the two battery-voltage fields share a display text but
        /// have distinct ids (46/47 and 48/49), and RealSimVarNums is keyed by id, so the shared
        /// text causes no collision.
        /// </summary>
        public static SimVarNum varFuelLevel0 = new SimVarNum("Fuel level [%]", 100.0, 46);
        public static SimVarNum varFuelLevel1 = new SimVarNum("Fuel level [%]", 100.0, 47);
        public static SimVarNum varBatteryVolt0 = new SimVarNum("Battery voltage [V]", 100.0, 48);
        public static SimVarNum varBatteryVolt1 = new SimVarNum("Battery voltage [V]", 100.0, 49);
        #endregion

        #region test sim variables
        /// <summary>
        /// Test ids restart at 0 and overlap the real ids. They land in TestSimVarNums, a separate
        /// dictionary, so the overlap is harmless, but each id must be unique among the test
        /// fields. Since these objects are stored as SimVarNum values, SimVarNumTest must derive
        /// from SimVarNum for this class to compile.
        /// </summary>
        public static SimVarNumTest varRateOffset = new SimVarNumTest("Rate offset [deg/s]", 182.042, 0);
        public static SimVarNumTest varRateLin = new SimVarNumTest("Rate linearity [(deg/s)/int]", 1000.0, 1);
        public static SimVarNumTest varFluxDeriv = new SimVarNumTest("Flux deriv. [deg/s]", 182.042, 2);
        public static SimVarNumTest varMeasSine = new SimVarNumTest("Meas. sine [int]", 1.0 / 1.0, 3);
        public static SimVarNumTest varMeasCosine = new SimVarNumTest("Meas. cosine [int]", 1.0 / 1.0, 4);
        public static SimVarNumTest varMeasTemp = new SimVarNumTest("Meas. temp [degC]", 100.0, 5);
        public static SimVarNumTest varMeasYawRate = new SimVarNumTest("Meas. yaw rate [int]", 1.0 / 1.0, 6);
        public static SimVarNumTest varFluxHeading = new SimVarNumTest("Flux heading [deg]", 182.042, 8);
        public static SimVarNumTest varDriveVoltage = new SimVarNumTest("Drive voltage [V]", 100.0, 9);
        public static SimVarNumTest varDriveCurrent = new SimVarNumTest("Drive current [A]", 1.0 / 1.0, 10);
        public static SimVarNumTest varDriveCmdSpd = new SimVarNumTest("Drive cmd speed [deg/s]", 182.042, 11);
        public static SimVarNumTest varEstRuddAng = new SimVarNumTest("Est. rudder angle [deg]", 182.042, 12);
        public static SimVarNumTest varEstMotorSpd = new SimVarNumTest("Est. motor speed [deg/s]", 182.042, 13);
        public static SimVarNumTest varEstPlayAng = new SimVarNumTest("Est. play angle [deg]", 182.042, 14);
        #endregion

        #region vectorial/special sim variables

        /// <summary>
        /// This field's type name matches neither reflection filter, so it is not placed in either
        /// NumId dictionary.
        /// </summary>
        public static SimVarSatellites varSatellites = new SimVarSatellites();

        #endregion

        #region Container
        /// <summary>
        /// Filled once by CreateRealSimVars and keyed by NumId, so a variable can be found from a
        /// numeric id such as the one IsBearingVariable takes.
        /// </summary>
        public static Dictionary<ushort, SimVarNum> RealSimVarNums = new Dictionary<ushort, SimVarNum>();
        /// <summary>
        /// Holds SimVarNumTest objects under their base type, keyed by their own NumIds.
        /// </summary>
        public static Dictionary<ushort, SimVarNum> TestSimVarNums = new Dictionary<ushort, SimVarNum>();

        #endregion

        #region Engine Related
        /// <summary>
        /// Template fields with instance 0. They only supply Scale and NumId to the per-instance
        /// copies built in the Create methods, and their type name matches neither reflection
        /// filter, so they sit in no dictionary themselves. For example, 1.0 / 0.25 gives a scale
        /// of 4.0, which each engine-speed copy inherits. Many templates share NumId 88, so within
        /// these groups the channel-ID key, not NumId, tells entries apart.
        /// </summary>
        public static SimVarNumMultyInstance varEngineSpeed = new SimVarNumMultyInstance(0, "Engine speed [rpm]", 1.0 / 0.25, 42);
        public static SimVarNumMultyInstance varEngineBoostPressure = new SimVarNumMultyInstance(0, "Engine boost pressure [pa]", 1.0 / 100.0, 88);
        public static SimVarNumMultyInstance varEngineTiltTrim = new SimVarNumMultyInstance(0, "Engine tilt trim", 1.0 / 1.0, 88);
        public static SimVarNumMultyInstance varFuelRate = new SimVarNumMultyInstance(0, "Fuel rate [m^3/hr]", 1.0 / 0.0001, 44);
        public static SimVarNumMultyInstance varEngineOilPressure = new SimVarNumMultyInstance(0, "Engine oil pressure [pa]", 1.0 / 100.0, 88);
        public static SimVarNumMultyInstance varEngineOilTemp = new SimVarNumMultyInstance(0, "Engine oil temperature [DegK]", 1.0 / 0.1, 88);
        public static SimVarNumMultyInstance varEngineTemp = new SimVarNumMultyInstance(0, "Engine temperature [DegK]", 1.0 / 0.01, 88);
        public static SimVarNumMultyInstance varAlternatorPotential = new SimVarNumMultyInstance(0, "Engine alternator potential [V]", 1.0 / 0.01, 88);
        public static SimVarNumMultyInstance varTotalEngineHours = new SimVarNumMultyInstance(0, "Engine total hours [sec]", 1.0 / 1.0, 88);
        public static SimVarNumMultyInstance varEngineCoolantPressure = new SimVarNumMultyInstance(0, "Engine coolant pressure [pa]", 1.0 / 100.0, 88);
        public static SimVarNumMultyInstance varFuelPressure = new SimVarNumMultyInstance(0, "Engine fuel pressure [pa]", 1.0 / 1000.0, 88);
        public static SimVarNumMultyInstance varPercentEngineLoad = new SimVarNumMultyInstance(0, "Engine percent load [%]", 1.0 / 1.0, 88);
        public static SimVarNumMultyInstance varPercentEngineTorque = new SimVarNumMultyInstance(0, "Engine percent torque[%]", 1.0 / 1.0, 88);

        /// <summary>
        /// Keyed by Get...ChannelID(i, true), for example "Engine.Speed0-NMEA2000" through
        /// "Engine.Speed3-NMEA2000" with four engines. Each value also carries that same string as
        /// its name. A key built with source false, such as "Engine.Speed0", finds nothing here.
        /// </summary>
        public static Dictionary<string, SimVarNumMultyInstance> EngineSpeedVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EngineFuelRateVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EngineBoostPressureVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EngineTiltTrimVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EngineOilPressureVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EngineOilTempVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EngineTempVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EngineAlternatorPotentialVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EngineTotalHoursVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EngineCoolantPressureVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EngineFuelPressureVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EnginePercentLoadVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> EnginePercentTorqueVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        #endregion

        #region Battery Related

        /// <summary>
        /// Battery templates. A scale of 1.0 / 0.1 evaluates to 10.0, and 1.0 / 0.01 to 100.0.
        /// </summary>
        public static SimVarNumMultyInstance varBatteryCurrent = new SimVarNumMultyInstance(0, "Battery current [A]", 1.0 / 0.1, 88);
        public static SimVarNumMultyInstance varBatteryVoltage = new SimVarNumMultyInstance(0, "Battery voltage [V]", 1.0 / 0.01, 88);
        public static SimVarNumMultyInstance varBatteryTemp = new SimVarNumMultyInstance(0, "Battery temperature [K]", 1.0 / 0.01, 88);

        /// <summary>
        /// Keyed like "Battery.Current2-NMEA2000", with one entry per battery index below
        /// NumberOfSupportedBatteries.
        /// </summary>
        public static Dictionary<string, SimVarNumMultyInstance> BatteryCurrentVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> BatteryVoltageVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> BatteryTempVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        #endregion

        #region Tank Related

        /// <summary>
        /// Tank templates. A scale of 1.0 / 0.004 evaluates to 250.0 for each level variable.
        /// </summary>
        public static SimVarNumMultyInstance varTankFuelLevel = new SimVarNumMultyInstance(0, "Tank fuel level [%]", 1.0 / 0.004, 88);
        public static SimVarNumMultyInstance varTankOilLevel = new SimVarNumMultyInstance(0, "Tank oil level [%]", 1.0 / 0.004, 88);
        public static SimVarNumMultyInstance varTankFreshWaterLevel = new SimVarNumMultyInstance(0, "Tank fresh water level [%]", 1.0 / 0.004, 88);
        public static SimVarNumMultyInstance varTankWasteWaterLevel = new SimVarNumMultyInstance(0, "Tank waste water level [%]", 1.0 / 0.004, 88);
        public static SimVarNumMultyInstance varTankSewageLevel = new SimVarNumMultyInstance(0, "Tank sawage level [%]", 1.0 / 0.004, 88);
        public static SimVarNumMultyInstance varTankCapacity = new SimVarNumMultyInstance(0, "Tank capacity [m^3]", 1.0 / 0.1, 88);

        /// <summary>
        /// Keyed like "Tank.FuelLevel0-NMEA2000", with one entry per tank index below
        /// NumberOfSupportedTanks.
        /// </summary>
        public static Dictionary<string, SimVarNumMultyInstance> TankFuelLevelVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> TankOilLevelVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> TankFreshWaterLevelVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> TankWasteWaterLevelVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> TankSewageLevelVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> TankCapacityVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        #endregion

        #region Transmission Related

        /// <summary>
        /// Transmission templates. Their dictionaries are sized by the engine count, since
        /// CreateTransmissionSimVars loops over NumberOfSupportedEngines.
        /// </summary>
        public static SimVarNumMultyInstance varTransmissionGear = new SimVarNumMultyInstance(0, "Transmisssion gear", 1.0 / 1.0, 88);
        public static SimVarNumMultyInstance varTransmissionOilPressure = new SimVarNumMultyInstance(0, "Transmission oil pressure [pa]", 1.0 / 100.0, 88);
        public static SimVarNumMultyInstance varTransmissionOilTemp = new SimVarNumMultyInstance(0, "Transmission oil temperature [Deg K]", 1.0 / 0.1, 88);
        public static SimVarNumMultyInstance varTransmissionStatus = new SimVarNumMultyInstance(0, "Transmission status", 1.0 / 1.0, 88);

        public static Dictionary<string, SimVarNumMultyInstance> TransmissionGearVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> TransmissionOilPressureVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> TransmissionOilTempVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> TransmissionStatusVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        #endregion

        #region Rudder Related
        /// <summary>
        /// Rudder templates. The per-instance rudder dictionaries are also sized by
        /// NumberOfSupportedEngines.
        /// </summary>
        public static SimVarNumMultyInstance varRudderDirectionOrder = new SimVarNumMultyInstance(0, "Rudder direction order", 1.0 / 1.0, 88);
        public static SimVarNumMultyInstance varRudderAngleOrder = new SimVarNumMultyInstance(0, "Rudder angle order [deg]", 174.5329, 88);
        public static SimVarNumMultyInstance varRudderPosition = new SimVarNumMultyInstance(0, "Rudder position [deg]", 174.5329, 88);

        public static Dictionary<string, SimVarNumMultyInstance> RudderDirectionOrderVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> RudderAngleOrderVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        public static Dictionary<string, SimVarNumMultyInstance> RudderPositionVarNums = new Dictionary<string, SimVarNumMultyInstance>();
        #endregion

        /// <summary>
        /// C# runs every static field initializer, in textual order, before this body. The
        /// templates, counts and empty dictionaries therefore already exist when the Create methods
        /// read them. An exception here, such as a duplicate key from Dictionary.Add, makes the
        /// runtime throw TypeInitializationException on this and every later access to the class.
        /// </summary>
        static SimNetVariables()
        {
            // Population runs inside the TimeLock.Try scope taken on Sync, the same object that
            // guards later access.
            using (Torrimex.Toolkit.DisposableBase.TimeLock.Try(Sync))
            {
                // None of these calls reads another's output, so their order has no effect on the
                // result.
                CreateRealSimVars();
                CreateEngineSimVars();
                CreateBatterySimVars();
                CreateTankSimVars();
                CreateTransmissionSimVars();
                CreateRudderSimVars();
            }
        }


        /// <summary>
        /// Joins the parts with no separator between variable and instance. For example, ("Engine",
        /// "Speed", 2, "NMEA2000") gives "Engine.Speed2-NMEA2000", and instance 12 gives
        /// "Engine.Speed12-NMEA2000".
        /// </summary>
        private static string BuildChannelID(string group, string variable, byte instance, string source)
        {
            return string.Format("{0}.{1}{2}-{3}", group, variable, instance, source);
        }

        /// <summary>
        /// The form without a source: ("Engine", "Speed", 2) gives "Engine.Speed2". These strings
        /// are never used as keys by the Create methods.
        /// </summary>
        private static string BuildChannelID(string group, string variable, byte instance)
        {
            return string.Format("{0}.{1}{2}", group, variable, instance);
        }

        /// <summary>
        /// Builds a space-separated display text, for example ("Battery", "Voltage", 1) gives
        /// "Battery Voltage 1".
        /// </summary>
        private static string BuildChannelName(string group, string variable, byte instance)
        {
            return string.Format("{0} {1} {2}", group, variable, instance);
        }

        /// <summary>
        /// Fills RealSimVarNums and TestSimVarNums from this class's own fields through reflection,
        /// so the field declarations above are the only list of variables to maintain.
        /// </summary>
        private static void CreateRealSimVars()
        {
            // Scans only the assembly that contains this code.
            Type[] Types = Assembly.GetExecutingAssembly().GetTypes();

            for (int x = 0; x < Types.Length; x++)
            {
                // A type passes when a SimNetVariables value could be assigned to it. A static
                // class derives only from Object, which lives outside this assembly, so
                // SimNetVariables is the only type that matches.
                if (Types[x].IsAssignableFrom(typeof(SimNetVariables)))
                {
                    // GetFields() with no binding flags returns public fields only. A private
                    // SimVarNum field would therefore never be registered.
                    FieldInfo[] fields = Types[x].GetFields();

                    foreach (FieldInfo fieldInfo in fields)
                    {
                        // Compares simple type names rather than types, so a field must be
                        // declared as exactly SimVarNum to land here. SimVarNumMultyInstance and
                        // SimVarNumTest fields do not match this branch.
                        if (fieldInfo.FieldType.Name.Equals(typeof(SimVarNum).Name))
                        {
                            // GetValue(null) reads the static field. The null check skips a field
                            // that holds no object instead of throwing.
                            SimVarNum simVarNum = (SimVarNum)fieldInfo.GetValue(null);
                            if (simVarNum != null)
                            {
                                // Dictionary.Add throws ArgumentException on a repeated NumId,
                                // which aborts the whole type initialization.
                                RealSimVarNums.Add(simVarNum.NumId, simVarNum);
                            }
                        }
                        else if (fieldInfo.FieldType.Name.Equals(typeof(SimVarNumTest).Name))
                        {
                            // Matches fields declared as exactly SimVarNumTest.
                            SimVarNumTest simVarNum = (SimVarNumTest)fieldInfo.GetValue(null);
                            if (simVarNum != null)
                            {
                                TestSimVarNums.Add(simVarNum.NumId, simVarNum);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each engine index, adds one copy of each of the 13 engine templates to its matching
        /// dictionary. With four engines that is 52 objects, each carrying its template's Scale and
        /// NumId and its own instance number.
        /// </summary>
        private static void CreateEngineSimVars()
        {
            string channelId;

            for (byte i = 0; i < NumberOfSupportedEngines; ++i)
            {
                channelId = GetEngineSpeedChannelID(i, true);
                // The object's name argument is the channel ID itself, not the text from
                // GetEngineSpeedChannelName.
                EngineSpeedVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varEngineSpeed.Scale, varEngineSpeed.NumId));

                channelId = GetEngineFuelRateChannelID(i, true);
                EngineFuelRateVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varFuelRate.Scale, varFuelRate.NumId));

                channelId = GetEngineBoostPressureChannelID(i, true);
                EngineBoostPressureVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varEngineBoostPressure.Scale, varEngineBoostPressure.NumId));

                channelId = GetEngineTiltTrimChannelID(i, true);
                EngineTiltTrimVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varEngineTiltTrim.Scale, varEngineTiltTrim.NumId));

                channelId = GetEngineOilPressureChannelID(i, true);
                EngineOilPressureVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varEngineOilPressure.Scale, varEngineOilPressure.NumId));

                channelId = GetEngineOilTempChannelID(i, true);
                EngineOilTempVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varEngineOilTemp.Scale, varEngineOilTemp.NumId));

                channelId = GetEngineTempChannelID(i, true);
                EngineTempVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varEngineTemp.Scale, varEngineTemp.NumId));

                channelId = GetEngineAlternatorPotentialChannelID(i, true);
                EngineAlternatorPotentialVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varAlternatorPotential.Scale, varAlternatorPotential.NumId));

                channelId = GetEngineTotalHoursChannelID(i, true);
                EngineTotalHoursVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varTotalEngineHours.Scale, varTotalEngineHours.NumId));

                channelId = GetEngineCoolantPressureChannelID(i, true);
                EngineCoolantPressureVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varEngineCoolantPressure.Scale, varEngineCoolantPressure.NumId));

                channelId = GetEngineFuelPressureChannelID(i, true);
                EngineFuelPressureVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varFuelPressure.Scale, varFuelPressure.NumId));

                channelId = GetEnginePercentLoadChannelID(i, true);
                EnginePercentLoadVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varPercentEngineLoad.Scale, varPercentEngineLoad.NumId));

                channelId = GetEnginePercentTorqueChannelID(i, true);
                EnginePercentTorqueVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varPercentEngineTorque.Scale, varPercentEngineTorque.NumId));
            }
        }

        /// <summary>
        /// Adds three entries per battery (current, voltage, temperature), which is 12 objects with
        /// the default count of 4.
        /// </summary>
        private static void CreateBatterySimVars()
        {
            string channelId;

            for (byte i = 0; i < NumberOfSupportedBatteries; ++i)
            {
                channelId = GetBatteryCurrentChannelID(i, true);
                BatteryCurrentVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varBatteryCurrent.Scale, varBatteryCurrent.NumId));

                channelId = GetBatteryVoltageChannelID(i, true);
                BatteryVoltageVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varBatteryVoltage.Scale, varBatteryVoltage.NumId));

                channelId = GetBatteryTempChannelID(i, true);
                BatteryTempVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varBatteryTemp.Scale, varBatteryTemp.NumId));
            }
        }

        /// <summary>
        /// Adds six entries per tank, bounded by NumberOfSupportedTanks, which is 24 objects with
        /// the default of 4.
        /// </summary>
        private static void CreateTankSimVars()
        {
            string channelId;

            for (byte i = 0; i < NumberOfSupportedTanks; ++i)
            {
                channelId = GetTankFuelLevelChannelID(i, true);
                TankFuelLevelVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varTankFuelLevel.Scale, varTankFuelLevel.NumId));

                channelId = GetTankOilLevelChannelID(i, true);
                TankOilLevelVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varTankOilLevel.Scale, varTankFuelLevel.NumId));

                channelId = GetTankFreshWaterLevelChannelID(i, true);
                TankFreshWaterLevelVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varTankFreshWaterLevel.Scale, varTankFreshWaterLevel.NumId));

                channelId = GetTankWasteWaterLevelChannelID(i, true);
                TankWasteWaterLevelVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varTankWasteWaterLevel.Scale, varTankWasteWaterLevel.NumId));

                channelId = GetTankSewageLevelChannelID(i, true);
                TankSewageLevelVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varTankSewageLevel.Scale, varTankSewageLevel.NumId));

                channelId = GetTankCapacityChannelID(i, true);
                TankCapacityVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varTankCapacity.Scale, varTankCapacity.NumId));

            }
        }

        /// <summary>
        /// Builds one set of four transmission entries per engine index, so the count follows
        /// NumberOfSupportedEngines.
        /// </summary>
        private static void CreateTransmissionSimVars()
        {
            string channelId;

            for (byte i = 0; i < NumberOfSupportedEngines; ++i)
            {
                channelId = GetTransmissionGearChannelID(i, true);
                TransmissionGearVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varTransmissionGear.Scale, varTransmissionGear.NumId));

                channelId = GetTransmissionOilPressureChannelID(i, true);
                TransmissionOilPressureVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varTransmissionOilPressure.Scale, varTransmissionOilPressure.NumId));

                channelId = GetTransmissionOilTempChannelID(i, true);
                TransmissionOilTempVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varTransmissionOilTemp.Scale, varTransmissionOilTemp.NumId));

                channelId = GetTransmissionStatusChannelID(i, true);
                TransmissionStatusVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varTransmissionStatus.Scale, varTransmissionStatus.NumId));
            }
        }

        /// <summary>
        /// Builds three rudder entries per engine index, also bounded by NumberOfSupportedEngines.
        /// </summary>
        private static void CreateRudderSimVars()
        {
            string channelId;

            for (byte i = 0; i < NumberOfSupportedEngines; ++i)
            {
                channelId = GetRudderDirectionOrderChannelID(i, true);
                RudderDirectionOrderVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varRudderDirectionOrder.Scale, varRudderDirectionOrder.NumId));

                channelId = GetRudderAngleOrderChannelID(i, true);
                RudderAngleOrderVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varRudderAngleOrder.Scale, varRudderAngleOrder.NumId));

                channelId = GetRudderPositionChannelID(i, true);
                RudderPositionVarNums.Add(channelId, new SimVarNumMultyInstance(i, channelId, varRudderPosition.Scale, varRudderPosition.NumId));
            }

        }


        /// <summary>
        /// Returns true only for 0, 2, 12, 13, 20, 38 and 53, the ids given to varHeading, varCog,
        /// varBww, varBpw, varSet, varWindDir and varHeadingCmd. The test only looks at the number,
        /// so a test-variable id of 0, 2, 12 or 13 also returns true. Other degree variables, such
        /// as magnetic variation (6) or true wind angle (36), return false.
        /// </summary>
        public static bool IsBearingVariable(uint key)
        {
            switch (key)
            {
                case 0:

                case 2:

                case 12:

                case 13:

                case 20:

                case 38:

                case 53:
                    {
                        return true;
                    }


                default: { return false; }
            }
        }

        #region Id and Name generation methods

        /// <summary>
        /// With source true the result ends in "-NMEA2000", the form used as dictionary keys by
        /// CreateEngineSimVars. With false it has no suffix and matches no key.
        /// </summary>
        public static string GetEngineSpeedChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "Speed", instance);
            }
            return BuildChannelID("Engine", "Speed", instance, "NMEA2000");
        }
        /// <summary>
        /// Display text such as "Engine Speed 0". It does not depend on the source flag.
        /// </summary>
        public static string GetEngineSpeedChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Speed", instance);
        }

        public static string GetEngineFuelRateChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "FuelRate", instance);
            }
            return BuildChannelID("Engine", "FuelRate", instance, "NMEA2000");
        }
        /// <summary>
        /// Uses the group "Fuel", so instance 1 yields "Fuel Rate 1".
        /// </summary>
        public static string GetEngineFuelRateChannelName(byte instance)
        {
            return BuildChannelName("Fuel", "Rate", instance);
        }

        public static string GetEngineBoostPressureChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "BoostPressure", instance);
            }
            return BuildChannelID("Engine", "BoostPressure", instance, "NMEA2000");
        }
        /// <summary>
        /// The variable text keeps its space, giving "Engine Boost Pressure 3", while the ID form
        /// uses "BoostPressure".
        /// </summary>
        public static string GetEngineBoostPressureChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Boost Pressure", instance);
        }

        public static string GetEngineTiltTrimChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "TiltTrim", instance);
            }
            return BuildChannelID("Engine", "TiltTrim", instance, "NMEA2000");
        }
        public static string GetEngineTiltTrimChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Tilt Trim", instance);
        }

        public static string GetEngineOilPressureChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "OilPressure", instance);
            }
            return BuildChannelID("Engine", "OilPressure", instance, "NMEA2000");
        }
        public static string GetEngineOilPressureChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Oil Pressure", instance);
        }

        public static string GetEngineOilTempChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "OilTemp", instance);
            }
            return BuildChannelID("Engine", "OilTemp", instance, "NMEA2000");
        }
        public static string GetEngineOilTempChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Oil Temp", instance);
        }

        public static string GetEngineTempChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "Temp", instance);
            }
            return BuildChannelID("Engine", "Temp", instance, "NMEA2000");
        }
        public static string GetEngineTempChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Temp", instance);
        }

        public static string GetEngineAlternatorPotentialChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "AlternatorPotential", instance);
            }
            return BuildChannelID("Engine", "AlternatorPotential", instance, "NMEA2000");
        }
        public static string GetEngineAlternatorPotentialChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Alternator Potential", instance);
        }

        /// <summary>
        /// Instance 0 with source true gives "Engine.TotalHours0-NMEA2000", the key used in
        /// EngineTotalHoursVarNums.
        /// </summary>
        public static string GetEngineTotalHoursChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "TotalHours", instance);
            }
            return BuildChannelID("Engine", "TotalHours", instance, "NMEA2000");
        }
        public static string GetEngineTotalHoursChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Total Hours", instance);
        }

        public static string GetEngineCoolantPressureChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "CoolantPressure", instance);
            }
            return BuildChannelID("Engine", "CoolantPressure", instance, "NMEA2000");
        }
        public static string GetEngineCoolantPressureChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Coolant Pressure", instance);
        }

        public static string GetEngineFuelPressureChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "FuelPressure", instance);
            }
            return BuildChannelID("Engine", "FuelPressure", instance, "NMEA2000");
        }
        public static string GetEngineFuelPressureChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Fuel Pressure", instance);
        }

        public static string GetEnginePercentLoadChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "PercentLoad", instance);
            }
            return BuildChannelID("Engine", "PercentLoad", instance, "NMEA2000");
        }
        public static string GetEnginePercentLoadChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Percent Load", instance);
        }

        public static string GetEnginePercentTorqueChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Engine", "PercentTorque", instance);
            }
            return BuildChannelID("Engine", "PercentTorque", instance, "NMEA2000");
        }
        public static string GetEnginePercentTorqueChannelName(byte instance)
        {
            return BuildChannelName("Engine", "Percent Torque", instance);
        }


        /// <summary>
        /// The battery helpers follow the same pattern under the group "Battery". Callers must pass
        /// true to get the keys stored in the battery dictionaries.
        /// </summary>
        public static string GetBatteryCurrentChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Battery", "Current", instance);
            }
            return BuildChannelID("Battery", "Current", instance, "NMEA2000");
        }
        public static string GetBatteryCurrentChannelName(byte instance)
        {
            return BuildChannelName("Battery", "Current", instance);
        }

        public static string GetBatteryVoltageChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Battery", "Voltage", instance);
            }
            return BuildChannelID("Battery", "Voltage", instance, "NMEA2000");
        }
        public static string GetBatteryVoltageChannelName(byte instance)
        {
            return BuildChannelName("Battery", "Voltage", instance);
        }

        /// <summary>
        /// Instance 3 with source true gives "Battery.Temp3-NMEA2000". With false it gives
        /// "Battery.Temp3".
        /// </summary>
        public static string GetBatteryTempChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Battery", "Temp", instance);
            }
            return BuildChannelID("Battery", "Temp", instance, "NMEA2000");
        }
        public static string GetBatteryTempChannelName(byte instance)
        {
            return BuildChannelName("Battery", "Temp", instance);
        }


        /// <summary>
        /// The tank helpers use the group "Tank", and their true-source IDs are the keys in the
        /// tank dictionaries.
        /// </summary>
        public static string GetTankFuelLevelChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Tank", "FuelLevel", instance);
            }
            return BuildChannelID("Tank", "FuelLevel", instance, "NMEA2000");
        }
        public static string GetTankFuelLevelChannelName(byte instance)
        {
            return BuildChannelName("Tank", "Fuel Level", instance);
        }

        public static string GetTankOilLevelChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Tank", "OilLevel", instance);
            }
            return BuildChannelID("Tank", "OilLevel", instance, "NMEA2000");
        }
        public static string GetTankOilLevelChannelName(byte instance)
        {
            return BuildChannelName("Tank", "Oil Level", instance);
        }

        public static string GetTankFreshWaterLevelChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Tank", "FreshWaterLevel", instance);
            }
            return BuildChannelID("Tank", "FreshWaterLevel", instance, "NMEA2000");
        }
        public static string GetTankFreshWaterLevelChannelName(byte instance)
        {
            return BuildChannelName("Tank", "Fresh Water Level", instance);
        }

        public static string GetTankWasteWaterLevelChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Tank", "WasteWaterLevel", instance);
            }
            return BuildChannelID("Tank", "WasteWaterLevel", instance, "NMEA2000");
        }
        public static string GetTankWasteWaterLevelChannelName(byte instance)
        {
            return BuildChannelName("Tank", "Waste Water Level", instance);
        }

        public static string GetTankSewageLevelChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Tank", "SewageLevel", instance);
            }
            return BuildChannelID("Tank", "SewageLevel", instance, "NMEA2000");
        }
        public static string GetTankSewageLevelChannelName(byte instance)
        {
            return BuildChannelName("Tank", "Sewage Level", instance);
        }

        /// <summary>
        /// Instance 0 gives "Tank.Capacity0-NMEA2000" with source true, and "Tank Capacity 0" as
        /// its name.
        /// </summary>
        public static string GetTankCapacityChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Tank", "Capacity", instance);
            }
            return BuildChannelID("Tank", "Capacity", instance, "NMEA2000");
        }
        public static string GetTankCapacityChannelName(byte instance)
        {
            return BuildChannelName("Tank", "Capacity", instance);
        }


        /// <summary>
        /// The transmission helpers use the group "Transmission". Valid instances for lookups run
        /// below NumberOfSupportedEngines.
        /// </summary>
        public static string GetTransmissionGearChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Transmission", "Gear", instance);
            }
            return BuildChannelID("Transmission", "Gear", instance, "NMEA2000");
        }
        public static string GetTransmissionGearChannelName(byte instance)
        {
            return BuildChannelName("Transmission", "Gear", instance);
        }

        public static string GetTransmissionOilPressureChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Transmission", "OilPressure", instance);
            }
            return BuildChannelID("Transmission", "OilPressure", instance, "NMEA2000");
        }
        public static string GetTransmissionOilPressureChannelName(byte instance)
        {
            return BuildChannelName("Transmission", "Oil Pressure", instance);
        }

        public static string GetTransmissionOilTempChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Transmission", "OilTemp", instance);
            }
            return BuildChannelID("Transmission", "OilTemp", instance, "NMEA2000");
        }
        public static string GetTransmissionOilTempChannelName(byte instance)
        {
            return BuildChannelName("Transmission", "Oil Temp", instance);
        }

        /// <summary>
        /// Instance 1 with source true gives "Transmission.Status1-NMEA2000".
        /// </summary>
        public static string GetTransmissionStatusChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Transmission", "Status", instance);
            }
            return BuildChannelID("Transmission", "Status", instance, "NMEA2000");
        }
        public static string GetTransmissionStatusChannelName(byte instance)
        {
            return BuildChannelName("Transmission", "Status", instance);
        }


        /// <summary>
        /// The rudder helpers use the group "Rudder". Their instances, like the transmission ones,
        /// are bounded by the engine count.
        /// </summary>
        public static string GetRudderDirectionOrderChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Rudder", "DirectionOrder", instance);
            }
            return BuildChannelID("Rudder", "DirectionOrder", instance, "NMEA2000");
        }
        public static string GetRudderDirectionOrderChannelName(byte instance)
        {
            return BuildChannelName("Rudder", "Direction Order", instance);
        }

        public static string GetRudderAngleOrderChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Rudder", "AngleOrder", instance);
            }
            return BuildChannelID("Rudder", "AngleOrder", instance, "NMEA2000");
        }
        public static string GetRudderAngleOrderChannelName(byte instance)
        {
            return BuildChannelName("Rudder", "Angle Order", instance);
        }

        /// <summary>
        /// Instance 2 with source true gives "Rudder.Position2-NMEA2000", a key in
        /// RudderPositionVarNums.
        /// </summary>
        public static string GetRudderPositionChannelID(byte instance, bool source)
        {
            if (!source)
            {
                return BuildChannelID("Rudder", "Position", instance);
            }
            return BuildChannelID("Rudder", "Position", instance, "NMEA2000");
        }
        /// <summary>
        /// Gives "Rudder Position 2" for instance 2. The name form is never used as a key.
        /// </summary>
        public static string GetRudderPositionChannelName(byte instance)
        {
            return BuildChannelName("Rudder", "Position", instance);
        }
        #endregion

    }
}
