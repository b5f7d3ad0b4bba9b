using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Deflection.Model;
using System.Collections.Generic;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    /// <summary>
    /// A simulation of a full deflection measurement series with values (actually both equip values and simulator values)
    /// </summary>
    public class FakeValues
    {
        /// <summary>
        /// Do NOT change these values! tests rely on it!
        /// </summary>
        private static readonly int[][] BoomDeflection = new[]
        {
            new[] { 0, 2, 5, 6, 8 },
            new[] { 8, 7, 9, 11, 14 },
            new[] { 12, 15, 18, 21, 24 },
            new[] { 25, 28, 33, 33, 37 },
            new[] { 40, 44, 49, 50, 55 }
        };

        /// <summary>
        /// Do NOT change these values! tests rely on it!
        /// </summary>
        private static readonly int[][] FeedDeflection = new[]
        {
            new[] { 0,  9, 17, 24, 37 },
            new[] { 13, 20, 30, 40, 56 },
            new[] { 30, 41, 53, 69, 89 },
            new[] { 54, 66, 81, 99, 117 },
            new[] { 80, 97, 140, 134, 164 }
        };

        /// <summary>
        /// A slightly different matrix that shows error difference
        /// </summary>
        private static readonly int[][] FeedDeflectionOriginal = new[]
        {
            new[] { 0,  9, 17, 24, 37 },
            new[] { 13, 20, 30, 40, 56 },
            new[] { 30, 41, 53, 69, 89 },
            new[] { 54, 66, 81, 99, 117 },
            new[] { 80, 97, 120, 134, 164 }
        };

        /// <summary>
        /// Queues four full series of 25 positions with two points each, boom before feed, so the
        /// simulator holds 200 points in measuring order.
        /// </summary>
        public static void FillSimulatorWithFakeValues(TotalStationSimulator simulator)
        {
            for (int serie = 0; serie < 4; serie++)
            {
                FillForEachSerie(simulator);
            }
        }

        /// <summary>
        /// Do foreach serie
        /// </summary>
        /// <param name="simulator"></param>
        private static void FillForEachSerie(TotalStationSimulator simulator)
        {
            for (int boomIndex = 0; boomIndex < 5; boomIndex++)
            {
                FillForEachBoom(simulator, boomIndex);
            }
        }

        /// <summary>
        /// Do foreach boom in series
        /// </summary>
        /// <param name="simulator"></param>
        /// <param name="boomIndex"></param>
        private static void FillForEachBoom(TotalStationSimulator simulator, int boomIndex)
        {
            for (int feedIndex = 0; feedIndex < 5; feedIndex++)
            {
                EnquePoint(simulator, boomIndex, feedIndex);
            }
        }

        /// <summary>
        /// Adds exactly two points per position, boom then feed, including at 0,0, so the queue
        /// stays paired with the measuring order.
        /// </summary>
        private static void EnquePoint(TotalStationSimulator simulator, int boomIndex, int feedIndex)
        {
            // Check index 0,0 first to avoid navigating to the boom in weird spot
            if (boomIndex == 0 && feedIndex == 0)
            {
                // A boom point at 5,0,0 and a feed point at the origin, once stored at index 0,0,
                // give PositionCalculations a boom-to-feed direction of (-5, 0, 0).
                simulator.MeasurePointsQueue.Enqueue(new AcPoint(5, 0, 0));
                simulator.MeasurePointsQueue.Enqueue(new AcPoint(0, 0, 0));
                return;
            }
            else
            {
                EnqueuePoint(BoomDeflection[boomIndex][feedIndex], simulator);
                EnqueuePoint(FeedDeflection[boomIndex][feedIndex], simulator);
            }
        }

        private static void EnqueuePoint(int deflection, TotalStationSimulator simulator)
        {
            // Table values are thousandths and become a negative Z, e.g. 37 gives Z = -0.037.
            var cableDeflectionDistance = (double)deflection / 1000;
            var acPoint = new AcPoint { Z = -cableDeflectionDistance };
            simulator.MeasurePointsQueue.Enqueue(acPoint);
        }

        /// <summary>
        /// Indices must be 0 to 4 or the lookup throws, and any prism type other than Boom reads
        /// the feed table. Example: Boom at 1,2 is 9, returned as -0.009, the same Z that
        /// EnqueuePoint queues.
        /// </summary>
        public static double GetFakeDeflection(int boomIndex, int feedIndex, PrismType prismType)
        {
            var matrix = prismType == PrismType.Boom ? BoomDeflection : FeedDeflection;
            var cableDeflectionDistance = (double)matrix[boomIndex][feedIndex] / 1000;
            return -cableDeflectionDistance;
        }

        public static MeasureData CreateFakeMeasureData()
        {
            var measureData = new MeasureData();
            var measureInfo = CreateFakeMeasureInfo();
            measureData.MeasureInfo = measureInfo;
            return measureData;
        }

        public static MeasureInfo CreateFakeMeasureInfo()
        {
            var rigDistances = CreateFakeRigDistances();
            return new MeasureInfo(rigDistances)
            {
                BoomType = "BUT35",
                RigNumber = "8991 7632 00",
                OperatorName = "Test Operator",
                MeasurePlace = "1240",
                Date = System.DateTime.Now
            };
        }

        /// <summary>
        /// Five boom and five feed distances match the 5 by 5 tables; CreateFakeMeasureSeries
        /// indexes the tables by these counts, so longer lists would throw.
        /// </summary>
        public static RigDistances CreateFakeRigDistances()
        {
            return new RigDistances()
            {
                BoomDistances = new List<double> { 0.000, 0.625, 1.250, 1.875, 2.500 },
                FeedDistances = new List<double> { 0.000, 0.450, 0.900, 1.350, 1.800 },
                RhsEnabled = false,
                BoomType = "BUT45"
            };
        }

        public static MeasureSeries CreateFakeMeasureSeries(int currentBoomIndex = 0)
        {
            return CreateFakeMeasureSeries(currentBoomIndex, RhsUsage.None);
        }

        public static MeasureSeries CreateFakeMeasureSeries(int currentBoomIndex, RhsUsage rhsUsage)
        {
            var rigDistances = CreateFakeRigDistances();
            var series = new MeasureSeries(rigDistances) { BoomIndex = currentBoomIndex, RhsUsage = rhsUsage };
            // Every position is filled and flagged measured, so the series reads as complete;
            // angles are left at a fresh MeasureAngleResult.
            for (var boomIndex = 0; boomIndex < rigDistances.BoomDistances.Count; boomIndex++)
            {
                for (var feedIndex = 0; feedIndex < rigDistances.FeedDistances.Count; feedIndex++)
                {
                    series.Measures[boomIndex][feedIndex].BoomData.Position.Z = FakeValues.GetFakeDeflection(boomIndex, feedIndex, PrismType.Boom);
                    series.Measures[boomIndex][feedIndex].FeedData.Position.Z = FakeValues.GetFakeDeflection(boomIndex, feedIndex, PrismType.Feed);

                    series.Measures[boomIndex][feedIndex].BoomData.Angles = new MeasureAngleResult();
                    series.Measures[boomIndex][feedIndex].FeedData.Angles = new MeasureAngleResult();

                    series.Measures[boomIndex][feedIndex].BoomData.IsMeasured = true;
                    series.Measures[boomIndex][feedIndex].FeedData.IsMeasured = true;
                }
            }
            return series;
        }

        /// <summary>
        /// Use when selecting a new state that will do measurement instantly
        /// This will only be used when running in simulation mode, not actual In the real world
        /// The idea is that every time the next measurement will start, i.e every time the Ready button in the ui will be enabled, we are
        /// executing this to be prepared for the next measurement
        /// </summary>
        /// <param name="simulator"></param>
        /// <param name="boomIndex"></param>
        /// <param name="feedIndex"></param>
        /// <param name="state"></param>
        public static void AddSimulatorValueBasedOnSelectedMeasure(TotalStationSimulator simulator, int boomIndex, int feedIndex, DeflectionState state)
        {
            // Inside the 5 by 5 tables the stored values are used; any index of 5 or more switches
            // to the 10 by 10 extrapolated tables, so indices must stay below 10 and never be
            // negative.
            if (boomIndex < 5 && feedIndex < 5)
            {
                // At 0,0 only the prism about to be measured is queued; for any other state both
                // points go in, boom first.
                if (boomIndex == 0 && feedIndex == 0)
                {
                    if (state == DeflectionState.MeasureBoomPrism)
                    {
                        simulator.MeasurePointsQueue.Enqueue(new AcPoint(5, 0, 0));
                    }
                    else if (state == DeflectionState.MeasureFeedPrism)
                    {
                        simulator.MeasurePointsQueue.Enqueue(new AcPoint(0, 0, 0));
                    }
                    else
                    {
                        simulator.MeasurePointsQueue.Enqueue(new AcPoint(5, 0, 0));
                        simulator.MeasurePointsQueue.Enqueue(new AcPoint(0, 0, 0));
                    }
                }
                else
                {
                    EnqueuePoint(BoomDeflection[boomIndex][feedIndex], simulator);
                    EnqueuePoint(FeedDeflection[boomIndex][feedIndex], simulator);
                }
            }
            else
            {
                EnqueuePoint(InterpolateArray(BoomDeflection)[boomIndex, feedIndex], simulator);
                // Feed values past the table come from FeedDeflectionOriginal, which differs from
                // FeedDeflection only at 4,2 (120 instead of 140).
                EnqueuePoint(InterpolateArray(FeedDeflectionOriginal)[boomIndex, feedIndex], simulator);
            }
        }

        /// <summary>
        /// make a 10 x 10 int array that is padded with the existing array and then linearly extrapolated
        /// from the last two values in each row and column
        /// </summary>
        /// <param name="originalArray"></param>
        /// <returns></returns>
        private static int[,] InterpolateArray(int[][] originalArray)
        {
            // Four passes in this order: copy the 5 by 5 block, extend the first five rows right,
            // extend the first five columns down, then extend rows 5 to 9 right. The last pass
            // reads columns 3 and 4 of those rows, so it must follow the third.
            var interpolatedArray = new int[10, 10];

            for (var i = 0; i < 5; i++)
            {
                for (var k = 0; k < 5; k++)
                {
                    interpolatedArray[i, k] = originalArray[i][k];
                }
            }

            for (var i = 0; i < 5; i++)
            {
                for (var j = 5; j < 10; j++)
                {
                    // Each new cell repeats the step of the last two: boom row 0 ends 6, 8, so
                    // column 5 is 10 and column 6 is 12.
                    interpolatedArray[i, j] = interpolatedArray[i, j - 1] + (interpolatedArray[i, j - 1] - interpolatedArray[i, j - 2]);
                }
            }

            for (var i = 5; i < 10; i++)
            {
                for (var j = 0; j < 5; j++)
                {
                    // Boom column 0 has 25 and 40 in rows 3 and 4, so row 5 is 55 and row 6 is 70.
                    interpolatedArray[i, j] = interpolatedArray[i - 1, j] + (interpolatedArray[i - 1, j] - interpolatedArray[i - 2, j]);
                }
            }

            for (var i = 5; i < 10; i++)
            {
                for (var j = 5; j < 10; j++)
                {
                    interpolatedArray[i, j] = interpolatedArray[i, j - 1] + (interpolatedArray[i, j - 1] - interpolatedArray[i, j - 2]);
                }
            }

            return interpolatedArray;
        }
    }
}
