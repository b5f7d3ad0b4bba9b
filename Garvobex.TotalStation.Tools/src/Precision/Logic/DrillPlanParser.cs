/*
 * Reads a drill plan XML file and returns a DrillPlan holding every hole whose type is not
 * Reference, each with its start point and integer hole id.
 */
using System.Globalization;
using System.Xml;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.Precision.Model;

namespace Garvobex.TotalStation.Tools.Precision.Logic
{
    public class DrillPlanParser
    {
        public DrillPlan ParseDrillPlan(string fileName)
        {
            XmlDocument targetDrillPlanFile = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities that the file
            // references.
            targetDrillPlanFile.XmlResolver = null;
            var xmlnsManager = new XmlNamespaceManager(targetDrillPlanFile.NameTable);
            xmlnsManager.AddNamespace("Def", "http://www.iredes.org/xml/DrillRig");
            xmlnsManager.AddNamespace("IR", "http://www.iredes.org/xml");
            targetDrillPlanFile.Load(fileName);

            // get node with the main drilpln in targetfile

            XmlNode DRPRootNode = targetDrillPlanFile.SelectSingleNode("Def:DRPPlan", xmlnsManager);
            // A path starting with // searches the whole document, not only below the node it is
            // called on. The hole query works the same way, so holes are collected from anywhere
            // in the file.
            XmlNode DrillPlanNode = DRPRootNode.SelectSingleNode("//Def:DrillPlan", xmlnsManager);
            DrillPlan drillPlan = new DrillPlan();
            // loop though each drillhole in the targetfile and get all values that is needed
            foreach (XmlNode holeNode in DrillPlanNode.SelectNodes("//Def:Hole", xmlnsManager))
            {
                // Compared after trimming and case-sensitively. If a hole lacks any queried
                // element, SelectSingleNode returns null and the InnerText access throws.
                string typeOfHole = holeNode.SelectSingleNode("Def:TypeOfHole", xmlnsManager).InnerText.Trim();
                if (typeOfHole != "Reference")
                {
                    string x_value = holeNode.SelectSingleNode("Def:StartPoint/IR:PointX", xmlnsManager).InnerText;
                    string z_value = holeNode.SelectSingleNode("Def:StartPoint/IR:PointZ", xmlnsManager).InnerText;
                    string y_value = holeNode.SelectSingleNode("Def:StartPoint/IR:PointY", xmlnsManager).InnerText;
                    DrillPlanHole hole = new DrillPlanHole();
                    // File Z becomes the second coordinate and file Y the third, so the plan's X/Z
                    // pair is what the drawer plots as X/Y. Invariant culture makes '.' the
                    // decimal separator regardless of locale.
                    hole.Position = new AcPoint(double.Parse(x_value, CultureInfo.InvariantCulture), double.Parse(z_value, CultureInfo.InvariantCulture), double.Parse(y_value, CultureInfo.InvariantCulture));
                    hole.HoleNumber = System.Convert.ToInt32(holeNode.SelectSingleNode("Def:HoleId", xmlnsManager).InnerText);
                    drillPlan.Holes.Add(hole);
                }
            }
            return drillPlan;
        }
    }
}
