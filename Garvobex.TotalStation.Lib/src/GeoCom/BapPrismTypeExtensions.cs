/*
 * Extension methods that sort prism types into the four user-defined ones and all others, which
 * count as predefined.
 */
using System.Collections.Generic;
using System.Linq;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public static class BapPrismTypeExtensions
    {
        private static List<BAP_PRISMTYPE> _userDefinedPrisms = new List<BAP_PRISMTYPE>()
        {
            BAP_PRISMTYPE.BAP_PRISM_USER,
            BAP_PRISMTYPE.BAP_PRISM_USER1,
            BAP_PRISMTYPE.BAP_PRISM_USER2,
            BAP_PRISMTYPE.BAP_PRISM_USER3
        };

        public static bool IsUserDefined(this BAP_PRISMTYPE prismType)
        {
            return _userDefinedPrisms.Contains(prismType);
        }

        public static bool IsPredefined(this BAP_PRISMTYPE prismType)
        {
            // Any value not in the list counts as predefined, including enum values outside the
            // defined set.
            return !IsUserDefined(prismType);
        }
    }
}
