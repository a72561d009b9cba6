/*
 * Gathers numeric identifiers: two ushort enums and a set of public constants, all reached through
 * the class name because the class has no instance members. SP numbers parameters in two
 * consecutive blocks with count members between them. SV numbers variables from zero, with count
 * members placed in the middle. The constants form plain numbered series (events, labels, classes,
 * directions) and single-bit masks that are combined with OR and tested with AND. Many values rely
 * on C# enum auto-increment, so inserting or removing a member shifts every implicit value after
 * it.
 */
namespace Torrimex.Navsuite.SimNetInterface {
    /// <summary>
    /// Summary description for ModTestRedefine.
    /// </summary>
    public class ModTestRedefine {
        #region Enums

        /// <summary>
        /// Values are ushort, so every member must stay within 0 to 65535; the largest here is
        /// 1203. A member without an initializer takes the previous value plus one, so the
        /// parameters below count up one per line.
        /// </summary>
        public enum SP : ushort {
            /// <summary>
            /// Anchors the first block at 1000, so the next member is 1001, and so on.
            /// </summary>
            SP_RB_COMPASS_SOURCE_ID = 1000,
    SP_W_FLUX_A_LINE_ERROR 	     ,
    SP_UW_FLUX_LOCAL_FIELD 	     ,
    SP_W_FLUX_FIELD_ANGLE 	     ,
    SP_RB_APP_WIND_SOURCE_ID	     ,
    SP_RB_CALC_WIND_SOURCE_ID    ,
    SP_RB_DEPTH_SOURCE_ID        ,
    SP_W_DEPTH_OFFSET 	        ,
    SP_RB_POSITION_SOURCE_ID     ,
    SP_RB_NAVIGATION_SOURCE_ID   ,
    SP_RB_NAVIGATION_FUNC_ID     ,
    SP_RB_NAVIGATION_CTRL_ID     ,
    SP_RB_VHF_SOURCE_ID 	     ,
    SP_RB_SPEED_SOURCE_ID        ,
    SP_RB_DIST_LOG_SOURCE_ID 	     ,
    SP_RB_TEMP_SOURCE_ID 	     ,
    SP_RB_ENVIR_SOURCE_ID 	     ,
    SP_RB_WAT_LEVEL_SOURCE_ID    ,
    SP_RB_FUEL_LEVEL_SOURCE_ID   ,
    SP_RB_FUEL_FLOW_SOURCE_ID    ,
    SP_RB_ENGINE_SOURCE_ID 	     ,
    SP_RB_THROTTLE_FUNC_ID 	     ,
    SP_RB_THROTTLE_CTRL_ID 	     ,
    SP_RB_TRIM_TAB_SOURCE_ID     ,
    SP_RB_BATTERY_SOURCE_ID      ,
    SP_RB_RUDDER_SOURCE_ID         ,
    SP_W_RUDDER_MAX_PORT         ,
    SP_W_RUDDER_MAX_STBD 	     ,
    SP_RB_RUDDER_FUNC_ID         ,
    SP_RB_RUDDER_CTRL_ID         ,
    SP_RB_THRUST_FUNC_ID         ,
    SP_RB_THRUST_CTRL_ID         ,
    SP_UB_THRUSTER_ON 	        ,
    SP_RB_MANOEUV_FUNC_ID 	    ,
    SP_RB_MANOEUV_CTRL_ID         ,
    SP_RB_PILOT_SOURCE_ID         ,
    SP_RB_AUTOPILOT_FUNC_ID       ,
    SP_RB_AUTOPILOT_CTRL_ID       ,
    SP_UW_WIND_CTRL_FLAGS         ,
    SP_UW_TACK_TIME 	        ,
    SP_UB_BOAT_TYPE 	        ,
    SP_W_MIN_WIND_ANGLE_STBD     ,
    SP_W_MIN_WIND_ANGLE_PORT     ,
    SP_UW_TACK_ANGLE_AUTO        ,
    SP_UW_MIN_RUDDER 	        ,
    SP_UW_NAV_CHANGE_LIMIT 	    ,
    SP_W_TRANSITION_SPEED        ,
    SP_UW_LO_RATE_LIMIT 	        ,
    SP_UW_HI_RATE_LIMIT 	        ,
    SP_UW_LO_RUDDER 	        ,
    SP_UW_HI_RUDDER 	        ,
    SP_UW_LO_CONT_RUDDER         ,
    SP_UW_HI_CONT_RUDDER         ,
    SP_UW_LO_AUTOTRIM 	        ,
    SP_UW_HI_AUTOTRIM 	        ,
    SP_UB_LO_RESPONSE 	        ,
    SP_UB_HI_RESPONSE 	        ,
    SP_UB_WIND_RESPONSE 	        ,
    SP_UB_SEASTATE_FILTER 	    ,
    SP_UB_AUTOTUNE_DONE 	        ,
    SP_RB_MENU_FUNC_ID 	        ,
    SP_RB_MENU_TXT_FUNC_ID        ,
    SP_RB_DATA_PAGE_FUNC_ID       ,
    SP_UB_DISPLAY_ILLUMINATION   ,
    SP_UB_DISPLAY_CONTRAST       ,
    SP_UB_WIND_SPEED_UNIT        ,
    SP_UB_DEPTH_UNIT 	        ,
    SP_UB_BOAT_SPEED_UNIT        ,
    SP_UB_TEMP_UNIT 	        ,
    SP_UB_DISTANCE_UNIT 	        ,
    SP_UB_VOLUME_UNIT 	        ,
    SP_UB_ACTIVE_LANGUAGE        ,
    SP_UW_BOAT_SPEED_DAMPING     ,
    SP_UW_HEADING_DAMPING        ,
    SP_UW_APP_WIND_DAMPING       ,
    SP_UW_TRUE_WIND_DAMPING      ,
    SP_UW_DEPTH_DAMPING 	        ,
    SP_W_SIN_OFFSET 	        ,
    SP_W_SIN_AMPLITUDE 	        ,
    SP_W_COS_OFFSET 	        ,
    SP_W_COS_AMPLITUDE           ,
    SP_W_RATE_LINEARITY          ,
    SP_W_SIN_FACT_OFFS	        ,
    SP_W_COS_FACT_OFFS 	        ,
    SP_UW_RUDDER_CTRL_DEADBAND 	,
    SP_UB_RUDDER_TEST_DONE 	    ,
    SP_UW_ACTUATOR_VOLTAGE 	    ,
    /// <summary>
    /// The letters in this name do not change its storage: like every member it is a ushort, here
    /// 1000 + 87 = 1087.
    /// </summary>
    SP_UL_RUDDER_CTRL_FLAGS 	    ,
    SP_UB_MOTOR_OUTPUT 	        ,
    SP_UW_RUDDER_PLAY_COMP_LO    ,
    SP_UW_RUDDER_PLAY_COMP_HI    ,
    SP_UW_ROT_C_TURN 	        ,
    SP_UW_INIT_RADIUS_SPIRAL 	,
    SP_W_CHG_RADIUS_SPIRAL 	    ,
    SP_UW_LEG_DIST_SQUARE 	    ,
    SP_UW_LEG_DIST_ZIGZAG 	    ,
    SP_UW_COURSE_CH_ZIGZAG 	    ,
    SP_UW_COURSE_CH_LAZYS 	    ,
    SP_UW_RADIUS_LAZYS 	        ,
    SP_UB_DEPTH_GAIN 	        ,
    SP_UW_COURSE_CROSS_ANGLE 	,
    SP_UW_SERIAL_NUMBER 	        ,
    SP_UW_RUDD_VOLT_OFFSET 	    ,
    SP_UW_RUDD_RATE_VOLT_STBD    ,
    SP_UW_RUDD_RATE_VOLT_PORT    ,
    SP_UW_RUDD_TIME_CONST 	    ,
    SP_UB_RUDD_VOLT_REVERSED 	,
    SP_UW_RUDD_MAX_SPD 	        ,
    SP_UW_MIN_RUDDER_SPD 	    ,
    SP_W_RUDD_RATE_FACTOR_0      ,
    SP_W_RUDD_RATE_FACTOR_1      ,
    SP_W_RUDD_RATE_FACTOR_2      ,
    SP_W_RUDD_RATE_FACTOR_3      ,
    SP_W_APP_WIND_ANG_OFFS       ,
    SP_UW_PRODUCT_ID 	        ,
    SP_UW_POTMETER_0 	        ,
    SP_UW_POTMETER_1 	        ,
    SP_UW_POTMETER_2 	        ,
    SP_UW_POTMETER_3 	        ,
    SP_UW_WATER_SPEED_GAIN       ,
    SP_UB_DEVICE_INSTANCE 	    ,
    SP_UB_LIGHT_PROFILE 	        ,
    SP_UB_HEADING_TYPE 	        ,
    SP_UW_SHALLOW_WATER_LIMIT    ,
    SP_UW_WIND_SHIFT_LIMIT 	    ,
    SP_UW_LO_BOAT_SPEED_LIMIT    ,
    SP_W_LO_WIND_SPEED_LIMIT     ,
    SP_W_HIGH_WIND_SPEED_LIMIT   ,
    SP_UW_DEEP_WATER_LIMIT 	    ,
    /// <summary>
    /// This is the last implicit member of the first block, 1000 + 129 = 1129, because it is the
    /// 130th entry counted from the compass source ID.
    /// </summary>
    SP_UW_ANCHOR_LIMIT 	        ,

