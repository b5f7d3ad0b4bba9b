/*
 * Shows one measurement as a list of steps beside a detail pane for the active step, and sends
 * user actions outward. The constructor builds a PerformMeasurePresenter around this view. The
 * presenter fills the list through DisplayMeasureData and pushes each step through
 * DisplayStateInfo, which sets texts, image, help icon and selection circle, trading height
 * between image and description. The perform-step button raises PerformMeasure, the laser buttons
 * call the presenter, and the capability methods swap the working panel for an overlay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.UserControls
{
    public partial class PerformMeasureUserControl : UserControl, IToolUserControl
    {
        public PerformMeasurePresenter Presenter { get; set; }

        /// <summary>
        /// Help image of the current step, set in DisplayStateInfo and opened by the question mark.
        /// </summary>
        private Bitmap _helpImage;
        public PerformMeasureUserControl(IMainForm mainForm, ILogger logger)
        {
            InitializeComponent();

            // Designer heights are read before any step resizes the controls; at designer sizes
            // 111 and 353 the description can grow to 464 when a step has no image.
            _initialStepLongDescriptionHeight = stepLongDescription.Height;
            _maxStepLongDescriptionHeight = _initialStepLongDescriptionHeight + stepPicture.Height;
            _imageDefaultHeight = stepPicture.Height;
            // Created after InitializeComponent so stepPicture exists; the drawer paints its
            // circle in stepPicture's Paint.
            _selectionDrawer = new SelectionDrawer(stepPicture);

            Presenter = new PerformMeasurePresenter(mainForm, this, logger);
            InitQuestionMark();
            imagePanel.Visible = false;
        }

        private readonly SelectionDrawer _selectionDrawer;
        private readonly int _initialStepLongDescriptionHeight;
        private readonly int _maxStepLongDescriptionHeight;
        private readonly int _imageDefaultHeight;

        private void InitQuestionMark()
        {
            // Inside the picture box, the transparent question mark shows the step image behind
            // it; it stays hidden until a step brings a help image.
            stepPicture.Controls.Add(questionmark);
            questionmark.Visible = false;
        }

        public void Initialize()
        {
        }

        public void DisplayMeasureData(IEnumerable<ListViewItem> listViewItems)
        {
            // Replaces every row; BeginUpdate and EndUpdate stop a redraw after each Clear and
            // Add.
            listViewMeasureData.BeginUpdate();
            listViewMeasureData.Items.Clear();
            foreach (var item in listViewItems)
            {
                listViewMeasureData.Items.Add(item);
            }
            listViewMeasureData.EndUpdate();
        }

        public void CreateNewMeasure(string displayName, MeasurementModel measurementModel)
        {
            Presenter.CreateNewMeasure(displayName, measurementModel);
            // Focuses the perform-step button so the keyboard can start the first step.
            performStep.Select();
        }

        private string LongStepDescription { set => stepLongDescription.Text = value; }
        private string StepName { set => this.currentStep.Text = value; }
        public string CurrentMeasureTitle { set => this.measureTitle.Text = value; }
        private string ButtonText { set => this.performStep.Text = value; }

        private void ShowSelection()
        {
            _selectionDrawer.IsSelectionVisible = true;
        }

        private void HideSelection()
        {
            _selectionDrawer.IsSelectionVisible = false;
        }

        public event Action PerformMeasure;

        private void OnPerformStepClick(object sender, EventArgs e)
        {
            PerformMeasure?.Invoke();
        }

        public void SetHaveCapabilities()
        {
            // The only place in this class that enables the button, which starts disabled in the
            // designer.
            missingCapabilitiesControl.Visible = false;
            this.mainPanel.Enabled = true;
            this.performStep.Enabled = true;
        }

        public void SetDoNotHaveCapabilities(CapabilitiesCheckerResult capabilitiesCheckerResult)
        {
            // The overlay and mainPanel share a parent, so the overlay must come to front to cover
            // the panel; disabling mainPanel also disables every button inside it.
            missingCapabilitiesControl.BringToFront();

            string missingCapabilities = string.Join(", ", capabilitiesCheckerResult.MissingCapabilities);
            missingCapabilitiesControl.SetMissingFunctionsText(missingCapabilities);

            missingCapabilitiesControl.Visible = true;
            this.mainPanel.Enabled = false;
        }

        public void DisablePerformStepButton()
        {
            this.performStep.Enabled=false;
        }

        public void DisplayStateInfo(StateInfo measureInfo)
        {
            StepName = measureInfo.StateName;
            LongStepDescription = measureInfo.LongInfo;
            ButtonText = measureInfo.ButtonText;
            SetImageVisibilityAndHeight(measureInfo);
            // The click handler reads _helpImage, so the icon shows only when one exists.
            questionmark.Visible = measureInfo.HelpImage != null;
            _helpImage = measureInfo.HelpImage;
            
            if (measureInfo.ShowSelection)
            {
                // Size and centre are set before the circle is made visible.
                _selectionDrawer.Diameter = measureInfo.ImageSelectionDiameter;
                _selectionDrawer.Location = measureInfo.ImageSelectionCoordinate;
                ShowSelection();
            }
            else
            {
                HideSelection();
            }         
        }

        private void SetImageVisibilityAndHeight(StateInfo measureInfo)
        {
            stepPicture.Image = measureInfo.Image;

            if (measureInfo.Image != null)
            {
                SetImageHeight(measureInfo);
                // Description takes the room the image gives up: with default 353 and ImageHeight
                // 253 the shift is 100, so the description becomes 111 + 100 = 211; with no
                // ImageHeight the shift is 0.
                var imageShrinkedBy = _imageDefaultHeight - GetImageHeight(measureInfo);
                stepLongDescription.Height = _initialStepLongDescriptionHeight + imageShrinkedBy;
                imagePanel.Visible = true;
            }
            else
            {
                // Without an image the description fills the combined height stored in the
                // constructor.
                imagePanel.Visible = false;
                stepLongDescription.Height = _maxStepLongDescriptionHeight;
            }
        }

        private int GetImageHeight(StateInfo measureInfo)
        {
            // Uses ImageHeight when it holds a value, else the designer height.
            return measureInfo.ImageHeight.Fold(
                                height => height, 
                                () => _imageDefaultHeight);
        }

        private void SetImageHeight(StateInfo measureInfo)
        {
            // Panel and picture get equal heights so the panel fits the picture exactly.
            measureInfo.ImageHeight.Fold(
                                height => 
                                {
                                    imagePanel.Height = height;
                                    stepPicture.Height = height;
                                },
                                () =>
                                {
                                    imagePanel.Height = _imageDefaultHeight;
                                    stepPicture.Height = _imageDefaultHeight;
                                });
        }

        private void OnItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Undoing each selection at once keeps the list display-only.
            e.Item.Selected = false;
        }

        private void OnTurnOnLaserPointerClick(object sender, EventArgs e)
        {
            Presenter.TurnOnLaserPointer();
        }

        private void OnTurnOffLaserPointerClick(object sender, EventArgs e)
        {
            Presenter.TurnOffLaserPointer();
        }

        private void OnQuestionMarkClicked(object sender, EventArgs e)
        {
            // ShowDialog blocks until the viewer closes.
            ImageViewer imageViewer = new ImageViewer(_helpImage);
            imageViewer.ShowDialog();
        }

        private void OnDescriptionMove(object sender, EventArgs e)
        {

        }

        private void OnLayoutChanged(object sender, LayoutEventArgs e)
        {
        }

        public Size MinimumInForParentForm { get { return new Size(760, 610); } }
    }
}
