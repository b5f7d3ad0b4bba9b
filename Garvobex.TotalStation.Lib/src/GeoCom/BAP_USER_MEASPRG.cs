/*
 * Measurement program for BAP_SetMeasPrg: values 0–3 are the SINGLE variants, 4–6 the CONT
 * variants and 7–9 the AVG variants.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public enum BAP_USER_MEASPRG
    {
        BAP_SINGLE_REF_STANDARD = 0,
        BAP_SINGLE_REF_FAST = 1,
        BAP_SINGLE_REF_VISIBLE = 2,
        BAP_SINGLE_RLESS_VISIBLE = 3,
        BAP_CONT_REF_STANDARD = 4,
        BAP_CONT_REF_FAST = 5,
        BAP_CONT_RLESS_VISIBLE = 6,
        BAP_AVG_REF_STANDARD = 7,
        BAP_AVG_REF_VISIBLE = 8,
        BAP_AVG_RLESS_VISIBLE = 9
    }
}
