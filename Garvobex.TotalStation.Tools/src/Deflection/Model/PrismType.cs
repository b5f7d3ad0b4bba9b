/*
 * Explicit values 0 and 1 keep the numbers fixed if they are stored or cast.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    public enum PrismType
    {
        Boom = 0,
        Feed = 1
    }
}
