namespace Garvobex.TotalStation.Lib.GeoCom
{
    /// <summary>
    /// The members have no explicit values, so they are 0, 1 and 2 in this order. Reordering them
    /// changes what is sent.
    /// </summary>
    public enum TMC_INCLINE_PRG
    {
        /// <summary>
		/// <br />Measured inclination.</br>
		/// </summary>
        TMC_MEA_INC,
        /// <summary>
        /// <br />Automatic selection between TMC_MEA_INC and TMC_PLANE_INC dependent of instrument stand.</br>
        /// </summary>
        TMC_AUTO_INC,
        /// <summary>
        /// <br />Plane defined by instrument stand.</br>
        /// </summary>
        TMC_PLANE_INC
    }
}
