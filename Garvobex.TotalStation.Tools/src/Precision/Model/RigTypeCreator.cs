/*
 * Returns two rig types in fixed order, without RHS first and with RHS second. Both use the same
 * drill plan file and differ only in their localized name and RhsEnabled.
 */
using System.Collections.Generic;
using Garvobex.TotalStation.Tools.Precision.Model;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Precision.Model
{
    public class RigTypeCreator
    {
        public List<RigType> GetRigTypes()
        {
            List<RigType> rigTypeList = new List<RigType>();

            var rigWithoutRhs = new RigType();
            rigWithoutRhs.DrillPlan = "bage_box.xml";
            rigWithoutRhs.Name = Resources.WITHOUT_RHS;
            rigWithoutRhs.RhsEnabled = false; 
            
            var rigWithRhs = new RigType();
            rigWithRhs.DrillPlan = "bage_box.xml";
            rigWithRhs.Name = Resources.WITH_RHS;
            rigWithRhs.RhsEnabled = true;

            rigTypeList.Add(rigWithoutRhs);
            rigTypeList.Add(rigWithRhs);

            return rigTypeList;
        }
    }
}