    /// <summary>
    /// This is a count, not an ID: it equals the 130 members from 1000 to 1129. Because it is
    /// explicit, the next member would otherwise get 131, so the second block restarts with its own
    /// initializer. Adding a parameter to the first block means raising this count and the 1130
    /// below together.
    /// </summary>
    NUM_OF_SYS_PARAM_VARS = 130,


    /// <summary>
    /// 1130 is 1000 + 130, so the second block continues right after the first with no gap and no
    /// overlap.
    /// </summary>
    SP_UB_SOURCE_USER_GROUP = 1130	    ,
    SP_UB_ILLUM_USER_GROUP	    ,
    SP_UB_UNIT_USER_GROUP	        ,
    SP_UB_LANGUAGE_USER_GROUP    ,
    SP_UB_DAMPING_USER_GROUP     ,
    SP_UB_ALARM_USER_GROUP 	    ,
    SP_UB_SIMNET_ADDRESS 	    ,
    SP_RB_UNIQUE_NUMBER 	        ,
    SP_UB_SW_VERSION_VER 	    ,
    SP_UB_SW_VERSION_REV 	    ,
    SP_UB_SW_VERSION_MIN_REV 	,
    SP_UB_SW_VERSION_BUILD 	    ,
    SP_RB_SIMRAD_UNITS 	        ,
    SP_UB_SIMNET_MY_SUBSYSTEM 	,
    SP_UB_COMPASS_SCS 	        ,
    SP_RB_COMPASS_SOURCE_TAG 	    ,
    SP_UB_APP_WIND_SCS 	        ,
    SP_RB_APP_WIND_SOURCE_TAG 	,
    SP_UB_CALC_WIND_SCS 	        ,
    SP_RB_CALC_WIND_SOURCE_TAG 	,
    SP_UB_DEPTH_SCS 	            ,
    SP_RB_DEPTH_SOURCE_TAG 	    ,
    SP_UB_POSITION_SCS 	        ,
    SP_RB_POSITION_SOURCE_TAG 	,
    SP_UB_NAVIGATION_SCS         ,
    SP_RB_NAVIGATION_SOURCE_TAG	,
    SP_RB_NAVIGATION_FUNC_TAG	,
    SP_UB_VHF_SCS 	            ,
    SP_RB_VHF_SOURCE_TAG 	    ,
    SP_UB_SPEED_SCS 	            ,
    SP_RB_SPEED_SOURCE_TAG       ,
    SP_UB_DIST_LOG_SCS 	        ,
    SP_RB_DIST_LOG_SOURCE_TAG 	,
    SP_UB_TEMP_SCS 	            ,
    SP_RB_TEMP_SOURCE_TAG 	    ,
    SP_UB_ENVIR_SCS 	            ,
    SP_RB_ENVIR_SOURCE_TAG 	    ,
    SP_UB_WAT_LEVEL_SCS 	        ,
    SP_RB_WAT_LEVEL_SOURCE_TAG   ,
    SP_UB_FUEL_LEVEL_SCS 	    ,
    SP_RB_FUEL_LEVEL_SOURCE_TAG  ,
    SP_UB_FUEL_FLOW_SCS 	        ,
    SP_RB_FUEL_FLOW_SOURCE_TAG   ,
    SP_UB_ENGINE_SCS 	        ,
    SP_RB_ENGINE_SOURCE_TAG 	    ,
    SP_RB_THROTTLE_FUNC_TAG 	    ,
    SP_UB_THROTTLE_CTRL_CS       ,
    SP_UB_TRIM_TAB_SCS 	        ,
    SP_RB_TRIM_TAB_SOURCE_TAG    ,
    SP_UB_BATTERY_SCS 	        ,
    SP_RB_BATTERY_SOURCE_TAG 	,
    SP_UB_RUDDER_SCS 	        ,
    SP_RB_RUDDER_SOURCE_TAG 	,
    SP_RB_RUDDER_FUNC_TAG 	    ,
    SP_UB_THRUST_FUNC_CS         ,
    SP_RB_THRUST_FUNC_TAG 	    ,
    SP_RB_MANOEUV_FUNC_TAG 	    ,
    SP_UB_PILOT_SCS 	            ,
    SP_RB_PILOT_SOURCE_TAG 	    ,
    SP_RB_AUTOPILOT_FUNC_TAG 	,
    SP_UB_MENU_FUNC_CS 	        ,
    SP_RB_MENU_FUNC_TAG 	        ,
    SP_UB_MENU_TXT_FUNC_CS 	    ,
    SP_RB_MENU_TXT_FUNC_TAG      ,
    SP_UB_DATA_PAGE_FUNC_CS      ,
    SP_RB_DATA_PAGE_FUNC_TAG     ,
    /// <summary>
    /// Despite the SV prefix, this is an SP member: 66 places after 1130 it equals 1196, and the
    /// next member equals 1197.
    /// </summary>
    SV_UB_COMP_CALIB_STATUS	    ,
    SV_UB_AUTOPILOT_CALIB_STATUS ,
    /// <summary>
    /// These damping members are separate from the SP_UW damping members in the first block: this
    /// one is 1198, while SP_UW_BOAT_SPEED_DAMPING is 1072.
    /// </summary>
    SP_UB_BOAT_SPEED_DAMPING     ,
    SP_UB_HEADING_DAMPING        ,
    SP_UB_APP_WIND_DAMPING       ,
    SP_UB_TRUE_WIND_DAMPING      ,
    /// <summary>
    /// This is the last member of the second block, 1130 + 72 = 1202.
    /// </summary>
    SP_UB_DEPTH_DAMPING          ,

