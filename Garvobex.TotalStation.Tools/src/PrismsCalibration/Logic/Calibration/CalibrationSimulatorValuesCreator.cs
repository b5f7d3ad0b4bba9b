/*
 * Loads a TotalStationSimulator with fixed values for a calibration run. Each value starts as a
 * literal response string. ResponseParser turns it into a ParsedResponse, and the builder for its
 * result type turns that into a typed TMC result. FillSimulator then hands the results to the
 * simulator's Add methods: first the values for the combined step, then those for the tilt step.
 * Each helper makes its own parser and builder, so no state is shared between calls.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.ResponsBuilders;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public class CalibrationSimulatorValuesCreator : ISimulatorValuesCreator
    {
        /// <summary>
        /// Twelve calls for the combined part: four angle points, four incline index errors (the
        /// first value twice, then the second twice), two vertical index errors and two horizontal
        /// collimation errors. Then come four tilt angle points and two angle-axis faults. For each
        /// Add method, the simulator receives its values in the order of these calls.
        /// </summary>
        public void FillSimulator(TotalStationSimulator simulator)
        {
            simulator.AddAngle2SimulatorValues(GetCombinedRawPoint1());
            simulator.AddAngle2SimulatorValues(GetCombinedRawPoint2());
            simulator.AddAngle2SimulatorValues(GetCombinedRawPoint3());
            simulator.AddAngle2SimulatorValues(GetCombinedRawPoint4());
            // The incline values are added in pairs, so the simulator gets four incline entries
            // built from only two distinct strings.
            simulator.AddInclineIndexError(GetInclineIndexError1());
            simulator.AddInclineIndexError(GetInclineIndexError1());
            simulator.AddInclineIndexError(GetInclineIndexError2());
            simulator.AddInclineIndexError(GetInclineIndexError2());
            simulator.AddVerticalIndexError(GetVerticalIndexError1());
            simulator.AddVerticalIndexError(GetVerticalIndexError2());
            simulator.AddHorizontalCollimationError(HorizontalCollimationError1());
            simulator.AddHorizontalCollimationError(HorizontalCollimationError2());

            // Tilt points are added after every combined value, so any combined angle values the
            // simulator holds come before the tilt ones.
            simulator.AddAngle2SimulatorValues(GetTiltRawPoint1());
            simulator.AddAngle2SimulatorValues(GetTiltRawPoint2());
            simulator.AddAngle2SimulatorValues(GetTiltRawPoint3());
            simulator.AddAngle2SimulatorValues(GetTiltRawPoint4());
            simulator.AddAngleAxisFault(AngleAxisFaultOld());
            simulator.AddAngleAxisFault(AngleAxisFaultNew());
        }

        /// <summary>
        /// FillSimulator adds this value before the one from AngleAxisFaultNew.
        /// </summary>
        private TMC_GET_ANGLE_AXIS_FAULT AngleAxisFaultOld()
        {
            return CreateAngleAxisFaultFromResponsString("%R1P,0,0:0,0.00000959");
        }

        private TMC_GET_ANGLE_AXIS_FAULT AngleAxisFaultNew()
        {
            return CreateAngleAxisFaultFromResponsString("%R1P,0,0:0,-0.00005318");
        }

        /// <summary>
        /// These three steps are used by every Create helper: make a new builder, parse the string
        /// with a new ResponseParser, and build the typed result. Parse and Build failures are not
        /// caught here and reach FillSimulator's caller.
        /// </summary>
        private TMC_GET_ANGLE_AXIS_FAULT CreateAngleAxisFaultFromResponsString(string responsString)
        {
            TmcGetAngleAxisFaultResponsBuilder responsBuilder = new TmcGetAngleAxisFaultResponsBuilder();
            ParsedResponse parsedResponse = new ResponseParser().Parse(responsString);
            return responsBuilder.Build(parsedResponse);
        }

        /// <summary>
        /// Same parse-then-build steps, using the horizontal collimation error builder. Both
        /// collimation values go through here.
        /// </summary>
        private TMC_GET_ANGLE_COL_FAULT CreateHorizontalCollimationErrorFromResponsString(string responsString)
        {
            TmcGetAngleHorizontalCollimationErrorResponsBuilder responsBuilder = new TmcGetAngleHorizontalCollimationErrorResponsBuilder();
            ParsedResponse parsedResponse = new ResponseParser().Parse(responsString);
            return responsBuilder.Build(parsedResponse);
        }

        private TMC_GET_ANGLE_COL_FAULT HorizontalCollimationError1()
        {
            return CreateHorizontalCollimationErrorFromResponsString("%R1P,0,0:0,0.00000837");
        }

        private TMC_GET_ANGLE_COL_FAULT HorizontalCollimationError2()
        {
            return CreateHorizontalCollimationErrorFromResponsString("%R1P,0,0:0,0.00001451");
        }

        /// <summary>
        /// Same parse-then-build steps, using the vertical index error builder. This feeds the two
        /// calls to AddVerticalIndexError.
        /// </summary>
        private TMC_GET_ANGLE_V_INDEX CreateVerticalndexErrorFromResponsString(string responsString)
        {
            TmcGetAngleVerticalIndexErrorResponsBuilder responsBuilder = new TmcGetAngleVerticalIndexErrorResponsBuilder();
            ParsedResponse parsedResponse = new ResponseParser().Parse(responsString);
            return responsBuilder.Build(parsedResponse);
        }

        private TMC_GET_ANGLE_V_INDEX GetVerticalIndexError1()
        {
            return CreateVerticalndexErrorFromResponsString("%R1P,0,0:0,-0.00003275");
        }

        private TMC_GET_ANGLE_V_INDEX GetVerticalIndexError2()
        {
            return CreateVerticalndexErrorFromResponsString("%R1P,0,0:0,-0.00003232");
        }

        /// <summary>
        /// Same parse-then-build steps, using the incline index builder. Its strings carry two
        /// numeric fields after the header, where the single-fault strings carry one.
        /// </summary>
        private TMC_GET_INCLINE_INDEX CreateInclineIndexErrorFromResponsString(string responsString)
        {
            TmcGetInclineIndexErrorsResponsBuilder responsBuilder = new TmcGetInclineIndexErrorsResponsBuilder();
            ParsedResponse parsedResponse = new ResponseParser().Parse(responsString);
            return responsBuilder.Build(parsedResponse);
        }

        private TMC_GET_INCLINE_INDEX GetInclineIndexError1()
        {
            return CreateInclineIndexErrorFromResponsString("%R1P,0,0:0,0.00001122,0.00000629");
        }

        private TMC_GET_INCLINE_INDEX GetInclineIndexError2()
        {
            return CreateInclineIndexErrorFromResponsString("%R1P,0,0:0,0.00000032,0.00002588");
        }

        /// <summary>
        /// Same parse-then-build steps, using the angle builder. All eight raw points, combined and
        /// tilt, go through here.
        /// </summary>
        private TMC_GET_ANGLE_2 CreateAngle2RawPointFromResponsString(string responsString)
        {
            TmcGetAngle2ResponsBuilder responsBuilder = new TmcGetAngle2ResponsBuilder();
            ParsedResponse parsedResponse = new ResponseParser().Parse(responsString);
            return responsBuilder.Build(parsedResponse);
        }

        /// <summary>
        /// Unlike the fault helpers, the raw points are public, so other code can get them.
        /// FillSimulator adds combined points 1 to 4 in number order.
        /// </summary>
        public TMC_GET_ANGLE_2 GetCombinedRawPoint1()
        {
            return CreateAngle2RawPointFromResponsString("%R1P,0,0:0,4.29437701,1.49833661,0.00002356,2292684,0.00018169,-0.00016784,0.00000785,2292700,0,1,4.29704494,-0.01161201,-0.04939409,0.00000785,2292700,1,4.29704494,1.58124226,0.00002356,2292684");
        }

        public TMC_GET_ANGLE_2 GetCombinedRawPoint2()
        {
            return CreateAngle2RawPointFromResponsString("%R1P,0,0:0,1.15277948,4.78487217,0.00002356,2300843,-0.00019808,0.00016906,0.00004712,2300860,1,1,1.15543039,-0.01198469,-0.04905301,0.00004712,2300860,1,1.15543039,4.86744106,0.00002356,2300843");
        }

        public TMC_GET_ANGLE_2 GetCombinedRawPoint3()
        {
            return CreateAngle2RawPointFromResponsString("%R1P,0,0:0,4.29437446,1.4983166,0.00002356,2307273,0.00017397,-0.00016574,0.00004712,2307290,0,1,4.29704294,-0.0116198,-0.04939191,0.00004712,2307290,1,4.29704294,1.58122029,0.00002356,2307273");
        }

        public TMC_GET_ANGLE_2 GetCombinedRawPoint4()
        {
            return CreateAngle2RawPointFromResponsString("%R1P,0,0:0,1.15275364,4.78480408,0.00002356,2317192,-0.00007789,0.00012205,0.00004712,2317209,1,1,1.15541329,-0.01186576,-0.04910164,0.00004712,2317209,1,1.15541329,4.86741984,0.00002356,2317192");
        }

        /// <summary>
        /// Tilt points 1 to 4 are also added in number order, after all combined values and before
        /// the angle-axis faults.
        /// </summary>
        public TMC_GET_ANGLE_2 GetTiltRawPoint1()
        {
            return CreateAngle2RawPointFromResponsString("%R1P,0,0:0,4.29438988,1.04079025,0.00002356,2358228,0.00008228,-0.00017268,0.00000785,2354345,0,1,4.29702569,-0.0116915,-0.04940823,0.00000785,2354345,1,4.29702632,1.12370117,0.00002356,2358228");
        }

        public TMC_GET_ANGLE_2 GetTiltRawPoint2()
        {
            return CreateAngle2RawPointFromResponsString("%R1P,0,0:0,1.15279555,5.24236569,0.00002356,2366140,-0.00018834,0.00019487,0.00000785,2366157,1,1,1.15534697,-0.0119549,-0.04903836,0.00000785,2366157,1,1.15534697,5.32490907,0.00002356,2366140");
        }

        public TMC_GET_ANGLE_2 GetTiltRawPoint3()
        {
            return CreateAngle2RawPointFromResponsString("%R1P,0,0:0,4.29443841,1.04079165,0.00002356,2378394,0.00024912,-0.00019882,0.00004712,2378411,0,1,4.29697709,-0.01152585,-0.04943687,0.00004712,2378411,1,4.29697709,1.12372872,0.00002356,2378394");
        }

        public TMC_GET_ANGLE_2 GetTiltRawPoint4()
        {
            return CreateAngle2RawPointFromResponsString("%R1P,0,0:0,1.15271676,5.24234273,0.00002356,2388483,-0.00017103,0.00017244,0.00000785,2388200,1,1,1.1552769,-0.01193816,-0.04906098,0.00000785,2388200,1,1.15527833,5.32490866,0.00002356,2388483");
        }
    }
}
