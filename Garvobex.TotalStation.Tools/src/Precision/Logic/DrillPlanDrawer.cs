/*
 * Draws the loaded drill plan's holes scaled to fit the area, showing which holes were measured,
 * which is selected and which was measured last, and maps a click back to the nearest hole.
 * DrawDrillPlan sets the scale factor and graphics, builds the pens and font, and calls DrawHoles,
 * which recomputes the zoom and world offset from the hole bounds. SelectHoleByClick inverts that
 * same transform, so clicks map against the view from the latest draw.
 */
using System.Drawing;
using Atlas.Common.AcMath;
using Atlas.Common.AcMath.Bounds;
using Garvobex.TotalStation.Tools.Common.Drawing;
using Garvobex.TotalStation.Tools.Precision.Model;

namespace Garvobex.TotalStation.Tools.Precision.Logic
{
    public class DrillPlanDrawer
    {
        private Graphics _graphics;
        private Size _area;
        private readonly MeasureData _measureData;

        private AcPoint _worldOffSet;
        private double _zoom = 100;
        private float _scaleFactor;

        private Font _font;
        private Pen _blackPen;
        private Pen _grayPen;
        private GraphicsDrawer _graphicsDrawer;

        /// <summary>
        /// Resize only stores the new size; the fit is recomputed on the next draw.
        /// </summary>
        public DrillPlanDrawer(Size area, MeasureData measureData)
        {
            Resize(area);
            _measureData = measureData;
        }

        public void Resize(Size area)
        {
            _area = area;
        }

        private void InitClassVariables()
        {
            _font = new Font("MS Sans Serif", 8 * _scaleFactor);
            _blackPen = new Pen(Color.Black, 1 * _scaleFactor);
            _grayPen = new Pen(Color.Gray, 1 * _scaleFactor);
        }

        public void DrawDrillPlan(Graphics graphics, bool applicationMode, MeasureSeries measureSeries, float scaleFactor)
        {
            _scaleFactor = scaleFactor;
            _graphics = graphics;

            InitClassVariables();

            _graphics.Clear(Color.White);

            _graphicsDrawer = new GraphicsDrawer(_graphics, _font);

            // Holes are drawn only when drill plan data is present and the area exceeds 100 px in
            // both directions. The border is drawn in every case.
            if (_measureData != null && _measureData.MeasureInfo != null)
            {
                if (_area.Width > 100 && _area.Height > 100)
                {
                    DrawHoles(measureSeries, applicationMode);
                }
            }

            // Draw border
            _graphics.DrawRectangle(_blackPen, 0, 0, _area.Width - 1, _area.Height - 1);
        }

        private void DrawHoles(MeasureSeries measureSeries, bool applicationMode)
        {
            CalculateZoomAndWorldOffset();

            // Axis lines through the world origin, running from -30 to 30 in each direction.
            AcPoint originPositiveX = TransFormToGuiCoordinate(new AcPoint(-30, 0, 0));
            AcPoint originNegativeX = TransFormToGuiCoordinate(new AcPoint(30, 0, 0));
            AcPoint originPositiveY = TransFormToGuiCoordinate(new AcPoint(0, 30, 0));
            AcPoint originNegativeY = TransFormToGuiCoordinate(new AcPoint(0, -30, 0));

            _graphicsDrawer.DrawLine(_grayPen, originPositiveX, originNegativeX);
            _graphicsDrawer.DrawLine(_grayPen, originPositiveY, originNegativeY);

            int measuredHoleCircleRadius = System.Convert.ToInt32(System.Math.Round(3 * _scaleFactor));
            int drillPlanHoleNumberOffset = System.Convert.ToInt32(System.Math.Round(1 * _scaleFactor));

            foreach (var hole in _measureData.MeasureInfo.DrillPlan.Holes)
            {
                AcPoint holePositionInGui = TransFormToGuiCoordinate(hole.Position);

                // White marks a hole never measured in the given series, and blue marks one
                // measured at least once. In application mode, the last measured hole turns red,
                // and the selected hole gets an orange disc of double radius drawn first so the
                // hole circle sits on top of it.
                Brush brush = Brushes.White;
                if (measureSeries != null && measureSeries.HoleMeasures.IsHoleMeasuredAtleastOnce(hole.HoleNumber))
                {
                    brush = Brushes.Blue;
                }

                if (applicationMode)
                {
                    if (hole.HoleNumber == _measureData.SelectedHoleNumber)
                    {
                        _graphicsDrawer.FillCircle(Brushes.Orange, holePositionInGui, measuredHoleCircleRadius * 2);
                        _graphicsDrawer.DrawCircle(_blackPen, holePositionInGui, measuredHoleCircleRadius * 2);
                    }

                    if (_measureData.LastHoleMeasure != null && hole.HoleNumber == _measureData.LastHoleMeasure.HoleNumber)
                    {
                        brush = Brushes.Red;
                    }
                }

                _graphicsDrawer.FillCircle(brush, holePositionInGui, measuredHoleCircleRadius);
                _graphicsDrawer.DrawCircle(_blackPen, holePositionInGui, measuredHoleCircleRadius);

                // The label anchor moves 1 px left and 1 px down at scale 1, since GUI Y grows
                // downward.
                AcPoint holeNumberPosition = holePositionInGui + new AcPoint(-drillPlanHoleNumberOffset, drillPlanHoleNumberOffset);

                _graphicsDrawer.DrawString(hole.HoleNumber.ToString(), holeNumberPosition, GraphicsTextAlign.BottomLeft, false);
            }
        }

