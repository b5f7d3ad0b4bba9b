/*
 * Defines the closed set of measure types the tool offers, each pairing a display name, an object
 * factory that builds that measure's collaborators, and extra info that flags prism calibration.
 * The private constructor means these static instances are the only ones, so types are compared by
 * reference. Every factory that needs a database file creator receives the same shared instance.
 * All() yields the selectable types in a fixed order, leaving out None, which serves as the
 * starting, nothing-selected value.
 */
using Atlas.Common.Io;
using Atlas.Common.Logging;
using Atlas.Common.Utils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer3Prisms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms3Booms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Null;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.RigLaser;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation;
using Garvobex.TotalStation.Tools.Properties;

using System.Collections.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Laser;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Odometer;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.ArticulationAngle;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic
{
    /// <summary>
    /// Acts like an enumeration whose members carry their behavior through their factories.
    /// </summary>
    public class MeasureType
    {
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above the instances
        /// below; if it were moved after them, their factories would receive null.
        /// </summary>
        private static readonly IDatabaseFileCreator DatabaseFileCreator = new DatabaseFileCreator(new FileGateway(new NullLogger()), new TimeService(), new DatabaseChecksumGenerator());

        /// <summary>
        /// Stores the three values unchanged and accepts a null factory.
        /// </summary>
        private MeasureType(string displayName, IObjectFactory objectFactory, MeasureTypeAdditionalInfo additionalInfo)
        {
            DisplayName = displayName;
            AdditionalInfo = additionalInfo;
            ObjectFactory = objectFactory;
        }

        public string DisplayName { get; }

        public MeasureTypeAdditionalInfo AdditionalInfo { get; }

        public IObjectFactory ObjectFactory { get; }

        /// <summary>
        /// Pairs the localized "no measure selected" name with a NullObjectFactory and no extra
        /// info; ObjectFactory starts with this value.
        /// </summary>
        public static readonly MeasureType None = new MeasureType(Resources.NO_MEASURE_SELECTED, new NullObjectFactory(), MeasureTypeAdditionalInfo.None);
        /// <summary>
        /// Only the seven types from Boomer through BoltecCabletecSimba carry PrismCalibration as
        /// additional info; all later ones carry None.
        /// </summary>
        public static readonly MeasureType Boomer = new MeasureType("Boomer", new BoomerObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.PrismCalibration);
        public static readonly MeasureType Boomer3Prisms = new MeasureType("Boomer 3 Prisms", new Boomer3PrismsObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.PrismCalibration);
        public static readonly MeasureType BoomerFaro3Prisms3Booms = new MeasureType(Resources.BOOMER_3_BOOMS_WITH_FARO_SCANNER, new BoomerFaro3Prisms3BoomsObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.PrismCalibration);
        public static readonly MeasureType BoomerFaro3Prisms = new MeasureType(Resources.BOOMER_1_OR_2_BOOMS_WITH_FARO_SCANNER, new BoomerFaro3PrismsObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.PrismCalibration);
        public static readonly MeasureType Boltec = new MeasureType("Boltec", new BoltecObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.PrismCalibration);
        public static readonly MeasureType Scaletec = new MeasureType("Scaletec", new ScaletecObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.PrismCalibration);
        public static readonly MeasureType BoltecCabletecSimba = new MeasureType(Resources.SIMBA_BOLTEC_AND_CABLETEC, new BoltecCabletecSimbaObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.PrismCalibration);
        /// <summary>
        /// CabletecSimbaDirection and BoltecDirection share the same display name, so the name
        /// alone cannot tell them apart; only the instance does.
        /// </summary>
        public static readonly MeasureType CabletecSimbaDirection = new MeasureType(Resources.DIRECTION, new Direction.CabletecSimbaDirectionObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.None);
        public static readonly MeasureType BoltecDirection = new MeasureType(Resources.DIRECTION, new Direction.BoltecDirectionObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.None);
        public static readonly MeasureType RigLaser = new MeasureType(Resources.RIG_LASER, new RigLaserObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.None);
        public static readonly MeasureType TotalStationValidation = new MeasureType(Resources.TOTALSTATION_VALIDATION, new ValidationObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.None);
        public static readonly MeasureType TotalStationCalibration = new MeasureType(Resources.TOTAL_STATION_CALIBRATION, new CalibrationObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.None);
        /// <summary>
        /// Deflection and Precision are built with a null ObjectFactory, unlike every other entry.
        /// </summary>
        public static readonly MeasureType Deflection = new MeasureType(Resources.DEFLECTION, null, MeasureTypeAdditionalInfo.None);
        public static readonly MeasureType Precision = new MeasureType(Resources.PRECISION, null, MeasureTypeAdditionalInfo.None);
        /* ! ! DEMO MEASUREMENT ! ! */
        public static readonly MeasureType DemoFixpoint = new MeasureType(Resources.DEMO_FIXPOINT_MEASURE, new DemoFixpointObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.None);
        /* ! ! Scooptram MEASUREMENTS ! ! */
        public static readonly MeasureType ScooptramArticulationAngle = new MeasureType(Resources.SCOOPTRAM_ARTICULATION_ANGLE_MEASUREMENT, new ScooptramArticulationAngleObjectFactory(), MeasureTypeAdditionalInfo.None);
        /// <summary>
        /// The odometer factory takes the shared database file creator, while the articulation
        /// angle and laser factories are built without one.
        /// </summary>
        public static readonly MeasureType ScooptramOdometer = new MeasureType(Resources.SCOOPTRAM_ODOMETER_CALIBRATION, new ScooptramOdometerObjectFactory(DatabaseFileCreator), MeasureTypeAdditionalInfo.None);
        public static readonly MeasureType ScooptramLaser = new MeasureType(Resources.SCOOPTRAM_LASER_MEASUREMENT, new ScooptramLaserObjectFactory(), MeasureTypeAdditionalInfo.None);

        /// <summary>
        /// Yields the types lazily in this order on each enumeration; None is never yielded, and
        /// both Direction entries appear.
        /// </summary>
        public static IEnumerable<MeasureType> All()
        {
            yield return Boomer;
            yield return Boomer3Prisms;
            yield return BoomerFaro3Prisms3Booms;
            yield return BoomerFaro3Prisms;
            yield return Boltec;
            yield return Scaletec;
            yield return BoltecCabletecSimba;
            yield return CabletecSimbaDirection;
            yield return BoltecDirection;
            yield return RigLaser;
            yield return TotalStationValidation;
            yield return TotalStationCalibration;
            yield return Deflection;
            yield return Precision;
            /* ! ! DEMO MEASUREMENT ! ! */
            yield return DemoFixpoint;
            /* ! ! Scooptram MEASUREMENTS ! ! */
            yield return ScooptramArticulationAngle;
            yield return ScooptramOdometer;
            yield return ScooptramLaser;
        }
    }
}