    /// <summary>
    /// Counts the 73 members from 1130 to 1202; like the first count, it must change when a member
    /// is added to the block.
    /// </summary>
    NUM_OF_PARAM_VARS = 73,


    /// <summary>
    /// One past the last parameter (1202 + 1), so it lies outside both blocks.
    /// </summary>
    SP_INVALID_ID = 1203,



}

        /// <summary>
        /// Variable numbers start at zero and are written out for nearly every member, so most
        /// values do not move if a line is reordered. Only the second member and the first count
        /// rely on auto-increment.
        /// </summary>
        public enum SV : ushort
        { 
            SV_UW_HEADING     = 0,
	/// <summary>
	/// Implicit, so it takes 0 + 1 = 1, which matches the explicit run that resumes at 2.
	/// </summary>
	SV_W_RATE_OF_TURN_YAW 	,
	SV_UW_COG 	        = 2,
	SV_W_SOG 	        = 3,
	SV_L_LATITUDE       = 4,
	SV_L_LONGITUDE	    = 5,
	SV_W_MAG_VAR        = 6,
	SV_UW_DATE          = 7,
	SV_UL_UTC 	        = 8,
	SV_L_LOCAL_TIME_OFFS	 = 9,
	SV_L_DIST_TO_WPT 	    = 10,
	SV_L_XTE 	        = 11,
	SV_UW_BWW 	        = 12,
	SV_UW_BTW 	        = 13,
	SV_W_WCV 	        = 14,
	SV_UL_ETA_UTC 	    = 15,
	SV_UW_ETA_DATE    = 16,
	SV_UL_TTG_UTC 	    = 17,
	SV_RB_WAYPOINT_NAME 	    = 18,
	SV_L_DIST_WPT_WPT       = 19,
	SV_UW_SET 	        = 20,
	SV_W_DRIFT 	        = 21,
	SV_UL_DEST_WPT_NUMBER 	 = 22,
	SV_UL_ORIG_WPT_NUMBER 	    = 23,
	SV_L_DEST_LATITUDE    = 24,
	SV_L_DEST_LONGITUDE   = 25,
	SV_W_TEMP 	        = 26,
	SV_W_SPEED_WATER      = 27,
	SV_UL_DEPTH 	        = 28,
	SV_UL_TRIP_LOG 	    = 29,
	SV_UL_STORED_LOG 	    = 30,
	SV_L_RACE_TIMER 	    = 31,
	SV_W_MEAS_APP_WIND_ANG 	= 32,
	SV_W_MEAS_APP_WIND_SPEED	 = 33,
	SV_W_EST_APP_WIND_ANG 	= 34,
	SV_W_EST_APP_WIND_SPEED = 35,
	SV_W_EST_TRUE_WIND_ANG 	= 36,
	SV_W_EST_TRUE_WIND_SPEED 	= 37,
	SV_UW_EST_WIND_DIRECTION 	= 38,
	SV_W_VMG_TO_WIND 	    = 39,
	SV_W_RUDDER_ANGLE 	= 40,
	SV_W_RUDDER_CMD       = 41,
	SV_UW_ENGINE_SPD 	    = 42,
	SV_UW_ENGINE_SPD_STBD 	    = 43,
	SV_W_FUEL_RATE 	    = 44,
	SV_W_FUEL_RATE_STBD 	    = 45,
	SV_W_FUEL_LEVEL_0 	    = 46,
	SV_W_FUEL_LEVEL_1 	    = 47,
	SV_W_BATTERY_VOLTAGE_0 	 = 48,
	SV_W_BATTERY_VOLTAGE_1 	 = 49,
	SV_W_AIR_TEMP 	        = 50,
	SV_UW_ATM_PRESSURE        = 51,
	SV_W_HUMIDITY 	    = 52,
	SV_UW_HEADING_CMD 	= 53,
	SV_L_PILOT_DRIFT 	= 54,
	SV_W_APP_WIND_ANG_CMD =55,
	SV_UW_PREV_HEADING_CMD	 = 56,
	SV_L_DIST_TO_TURN     = 57,
	SV_W_RUDDER_SIGNAL 	= 58,
	SV_UL_TRIP_TIMER 	= 59,
	SV_UL_RACE_LOG 	    = 60,
	SV_L_ALTITUDE 	    = 61,
	SV_UB_GNSS_SYSTEM_TYPE 	    = 62,
	SV_UB_GNSS_FIX_QUALITY 	    = 63,
	SV_UB_GNSS_INTEGRITY 	    = 64,
	SV_UB_NUM_SATELLITES 	    = 65,
	SV_UW_HDOP 	        = 66,
	SV_UW_PDOP 	        = 67,
	SV_UL_GEOIDOAL_SEPARATION      = 68,
	SV_UB_XTE_MODE        = 69,
    /// <summary>
    /// Implicit: it follows SV_UB_XTE_MODE = 69 and so equals 70, the number of variables from 0 to
    /// 69.
    /// </summary>
    NUM_OF_SYS_NUM_VARS,
    /// <summary>
    /// Holds the same value, 70, written explicitly.
    /// </summary>
    NUM_OF_NUM_VARS = 70,
	/// <summary>
	/// Also 70, shared with the two counts. C# allows duplicate enum values, but a switch on SV
	/// cannot list this member and either count as separate cases, because the labels would repeat.
	/// </summary>
	SV_UW_FILT_HEADING = 70,
	SV_W_FILT_SOG =71,
	SV_W_FILT_SPEED_WATER = 72,
	SV_W_AVG_SPEED_WATER =73,
	SV_W_MAX_SPEED_WATER =74,
	SV_W_HEAD_LIFT = 75,
	SV_W_SPEED_TRIM = 76,
	SV_UL_SPEED_CALIB_LOG =77,
	SV_UB_MAGNETIC_HEADING =78,
	SV_W_FILT_HEADING_OFFSET =79,
	SV_W_FILT_WATER_SPEED_GAIN =80,
	SV_W_FILT_WIND_OFFSET =81,
	SV_W_HEADING_LOCK =82,
	SV_UW_HEADING_LOCK_OK =83,
	SV_W_YAW_RATE_DEV_CALIB =84,
	SV_UW_TACK_COURSE = 85,
	SV_UL_FILT_DEPTH =86,
	SV_UL_LOCAL_TIME=87,
	/// <summary>
	/// The highest variable number. The members from 70 to 88 lie beyond both counts above.
	/// </summary>
	SV_MULTY_INSTANCE =88

}

