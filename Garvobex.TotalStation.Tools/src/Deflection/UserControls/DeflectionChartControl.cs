using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.Deflection.Logic;
using Garvobex.TotalStation.Tools.Deflection.Model;

namespace Garvobex.TotalStation.Tools.Deflection.UserControls
{
    /// <summary>
    /// Shows the feed deflection chart above the boom deflection chart for the current series, in
    /// the same order as the report. While the matrix is measured, a click on a drawn point picks
    /// that point to be measured next.
    /// </summary>
    public partial class DeflectionChartControl : UserControl
    {
        /// <summary>
        /// A click counts as a hit within this many pixels of a point, which is the size of the
        /// drawer's outer marker at scale 1.
        /// </summary>
        private const double ClickRadius = 6;

        private MeasureData _measureData;
        private readonly List<ClickablePoint> _drawnPoints = new List<ClickablePoint>();

        public event Action<ClickablePoint> ChartClick;

        public DeflectionChartControl()
        {
            InitializeComponent();
            ResizeRedraw = true;
        }

        public void RefreshMeasureData(MeasureData measureData)
        {
            _measureData = measureData;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _drawnPoints.Clear();
            if (_measureData == null)
            {
                return;
            }

            // Without a current series the drawer draws only the chart frames.
            BoomMeasures measures = _measureData.CurrentSeries?.Measures;
            var drawer = new DeflectionChartDrawer(measures, _measureData);
            float chartHeight = ClientSize.Height / 2f;
            var feedArea = new RectangleF(0f, 0f, ClientSize.Width, chartHeight);
            var boomArea = new RectangleF(0f, chartHeight, ClientSize.Width, ClientSize.Height - chartHeight);
            _drawnPoints.AddRange(drawer.DrawChartAndReturnDrawnPoints(e.Graphics, feedArea, DeflectionChartMode.Application, PrismType.Feed, 1f));
            _drawnPoints.AddRange(drawer.DrawChartAndReturnDrawnPoints(e.Graphics, boomArea, DeflectionChartMode.Application, PrismType.Boom, 1f));
        }

        private void OnChartMouseClick(object sender, MouseEventArgs e)
        {
            // Points can only be picked once the matrix is being measured; earlier states measure
            // fixed positions.
            if (_measureData == null || _measureData.CurrentSeries == null ||
                (_measureData.State != DeflectionState.MeasureMatrix && _measureData.State != DeflectionState.MeasureMatrixEndPosition))
            {
                return;
            }

            ClickablePoint clickedPoint = GetClosestDrawnPoint(new AcPoint(e.X, e.Y));
            if (clickedPoint == null)
            {
                // A click beside every point goes back to the first unmeasured position, if there
                // is one left.
                if (_measureData.CurrentSeries.AllValuesIsMeasured)
                {
                    return;
                }
                clickedPoint = new ClickablePoint { RepresentsFirstUnmeasuredValue = true };
            }

            ChartClick?.Invoke(clickedPoint);
        }

        private ClickablePoint GetClosestDrawnPoint(AcPoint position)
        {
            ClickablePoint closestPoint = null;
            double closestDistance = ClickRadius;
            foreach (var drawnPoint in _drawnPoints)
            {
                double distance = (drawnPoint.GuiPoint - position).Length;
                if (distance <= closestDistance)
                {
                    closestPoint = drawnPoint;
                    closestDistance = distance;
                }
            }
            return closestPoint;
        }
    }
}
