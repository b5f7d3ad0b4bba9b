/*
 * Modes for TMC_SetEdmMode, numbered 0 to 12 without gaps; 0 is the not-used value, and
 * default(EDM_MODE) equals it.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public enum EDM_MODE
    {
        EDM_MODE_NOT_USED = 0,
        EDM_SINGLE_TAPE = 1,
        EDM_SINGLE_STANDARD = 2,
        EDM_SINGLE_FAST = 3,
        EDM_SINGLE_LRANGE = 4,
        EDM_SINGLE_SRANGE = 5,
        EDM_CONT_STANDARD = 6,
        EDM_CONT_DYNAMIC = 7,
        EDM_CONT_REFLESS = 8,
        EDM_CONT_FAST = 9,
        EDM_AVERAGE_IR = 10,
        EDM_AVERAGE_SR = 11,
        EDM_AVERAGE_LR = 12
    }
}