        #endregion Enums

        #region Constants

    // System events
    public const ushort SE_START_FLUX_CALIB           = 0;
    /// <summary>
    /// System events are numbered 0 to 79 in line order with no gaps, 80 in all, so a new event
    /// appended at the end would take 80.
    /// </summary>
    public const ushort SE_STOP_FLUX_CALIB            = 1;
    public const ushort SE_CONFIRM_FLUX_CALIB         = 2;
    public const ushort SE_START_RATE_LIN_CALIB       = 3;
    public const ushort SE_STOP_RATE_LIN_CALIB        = 4;
    public const ushort SE_RESET_COMPASS              = 5;
    public const ushort SE_START_OFFSET_CALIB         = 6;
    public const ushort SE_CONFIRM_OFFSET_CALIB       = 7;
    public const ushort SE_START_AUTOTUNING           = 8;
    public const ushort SE_STOP_AUTOTUNING            = 9;
    public const ushort SE_CONFIRM_AUTOTUNING         = 10;
    public const ushort SE_INIT_STANDBY_AP            = 11;
    public const ushort SE_INIT_AUTO                  = 12;
    public const ushort SE_CANCEL_CONFIRM             = 13;
    public const ushort SE_INIT_NAV                   = 14;
    public const ushort SE_INIT_NO_DRIFT              = 15;
    public const ushort SE_INIT_WIND                  = 16;
    public const ushort SE_INIT_WIND_NAV              = 17;
    public const ushort SE_INIT_TACK_GYBE             = 18;
    public const ushort SE_CHANGE_CTS                 = 19;
    public const ushort SE_SELECT_ME_AP_CTRL          = 20;
    public const ushort SE_USER_RESET_AP              = 21;
    public const ushort SE_INIT_STANDBY_RUDDER        = 22;
    public const ushort SE_INIT_NFU_RUDDER            = 23;
    public const ushort SE_INIT_FU_RUDDER             = 24;
    public const ushort SE_START_RUDDER_TEST          = 25;
    public const ushort SE_STOP_RUDDER_TEST           = 26;
    public const ushort SE_CONFIRM_RUDDER_TEST        = 27;
    public const ushort SE_SELECT_ME_RUDDER_CTRL      = 28;
    public const ushort SE_USER_RESET_RUDDER          = 29;
    public const ushort SE_CHANGE_RUDDER_CMD          = 30;
    public const ushort SE_REINIT_NAV_TO_WPT          = 31;
    public const ushort SE_SELECT_ME_NAV_CTRL         = 32;
    public const ushort SE_START_WIND_CALIB           = 33;
    public const ushort SE_STOP_WIND_CALIB            = 34;
    public const ushort SE_KEY_MENU_ENTER             = 35;
    public const ushort SE_KEY_MENU_CANCEL            = 36;
    public const ushort SE_KEY_MENU_UP                = 37;
    public const ushort SE_KEY_MENU_DOWN              = 38;
    public const ushort SE_KEY_MENU_RIGHT             = 39;
    public const ushort SE_KEY_MENU_TEXT_ENTER        = 40;
    public const ushort SE_KEY_MENU_TEXT_CANCEL       = 41;
    public const ushort SE_KEY_MENU_TEXT_UP           = 42;
    public const ushort SE_KEY_MENU_TEXT_DOWN         = 43;
    public const ushort SE_KEY_MENU_TEXT_RIGHT        = 44;
    public const ushort SE_KEY_PAGES_ENTER            = 45;
    public const ushort SE_KEY_PAGES_CANCEL           = 46;
    public const ushort SE_KEY_PAGES_UP               = 47;
    public const ushort SE_KEY_PAGES_DOWN             = 48;
    public const ushort SE_KEY_PAGES_RIGHT            = 49;
    public const ushort SE_SRC_SEL_INIT_WAIT          = 50;
    public const ushort SE_SRC_SEL_RESET_WAIT         = 51;
    public const ushort SE_SRC_SEL_CONT_WAIT          = 52;
    public const ushort SE_SRC_SEL_CONT_OR_STOP       = 53;
    public const ushort SE_GLOBAL_RESET               = 54;
    public const ushort SE_ENABLE_COMP_TEST           = 55;
    public const ushort SE_DISABLE_COMP_TEST          = 56;
    public const ushort SE_ENABLE_AP_TEST             = 57;
    public const ushort SE_DISABLE_AP_TEST            = 58;
    public const ushort SE_FACTORY_RESET              = 59;
    public const ushort SE_ALARM_ACTIVATE             = 60;
    public const ushort SE_ALARM_DEACTIVATE           = 61;
    public const ushort SE_ALARM_ACKNOWLEDGE          = 62;
    public const ushort SE_ALARM_EXTERNAL             = 63;
    public const ushort SE_ALARM_REMINDER             = 64;
    public const ushort SE_INIT_SQUARE                = 65;
    public const ushort SE_INIT_C                     = 66;
    public const ushort SE_INIT_U                     = 67;
    public const ushort SE_INIT_SPIRAL                = 68;
    public const ushort SE_INIT_ZIGZAG                = 69;
    public const ushort SE_INIT_LAZY_S                = 70;
    public const ushort SE_INIT_DEPTH_CTRL            = 71;
    public const ushort SE_ENABLE_TEST_MSG            = 72;
    public const ushort SE_DISABLE_TEST_MSG           = 73;
    public const ushort SE_SET_RUDDER_ZERO            = 74;
    public const ushort SE_MENU_TEXT_INIT             = 75;
    public const ushort SE_HEART_BEAT                 = 76;
    public const ushort SE_RECALL_AUTOTUNED           = 77;
    public const ushort SE_INIT_HI_PARAMS             = 78;
    public const ushort SE_INIT_LO_PARAMS             = 79;

