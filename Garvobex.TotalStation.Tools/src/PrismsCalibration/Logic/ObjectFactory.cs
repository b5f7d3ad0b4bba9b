/*
 * Holds the selected measure type, its measure mode, the extra-measures flag and the factory in
 * use as process-wide static state. Starting values are a NullObjectFactory and MeasureType.None,
 * and SetMeasureType replaces all four together.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Null;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic
{
    public class ObjectFactory
    {
        private static IObjectFactory _current;

        public static IObjectFactory Current => _current;

        public static MeasureType MeasureType { get; set; }

        public static bool EnableExtraMeasures { get; set; }

        public static MeasureMode MeasureMode { get; set; }

        static ObjectFactory()
        {
            _current = new NullObjectFactory();
            MeasureType = MeasureType.None;
        }

        public static void SetMeasureType(MeasureType measureType, bool enableExtraMeasures, MeasureMode measureMode )
        {
            MeasureType = measureType;
            EnableExtraMeasures = enableExtraMeasures;
            MeasureMode = measureMode;
            // Current is taken from the type at this call, so setting the MeasureType property
            // directly afterwards does not change it.
            _current = MeasureType.ObjectFactory;
        }
    }
}
