#region using


#endregion using

namespace Garvobex.TotalStation.Lib.GeoCom
{
    /// <summary>
    /// Station coordinates and instrument height are kept as plain fields with no range checks, so
    /// any value outside the documented height range is passed on unchanged.
    /// </summary>
    public struct TMC_STATION
    {
        /// <summary>
        /// <br />Occupied station easting.</br>
        /// </summary>
        public double dE0;
        /// <summary>
        /// <br />Occupied station northing.</br>
        /// </summary>
        public double dN0;
        /// <summary>
        /// <br />Occupied station elevation.</br>
        /// </summary>
        public double dH0;
        /// <summary>
        /// <br />Instrument height [m].</br>
        /// <br />Range == [-3.0, +3.0]</br>
        /// </summary>
        public double dHi;
    }

    /// <summary>
    /// The members have no explicit values, so face 1 is 0 and face 2 is 1; reordering them would
    /// change every value sent or stored.
    /// </summary>
    public enum TMC_FACE
    {
        /// <summary>
        /// <br />Face 1 (Position 1).</br>
        /// </summary>
        TMC_FACE_1,
        /// <summary>
        /// <br />Face 2 (Position2).</br>
        /// </summary>
        TMC_FACE_2,
        TMC_UP = TMC_FACE_1,
        TMC_DOWN = TMC_FACE_2
    }

    /// <summary>
    /// Holds only the two angles. Use TMC_ANGLE when the accuracy, time stamp, incline or face are
    /// also needed.
    /// </summary>
    public struct TMC_HZ_V_ANG
    {
        /// <summary>
        /// <br />HZ-angle, right handed [rad].</br>
        /// <br />Range == [  0.0, +2*PI]</br>
        /// </summary>
        public double dHz;
        /// <summary>
        /// <br />Vertical angle, right handed [rad].</br>
        /// <br />Range == [  0.0, +2*PI]</br>
        /// </summary>
        public double dV;
    }

    /// <summary>
    /// Both angles are in radians over a full turn. The time stamps here and in TMC_INCLINE are
    /// milliseconds held in a long, so they do not wrap the way a 32-bit count would.
    /// </summary>
    public struct TMC_ANGLE
    {
        /// <summary>
        /// <br />HZ-angle, right handed [rad].</br>
        /// <br />Range == [  0.0, +2*PI]</br>
        /// </summary>
        public double dHz;
        /// <summary>
        /// <br />Vertical angle, right handed [rad].</br>
        /// <br />Range == [  0.0, +2*PI]</br>
        /// </summary>
        public double dV;
        /// <summary>
        /// <br />Accuracy of hz-angle and vertical angle [rad].</br>
        /// </summary>
        public double dAngleAccuracy;
        /// <summary>
        /// <br />Time stamp of angle measurement [ms].</br>
        /// </summary>
        public long AngleTime;
        /// <summary>
        /// <br />The inclode sensor information.</br>
        /// </summary>
        public TMC_INCLINE Incline;
        /// <summary>
        /// <br />TMC_FACE_1: Position 1.</br>
        /// <br />TMC_FACE_2: Position 2.</br>
        /// </summary>
        public TMC_FACE eFace;
    }

    /// <summary>
    /// All three incline values are radians. The accuracy is an estimated bound, not a measured
    /// deviation.
    /// </summary>
    public struct TMC_INCLINE
    {
        /// <summary>
        /// <br />Inclination (across, X tilt, cross axis) [rad].</br>
        /// </summary>
        public double dCrossIncline;
        /// <summary>
        /// <br />Inclination (along, Y tilt, length axis) [rad].</br>
        /// </summary>
        public double dLengthIncline;
        /// <summary>
        /// <br />Estimated max accuracy of inclination [rad].</br>
        /// </summary>
        public double dAccuracyIncline;
        /// <summary>
        /// <br />Time stamp of inclination measurement [ms].</br>
        /// </summary>
        public long InclineTime;
    }