        /// <summary>
        /// Mode masks: each constant sets exactly one bit, so several can share one uint. For
        /// example, AP_M_AUTO | AP_M_NO_DRIFT gives 0x110, and (mode &amp; AP_M_NAV) != 0 tests a
        /// single flag.
        /// </summary>
        public const uint AP_M_AUTOTUNE                 = 0x00000001;  // AutoTune mode active
    public const uint AP_M_HI_PARAMS                = 0x00000002;  // Autopilot hi response
    public const uint AP_M_AUTO_PARAMSET            = 0x00000004;  // Auto parameter Set enabled
    public const uint AP_M_STANDBY                  = 0x00000008;  // Standby mode active
    public const uint AP_M_AUTO                     = 0x00000010;  // Auto mode active
    public const uint AP_M_AUTO_CONFIRM             = 0x00000020;  // Auto mode awaiting confirm
    public const uint AP_M_NAV                      = 0x00000040;  // Nav mode active
    public const uint AP_M_NAV_CONFIRM              = 0x00000080;  // Nav mode awaiting confirm
    public const uint AP_M_NO_DRIFT                 = 0x00000100;  // No drift mode enabled
    public const uint AP_M_DODGE                    = 0x00000200;  // Dodge mode enabled
    public const uint AP_M_WIND                    = 0x00000400;  // Wind mode enabled
    public const uint AP_M_NEW_WPT                  = 0x00000800;  // Navigate towards a new waypoint
    public const uint AP_M_TURN_TO_WPT              = 0x00001000;  // Sail in a circle awaiting N2000 DataBaseRequest
    public const uint AP_M_GO_TO_WPT                = 0x00002000;  // Navigate to a way point
    public const uint AP_M_TACK_ENABLED             = 0x00004000;  // Tack enabled
    public const uint AP_M_GYBE_ENABLED             = 0x00008000;  // Gybe enabled
    public const uint AP_M_TURN_SQUARE              = 0x00010000;  // Sail in a square pattern
    public const uint AP_M_TURN_ZIG_ZAG             = 0x00020000;  // Sail in a zig zag pattern
    public const uint AP_M_TURN_SPIRAL              = 0x00040000;  // Sail in a spiral pattern
    public const uint AP_M_TURN_U                   = 0x00080000;  // Turn by 180 degrees
    public const uint AP_M_TURN_C                   = 0x00100000;  // Turn away from heading
    public const uint AP_M_TURN_LAZY_S              = 0x00200000;  // Sail towards but not on the original heading
    /// <summary>
    /// The highest mode bit in use: 0x400000 is 1 &lt;&lt; 22, which leaves bits 23 to 31 of the
    /// uint unassigned.
    /// </summary>
    public const uint AP_M_DEPTH_CONTOUR            = 0x00400000;  // Sail in relation to the depth changes
    
