/*
 * Builds an IREDES fixpoint XML file from a template stored in the resources. SaveTo stamps the
 * create and close dates, writes the point count, inserts one FixPoint element per point directly
 * after the NumberOfFixPoints node, and saves the result as FixPoints.xml in the given folder.
 * Drill-rig elements use DefaultNamespace, while dates and coordinate components use
 * IredesNamespace. Every getter and setter works on the first matching node in the parsed
 * template. If a node is missing, GetNode returns null and the access throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Atlas.Common;
using Atlas.Common.AcMath;
using Atlas.Common.Extensions;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint.Export
{
    public class FixPointsExporter
    {
        private const string DefaultNamespace = "http://www.iredes.org/xml/DrillRig";
        private const string IredesNamespace = "http://www.iredes.org/xml";
        /// <summary>
        /// Parsed once per instance and changed in place by every setter and by SaveTo.
        /// </summary>
        private readonly XDocument _document;
        private readonly string _exportFileName;

        public FixPointsExporter()
        {
            var fileContent = Resources.FixPointsTemplate;
            _document = XDocument.Parse(fileContent);
            _exportFileName = "FixPoints.xml";
        }

        public string FileName
        {
            get { return _exportFileName; }
        }

        public XDocument ReadFile()
        {
            return _document;
        }

        public DateTime GetCreationDate()
        {
            return DateTime.Parse(GetNode("FileCreateDate", IredesNamespace).Value);
        }

        private XElement GetNode(string nodeName, string namespaceName)
        {
            var name = XName.Get(nodeName, namespaceName);
            // Returns the first match in document order, or null if the template lacks the node.
            return _document.Descendants(name).FirstOrDefault();
        }

        public void SetCreationDate(DateTime newDate)
        {
            GetNode("FileCreateDate", IredesNamespace).Value = newDate.ToISO8601();
        }

        public void SetCloseDate(DateTime newDate)
        {
            GetNode("FileCloseDate", IredesNamespace).Value = newDate.ToISO8601();
        }

        public DateTime GetCloseDate()
        {
            return DateTime.Parse(GetNode("FileCloseDate", IredesNamespace).Value);
        }

        public void SetNumberOfFixPoints(int numberOfFixpoints)
        {
            GetNode("NumberOfFixPoints", DefaultNamespace).Value = numberOfFixpoints.ToString();
        }

        public int GetNumberOfFixPoints()
        {
            return int.Parse(GetNode("NumberOfFixPoints", DefaultNamespace).Value);
        }

        /// <summary>
        /// Builds one FixPoint element. For number 2 this gives FixPointID 2 and DisplayName
        /// "FP.2". Coordinates come from the point, Direction is always 0.000 on all three axes,
        /// Origin is "Office", and FixPointType and Comment are left empty.
        /// </summary>
        public XElement CreateFixPoint(AcPoint fixPoint, int fixPointNumber)
        {
            var fixPointElement = XName.Get("FixPoint", DefaultNamespace);
            var fixPointIdElement = XName.Get("FixPointID", DefaultNamespace);
            var displayNameElement = XName.Get("DisplayName", DefaultNamespace);
            var pointCoordElement = XName.Get("PointCoord", DefaultNamespace);
            // Coordinate components go in the IREDES namespace even though their parent PointCoord
            // is in the drill-rig namespace.
            var pointXElement = XName.Get("PointX", IredesNamespace);
            var pointYElement = XName.Get("PointY", IredesNamespace);
            var pointZElement = XName.Get("PointZ", IredesNamespace);
            var pointCoordChildren = new[]
                                     {
                                         new XElement(pointXElement, GetThreeDecimals(fixPoint.X)),
                                         new XElement(pointYElement, GetThreeDecimals(fixPoint.Y)),
                                         new XElement(pointZElement, GetThreeDecimals(fixPoint.Z))
                                     };

            var fixPointTypeElement = XName.Get("FixPointType", DefaultNamespace);
            var directionElement = XName.Get("Direction", DefaultNamespace);
            var directionPointXElement = XName.Get("PointX", IredesNamespace);
            var directionPointYElement = XName.Get("PointY", IredesNamespace);
            var directionPointZElement = XName.Get("PointZ", IredesNamespace);
            var directionChildren = new[]
                                    {
                                        new XElement(directionPointXElement, GetThreeDecimals(0)),
                                        new XElement(directionPointYElement, GetThreeDecimals(0)),
                                        new XElement(directionPointZElement, GetThreeDecimals(0))
                                    };

            var originElement = XName.Get("Origin", DefaultNamespace);
            var commentElement = XName.Get("Comment", DefaultNamespace);
            return new XElement(fixPointElement,
                                new XElement(fixPointIdElement, fixPointNumber),
                                new XElement(displayNameElement, "FP." + fixPointNumber),
                                new XElement(pointCoordElement, pointCoordChildren),
                                new XElement(fixPointTypeElement),
                                new XElement(directionElement, directionChildren),
                                new XElement(originElement, "Office"),
                                new XElement(commentElement)
                );
        }

        public string GetThreeDecimals(double value)
        {
            // The format "#0.000" keeps at least one integer digit and exactly three decimals. For
            // example, 0.5 gives "0.500" and 1.23456 rounds to "1.235".
            return value.ToStringInvariant("#0.000");
        }

        public void SaveTo(List<AcPoint> fixPoints, string savePath)
        {
            // The same timestamp is used for both the create and the close date.
            var currentDateTime = DateTime.Now;
            SetCreationDate(currentDateTime);
            SetCloseDate(currentDateTime);

            SetNumberOfFixPoints(fixPoints.Count);

            // Each call inserts another set of FixPoint elements into the same in-memory document,
            // so one instance is meant to be saved once.
            InsertFixpoints(fixPoints);

            _document.Save(Path.Combine(savePath, _exportFileName));
        }

        private void InsertFixpoints(List<AcPoint> fixPoints)
        {
            var pointsCount = fixPoints.Count;
            var afterNode = GetNode("NumberOfFixPoints", DefaultNamespace);
            // The loop runs backwards because each element is added directly after
            // NumberOfFixPoints, which pushes earlier insertions down. For 3 points it inserts
            // FP.3, then FP.2, then FP.1, so the file ends up in the order 1, 2, 3.
            for (var pointIndex = pointsCount - 1; pointIndex >= 0; pointIndex--)
            {
                var acPoint = fixPoints[pointIndex];
                var fixPointElement = CreateFixPoint(acPoint, pointIndex + 1);
                afterNode.AddAfterSelf(fixPointElement);
            }
        }
    }
}