    /// <summary>
    /// Each calibration result below is a single angle in radians, bounded to plus or minus PI/8
    /// (about 0.39 rad, or 22.5 degrees).
    /// </summary>
    public struct TMC_GET_ANGLE_V_INDEX
    {
        /// <summary>
        /// <br />Vertical circle index error [rad].</br>
        /// <br />Range == [-PI/8, +PI/8]</br>
        /// </summary>
        public double VIndex;
    }

    /// <summary>
    /// L and Q are the two compensator axis corrections, each bounded to plus or minus PI/8.
    /// </summary>
    public struct TMC_GET_INCLINE_INDEX
    {
        /// <summary>
        /// <br />X - correction factor.</br>
        /// <br />Range == [-PI/8, +PI/8]</br>
        /// </summary>
        public double LIndex;
        /// <summary>
        /// <br />Y - correction factor.</br>
        /// <br />Range == [-PI/8, +PI/8]</br>
        /// </summary>
        public double QIndex;
    }

    public struct TMC_GET_ANGLE_AXIS_FAULT
    {
        /// <summary>
        /// <br />Tilting axis errror [rad].</br>
        /// <br />Range == [-PI/8, +PI/8]</br>
        /// </summary>
        public double AxisFault;
    }

    public struct TMC_GET_ANGLE_COL_FAULT
    {
        /// <summary>
        /// <br />Horizontal collimation error [rad].</br>
        /// <br />Range == [-PI/8, +PI/8]</br>
        /// </summary>
        public double HzCol;
    }

    /// <summary>
    /// One raw angle per face. The two faces together give the vertical index estimate, so both
    /// must be filled in.
    /// </summary>
    public struct TMC_SRV_VER_INDEX
    {
        /// <summary>
        /// <br />Face 1 raw angle measurement.</br>
        /// </summary>
        public RAW_ANGLE RawAngle1;
        /// <summary>
        /// <br />Face 2 raw angle measurement.</br>
        /// </summary>
        public RAW_ANGLE RawAngle2;
    }

    /// <summary>
    /// One raw incline per face, in the same face 1, face 2 order as the other service structures.
    /// </summary>
    public struct TMC_SRV_INCLINE_INDEX
    {
        /// <summary>
        /// Taken in face 1.
        /// </summary>
        public RAW_INCLINE RawIncline1;
        /// <summary>
        /// Taken in face 2.
        /// </summary>
        public RAW_INCLINE RawIncline2;
    }

    /// <summary>
    /// Pairs a raw and a transformed angle for each face. The tilt axis structure below has the
    /// same layout, so a value of one cannot be mistaken for the other only by its shape.
    /// </summary>
    public struct TMC_SRV_HZ_COL
    {
        /// <summary>
        /// <br />Face 1 raw angle measurement.</br>
        /// </summary>
        public RAW_ANGLE RawAngle1;
        /// <summary>
        /// <br />Transformed angle measurement.</br>
        /// </summary>
        public TMC_ANGLE Angle1;
        /// <summary>
        /// <br />Face 2 raw angle measurement.</br>
        /// </summary>
        public RAW_ANGLE RawAngle2;
        /// <summary>
        /// <br />Transformed angle measurement.</br>
        /// </summary>
        public TMC_ANGLE Angle2;
    }

    public struct TMC_SRV_TILT_AXIS
    {
        /// <summary>
        /// <br />Face 1 raw angle measurement.</br>
        /// </summary>
        public RAW_ANGLE RawAngle1;
        /// <summary>
        /// <br />Transformed angle measurement.</br>
        /// </summary>
        public TMC_ANGLE Angle1;
        /// <summary>
        /// <br />Face 2 raw angle measurement.</br>
        /// </summary>
        public RAW_ANGLE RawAngle2;
        /// <summary>
        /// <br />Transformed angle measurement.</br>
        /// </summary>
        public TMC_ANGLE Angle2;
    }

