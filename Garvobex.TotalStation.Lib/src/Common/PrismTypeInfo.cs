/*
 * Keeps a lazily built table of the supported prism types. Each entry pairs a display description
 * with the tag used in configuration files, the instrument prism type and, where one applies, an
 * RCS prism type. All and RCSApprovedPrisms both fill the table on first use; All hands out the
 * cached list itself, while RCSApprovedPrisms builds a fresh filtered list on each call. The
 * extension class looks entries up by tag or type and splits them into user-defined and predefined
 * sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvobex.TotalStation.Lib.GeoCom;

namespace Garvobex.TotalStation.Lib.Common
{
    public class PrismTypeInfo
    {
        /// <summary>
        /// Stays null until the first call of CachePrismTypeInfos, then holds the same nine entries
        /// for the life of the process.
        /// </summary>
        static List<PrismTypeInfo> _cachedPrismTypeInfos;

        public string Description { get; private set; }
        public string ConfigFileTypeTag { get; private set; }
        public BAP_PRISMTYPE PrismType { get; private set; }
        public RCS_PRISMTYPE RCSPrismType { get; private set; } 

        PrismTypeInfo()
        {
            // Object initializers run after this constructor, so entries that name an RCS type
            // override Invalid and the rest keep it.
            RCSPrismType = RCS_PRISMTYPE.Invalid;
        }

        public static List<PrismTypeInfo> All
        {
            get
            {
                CachePrismTypeInfos();
                // Returns the shared cached list, so any change a caller makes to it is seen by
                // every later lookup.
                return _cachedPrismTypeInfos;
            }
        }

        public static List<PrismTypeInfo> RCSApprovedPrisms
        {
            get
            {
                CachePrismTypeInfos();
                // Four entries qualify: the custom and round tags, plus two of the three 360
                // entries. The other five keep Invalid and are left out.
                return _cachedPrismTypeInfos.Where(x => x.RCSPrismType != RCS_PRISMTYPE.Invalid).ToList();
            }
        }

        static void CachePrismTypeInfos()
        {
            // The null check makes the table build only once; later calls return immediately.
            if (_cachedPrismTypeInfos != null)
                return;

            _cachedPrismTypeInfos = new List<PrismTypeInfo>();

            _cachedPrismTypeInfos.Add(
                new PrismTypeInfo 
                { 
                    Description = "User defined",
                    ConfigFileTypeTag = "custom",
                    PrismType = BAP_PRISMTYPE.BAP_PRISM_USER, 
                    RCSPrismType = RCS_PRISMTYPE.UserDefined
                });

            _cachedPrismTypeInfos.Add(
                new PrismTypeInfo 
                {
                    Description = "Reflection Tape", 
                    ConfigFileTypeTag = "tape", 
                    PrismType = BAP_PRISMTYPE.BAP_PRISM_TAPE 
                });

            _cachedPrismTypeInfos.Add(
                new PrismTypeInfo
                {
                    Description = "Standard Round Prism (GPR1)",
                    ConfigFileTypeTag = "round",
                    PrismType = BAP_PRISMTYPE.BAP_PRISM_ROUND,
                    RCSPrismType = RCS_PRISMTYPE.StandardRound
                });

            _cachedPrismTypeInfos.Add(
                new PrismTypeInfo 
                {
                    Description = "360° GRZ7/GRZ121",
                    ConfigFileTypeTag = "360_grz7",
                    PrismType = BAP_PRISMTYPE.BAP_PRISM_360_GRZ7,
                    RCSPrismType = RCS_PRISMTYPE.GRZ7_GRZ121_360
                });

            _cachedPrismTypeInfos.Add(
                new PrismTypeInfo 
                {
                    Description = "360° MPR122",
                    ConfigFileTypeTag = "360_mpr122",
                    PrismType = BAP_PRISMTYPE.BAP_PRISM_360_MPR122,
                    RCSPrismType = RCS_PRISMTYPE.MPR122_360
                });

            _cachedPrismTypeInfos.Add(
                new PrismTypeInfo 
                { 
                    Description = "Mini",
                    ConfigFileTypeTag = "mini",
                    PrismType = BAP_PRISMTYPE.BAP_PRISM_MINI
                });

            _cachedPrismTypeInfos.Add(
                new PrismTypeInfo 
                {
                    Description = "Mini Zero", 
                    ConfigFileTypeTag = "mini_zero", 
                    PrismType = BAP_PRISMTYPE.BAP_PRISM_MINI_ZERO 
                });

            _cachedPrismTypeInfos.Add(
                new PrismTypeInfo 
                {
                    Description = "360° Mini",
                    ConfigFileTypeTag = "360_mini",
                    PrismType = BAP_PRISMTYPE.BAP_PRISM_360_MINI
                });

            _cachedPrismTypeInfos.Add
                (new PrismTypeInfo
                {
                    Description = "NDS Reflection Tape",
                    ConfigFileTypeTag = "tape_nds",
                    PrismType = BAP_PRISMTYPE.BAP_PRISM_NDS_TAPE
                });
        }
    }

    public static class PrismTypeInfoListExtensions
    {
        public static PrismTypeInfo GetByConfigFileTag(this List<PrismTypeInfo> list, string configFileTag)
        {
            // The comparison is exact and case-sensitive, and an unknown tag returns null, which
            // both XML parsers turn into an ApplicationException.
            return list.FirstOrDefault(x => x.ConfigFileTypeTag == configFileTag);
        }

        public static PrismTypeInfo GetByPrismType(this List<PrismTypeInfo> list, BAP_PRISMTYPE prismType)
        {
            // Single throws an InvalidOperationException when no entry has the type; each type
            // appears once in the table, so types listed there always resolve.
            return list.Single(x => x.PrismType == prismType);
        }

        public static List<PrismTypeInfo> GetUserDefinedPrismInfos(this List<PrismTypeInfo> list)
        {
            return list.Where(x => x.PrismType.IsUserDefined()).ToList();
        }

        public static List<PrismTypeInfo> GetPredefinedPrismInfos(this List<PrismTypeInfo> list)
        {
            return list.Where(x => x.PrismType.IsPredefined()).ToList();
        }
    }
}
