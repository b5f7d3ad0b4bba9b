using System;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Precision;
using Garvobex.TotalStation.Tools.Precision.Logic;
using Garvobex.TotalStation.Tools.Precision.Model;
using Garvobex.TotalStation.Lib.UserControls.Validation;
using Garvobex.TotalStation.Lib.UserControls.Utils;
using System.IO;
using Atlas.Common.Utils;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Precision.Forms
{
    public partial class NewMeasurementForm : Form
    {
        ValidateController _validateController = new ValidateController();

        public NewMeasurementForm()
        {
            InitializeComponent();

            // For validation colors etc
            _validateController.AttachRequiredField(textBoxDrillPlan, Tools.Properties.Resources.REQUIRED_FIELD, true);
            _validateController.AttachRequiredField(textBoxMeasurePlace, Tools.Properties.Resources.REQUIRED_FIELD, true);
            _validateController.AttachRequiredField(textBoxOperatorName, Tools.Properties.Resources.REQUIRED_FIELD, true);
            _validateController.AttachRequiredField(textBoxRigNumber, Tools.Properties.Resources.REQUIRED_FIELD, true);

            
            // The placeholder must stay at index 0, because the OK and selection handlers treat
            // index 0 as "no rig type" and cast every other item to ComboBoxItem<RigType>.
            comboBoxRigType.Items.Add(Tools.Properties.Resources.SELECT + "...");  
            // Load all avail rigtypes into combobox
            foreach (RigType rigType in new RigTypeCreator().GetRigTypes())
            {
                comboBoxRigType.Items.Add(new ComboBoxItem<RigType>(rigType.Name, rigType));
            }
            // This fires SelectedIndexChanged, but the handler skips index 0, so the drill plan
            // box starts empty and the required-field check catches it.
            comboBoxRigType.SelectedIndex = 0;
        }

        /// <summary>
        /// Checked all user input, and also try to load the drillplan. If fails, an error message is shown to user.
        /// If drillplan is ok, the dialog is closed and result is cantained in this.MeasureInfo
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Check that all controls have correct values entered.
            if (_validateController.ValidateControls() == false)
            {
                // Returning without setting DialogResult keeps the dialog open.
                return;
            }
            
            // But first ensure that a value in the rigtype combobox is selected... 
            if (comboBoxRigType.SelectedIndex == 0)
            {
                MessageBox.Show(Tools.Properties.Resources.SELECT_RIG_TYPE);
                return;
            }

            this._measureInfo = new MeasureInfo();
            this._measureInfo.RigType = ((ComboBoxItem<RigType>)comboBoxRigType.SelectedItem).Value;
            this._measureInfo.RigNumber = textBoxRigNumber.Text.Trim();
            this._measureInfo.Date = dateTimePickerDate.Value;
            this._measureInfo.OperatorName = textBoxOperatorName.Text.Trim();
            this._measureInfo.MeasurePlace = textBoxMeasurePlace.Text.Trim();
            this._measureInfo.DrillPlanFileName = textBoxDrillPlan.Text;

         
            // Try to load drill plan...
            try
            {
                 DrillPlanParser drillPlanParser = new DrillPlanParser();
                 // Any exception from parsing keeps the dialog open so the user can correct the
                 // path.
                 this._measureInfo.DrillPlan = drillPlanParser.ParseDrillPlan(_measureInfo.DrillPlanFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to load drillplan.\r\n\r\nAdditional info:" + ex.Message);
                return;
            }

            // Everything is done, return OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// After dialog is closed, call this property to find what user entered.
        /// </summary>
        public MeasureInfo MeasureInfo
        {
            // Null until OK has got past validation and the rig type check.
            get { return _measureInfo; }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private MeasureInfo _measureInfo;

        private void comboBoxRigType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRigType.SelectedIndex != 0)
            {
                RigType rigType = ((ComboBoxItem<RigType>)comboBoxRigType.SelectedItem).Value;
                string drillPlan = rigType.DrillPlan;
                // Choosing a rig type overwrites any path picked with Browse, pointing at the
                // bundled plan under PrecisionDrillPlans beside the assembly.
                textBoxDrillPlan.Text = System.IO.Path.Combine(AcEnvironment.AssemblyDirectory, "PrecisionDrillPlans", drillPlan);
            }

        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "IREDES Drill plan (*.xml)|*.xml";
            ofd.Multiselect = false;
            // The box can still be edited by hand afterwards, so a missing file only surfaces when
            // OK parses it.
            ofd.CheckFileExists = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                textBoxDrillPlan.Text = ofd.FileName;
            }
        }
    }
}