    // Rudder control mode (rudder controller priority order)
	public const uint RD_M_CALIB_ACTIVE		        = 0x00000001;  // Rudder calibration active
    /// <summary>
    /// Each rudder mode is one bit, from 0x1 to 0x8, listed in the order the comment above gives.
    /// Setting two at once, such as 0x1 | 0x8, gives 0x9.
    /// </summary>
    public const uint RD_M_STANDBY			        = 0x00000002;  // Rudder standby mode active
    public const uint RD_M_NFU				        = 0x00000004;  // Non-follow up mode
    public const uint RD_M_FU					    = 0x00000008;  // Follow-up mode

    /// <summary>
    /// Test Data Labels
    /// </summary>
    public const ushort TD_RATE_OFFSET            = 0;
    /// <summary>
    /// Test data labels run from 0 to 14, one per line, 15 in all. They are plain indices, not
    /// bits, so they cannot be OR-combined.
    /// </summary>
    public const ushort TD_RATE_LINEARITY         = 1;
    public const ushort TD_CHG_FLUX_HEADING       = 2;
    public const ushort TD_MEAS_SINE              = 3;
    public const ushort TD_MEAS_COSINE            = 4;
    public const ushort TD_MEAS_TEMP              = 5;
    public const ushort TD_MEAS_RATE_YAW          = 6;
    public const ushort TD_MEAS_RATE_ROLL         = 7;
    public const ushort TD_FLUX_HEADING           = 8;
    public const ushort TD_DRIVE_VOLTAGE          = 9;
    public const ushort TD_DRIVE_CURRENT          = 10;
    public const ushort TD_CMD_MOTOR_SPD          = 11;
    public const ushort TD_EST_RUDD_ANG           = 12;
    public const ushort TD_EST_MOTOR_SPD          = 13;
    public const ushort TD_EST_PLAY_ANG           = 14;



