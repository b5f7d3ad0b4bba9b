/*
 * Prism types sent to BAP_SetPrismType and BAP_SetPrismType2. The last members are aliases that
 * share existing values, so ToString may print either name for those values.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public enum BAP_PRISMTYPE
    {
        BAP_PRISM_ROUND = 0,
        BAP_PRISM_MINI = 1,
        BAP_PRISM_TAPE = 2,
        BAP_PRISM_360_GRZ7 = 3,
        BAP_PRISM_USER1 = 4,
        BAP_PRISM_USER2 = 5,
        BAP_PRISM_USER3 = 6,
        BAP_PRISM_360_MINI = 7,
        BAP_PRISM_MINI_ZERO = 8,
        BAP_PRISM_USER = 9,
        BAP_PRISM_NDS_TAPE = 10,
        /// <summary>
        /// No member has the value 11; the named values jump from 10 to 12.
        /// </summary>
        BAP_PRISM_360_MPR122 = 12,
        // Other names the tools use for the same instrument values.
        UserPrism = BAP_PRISM_USER,
        MiniPrism = BAP_PRISM_MINI,
        MINIPRISM = BAP_PRISM_MINI,
        BAP_PRISMTYPE_MINI = BAP_PRISM_MINI,
        BAP_REFLECTIVE_TAPE = BAP_PRISM_TAPE,
        MultiprismHighAccuracy = BAP_PRISM_360_GRZ7,
        BAP_PRISM_WIDE = BAP_PRISM_360_GRZ7,
    }
}
