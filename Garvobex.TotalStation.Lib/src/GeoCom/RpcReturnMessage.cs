/*
 * Turns an RpcReturnCode into readable text for messages and logs. The first GetMessage call fills
 * a static dictionary through AddAllCodes, which registers each code through Add; later calls only
 * read it. A code that was never registered yields an empty string instead of an exception.
 */
using System.Collections.Generic;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public class RpcReturnMessage
    {
        /// <summary>
        /// Null until the first GetMessage call. Because it is static, the one filled table serves
        /// every caller for the life of the process.
        /// </summary>
        static Dictionary<RpcReturnCode, string> _rpcReturnMessage;

        /// <summary>
        /// Example: GetMessage(RpcReturnCode.GRC_ABORT) returns "Function execution has been
        /// aborted.", while a code with no Add line below returns "". The result can therefore go
        /// straight into text without a null check.
        /// </summary>
        public static string GetMessage(RpcReturnCode code)
        {
            if (_rpcReturnMessage == null)
                Initialize();

            string s;
            // TryGetValue reports a missing key through its return value instead of throwing
            // KeyNotFoundException, which is how unregistered codes end up as the empty string.
            if (!_rpcReturnMessage.TryGetValue(code, out s))
                return "";
            return s;
        }

        static void Initialize()
        {
            // The field must be assigned before AddAllCodes runs, because Add writes through it;
            // swapping these two lines would throw NullReferenceException on the first Add.
            _rpcReturnMessage = new Dictionary<RpcReturnCode, string>();
            AddAllCodes();
        }

        static void Add(RpcReturnCode code, string message)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so each code may appear
            // only once in AddAllCodes. The field is already set by then, so such a throw leaves a
            // partly filled table. Later GetMessage calls reuse that table without rebuilding it
            // and return "" for codes after the failing line.
            _rpcReturnMessage.Add(code, message);
        }

        /// <summary>
        /// The grouping comments below are only for reading. The dictionary is keyed by enum value,
        /// so where an entry sits has no effect on lookup. Texts are returned exactly as written,
        /// so any wording change shows up directly wherever a message is displayed.
        /// </summary>
        static void AddAllCodes()
        {
            //GENERAL
            Add(RpcReturnCode.GRC_OK, 						"Function successfully completed.");
            // General codes: this group runs from success (GRC_OK) through unspecified and
            // invalid-parameter failures, timeouts, memory and hardware errors, power and battery
            // states, and limits such as temperature and tilt.
            Add(RpcReturnCode.GRC_UNDEFINED, 				"Unknown error, result unspecified.");
            Add(RpcReturnCode.GRC_IVPARAM, 					"Invalid parameter detected. Result unspecified.");
            Add(RpcReturnCode.GRC_IVRESULT, 				"Invalid result.");
            Add(RpcReturnCode.GRC_FATAL, 					"Fatal error.");
            Add(RpcReturnCode.GRC_NOT_IMPL, 				"Not implemented yet.");
            Add(RpcReturnCode.GRC_TIME_OUT, 				"Function execution timed out. Result unspecified.");
            Add(RpcReturnCode.GRC_SET_INCOMPL, 				"Parameter setup for subsystem is incomplete.");
            Add(RpcReturnCode.GRC_ABORT, 					"Function execution has been aborted.");
            Add(RpcReturnCode.GRC_NOMEMORY, 				"Fatal error - not enough memory.");
            Add(RpcReturnCode.GRC_NOTINIT, 					"Fatal error - subsystem not initialized.");
            Add(RpcReturnCode.GRC_SHUT_DOWN, 				"Subsystem is down.");
            // GRC_SYSBUSY is a separate key from GRC_EDM_BUSY, GRC_TMC_BUSY and GRC_MOT_BUSY
            // below; each busy state has its own key and its own text.
            Add(RpcReturnCode.GRC_SYSBUSY, 					"System busy/already in use of another process. Cannot execute function.");
            Add(RpcReturnCode.GRC_HWFAILURE, 				"Fatal error - hardware failure.");
            Add(RpcReturnCode.GRC_ABORT_APPL, 				"Execution of application has been aborted (SHIFT-ESC).");
            Add(RpcReturnCode.GRC_LOW_POWER, 				"Operation aborted - insufficient power supply level.");
            Add(RpcReturnCode.GRC_IVVERSION, 				"Invalid version of file, ...");
            Add(RpcReturnCode.GRC_BATT_EMPTY, 				"Battery empty.");
            Add(RpcReturnCode.GRC_NO_EVENT, 				"No event pending.");
            Add(RpcReturnCode.GRC_OUT_OF_TEMP, 				"Out of temperature range.");
            Add(RpcReturnCode.GRC_INSTRUMENT_TILT, 			"Instrument tilting out of range.");
            Add(RpcReturnCode.GRC_COM_SETTING, 				"Communication error.");
            Add(RpcReturnCode.GRC_NO_ACTION, 				"GRC_TYPE Input 'do no action'.");
            Add(RpcReturnCode.GRC_SLEEP_MODE, 				"Instr. run into the sleep mode.");
            // GRC_NOTOK and GRC_OK are separate keys; GetMessage tells them apart only by the enum
            // value passed, never by comparing text.
            Add(RpcReturnCode.GRC_NOTOK, 					"Function not successfully completed.");
            Add(RpcReturnCode.GRC_NA, 						"Not available.");
            Add(RpcReturnCode.GRC_OVERFLOW, 				"Overflow error.");
            Add(RpcReturnCode.GRC_STOPPED, 					"System or subsystem has been stopped ANG 256 0x100 RetCodeName Value HexVal Description.");

            // Codes fron angle measurment GRC_ANG 
            Add(RpcReturnCode.GRC_ANG_ERROR, 				"Angles and Inclinations not valid.");
            // Angle measurement texts describe invalid angles or inclinations, accuracies not
            // reached, and exposure and peak-detection problems of the angle sensor.
            Add(RpcReturnCode.GRC_ANG_INCL_ERROR, 			"Inclinations not valid.");
            Add(RpcReturnCode.GRC_ANG_BAD_ACC, 				"Value accuracies not reached.");
            Add(RpcReturnCode.GRC_ANG_BAD_ANGLE_ACC, 		"Angle-accuracies not reached.");
            Add(RpcReturnCode.GRC_ANG_BAD_INCLIN_ACC, 		"Inclination accuracies not reached.");
            Add(RpcReturnCode.GRC_ANG_WRITE_PROTECTED, 		"No write access allowed.");
            Add(RpcReturnCode.GRC_ANG_OUT_OF_RANGE, 		"Value out of range.");
            Add(RpcReturnCode.GRC_ANG_IR_OCCURED, 			"Function aborted due to interrupt.");
            Add(RpcReturnCode.GRC_ANG_HZ_MOVED, 			"Hz moved during incline measurement.");
            Add(RpcReturnCode.GRC_ANG_OS_ERROR, 			"Troubles with operation system.");
            Add(RpcReturnCode.GRC_ANG_DATA_ERROR, 			"Overflow at parameter values.");
            // This text and the one for GRC_ANG_TLESS_PEAKS below are nearly the same, so a
            // displayed message alone does not show which code came back; log the code too when
            // the difference matters.
            Add(RpcReturnCode.GRC_ANG_PEAK_CNT_UFL, 		"Too less peaks.");
            Add(RpcReturnCode.GRC_ANG_TIME_OUT, 			"Reading timeout.");
            Add(RpcReturnCode.GRC_ANG_TOO_MANY_EXPOS, 		"Too many exposures wanted.");
            Add(RpcReturnCode.GRC_ANG_PIX_CTRL_ERR, 		"Picture height out of range.");
            Add(RpcReturnCode.GRC_ANG_MAX_POS_SKIP, 		"Positive exposure dynamic overflow.");
            Add(RpcReturnCode.GRC_ANG_MAX_NEG_SKIP, 		"Negative exposure dynamic overflow.");
            Add(RpcReturnCode.GRC_ANG_EXP_LIMIT, 			"Exposure time overflow.");
            Add(RpcReturnCode.GRC_ANG_UNDER_EXPOSURE, 		"Picture underexposured.");
            Add(RpcReturnCode.GRC_ANG_OVER_EXPOSURE, 		"Picture overexposured.");
			Add(RpcReturnCode.GRC_ANG_TMANY_PEAKS, 			"Too many peaks detected.");
			Add(RpcReturnCode.GRC_ANG_TLESS_PEAKS, 			"Too less peaks detected.");
            Add(RpcReturnCode.GRC_ANG_PEAK_TOO_SLIM, 		"Peak too slim.");
            Add(RpcReturnCode.GRC_ANG_PEAK_TOO_WIDE, 		"Peak to wide.");
            Add(RpcReturnCode.GRC_ANG_BAD_PEAKDIFF, 		"Bad peak difference.");
            Add(RpcReturnCode.GRC_ANG_UNDER_EXP_PICT, 		"Too less peak amplitude.");
            Add(RpcReturnCode.GRC_ANG_PEAKS_INHOMOGEN, 		"Inhomogeneous peak amplitudes.");
            Add(RpcReturnCode.GRC_ANG_NO_DECOD_POSS, 		"No peak decoding possible.");
            Add(RpcReturnCode.GRC_ANG_UNSTABLE_DECOD, 		"Peak decoding not stable.");
            Add(RpcReturnCode.GRC_ANG_TLESS_FPEAKS, 		"Too less valid finepeaks ATA 512 0x200.");

			// ATR error codes GRC_ATA 
            Add(RpcReturnCode.GRC_ATA_NOT_READY, 			"ATR-System is not ready.");
            // ATR texts cover target detection (no spot, several targets, spots too big or on the
            // edge, stray light in each direction), communication with the sensor, and the SLDR
            // firmware-transfer states.
            Add(RpcReturnCode.GRC_ATA_NO_RESULT, 			"Result isn't available yet.");
            Add(RpcReturnCode.GRC_ATA_SEVERAL_TARGETS, 		"Several Targets detected.");
            Add(RpcReturnCode.GRC_ATA_BIG_SPOT, 			"Spot is too big for analyse.");
            Add(RpcReturnCode.GRC_ATA_BACKGROUND, 			"Background is too bright.");
            Add(RpcReturnCode.GRC_ATA_NO_TARGETS, 			"No targets detected.");
            Add(RpcReturnCode.GRC_ATA_NOT_ACCURAT, 			"Accuracy worse than asked for.");
            Add(RpcReturnCode.GRC_ATA_SPOT_ON_EDGE, 		"Spot is on the edge of the sensing area.");
            Add(RpcReturnCode.GRC_ATA_BLOOMING, 			"Blooming or spot on edge detected.");
            Add(RpcReturnCode.GRC_ATA_NOT_BUSY, 			"ATR isn't in a continuous mode.");
            Add(RpcReturnCode.GRC_ATA_STRANGE_LIGHT, 		"Not the spot of the own target illuminator.");
            Add(RpcReturnCode.GRC_ATA_V24_FAIL, 			"Communication error to sensor (ATR).");
            Add(RpcReturnCode.GRC_ATA_DECODE_ERROR, 		"Received Arguments cannot be decoded.");
            Add(RpcReturnCode.GRC_ATA_HZ_FAIL, 				"No Spot detected in Hz-direction.");
            Add(RpcReturnCode.GRC_ATA_V_FAIL, 				"No Spot detected in V-direction.");
            Add(RpcReturnCode.GRC_ATA_HZ_STRANGE_L, 		"Strange light in Hz-direction.");
            Add(RpcReturnCode.GRC_ATA_V_STRANGE_L, 			"Strange light in V-direction.");
            // These SLDR entries match same-named GRC_EDM_SLDR codes further down whose texts are
            // the same or nearly so; identify the subsystem from the code, not from the text.
            Add(RpcReturnCode.GRC_ATA_SLDR_TRANSFER_PENDING,"On multiple ATA_SLDR_OpenTransfer.");
            Add(RpcReturnCode.GRC_ATA_SLDR_TRANSFER_ILLEGAL,"No ATA_SLDR_OpenTransfer happened.");
            Add(RpcReturnCode.GRC_ATA_SLDR_DATA_ERROR, 		"Unexpected data format received.");
            Add(RpcReturnCode.GRC_ATA_SLDR_CHK_SUM_ERROR, 	"Checksum error in transmitted data.");
            Add(RpcReturnCode.GRC_ATA_SLDR_ADDRESS_ERROR, 	"Address out of valid range.");
            Add(RpcReturnCode.GRC_ATA_SLDR_INV_LOADFILE, 	"Firmware file has invalid format.");
            Add(RpcReturnCode.GRC_ATA_SLDR_UNSUPPORTED, 	"Current (loaded) firmware doesn't support upload.");
            Add(RpcReturnCode.GRC_ATA_PS_NOT_READY, 		"PS-System is not ready.");
            Add(RpcReturnCode.GRC_ATA_ATR_SYSTEM_ERR, 		"ATR system error.");

			// EDM error codes GRC_EDM
            Add(RpcReturnCode.GRC_EDM_SYSTEM_ERR, "Fatal EDM sensor error. " +
                                         "See for the exact reason the original EDM " +
                                         "sensor error number. In the most cases a service " +
                                         "problem.");
            // Long texts are split into literals joined with +, which C# joins into one constant
            // string. Each piece ends with the space that separates it from the next, so dropping
            // one runs two words together.
            Add(RpcReturnCode.GRC_EDM_INVALID_COMMAND, "Invalid command or unknown command, " +
                                              "see command syntax.");
            // EDM texts describe distance-measurement failures: weak or strong signal, timeouts,
            // turbulence, a busy sensor, checksum and transfer errors, noise, and distances out of
            // range.
            Add(RpcReturnCode.GRC_EDM_BOOM_ERR, "Boomerang error.");
            Add(RpcReturnCode.GRC_EDM_SIGN_LOW_ERR, "Received signal to low, prism to far away, or " +
                                           "natural barrier, bad environment, etc.");
            // An entry whose text only says "Obsolete." still maps its code, so GetMessage returns
            // that word rather than an empty string.
            Add(RpcReturnCode.GRC_EDM_DIL_ERR, "Obsolete.");
            Add(RpcReturnCode.GRC_EDM_SIGN_HIGH_ERR, "Received signal to strong, prism to near, " +
                                            "stranger light effect.");
            Add(RpcReturnCode.GRC_EDM_TIMEOUT, "Timeout, measuring time exceeded (signal too weak, " +
                                      "beam interrupted,..).");
            Add(RpcReturnCode.GRC_EDM_FLUKT_ERR, "To much turbulences or distractions.");
            Add(RpcReturnCode.GRC_EDM_FMOT_ERR, "Filter motor defective.");
            Add(RpcReturnCode.GRC_EDM_DEV_NOT_INSTALLED, "Device like EGL, DL is not installed.");
            Add(RpcReturnCode.GRC_EDM_NOT_FOUND, "Search result invalid. " +
                                        "For the exact explanation, see in the description of " +
                                        "the called function.");
            Add(RpcReturnCode.GRC_EDM_ERROR_RECEIVED, "Communication ok, but an error reported from " +
                                             "the EDM sensor.");
            Add(RpcReturnCode.GRC_EDM_MISSING_SRVPWD, "No service password is set.");
            Add(RpcReturnCode.GRC_EDM_INVALID_ANSWER, "Communication ok, but an unexpected answer " +
                                             "received.");
            Add(RpcReturnCode.GRC_EDM_SEND_ERR, "Data send error, sending buffer is full.");
            Add(RpcReturnCode.GRC_EDM_RECEIVE_ERR, "Data receive error, like parity buffer overflow.");
            Add(RpcReturnCode.GRC_EDM_INTERNAL_ERR, "Internal EDM subsystem error.");
            Add(RpcReturnCode.GRC_EDM_BUSY, "Sensor is working already, " +
                                   "abort current measuring first.");
            Add(RpcReturnCode.GRC_EDM_NO_MEASACTIVITY, "No measurement activity started.");
            Add(RpcReturnCode.GRC_EDM_CHKSUM_ERR, "Calculated checksum, resp. received data wrong " +
                                         "(only in binary communication mode possible).");
            Add(RpcReturnCode.GRC_EDM_INIT_OR_STOP_ERR, "During start up or shut down phase an error " +
                                               "occured. It is saved in the DEL buffer.");
            Add(RpcReturnCode.GRC_EDM_SRL_NOT_AVAILABLE, "Red laser not available on this sensor HW.");
            Add(RpcReturnCode.GRC_EDM_MEAS_ABORTED, "Measurement will be aborted (will be used for the " +
                                           "laser security).");
            // These texts are the same as, or close to, the GRC_ATA_SLDR entries above, so a shown
            // message does not reveal which subsystem raised it.
            Add(RpcReturnCode.GRC_EDM_SLDR_TRANSFER_PENDING, "Multiple OpenTransfer calls.");
            Add(RpcReturnCode.GRC_EDM_SLDR_TRANSFER_ILLEGAL, "No open transfer happened.");
            Add(RpcReturnCode.GRC_EDM_SLDR_DATA_ERROR, "Unexpected data format received.");
            Add(RpcReturnCode.GRC_EDM_SLDR_CHK_SUM_ERROR, "Checksum error in transmitted data.");
            Add(RpcReturnCode.GRC_EDM_SLDR_ADDR_ERROR, "Address out of valid range.");
            Add(RpcReturnCode.GRC_EDM_SLDR_INV_LOADFILE, "Firmware file has invalid format.");
            Add(RpcReturnCode.GRC_EDM_SLDR_UNSUPPORTED, "Current (loaded) firmware doesn't support upload.");
            Add(RpcReturnCode.GRC_EDM_UNKNOW_ERR, "Undocumented error from the EDM sensor, " +
                                         "should not occur.");
            Add(RpcReturnCode.GRC_EDM_DISTRANGE_ERR, "Out of distance range (dist too small or large).");
            Add(RpcReturnCode.GRC_EDM_SIGNTONOISE_ERR, "Signal to noise ratio too small.");
            Add(RpcReturnCode.GRC_EDM_NOISEHIGH_ERR, "Noise to high.");
            Add(RpcReturnCode.GRC_EDM_PWD_NOTSET, "Password is not set.");
            Add(RpcReturnCode.GRC_EDM_ACTION_NO_MORE_VALID, "Elapsed time between prepare und start fast measurement for ATR to long.");
            Add(RpcReturnCode.GRC_EDM_MULTRG_ERR , "Possibly more than one target (also a sensor error).");

			// TMC error codes GRC_TMC
            Add(RpcReturnCode.GRC_TMC_NO_FULL_CORRECTION,	"Warning: measurement without full correction.");
            Add(RpcReturnCode.GRC_TMC_ACCURACY_GUARANTEE, 	"Info: accuracy can not be guarantee.");
            Add(RpcReturnCode.GRC_TMC_ANGLE_OK, 			"Warning: only angle measurement valid.");
            Add(RpcReturnCode.GRC_TMC_ANGLE_NOT_FULL_CORR, 	"Warning: only angle measurement valid but " +
                                              "without full correction.");
            Add(RpcReturnCode.GRC_TMC_ANGLE_NO_ACC_GUARANTY, "Info: only angle measurement valid but " +
                                            "accuracy can not be guarantee.");
            Add(RpcReturnCode.GRC_TMC_ANGLE_ERROR, 			"Error: no angle measurement.");
            Add(RpcReturnCode.GRC_TMC_DIST_PPM, 			"Error: wrong setting of PPM or MM on EDM.");
            Add(RpcReturnCode.GRC_TMC_DIST_ERROR, 			"Error: distance measurement not done (no aim, etc.).");
	        Add(RpcReturnCode.GRC_TMC_BUSY, 				"Error: system is busy (no measurement done).");
	        Add(RpcReturnCode.GRC_TMC_SIGNAL_ERROR,			"Error: no signal on EDM (only in signal mode).");

			// MOTOR error codes GRC_MOT
            Add(RpcReturnCode.GRC_MOT_UNREADY,          	"Motorization is not ready.");
	        Add(RpcReturnCode.GRC_MOT_BUSY,             	"Motorization is handling another task.");
	        Add(RpcReturnCode.GRC_MOT_NOT_OCONST,       	"Motorization is not in velocity mode.");
	        Add(RpcReturnCode.GRC_MOT_NOT_CONFIG,       	"Motorization is in the wrong mode or busy.");
	        Add(RpcReturnCode.GRC_MOT_NOT_POSIT,        	"Motorization is not in posit mode.");
	        Add(RpcReturnCode.GRC_MOT_NOT_SERVICE,      	"Motorization is not in service mode.");
	        Add(RpcReturnCode.GRC_MOT_NOT_BUSY,         	"Motorization is handling no task.");
	        Add(RpcReturnCode.GRC_MOT_NOT_LOCK,         	"Motorization is not in tracking mode.");
	        Add(RpcReturnCode.GRC_MOT_NOT_SPIRAL,       	"Motorization is not in spiral mode.");

			// Codes from Bitmap Module GRC_BMM
            Add(RpcReturnCode.GRC_BMM_XFER_PENDING,      	"Loading process already opened.");
	        Add(RpcReturnCode.GRC_BMM_NO_XFER_OPEN,      	"Transfer not opened.");
	        Add(RpcReturnCode.GRC_BMM_UNKNOWN_CHARSET, 		"Unknown character set.");
	        Add(RpcReturnCode.GRC_BMM_NOT_INSTALLED,     	"Display module not present.");
	        Add(RpcReturnCode.GRC_BMM_ALREADY_EXIST,    	"Character set already exists.");
	        Add(RpcReturnCode.GRC_BMM_CANT_DELETE,      	"Character set cannot be deleted.");
	        Add(RpcReturnCode.GRC_BMM_MEM_ERROR,         	"Memory cannot be allocated.");
	        Add(RpcReturnCode.GRC_BMM_CHARSET_USED,      	"Character set still used.");
	        Add(RpcReturnCode.GRC_BMM_CHARSET_SAVED,    	"Charset cannot be deleted or is protected.");
	        Add(RpcReturnCode.GRC_BMM_INVALID_ADR,       	"Attempt to copy a character block outside the allocated memory.");
	        Add(RpcReturnCode.GRC_BMM_CANCELANDADR_ERROR,	"Error during release of allocated memory.");
	        Add(RpcReturnCode.GRC_BMM_INVALID_SIZE,      	"Number of bytes specified in header does not match the bytes read.");
	        Add(RpcReturnCode.GRC_BMM_CANCELANDINVSIZE_ERROR,"Allocated memory could not be released.");
	        Add(RpcReturnCode.GRC_BMM_ALL_GROUP_OCC, 		"Max. number of character sets already loaded.");
	        Add(RpcReturnCode.GRC_BMM_CANT_DEL_LAYERS,   	"Layer cannot be deleted.");
	        Add(RpcReturnCode.GRC_BMM_UNKNOWN_LAYER,     	"Required layer does not exist.");
	        Add(RpcReturnCode.GRC_BMM_INVALID_LAYERLEN,  	"Layer length exceeds maximum.");

			// Codes from COMND RPC GRC_COM
            Add(RpcReturnCode.GRC_COM_ERO, 					"Initiate Extended Runtime Operation (ERO).");
            Add(RpcReturnCode.GRC_COM_CANT_ENCODE, 			"Cannot encode arguments in client.");
            Add(RpcReturnCode.GRC_COM_CANT_DECODE, 			"Cannot decode results in client.");
            Add(RpcReturnCode.GRC_COM_CANT_SEND, 			"Hardware error while sending.");
            Add(RpcReturnCode.GRC_COM_CANT_RECV, 			"Hardware error while receiving.");
            Add(RpcReturnCode.GRC_COM_TIMEDOUT, 			"Request timed out.");
            Add(RpcReturnCode.GRC_COM_WRONG_FORMAT, 		"Packet format error.");
            Add(RpcReturnCode.GRC_COM_VER_MISMATCH, 		"Version mismatch between client and server.");
            Add(RpcReturnCode.GRC_COM_CANT_DECODE_REQ, 		"Cannot decode arguments in server.");
            Add(RpcReturnCode.GRC_COM_PROC_UNAVAIL, 		"Unknown RPC, procedure ID invalid.");
            Add(RpcReturnCode.GRC_COM_CANT_ENCODE_REP, 		"Cannot encode results in server.");
            Add(RpcReturnCode.GRC_COM_SYSTEM_ERR, 			"Unspecified generic system error.");
            Add(RpcReturnCode.GRC_COM_FAILED, 				"Unspecified error.");
            Add(RpcReturnCode.GRC_COM_NO_BINARY, 			"Binary protocol not available.");
            Add(RpcReturnCode.GRC_COM_INTR, 				"Call interrupted.");
            Add(RpcReturnCode.GRC_COM_REQUIRES_8DBITS, 		"Protocol needs 8bit encoded characters.");
            Add(RpcReturnCode.GRC_COM_TR_ID_MISMATCH, 		"TRANSACTIONS ID mismatch error.");
            Add(RpcReturnCode.GRC_COM_NOT_GEOCOM, 			"Protocol not recognizable.");
            // The "(WIN)" tag is part of the string; GetMessage returns it unchanged, so it
            // appears wherever the message is printed.
            Add(RpcReturnCode.GRC_COM_UNKNOWN_PORT, 		"(WIN) Invalid port address.");
            Add(RpcReturnCode.GRC_COM_ERO_END, 				"ERO is terminating.");
            Add(RpcReturnCode.GRC_COM_OVERRUN, 				"Internal error: data buffer overflow.");
            Add(RpcReturnCode.GRC_COM_SRVR_RX_CHECKSUM_ERRR,"Invalid checksum on server side received.");
            Add(RpcReturnCode.GRC_COM_CLNT_RX_CHECKSUM_ERRR,"Invalid checksum on client side received.");
            Add(RpcReturnCode.GRC_COM_PORT_NOT_AVAILABLE, 	"(WIN) Port not available.");
            Add(RpcReturnCode.GRC_COM_PORT_NOT_OPEN, 		"(WIN) Port not opened.");
            Add(RpcReturnCode.GRC_COM_NO_PARTNER, 			"(WIN) Unable to find TPS.");
            Add(RpcReturnCode.GRC_COM_ERO_NOT_STARTED, 		"Extended Runtime Operation could not be started.");
            Add(RpcReturnCode.GRC_COM_CONS_REQ, 			"Att to send cons reqs.");
            // Both the sleeping and shut-down texts tell the user to wait and try again; that
            // advice reaches the user only through the returned string.
            Add(RpcReturnCode.GRC_COM_SRVR_IS_SLEEPING, 	"TPS has gone to sleep. Wait and try again.");
            Add(RpcReturnCode.GRC_COM_SRVR_IS_OFF, 			"TPS has shut down. Wait and try again.");

			// Codes from Automatic GRC_AUT
            Add(RpcReturnCode.GRC_AUT_TIMEOUT, 				"Position not reached." );
            Add(RpcReturnCode.GRC_AUT_DETENT_ERROR, 		"Positioning not possible due to mounted EDM.");
            Add(RpcReturnCode.GRC_AUT_ANGLE_ERROR, 			"Angle measurement error.");
            Add(RpcReturnCode.GRC_AUT_MOTOR_ERROR, 			"Motorisation error.");
            Add(RpcReturnCode.GRC_AUT_INCACC, 				"Position not exactly reached.");
            Add(RpcReturnCode.GRC_AUT_DEV_ERROR, 			"Deviation measurement error.");
            Add(RpcReturnCode.GRC_AUT_NO_TARGET, 			"No target detected.");
            Add(RpcReturnCode.GRC_AUT_MULTIPLE_TARGETS, 	"Multiple target detected.");
            Add(RpcReturnCode.GRC_AUT_BAD_ENVIRONMENT, 		"Bad environment conditions.");
            Add(RpcReturnCode.GRC_AUT_DETECTOR_ERROR, 		"Error in target acquisition.");
            Add(RpcReturnCode.GRC_AUT_NOT_ENABLED, 			"Target acquisition not enabled.");
            Add(RpcReturnCode.GRC_AUT_CALACC, 				"ATR-Calibration failed.");
            Add(RpcReturnCode.GRC_AUT_ACCURACY, 			"Target position not exactly reached.");
            Add(RpcReturnCode.GRC_AUT_DIST_STARTED, 		"Info: dist. measurement has been started.");
            Add(RpcReturnCode.GRC_AUT_SUPPLY_TOO_HIGH, 		"External Supply voltage is too high.");
            Add(RpcReturnCode.GRC_AUT_SUPPLY_TOO_LOW, 		"Int. or ext. Supply voltage is too low.");
            Add(RpcReturnCode.GRC_AUT_NO_WORKING_AREA, 		"Working area not set.");
            Add(RpcReturnCode.GRC_AUT_ARRAY_FULL, 			"Power search data array is filled.");
            Add(RpcReturnCode.GRC_AUT_NO_DATA, 				"No data available.");

			// Codes from BAP
            Add(RpcReturnCode.GRC_KDM_NOT_AVAILABLE, 		"KDM device is not available.");

			// Codes from File Transfer Module
            Add(RpcReturnCode.GRC_FTR_FILEACCESS, 		 "File access error.");
            // File transfer texts cover file access, block numbering and free space on the device;
            // as with every group, lookup ignores order, so codes added at the end are found as
            // well.
            Add(RpcReturnCode.GRC_FTR_WRONGFILEBLOCKNUMBER,"Block number was not the expected one.");
            Add(RpcReturnCode.GRC_FTR_NOTENOUGHSPACE, 	   "Not enough space on device to proceed uploading.");
            Add(RpcReturnCode.GRC_FTR_INVALIDINPUT, 	   "Rename of file failed.");
            // A new code is registered by adding one more Add call here; until then GetMessage
            // keeps returning "" for it.
            Add(RpcReturnCode.GRC_FTR_MISSINGSETUP, 	     "Invalid parameter as input.");
		}
  }
}
