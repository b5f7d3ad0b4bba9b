/*
 * Converts rig distance sets between XML and RigDistances objects, in both directions. Parse reads
 * each rigdistance element's boom type, RHS flag and comma-separated boom and feed distances.
 * CreateRigDistancesElement writes the same shape back, with lower-case booleans and four-decimal
 * invariant numbers, so its output parses again.
 */
using Garvobex.TotalStation.Tools.Deflection.Model;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Xml.Linq;
using System;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    public class RigDistanceParser
    {
        public List<RigDistances> Parse(XElement rigDistancesNode)
        {
            var parsedRigDistances = new List<RigDistances>();

            // Descendants matches rigdistance elements at any depth; if none are found, an empty
            // list is returned.
            foreach (var rigDistanceNode in rigDistancesNode.Descendants("rigdistance"))
            {
                RigDistances rigDistances = new RigDistances();

                // A missing attribute makes Attribute return null, so reading Value throws; a flag
                // that Boolean.Parse does not accept also throws.
                rigDistances.BoomType = rigDistanceNode.Attribute("boomtype").Value;

                string rhsEnabledStr = rigDistanceNode.Attribute("rhsenabled").Value;
                rigDistances.RhsEnabled = Boolean.Parse(rhsEnabledStr);

                // Only the first boom element is read; First throws if there is none.
                var boomValues = rigDistanceNode.Descendants("boom").First().Value;
                var boomDistances = ParseToDoubleArray(boomValues);
                rigDistances.BoomDistances.AddRange(boomDistances);

                var feedValues = rigDistanceNode.Descendants("feed").First().Value;
                var feedDistances = ParseToDoubleArray(feedValues);
                rigDistances.FeedDistances.AddRange(feedDistances);

                parsedRigDistances.Add(rigDistances);
            }
            return parsedRigDistances;
        }

        private double[] ParseToDoubleArray(string str)
        {
            // Splits on commas only, and double.Parse tolerates the spaces around each value, so
            // "0, 0.45, 0.9" gives 0, 0.45 and 0.9. An empty value throws, and the invariant
            // culture fixes '.' as the decimal separator.
            var values = str.Trim().Split(",".ToCharArray());
            var doubles = new double[values.Length];

            for (var index = 0; index < values.Length; index++)
            {
                doubles[index] = double.Parse(values[index], CultureInfo.InvariantCulture);
            }

            return doubles;
        }

        public XElement CreateRigDistancesElement(List<RigDistances> rigDistances)
        {
            var rigDistancesNode = new XElement("rigdistances");

            foreach (var item in rigDistances)
            {
                var rigDistanceNode = new XElement("rigdistance");

                rigDistanceNode.SetAttributeValue("boomtype", item.BoomType);
                // Writes lower-case true or false, which Boolean.Parse reads back.
                rigDistanceNode.SetAttributeValue("rhsenabled", item.RhsEnabled.ToString().ToLowerInvariant());

                var boomNodeValue = "";
                foreach (var boomDistance in item.BoomDistances)
                {
                    boomNodeValue += boomDistance.ToStringInvariant("0.0000") + ", ";
                }
                var boomNode = new XElement("boom");
                // TrimEnd removes the trailing separator, so "0.0000, 0.4500, " becomes "0.0000,
                // 0.4500"; an empty list writes an empty element.
                boomNode.Value = boomNodeValue.TrimEnd(", ".ToCharArray());
                rigDistanceNode.Add(boomNode);

                var feedNodeValue = "";
                foreach (var feedDistance in item.FeedDistances)
                {
                    feedNodeValue += feedDistance.ToStringInvariant("0.0000") + ", ";
                }
                var feedNode = new XElement("feed");
                feedNode.Value = feedNodeValue.TrimEnd(", ".ToCharArray());
                rigDistanceNode.Add(feedNode);

                rigDistancesNode.Add(rigDistanceNode);
            }
            return rigDistancesNode;           
        }
    }
}