    /// <summary>
    /// Returns the corrected angle together with the raw incline and raw angle it was derived from,
    /// taken in the same measurement.
    /// </summary>
    public struct TMC_GET_ANGLE_2
    {
        /// <summary>
        /// <br />Measured and transformed raw angles.</br>
        /// </summary>
        public TMC_ANGLE Angle;
        /// <summary>
        /// <br />Estimated inclination.</br>
        /// </summary>
        public RAW_INCLINE RawIncline;
        /// <summary>
        /// <br />Estimated raw angles.</br>
        /// </summary>
        public RAW_ANGLE RawAngle;
    }

    /// <summary>
    /// The values have gaps (2, 5, 7 and 9 are unused) and TMC_FREQUENCY follows 10, making it 11.
    /// The numbers must keep these gaps, so new members need explicit values.
    /// </summary>
    public enum TMC_MEASURE_PRG
    {
        /// <summary>
        /// <br />Stop measurement program.</br>
        /// </summary>
        TMC_STOP,
        /// <summary>
        /// <br />Default DIST-measurement program (eg standard or precise).</br>
        /// </summary>
        TMC_DEF_DIST,
        /// <summary>
        /// <br />Stop (kill) current measurement program.</br>
        /// </summary>
        TMC_CLEAR = 3,
        /// <summary>
        /// <br />Signal measurement (pinpoint).</br>
        /// </summary>
        TMC_SIGNAL,
        /// <summary>
        /// <br />Do one measurement with version of TMC_DEF_DIST, (TrackLight: only Distance measurement).</br>
        /// </summary>
        TMC_DO_MEASURE = 6,
        /// <summary>
        /// <br />Distance tracking measurement, standard measurement mode, stop with TMC_STOP.</br>
        /// </summary>
        TMC_RTRK_DIST = 8,
        /// <summary>
        /// <br />Distance tracking with red-laser (TPS1100 Pro only), stop with TMC_STOP.</br>
        /// </summary>
        TMC_RED_TRK_DIST = 10,
        /// <summary>
        /// <br />(Frequency) calibration for ATC.</br>
        /// </summary>
        TMC_FREQUENCY
    }

