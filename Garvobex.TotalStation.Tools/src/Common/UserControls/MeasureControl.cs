namespace Garvobex.TotalStation.Tools.Common.UserControls
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Garvobex.TotalStation.Lib.Common;
    using Garvobex.TotalStation.Lib.GeoCom;
    using LibResources = Garvobex.TotalStation.Lib.Properties.Resources;

    /// <summary>
    /// The measure button of a tool, with the state of the running or last measurement beside it.
    /// </summary>
    public partial class MeasureControl : UserControl
    {
        public MeasureControl()
        {
            InitializeComponent();
            // Nothing has been measured yet, so no state is shown.
            SetMeasuringMessage(MeasuringMessageType.Hide);
        }

        public event EventHandler MeasureButtonClick;

        public bool MeasureButtonEnabled
        {
            get { return this.buttonMeasure.Enabled; }
            set { this.buttonMeasure.Enabled = value; }
        }

        public string MeasureText
        {
            get { return this.buttonMeasure.Text; }
            set { this.buttonMeasure.Text = value; }
        }

        /// <summary>
        /// Optional. When set, every error message shown is also written to this log.
        /// </summary>
        public ILogger Logger { get; set; }

        public void SetMeasuringMessage(MeasuringMessageType messageType)
        {
            SetMeasuringMessage(messageType, null);
        }

        /// <summary>
        /// The many message names of MeasuringMessageType share the values of the four basic
        /// states, so only those are told apart here: Measuring, Success and Failure each show
        /// their icon, and anything else clears the state. An error message, when passed, is
        /// shown as text whatever the type.
        /// </summary>
        public void SetMeasuringMessage(MeasuringMessageType messageType, UserFriendlyErrorMessage userFriendlyErrorMessage)
        {
            switch (messageType)
            {
                case MeasuringMessageType.Measuring:
                    this.pictureBoxStatus.Image = LibResources.Measuring;
                    this.labelMessage.Text = string.Empty;
                    break;
                case MeasuringMessageType.Success:
                    this.pictureBoxStatus.Image = LibResources.checkOk;
                    this.labelMessage.Text = string.Empty;
                    break;
                case MeasuringMessageType.Failure:
                    this.pictureBoxStatus.Image = LibResources.checkFailure;
                    this.labelMessage.Text = LibResources.MEASURE_FAILED_MESSAGE;
                    break;
                default:
                    this.pictureBoxStatus.Image = null;
                    this.labelMessage.Text = string.Empty;
                    break;
            }

            this.labelMessage.ForeColor = SystemColors.ControlText;
            if (userFriendlyErrorMessage != null)
            {
                // The state's own text, then the information and the instrument's error text, each
                // on its own line when present.
                this.labelMessage.Text = string.Join(Environment.NewLine,
                    new[] { this.labelMessage.Text, userFriendlyErrorMessage.Info, userFriendlyErrorMessage.ErrorMessage }
                        .Where(line => !string.IsNullOrEmpty(line)));
                this.labelMessage.ForeColor = Color.Firebrick;
                if (this.Logger != null)
                {
                    this.Logger.LogLine("Measuring message " + messageType + ": " + userFriendlyErrorMessage.Info);
                }
            }

            this.pictureBoxStatus.Visible = this.pictureBoxStatus.Image != null;
        }

        private void OnMeasureButtonClick(object sender, EventArgs e)
        {
            if (MeasureButtonClick != null)
            {
                MeasureButtonClick(this, e);
            }
        }
    }
}
