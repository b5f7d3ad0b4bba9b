using System;
using System.Windows.Forms;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.Precision.Logic;
using Garvobex.TotalStation.Tools.Precision.Model;

namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    /// <summary>
    /// Shows the drill plan of the current measure through DrillPlanDrawer. A click selects the
    /// closest hole while holes are being measured.
    /// </summary>
    public partial class DrillPlanControl : UserControl
    {
        private MeasureData _measureData;
        private DrillPlanDrawer _drillPlanDrawer;

        public DrillPlanControl()
        {
            // Until SetMeasureData is called the drawer has no data and draws only the border. It
            // is created first because InitializeComponent sets the size, which calls OnResize.
            _drillPlanDrawer = new DrillPlanDrawer(ClientSize, null);
            InitializeComponent();
        }

        /// <summary>
        /// The plan is repainted on every Changed event of this data.
        /// </summary>
        public void SetMeasureData(MeasureData measureData)
        {
            _measureData = measureData;
            _drillPlanDrawer = new DrillPlanDrawer(ClientSize, _measureData);
            _measureData.Changed += OnMeasureDataChanged;
            Invalidate();
        }

        private void OnMeasureDataChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Holes measured in the current series are blue; with no current series all are white.
            MeasureSeries measureSeries = _measureData?.CurrentMeasureSeries;
            _drillPlanDrawer.DrawDrillPlan(e.Graphics, true, measureSeries, 1f);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            _drillPlanDrawer.Resize(ClientSize);
            Invalidate();
        }

        private void OnDrillPlanMouseClick(object sender, MouseEventArgs e)
        {
            // Holes are chosen only in the deviation measure state, as in SelectHoleControl, and
            // only once a drill plan is loaded. SelectHoleByClick fires Changed, which repaints.
            if (_measureData != null && _measureData.MeasureInfo != null && _measureData.State == PrecisionState.DeviationMeasure)
            {
                _drillPlanDrawer.SelectHoleByClick(new AcPoint(e.X, e.Y));
            }
        }
    }
}
