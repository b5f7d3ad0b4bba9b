using System;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Precision.Logic;
using Garvobex.TotalStation.Tools.Precision.Model;

namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    /// <summary>
    /// Shows the deviations of the current series on the target board through
    /// DeviationBoardDrawer, with every measure and its hole number.
    /// </summary>
    public partial class DeviationBoardControl : UserControl
    {
        private MeasureData _measureData;

        public DeviationBoardControl()
        {
            InitializeComponent();
            // The drawer scales the board to the control's width, so every resize repaints it.
            ResizeRedraw = true;
        }

        /// <summary>
        /// The board is repainted on every Changed event of this data.
        /// </summary>
        public void SetMeasureData(MeasureData measureData)
        {
            _measureData = measureData;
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
            // Without data or a current series only the board itself is drawn.
            MeasureSeries measureSeries = _measureData?.CurrentMeasureSeries;
            var deviationBoardDrawer = new DeviationBoardDrawer(measureSeries, e.Graphics, ClientSize, _measureData);
            deviationBoardDrawer.DrawDeviationBoard(true, true, DeviationBoardMode.Application, 1f);
        }
    }
}
