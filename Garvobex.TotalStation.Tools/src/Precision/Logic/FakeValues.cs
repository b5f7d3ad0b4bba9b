/*
 * Builds demo data: a measure info whose drill plan is parsed from a file beside the assembly, a
 * finished series of eight random hole measures, and points queued on a total station simulator.
 * FillMeasureDataWithFakeValues replaces the parsed holes with eight generated ones, so holes and
 * measures share the numbers 1 to 8.
 */
using System;
using System.IO;
using Atlas.Common.AcMath;
using Atlas.Common.Utils;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Precision.Model;

namespace Garvobex.TotalStation.Tools.Precision.Logic
{
    public class FakeValues
    {
        public static MeasureInfo CreateFakeMeasureInfo()
        {
            var measureInfo = new MeasureInfo()
            {
                RigType = new RigType()
                {
                    Name = "Boomer XE3"
                }

            };

            // The path is relative to the assembly directory, so the file must sit in the
            // PrecisionDrillPlans folder there; loading throws if it is missing.
            measureInfo.DrillPlanFileName = Path.Combine(AcEnvironment.AssemblyDirectory,"PrecisionDrillPlans","bage_box.xml");
            var drillPlanParser = new DrillPlanParser();
            measureInfo.DrillPlan = drillPlanParser.ParseDrillPlan(measureInfo.DrillPlanFileName);
            measureInfo.RigType.RhsEnabled = false;
            measureInfo.RigNumber = "8991 7632 00";
            measureInfo.OperatorName = "Alex Operator";
            measureInfo.MeasurePlace = "1240";
            measureInfo.Date = DateTime.Now;

            return measureInfo;
        }

        public static void FillMeasureDataWithFakeValues(MeasureData measureData)
        {
            measureData.MeasureInfo = CreateFakeMeasureInfo();

            MeasureSeries measureSeries = new MeasureSeries();

            Random rand = new Random();

            measureData.MeasureInfo.DrillPlan.Holes.Clear();

            for (int i = 1; i <= 8; i++)
            {
                // Holes lie on a diagonal, from hole 1 at (-3,-3) to hole 8 at (4,4). Each
                // deviation is uniform in [-0.15, 0.15) m on each axis.
                measureData.MeasureInfo.DrillPlan.Holes.Add(new DrillPlanHole() { Position = new AcPoint(i - 4, i - 4, 0), HoleNumber = i });

                var holeMeasure = new HoleMeasure()
                {
                    Comment = "Comment " + i,
                    Deviation = new AcPoint(rand.NextDouble() * 0.3 - 0.15, rand.NextDouble() * 0.3 - 0.15, 0),
                    Rotation = i * 10,
                    HoleNumber = i
                };
                measureSeries.HoleMeasures.Add(holeMeasure);

            }

            measureData.FinishedSeriesList.Add(measureSeries);
        }

        public static void FillTotalStationSimulatorNavigationHoles(TotalStationSimulator simulator)
        {
            // Queued in this order, ahead of any deviation point added later.
            simulator.MeasurePointsQueue.Enqueue(new AcPoint(0.0, 0.0, 0));
            simulator.MeasurePointsQueue.Enqueue(new AcPoint(4.0, 0.0, 0));
            simulator.MeasurePointsQueue.Enqueue(new AcPoint(5.0, 0.0, 0));
        }

        public static void FillTotalStationSimulatorDeviationHole(TotalStationSimulator simulator, MeasureData measureData)
        {
            var aimedHole = measureData.GetSelectedHole();

            var rand = new Random();

            var deviation = aimedHole.Position;
            var deviationNoise = new AcPoint() { X = rand.NextDouble(), Y = rand.NextDouble() };

            double noiseLimit = 0.30;

            // On average, one call in four widens the noise range to plus or minus 0.30 m.
            if (rand.NextDouble() < 0.25)
            {
                noiseLimit = 0.60;
            }

            // Limit max. measure error to 30 cm (0,3m)
            var deviationNoiseOffset = noiseLimit / 2;
            deviationNoise *= noiseLimit;
            // NextDouble is in [0,1), so after scaling and subtracting half the limit, each axis
            // lies in [-limit/2, limit/2). For example, 0.9 with a limit of 0.30 gives 0.27 - 0.15
            // = 0.12.
            deviationNoise -= new AcPoint(deviationNoiseOffset, deviationNoiseOffset);

            deviation += deviationNoise;

            // The first component is fixed at 5, the second is the negated X and the third is the
            // Y of the noisy position.
            var measurePoint = new AcPoint(5, -deviation.X, deviation.Y);

            simulator.MeasurePointsQueue.Enqueue(measurePoint);
        }
    }
}