    /// <summary>
    /// Codes are grouped in numeric blocks (ANG from 257, ATA from 512, EDM from 769, TMC from
    /// 1283, MOT from 1792, BMM from 2305, COM from 3072, AUT from 8704, KDM 12544, FTR from
    /// 13056). Members without an explicit value count on from the previous one, so inserting a
    /// member shifts every code after it.
    /// </summary>
    public enum RpcReturnCode
    {
        /// <summary>
        /// Zero is the only success code. Some TMC codes such as GRC_TMC_ANGLE_OK are nonzero even
        /// though their names suggest a usable result.
        /// </summary>
        GRC_OK = 0,
        GRC_UNDEFINED,
        GRC_IVPARAM,
        GRC_IVRESULT,
        GRC_FATAL,
        GRC_NOT_IMPL,
        GRC_TIME_OUT,
        GRC_SET_INCOMPL,
        GRC_ABORT,
        GRC_NOMEMORY,
        GRC_NOTINIT,
        /// <summary>
        /// 11 is skipped, so GRC_SHUT_DOWN is 12 and the following codes count on from there.
        /// </summary>
        GRC_SHUT_DOWN = 12,
        GRC_SYSBUSY,
        GRC_HWFAILURE,
        GRC_ABORT_APPL,
        GRC_LOW_POWER,
        GRC_IVVERSION,
        GRC_BATT_EMPTY,
        /// <summary>
        /// 19 is skipped, so the block restarts at 20 and ends with GRC_STOPPED at 29.
        /// </summary>
        GRC_NO_EVENT = 20,
        GRC_OUT_OF_TEMP,
        GRC_INSTRUMENT_TILT,
        GRC_COM_SETTING,
        GRC_NO_ACTION,
        GRC_SLEEP_MODE,
        GRC_NOTOK,
        GRC_NA,
        GRC_OVERFLOW,
        GRC_STOPPED,
        GRC_ANG_ERROR = 257,
        GRC_ANG_INCL_ERROR,
        GRC_ANG_BAD_ACC,
        GRC_ANG_BAD_ANGLE_ACC,
        GRC_ANG_BAD_INCLIN_ACC,
        /// <summary>
        /// 262 to 265 are unused.
        /// </summary>
        GRC_ANG_WRITE_PROTECTED = 266,
        GRC_ANG_OUT_OF_RANGE,
        GRC_ANG_IR_OCCURED,
        GRC_ANG_HZ_MOVED,
        GRC_ANG_OS_ERROR,
        GRC_ANG_DATA_ERROR,
        GRC_ANG_PEAK_CNT_UFL,
        GRC_ANG_TIME_OUT,
        GRC_ANG_TOO_MANY_EXPOS,
        GRC_ANG_PIX_CTRL_ERR,
        GRC_ANG_MAX_POS_SKIP,
        GRC_ANG_MAX_NEG_SKIP,
        GRC_ANG_EXP_LIMIT,
        GRC_ANG_UNDER_EXPOSURE,
        GRC_ANG_OVER_EXPOSURE,
        /// <summary>
        /// 282 to 299 are unused. This block ends with GRC_ANG_UNSTABLE_DECOD at 308, and
        /// GRC_ANG_TLESS_FPEAKS is pinned at 309.
        /// </summary>
        GRC_ANG_TMANY_PEAKS = 300,
        GRC_ANG_TLESS_PEAKS,
        GRC_ANG_PEAK_TOO_SLIM,
        GRC_ANG_PEAK_TOO_WIDE,
        GRC_ANG_BAD_PEAKDIFF,
        GRC_ANG_UNDER_EXP_PICT,
        GRC_ANG_PEAKS_INHOMOGEN,
        GRC_ANG_NO_DECOD_POSS,
        GRC_ANG_UNSTABLE_DECOD,
        GRC_ANG_TLESS_FPEAKS = 309,
        GRC_ATA_NOT_READY = 512,
        GRC_ATA_NO_RESULT,
        GRC_ATA_SEVERAL_TARGETS,
        GRC_ATA_BIG_SPOT,
        GRC_ATA_BACKGROUND,
        GRC_ATA_NO_TARGETS,
        GRC_ATA_NOT_ACCURAT,
        GRC_ATA_SPOT_ON_EDGE,
        /// <summary>
        /// 520 and 521 are unused, so GRC_ATA_BLOOMING is 522.
        /// </summary>
        GRC_ATA_BLOOMING = 522,
        GRC_ATA_NOT_BUSY,
        GRC_ATA_STRANGE_LIGHT,
        GRC_ATA_V24_FAIL,
        GRC_ATA_DECODE_ERROR,
        GRC_ATA_HZ_FAIL,
        GRC_ATA_V_FAIL,
        GRC_ATA_HZ_STRANGE_L,
        GRC_ATA_V_STRANGE_L,
        GRC_ATA_SLDR_TRANSFER_PENDING,
        GRC_ATA_SLDR_TRANSFER_ILLEGAL,
        GRC_ATA_SLDR_DATA_ERROR,
        GRC_ATA_SLDR_CHK_SUM_ERROR,
        GRC_ATA_SLDR_ADDRESS_ERROR,
        GRC_ATA_SLDR_INV_LOADFILE,
        GRC_ATA_SLDR_UNSUPPORTED,
        GRC_ATA_PS_NOT_READY,
        /// <summary>
        /// 538 is unused.
        /// </summary>
        GRC_ATA_ATR_SYSTEM_ERR = 539,
        GRC_EDM_SYSTEM_ERR = 769,
        GRC_EDM_INVALID_COMMAND,
        GRC_EDM_BOOM_ERR,
        GRC_EDM_SIGN_LOW_ERR,
        GRC_EDM_DIL_ERR,
        GRC_EDM_SIGN_HIGH_ERR,
        GRC_EDM_TIMEOUT,
        GRC_EDM_FLUKT_ERR,
        GRC_EDM_FMOT_ERR,
        GRC_EDM_DEV_NOT_INSTALLED,
        GRC_EDM_NOT_FOUND,
        GRC_EDM_ERROR_RECEIVED,
        GRC_EDM_MISSING_SRVPWD,
        GRC_EDM_INVALID_ANSWER,
        GRC_EDM_SEND_ERR,
        GRC_EDM_RECEIVE_ERR,
        GRC_EDM_INTERNAL_ERR,
        GRC_EDM_BUSY,
        GRC_EDM_NO_MEASACTIVITY,
        GRC_EDM_CHKSUM_ERR,
        GRC_EDM_INIT_OR_STOP_ERR,
        GRC_EDM_SRL_NOT_AVAILABLE,
        GRC_EDM_MEAS_ABORTED,
        /// <summary>
        /// 790 to 797 are unused.
        /// </summary>
        GRC_EDM_SLDR_TRANSFER_PENDING = 798,
        GRC_EDM_SLDR_TRANSFER_ILLEGAL,
        GRC_EDM_SLDR_DATA_ERROR,
        GRC_EDM_SLDR_CHK_SUM_ERROR,
        GRC_EDM_SLDR_ADDR_ERROR,
        GRC_EDM_SLDR_INV_LOADFILE,
        GRC_EDM_SLDR_UNSUPPORTED,
        GRC_EDM_UNKNOW_ERR = 808,
        GRC_EDM_DISTRANGE_ERR = 818,
        GRC_EDM_SIGNTONOISE_ERR,
        GRC_EDM_NOISEHIGH_ERR,
        GRC_EDM_PWD_NOTSET,
        GRC_EDM_ACTION_NO_MORE_VALID,
        GRC_EDM_MULTRG_ERR = 823,
        /// <summary>
        /// GRC_TMC_ANGLE_OK is 1285. 1286 and 1287 are unused, and GRC_TMC_SIGNAL_ERROR is pinned
        /// at 1294 even though GRC_TMC_BUSY already reaches 1293 on its own count.
        /// </summary>
        GRC_TMC_NO_FULL_CORRECTION = 1283,
        GRC_TMC_ACCURACY_GUARANTEE,
        GRC_TMC_ANGLE_OK,
        GRC_TMC_ANGLE_NOT_FULL_CORR = 1288,
        GRC_TMC_ANGLE_NO_ACC_GUARANTY,
        GRC_TMC_ANGLE_ERROR,
        GRC_TMC_DIST_PPM,
        GRC_TMC_DIST_ERROR,
        GRC_TMC_BUSY,
        GRC_TMC_SIGNAL_ERROR = 1294,
        GRC_MOT_UNREADY = 1792,
        GRC_MOT_BUSY,
        GRC_MOT_NOT_OCONST,
        GRC_MOT_NOT_CONFIG,
        GRC_MOT_NOT_POSIT,
        GRC_MOT_NOT_SERVICE,
        GRC_MOT_NOT_BUSY,
        GRC_MOT_NOT_LOCK,
        GRC_MOT_NOT_SPIRAL = 1800,
        GRC_BMM_XFER_PENDING = 2305,
        GRC_BMM_NO_XFER_OPEN,
        GRC_BMM_UNKNOWN_CHARSET,
        GRC_BMM_NOT_INSTALLED,
        GRC_BMM_ALREADY_EXIST,
        GRC_BMM_CANT_DELETE,
        GRC_BMM_MEM_ERROR,
        GRC_BMM_CHARSET_USED,
        GRC_BMM_CHARSET_SAVED,
        GRC_BMM_INVALID_ADR,
        GRC_BMM_CANCELANDADR_ERROR,
        GRC_BMM_INVALID_SIZE,
        GRC_BMM_CANCELANDINVSIZE_ERROR,
        GRC_BMM_ALL_GROUP_OCC,
        GRC_BMM_CANT_DEL_LAYERS,
        GRC_BMM_UNKNOWN_LAYER,
        GRC_BMM_INVALID_LAYERLEN = 2321,
        /// <summary>
        /// The COM block has several gaps (3084, 3088, 3089, 3091, 3092 and 3096 to 3098).
        /// GRC_COM_ERO_END is pinned at 3099, and GRC_COM_SRVR_IS_OFF is pinned at 3109, which is
        /// the value its count already gives.
        /// </summary>
        GRC_COM_ERO = 3072,
        GRC_COM_CANT_ENCODE,
        GRC_COM_CANT_DECODE,
        GRC_COM_CANT_SEND,
        GRC_COM_CANT_RECV,
        GRC_COM_TIMEDOUT,
        GRC_COM_WRONG_FORMAT,
        GRC_COM_VER_MISMATCH,
        GRC_COM_CANT_DECODE_REQ,
        GRC_COM_PROC_UNAVAIL,
        GRC_COM_CANT_ENCODE_REP,
        GRC_COM_SYSTEM_ERR,
        GRC_COM_FAILED = 3085,
        GRC_COM_NO_BINARY,
        GRC_COM_INTR,
        GRC_COM_REQUIRES_8DBITS = 3090,
        GRC_COM_TR_ID_MISMATCH = 3093,
        GRC_COM_NOT_GEOCOM,
        GRC_COM_UNKNOWN_PORT,
        GRC_COM_ERO_END = 3099,
        GRC_COM_OVERRUN,
        GRC_COM_SRVR_RX_CHECKSUM_ERRR,
        GRC_COM_CLNT_RX_CHECKSUM_ERRR,
        GRC_COM_PORT_NOT_AVAILABLE,
        GRC_COM_PORT_NOT_OPEN,
        GRC_COM_NO_PARTNER,
        GRC_COM_ERO_NOT_STARTED,
        GRC_COM_CONS_REQ,
        GRC_COM_SRVR_IS_SLEEPING,
        GRC_COM_SRVR_IS_OFF = 3109,
        GRC_AUT_TIMEOUT = 8704,
        GRC_AUT_DETENT_ERROR,
        GRC_AUT_ANGLE_ERROR,
        GRC_AUT_MOTOR_ERROR,
        GRC_AUT_INCACC,
        GRC_AUT_DEV_ERROR,
        GRC_AUT_NO_TARGET,
        GRC_AUT_MULTIPLE_TARGETS,
        GRC_AUT_BAD_ENVIRONMENT,
        GRC_AUT_DETECTOR_ERROR,
        GRC_AUT_NOT_ENABLED,
        GRC_AUT_CALACC,
        GRC_AUT_ACCURACY,
        GRC_AUT_DIST_STARTED,
        GRC_AUT_SUPPLY_TOO_HIGH,
        GRC_AUT_SUPPLY_TOO_LOW,
        GRC_AUT_NO_WORKING_AREA,
        GRC_AUT_ARRAY_FULL,
        /// <summary>
        /// 8721 is unused, so GRC_AUT_NO_DATA is 8722.
        /// </summary>
        GRC_AUT_NO_DATA = 8722,
        GRC_KDM_NOT_AVAILABLE = 12544,
        GRC_FTR_FILEACCESS = 13056,
        GRC_FTR_WRONGFILEBLOCKNUMBER,
        GRC_FTR_NOTENOUGHSPACE,
        GRC_FTR_INVALIDINPUT,
        GRC_FTR_MISSINGSETUP
    }

