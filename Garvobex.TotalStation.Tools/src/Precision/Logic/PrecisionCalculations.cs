/*
 * Works out where the total station should point and search to find the prism for the selected
 * hole. The hole's drill-plan position is mapped into rig coordinates and shifted by an offset
 * built from the reference depth and the navigated rig laser. Angles toward that point are then
 * computed. The search window is 40 degrees wide in both directions and centred on those angles.
 * When the vertical angle is below 60 degrees, the centre is instead mirrored to the turned-over
 * telescope position and the result is flagged as upside down.
 */
using System;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Precision.Model;

namespace Garvobex.TotalStation.Tools.Precision.Logic
{
	public class CalculateSearchWindowResult
	{
		public SearchWindow SearchWindow { get; set; }
		public bool MeasureUpsideDown { get; set; }
		public MeasureAngleResult AnglesPointingToExpectedPrismPosition { get; set; }
		public AcPoint TotalStationOffset { get; set; }
	}

	public class PrecisionCalculations
	{
		public static CalculateSearchWindowResult CalculateSearchWindow( MeasureData measureData )
		{
			var result = new CalculateSearchWindowResult();

			var selectedHole = measureData.GetSelectedHole();

			// The offset's X is the reference depth, and its Y and Z come from the rig laser
			// navigation.
			result.TotalStationOffset = new AcPoint( measureData.MeasureInfo.ReferenceDepth, measureData.MeasureInfo.NavigateRigLaser.Y, measureData.MeasureInfo.NavigateRigLaser.Z );

			// Point the total station towards hole + total station offset
			AcPoint prismPositionInRigCoordinates = new AcPoint();
			prismPositionInRigCoordinates.X = 0;
			// Drill-plan X becomes negated rig Y and drill-plan Y becomes rig Z, with rig X at
			// zero. For example, a hole at (1.2, 0.8) maps to (0, -1.2, 0.8) before the offset is
			// added.
			prismPositionInRigCoordinates.Y = -selectedHole.Position.X;
			prismPositionInRigCoordinates.Z = selectedHole.Position.Y;

			prismPositionInRigCoordinates += result.TotalStationOffset;

			// 40 degrees, about 0.698 radians, used for both the horizontal and vertical ranges.
			var searchWindowWidth = AcCalculations2D.ConvertToRadians( 40 );

			result.AnglesPointingToExpectedPrismPosition = TotalStationCalculations.CalculateAnglesBasedOnPoint( prismPositionInRigCoordinates );
			result.SearchWindow = new SearchWindow();

			var angleAdd = searchWindowWidth;

			result.SearchWindow.HorizontalRange = angleAdd;
			result.SearchWindow.VerticalRange = angleAdd;

			result.MeasureUpsideDown = false;
			const double holeAngleLimit = 60;
			// Example: a vertical angle of 45 degrees is below the limit, so the centre becomes
			// horizontal + 180 degrees and vertical 360 - 45 = 315 degrees. Both values are
			// normalised into one turn. This is the same line of sight reached from the
			// telescope's other face.
			if ( AcCalculations2D.ConvertToDegrees( result.AnglesPointingToExpectedPrismPosition.VerticalAngle ) < holeAngleLimit )
			{
				result.MeasureUpsideDown = true;
				result.SearchWindow.CenterHorizontalAngle = AcCalculations2D.AdjustAngleToZeroAnd359Radians( result.AnglesPointingToExpectedPrismPosition.HorizontalAngle + Math.PI );
				result.SearchWindow.CenterVerticalAngle = AcCalculations2D.AdjustAngleToZeroAnd359Radians( 2 * Math.PI - result.AnglesPointingToExpectedPrismPosition.VerticalAngle );
			}
			else
			{
				// At 60 degrees or more, the computed angles are used unchanged.
				result.SearchWindow.CenterHorizontalAngle = result.AnglesPointingToExpectedPrismPosition.HorizontalAngle;
				result.SearchWindow.CenterVerticalAngle = result.AnglesPointingToExpectedPrismPosition.VerticalAngle;
			}

			return result;
		}
	}
}