        /// <summary>
        /// Converts world to GUI by subtracting the offset, scaling by zoom and flipping Y.
        /// TransFormToWorldCoordinate undoes these steps, and both use integer halves of the area.
        /// </summary>
        private AcPoint TransFormToGuiCoordinate(AcPoint worldCoordinate)
        {
            worldCoordinate -= _worldOffSet;
            AcPoint guiCoordinate = new AcPoint()
            {
                X = worldCoordinate.X * _zoom + _area.Width / 2,
                Y = _area.Height / 2 - worldCoordinate.Y * _zoom,
            };

            return guiCoordinate;
        }

        private AcPoint TransFormToWorldCoordinate(AcPoint guiCoordinate)
        {
            AcPoint worldCoordinate = new AcPoint();

            worldCoordinate.X = (guiCoordinate.X - _area.Width / 2) / _zoom;
            worldCoordinate.Y = (_area.Height / 2 - guiCoordinate.Y) / _zoom;

            worldCoordinate += _worldOffSet;

            return worldCoordinate;
        }

        /// <summary>
        /// Takes the zoom from the axis that fits worse and leaves 40 px times the scale factor of
        /// border in total. For example, a 400 x 300 area with hole bounds of 8 x 4 gives per-axis
        /// fits of 50 and 75, so X is used and zoom = 50 * 360 / 400 = 45, making the plan 360 px
        /// wide.
        /// </summary>
        private void CalculateZoomAndWorldOffset()
        {
            var objectBounds = _measureData.MeasureInfo.DrillPlan.Holes.ConvertToMathPoints().GetBounds();

            var antiZoom = new AcPoint(_area.Width, _area.Height, 0) / objectBounds.Size;

            int borderOffSet = System.Convert.ToInt32(40 * _scaleFactor);

            if (antiZoom.X < antiZoom.Y)
            {
                _zoom = antiZoom.X * (_area.Width - borderOffSet) / _area.Width;
            }
            else
            {
                _zoom = antiZoom.Y * (_area.Height - borderOffSet) / _area.Height;
            }

            _worldOffSet = objectBounds.CenterPoint;
            // Shifts the offset by 10 px expressed in world units, which moves the drawing 10 px
            // right and 10 px up on screen.
            _worldOffSet += new AcPoint(-10, -10) / _zoom;
        }

        /// <summary>
        /// Needs MeasureInfo with a drill plan. Picks the hole closest in world coordinates
        /// wherever the click lands, then notifies listeners through FireChanged.
        /// </summary>
        public void SelectHoleByClick(AcPoint mousePos)
        {
            AcPoint world = TransFormToWorldCoordinate(mousePos);

            DrillPlanHole selectedHole = _measureData.MeasureInfo.DrillPlan.Holes.GetClosestHole(world);

            _measureData.SelectedHoleNumber = selectedHole.HoleNumber;
            _measureData.FireChanged();
        }
    }
}