    /// <summary>
    /// Most values are single bits, but TC1/TC and TC2/TCR share the values 1 and 2. Because of
    /// these aliases, converting 1 or 2 back to a name can return either member.
    /// </summary>
    public enum TPS_DEVICE_TYPE
    {
        /// <summary>: RL800</summary>
        TPS_DEVICE_T = 0,
        /// <summary>: motors</summary>
        TPS_DEVICE_MOT = 4,
        /// <summary>: ATR</summary>
        TPS_DEVICE_ATR = 8,
        /// <summary>: EGL</summary>
        TPS_DEVICE_EGL = 16,
        /// <summary>: digital camera-cross</summary>
        TPS_DEVICE_DB = 32,
        /// <summary>: display</summary>
        TPS_DEVICE_DL = 64,
        /// <summary>: laser plummet laser</summary>
        TPS_DEVICE_LP = 128,
        /// <summary>: 1600 Series TPS Camera</summary>
        TPS_DEVICE_TC1 = 1,
        /// <summary>: 1600 Series TPS Camera</summary>
        TPS_DEVICE_TC2 = 2,
        /// <summary>
        /// <br />TPS_DEVICE_TC2 is being redefined with
        /// <br />TPS_DEVICE_TC1 after the 3rd field trial:
        /// <br />the reason is, that we had to distinguish
        /// <br />internally with a new device bit pattern for
        /// <br />a TC1 with TMC_DEF_DIST available of the
        /// <br />3rd field trial (just for the RNG, MEC, SAN units)
        /// <br />from the usual TC1. To avoid manual deletion of the Tmc501.trl file
        /// <br />and the folder "TMC" under "SYSTEM" afterwards, where those
        /// <br />device-types are saved, we did map according to the
        /// <br />3rd field trial plan the device-type TPS_DEVICE_TC2
        /// <br />to a TC1 again.
        /// </summary>
        TPS_DEVICE_TC = 1,
        /// <summary>
        /// Same value as TPS_DEVICE_TC2.
        /// </summary>
        TPS_DEVICE_TCR = 2,
        /// <summary>: TPS1200 auto target and tracking device</summary>
        TPS_DEVICE_ATC = 256,
        /// <summary>: TPS1200 laser pointer</summary>
        TPS_DEVICE_LPNT = 512,
        /// <summary>: TPS1200 extended red laser range</summary>
        TPS_DEVICE_RL_EXT = 1024,
        /// <summary>: TPS1200 power search</summary>
        TPS_DEVICE_PS = 2048,
        /// <summary>: simulation</summary>
        TPS_DEVICE_SIM = 16384,
        // Names the capability checks use for the same bits.
        TPS1200_ATR = TPS_DEVICE_ATR,
        TPS1200_MOTOR = TPS_DEVICE_MOT,
        TPS1100_LASERPOINTER = TPS_DEVICE_LPNT,
        TPS1100_RL = TPS_DEVICE_RL_EXT,
        TPS1100_PS = TPS_DEVICE_PS,
    }

    /// <summary>
    /// The statuses run from 0 to 4. Only INC_OK means the inclination can be used.
    /// </summary>
    public enum UNSPEC_INCLINATIONSTATUS
    {
        INC_Off = 0,
        INC_OK = 1,
        Tilt = 2,
        //    /**< tilted out of working range       */ 
        Old = 3,
        //    /**< compensator or sensor out of date */ 
        Fail = 4
        //    /**< sensor or compensator
    }
}

namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation
{
    /// <summary>
    /// The values are 0 to 2 in increasing severity. Empty means the instrument powers off
    /// afterwards.
    /// </summary>
    public enum BatteryStatus
    {
        /// <summary>
        /// <br />battery ok</br>
        /// </summary>
        Ok = 0,
        /// <summary>
        /// <br />battery low, work continuing possible but recommended to exchange battery</br>
        /// </summary>
        Low = 1,
        /// <summary>
        /// <br />battery empty, instrument is powered off afterwards</br>
        /// </summary>
        Empty = 2,
        EmptyBattery = Empty
    }
}
