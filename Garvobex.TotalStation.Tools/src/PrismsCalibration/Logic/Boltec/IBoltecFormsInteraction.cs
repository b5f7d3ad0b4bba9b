namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    public interface IBoltecFormsInteraction
    {
        /// <summary>
        /// Shows a dialog where the user have to provide the prism offset measured by them in mm
        /// </summary>
        /// <returns> Offset measured outside the toolbox </returns>
        double GetOffsetInMillimeter();
    }
}
