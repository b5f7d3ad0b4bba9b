/*
 * Finds the first boom index and RHS usage combination that MeasureData does not yet have a series
 * for, and returns a new series set up for it. Boom indexes 0 to 3 are tried with RhsUsage.None
 * first. When RHS is enabled, the same indexes are then tried with Empty and then Full. Success is
 * false once every combination is taken.
 */
using Garvobex.TotalStation.Tools.Deflection.Logic.Settings;
using Garvobex.TotalStation.Tools.Deflection.Model;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
   public class FakeMeasureSeriesCreatorResult
   {
      /// <summary>
      /// False if no measure series was found. 
      /// </summary>
      public bool Success { get; set; }
      public MeasureSeries MeasureSeries { get; set; }
   }
   public class FakeMeasureSeriesCreator
   {
      private readonly MeasureData _measureData;
      private MeasureSeries _measureSeries;
      public FakeMeasureSeriesCreator(MeasureData measureData)
      {
         _measureData = measureData;
      }
     
      public FakeMeasureSeriesCreatorResult Create()
      {
         var result = new FakeMeasureSeriesCreatorResult();
         _measureSeries = new MeasureSeries(_measureData.MeasureInfo.RigDistances) { RhsUsage = RhsUsage.None, BoomIndex = 0 };

         // Each combination that already exists moves the search to the next one.
         while (_measureData.CheckIfMeasureSeriesSetupExists(_measureSeries))
         {
            if (NextConfiguration())
            {
               continue;
            }
            else
            {
               result.Success = false;
               return result;
            }
         }

         result.Success = true;
         result.MeasureSeries = _measureSeries;
         return result;
      }
      private bool NextConfiguration()
      {
         _measureSeries.BoomIndex++;
         // After boom index 3, the index wraps to 0 and the RHS usage moves on. For example, None
         // with index 3 becomes Empty with index 0.
         if (_measureSeries.BoomIndex > 3)
         {
            _measureSeries.BoomIndex = 0;
            return NextRhs();
         }
         else
         {
            return true;
         }
      }
      private bool NextRhs()
      {
         // With RHS disabled only None is tried, so at most four combinations exist.
         if (!_measureData.MeasureInfo.RigDistances.RhsEnabled)
         {
            return false;
         }
         else
         {
            if (_measureSeries.RhsUsage == RhsUsage.None)
            {
               _measureSeries.RhsUsage = RhsUsage.Empty;
               return true;
            }
            else if (_measureSeries.RhsUsage == RhsUsage.Empty)
            {
               _measureSeries.RhsUsage = RhsUsage.Full;
               return true;
            }
            else
            {
               // Full was the last RHS usage, so the search ends without a free combination.
               return false;
            }
         }
      }
   }
}
