/*
 * Converts prism settings collections to and from XML. One method writes a prisms element with a
 * prism child per position, and two parsers read that layout back, one from LINQ to XML and one
 * from the DOM. Each prism carries position and type attributes, and only user-type prisms carry
 * constantinmeter. Type tags are resolved through the PrismTypeInfo table, and positions become
 * dictionary keys, so a repeated position makes Add throw.
 */
using System;
using Garvobex.TotalStation.Lib.ExtensionMethods;
using Garvobex.TotalStation.Lib.GeoCom;
using System.Xml;
using System.Xml.Linq;
using Atlas.Common.Logic;

namespace Garvobex.TotalStation.Lib.Common
{
    public static class PrismSettingsXmlHandler
    {
        public static XElement CreatePrismsElement(PrismSettingsCollection prismSettingsCollection)
        {
            XElement prisms = new XElement("prisms");

            foreach (var entry in prismSettingsCollection)
            {
                XElement prism = new XElement("prism");
                prism.SetAttributeValue("position", entry.Key);

                // Single inside GetByPrismType throws if the stored type has no entry in the
                // table; for example, a round prism at position Left yields a prism element with
                // position Left, type round and no constant attribute.
                var type = PrismTypeInfo.All.GetByPrismType(entry.Value.PrismType);
                prism.SetAttributeValue("type", type.ConfigFileTypeTag);

                if (entry.Value.PrismType == BAP_PRISMTYPE.BAP_PRISM_USER)
                    prism.SetAttributeValue("constantinmeter", entry.Value.UserPrismConstantInMeter.ToStringInvariant());

                prisms.Add(prism);
            }

            return prisms;
        }

        public static PrismSettingsCollection ParsePrisms(XElement prismsElement)
        {
            var prismSettingsCollection = new PrismSettingsCollection();

            // Descendants finds prism elements at any depth, whereas the XmlNode overload only
            // takes direct children.
            foreach (var element in prismsElement.Descendants("prism"))
            {
                // A missing type or position attribute makes Attribute return null, so reading
                // Value throws a NullReferenceException.
                var type = element.Attribute("type").Value;

                var prismTypeInfo = PrismTypeInfo.All.GetByConfigFileTag(type);

                if (prismTypeInfo == null)
                    throw new ApplicationException($"The prism type '{type}' is invalid.");

                var prismSetting = new PrismSettings(prismTypeInfo.PrismType);

                if (prismSetting.PrismType == BAP_PRISMTYPE.BAP_PRISM_USER)
                {
                    var constantInMeters = element.Attribute("constantinmeter").Value;
                    // The constant is read only for the user type; a constantinmeter attribute on
                    // any other prism is ignored.
                    prismSetting.UserPrismConstantInMeter = Parser.Double(constantInMeters);
                }

                var position = element.Attribute("position").Value;
                prismSettingsCollection.Add(position, prismSetting);
            }

            return prismSettingsCollection;
        }

        public static PrismSettingsCollection ParsePrisms(XmlNode prismsNode)
        {
            var prismSettingsCollection = new PrismSettingsCollection();

            foreach (var prismNode in prismsNode.SelectNodes("prism"))
            {
                var element = (XmlElement)prismNode;

                var primsSetting = new PrismSettings();

                var type = element.GetAttribute("type");

                var prismTypeInfo = PrismTypeInfo.All.GetByConfigFileTag(type);

                if (prismTypeInfo == null)
                    throw new ApplicationException($"The prism type '{type}' is invalid.");

                primsSetting.PrismType = prismTypeInfo.PrismType;

                if (primsSetting.PrismType == BAP_PRISMTYPE.BAP_PRISM_USER)
                {
                    var constantInMeters = element.GetAttribute("constantinmeter");
                    primsSetting.UserPrismConstantInMeter = Parser.Double(constantInMeters);
                }

                var position = element.GetAttribute("position");
                prismSettingsCollection.Add(position, primsSetting);

            }

            return prismSettingsCollection;
        }
    }
}
