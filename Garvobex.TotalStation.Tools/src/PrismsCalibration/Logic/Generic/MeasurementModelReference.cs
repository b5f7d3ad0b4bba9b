namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    /// <summary>
    /// Used to hold a reference to the MeasuramentModel for PreMeasure.
    /// This allows it to be replaced for StateHandler without new MeasurementModels existing.
    /// </summary>
    public class MeasurementModelReference
    {
        public string StoragePath { get; set; }
        public MeasurementModel Model { get; set;  }

        /// <summary>
        /// Throws InvalidCastException when Model has another type, and returns null when Model is
        /// null.
        /// </summary>
        public T ModelAs<T>() where T : MeasurementModel
        {
            return (T)Model;
        }
    }
}