    // Device class definitions
    public const byte STILL                         = 0;
    /// <summary>
    /// Three side values, 0 to 2. They are distinct numbers, not flags.
    /// </summary>
    public const byte STBD                          = 1;
    public const byte PORT                          = 2;

    /// <summary>
    /// Device classes step by ten from 0 to 100, with one extra value at 25 between 20 and 30. They
    /// are distinct numbers, not bits.
    /// </summary>
    public const byte DC_RESERVED		            = 0;
    public const byte DC_SYSTEM_TOOLS	            = 10;
    public const byte DC_SAFETY_SYSTEMS	            = 20;
    public const byte DC_GATEWAY		            = 25;
    public const byte DC_POWER_MANAGE_LIGHT	        = 30;
    public const byte DC_STEERING_SYST	            = 40;
    public const byte DC_PROPULSION_SYST	        = 50;
    public const byte DC_NAVIG_SYST		            = 60;
    public const byte DC_COMM_SYST		            = 70;
    public const byte DC_INSTR_GENERAL		        = 80;
    public const byte DC_ENVIONMENTAL_HVAC	        = 90;
    public const byte DC_DECK_CARGO_FISHING	        = 100;

    // Std reference direction
    public const byte REF_DIR_ABS_ANG_PORT          = 0;
    /// <summary>
    /// Reference directions come in port/starboard pairs: the even values 0, 2 and 4 are port and
    /// the odd values 1, 3 and 5 are starboard, so value &amp; 1 gives the side for these six.
    /// </summary>
    public const byte REF_DIR_ABS_ANG_STARBOARD     = 1;
    public const byte REF_DIR_REL_ANG_PORT          = 2;
    public const byte REF_DIR_REL_ANG_STARBOARD     = 3;
    public const byte REF_DIR_ABS_SPD_PORT          = 4;
    public const byte REF_DIR_ABS_SPD_STARBOARD     = 5;

