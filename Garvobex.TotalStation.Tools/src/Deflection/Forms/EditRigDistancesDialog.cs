/*
 * Edits one RigDistances object in place: setting RigDistances fills the name box, RHS checkbox
 * and both distance lists, and an accepted OK writes the control values back into that same
 * object. OK is accepted only if the name is filled in and both lists hold at least 4 values and
 * the same number of values. Otherwise the dialog stays open with DialogResult still Cancel.
 * Callers set RigDistances before showing the dialog.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.UserControls.Validation;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Deflection.Forms
{
    public partial class EditRigDistancesDialog : Form
    {
        private RigDistances _rigDistances;

        /// <summary>
        /// Checks the required name field when OK is pressed.
        /// </summary>
        private readonly ValidateController _validateController = new ValidateController();

        public EditRigDistancesDialog()
        {
            InitializeComponent();

            DialogResult = DialogResult.Cancel;
            AcceptButton = dialogButtonsControl.OkButton;
            CancelButton = dialogButtonsControl.CancelButton;

            _validateController.AttachRequiredField(textBoxName, Resources.THE_NAME_FIELD_IS_REQUIRED, true);
            SetDoubleArrayDisplayText();
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RigDistances RigDistances
        {
            get
            {
                return _rigDistances;
            }
            set
            {
                // Assigning the object fills the controls at once; a null value throws in
                // PopulateControls.
                _rigDistances = value;
                PopulateControls();
            }
        }

        private void SetDoubleArrayDisplayText()
        {
            doubleArrayDisplayControlBoomDistances.CreateAllTitle = Resources.CREATE_BOOM_DISTANCES;
            doubleArrayDisplayControlBoomDistances.CreateAllMaximumValueText = Resources.MAXIMUM_BOOM_DISTANCE + ":";

            doubleArrayDisplayControlFeedDistances.CreateAllTitle = Resources.CREATE_FEED_DISTANCES;
            doubleArrayDisplayControlFeedDistances.CreateAllMaximumValueText = Resources.MAXIMUM_FEED_DISTANCE + ":";
        }

        private void PopulateControls()
        {
            textBoxName.Text = RigDistances.BoomType;
            checkBoxRhs.Checked = RigDistances.RhsEnabled;
            doubleArrayDisplayControlBoomDistances.DoubleList = RigDistances.BoomDistances;
            doubleArrayDisplayControlFeedDistances.DoubleList = RigDistances.FeedDistances;
        }

        private void DialogButtonsControlOkButtonClicked(object sender, System.EventArgs e)
        {
            if(!_validateController.ValidateControls())
            {
                return;
            }

            // For example, 5 boom and 3 feed values fail this check, while 5 and 4 pass it but
            // fail the equal-count check below.
            if(doubleArrayDisplayControlBoomDistances.DoubleList.Count < 4 ||
               doubleArrayDisplayControlFeedDistances.DoubleList.Count < 4)
            {
                MessageBox.Show(string.Format(Resources.BOTH_LISTS_MUST_HAVE_AT_LEAST__NUMBER__POSTS, 4));
                return;
            }

            if(doubleArrayDisplayControlBoomDistances.DoubleList.Count != doubleArrayDisplayControlFeedDistances.DoubleList.Count)
            {
                MessageBox.Show(Resources.BOTH_LISTS_MUST_HAVE_THE_SAME_NUMBER_OF_POSTS);
                return;
            }

            // Writes into the object the caller passed in, so the caller reads the results through
            // the same reference.
            _rigDistances.BoomType = textBoxName.Text;
            _rigDistances.RhsEnabled = checkBoxRhs.Checked;
            _rigDistances.BoomDistances = doubleArrayDisplayControlBoomDistances.DoubleList;
            _rigDistances.FeedDistances = doubleArrayDisplayControlFeedDistances.DoubleList;

            // Closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
