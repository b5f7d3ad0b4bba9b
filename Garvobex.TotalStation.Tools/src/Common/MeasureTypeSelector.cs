/*
 * Filters a requested measure type by measure mode. Normal allows every type from
 * MeasureType.All(), and Training allows only Boomer3Prisms and Boomer. The lists are built once
 * per selector instance.
 */
using System;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using System.Collections.Generic;
using System.Linq;

namespace Garvobex.TotalStation.Tools.Common
{
    public class MeasureTypeSelector
    {
        private readonly Dictionary<MeasureMode, IList<MeasureType>> _aviableMeasureModes;

        public MeasureTypeSelector()
        {
            _aviableMeasureModes = new Dictionary<MeasureMode, IList<MeasureType>>();
            _aviableMeasureModes.Add(MeasureMode.Normal, MeasureType.All().ToList());
            _aviableMeasureModes.Add(MeasureMode.Training, new List<MeasureType> { MeasureType.Boomer3Prisms, MeasureType.Boomer});
        }

        public MeasureType GetAvailableMeasureType(MeasureType measureType, MeasureMode measureMode)
        {
            // A mode with no entry throws KeyNotFoundException. A type not listed for the mode
            // yields MeasureType.None; for example, Deflection in Training gives None.
            if (!_aviableMeasureModes[measureMode].Contains(measureType))
            {
                return MeasureType.None;
            }

            return measureType;
        }
    }
}