    // Autopilot response
    public const byte RESPONSE_LOW          = 0;
    /// <summary>
    /// Two response levels: 0 for low and 1 for high.
    /// </summary>
    public const byte RESPONSE_HIGH         = 1;

    // Std SimNet protocol definitions
    public const byte SOURCE_ADDR_NULL              = 0xFE;
    /// <summary>
    /// 0xFE is 254 and 0xff is 255, the top of the byte range, well above every other byte series
    /// in this class.
    /// </summary>
    public const byte INSTANCE_NOT_USED             = 0xff;

    /// <summary>
    /// Each status flag takes one bit of a byte, from 0x01 to 0x80, so the eight flags fill all
    /// eight bits. For example, VAR_STATUS_VALID | VAR_STATUS_CHANGE is 0x03.
    /// </summary>
    public const byte VAR_STATUS_VALID              = 0x01;
    public const byte VAR_STATUS_CHANGE             = 0x02;
    public const byte VAR_STATUS_SAVE               = 0x04;
    public const byte VAR_STATUS_WAIT_SAVE          = 0x08;
    public const byte VAR_STATUS_LOAD               = 0x10;
    public const byte VAR_STATUS_MAGNETIC           = 0x20;
    public const byte VAR_STATUS_BIT_VAR            = 0x40;
    public const byte VAR_STATUS_BYTE_VAR           = 0x80;

    // Description providers
    public const ushort SIMRAD                       = 0x0741;
    /// <summary>
    /// Byte and ushort fields used to build a device name; most of them are zero.
    /// </summary>
    public const byte NAME_SELF_CONFIG              = 1;                        // Addressable via NAME
    public const byte NAME_INDUSTRY_GROUP           = 4;                        // Marine industry
    public const byte NAME_DEVICE_CLASS_INSTANCE    = 0;                        // Deck tools
    public const byte NAME_RESERVED                 = 0;                        // Reserved
    public const byte NAME_FUNCTION_INSTANCE        = 0;
    public const byte NAME_ECU_INSTANCE             = 0;
    /// <summary>
    /// Repeats the value 0x0741 of the first constant in this group; the two can be used
    /// interchangeably only while they stay equal.
    /// </summary>
    public const ushort NAME_MANUFACTURER_CODE       = 0x0741;                   // Simrad
    /// <summary>
    /// Zero, like the neighbouring instance fields; the trailing comment says any value may be set
    /// later.
    /// </summary>
    public const byte NAME_IDENTITY_NUMBER          = 0;                        // This is dummy - can use Simrad server tool to set anythin to this.

        #endregion Constants
    }
}
