// Stands in for the maker's shared library Atlas.Common.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Atlas.Common.AcMath
{
    public static class AcCalculations2D
    {
        public static double ConvertToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }

        public static double ConvertToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        /// <summary>
        /// Wraps the angle into [0, 2π).
        /// </summary>
        public static double AdjustAngleToZeroAnd359Radians(double radians)
        {
            return Wrap(radians, 2 * Math.PI);
        }

        /// <summary>
        /// Wraps the angle into [0, 360).
        /// </summary>
        public static double AdjustAngleToZeroAnd359Degrees(double degrees)
        {
            return Wrap(degrees, 360.0);
        }

        /// <summary>
        /// Wraps the angle into (−180, 180]; 340 gives −20.
        /// </summary>
        public static double AdjustAngleToMinus179And180Degrees(double degrees)
        {
            var wrapped = Wrap(degrees, 360.0);
            return wrapped > 180.0 ? wrapped - 360.0 : wrapped;
        }

        /// <summary>
        /// True if the two rectangles share some area.
        /// </summary>
        public static bool CheckIfRectanglesAreOverlapping(AcRectangle a, AcRectangle b)
        {
            return a.Left < b.Right && b.Left < a.Right && a.Top < b.Bottom && b.Top < a.Bottom;
        }

        /// <summary>
        /// Fits a least-squares polynomial of the given degree to Y over X and returns the points with
        /// Y replaced by the fitted value (same count and order, X and Z kept). The degree is lowered
        /// when there are too few points for it. Indices whose residual exceeds three standard
        /// deviations of the residuals are added to indexOutOfTolerance.
        /// </summary>
        public static List<AcPoint> CurveFittingPoints(List<AcPoint> points, int degree, List<int> indexOutOfTolerance)
        {
            var count = points.Count;
            if (count == 0)
            {
                return new List<AcPoint>();
            }

            var usedDegree = Math.Min(degree, count - 1);
            // Centring X keeps the normal equations well conditioned for large X values.
            var meanX = points.Average(p => p.X);
            var coefficients = SolveLeastSquares(points.Select(p => p.X - meanX).ToArray(), points.Select(p => p.Y).ToArray(), usedDegree);

            var fitted = new List<AcPoint>(count);
            var residuals = new double[count];
            for (var i = 0; i < count; i++)
            {
                var y = EvaluatePolynomial(coefficients, points[i].X - meanX);
                residuals[i] = points[i].Y - y;
                fitted.Add(new AcPoint(points[i].X, y, points[i].Z));
            }

            var freedom = count - (usedDegree + 1);
            if (freedom > 0)
            {
                var standardDeviation = Math.Sqrt(residuals.Sum(r => r * r) / freedom);
                for (var i = 0; i < count; i++)
                {
                    if (Math.Abs(residuals[i]) > 3 * standardDeviation)
                    {
                        indexOutOfTolerance.Add(i);
                    }
                }
            }

            return fitted;
        }

        private static double Wrap(double angle, double fullTurn)
        {
            var wrapped = angle % fullTurn;
            if (wrapped < 0)
            {
                wrapped += fullTurn;
            }

            // A tiny negative angle can round up to a full turn.
            return wrapped >= fullTurn ? 0 : wrapped;
        }

        /// <summary>
        /// Solves the normal equations (AᵀA)c = Aᵀy by Gaussian elimination with partial pivoting;
        /// c[k] is the coefficient of x^k.
        /// </summary>
        private static double[] SolveLeastSquares(double[] x, double[] y, int degree)
        {
            var size = degree + 1;
            var matrix = new double[size, size + 1];
            for (var i = 0; i < x.Length; i++)
            {
                for (var row = 0; row < size; row++)
                {
                    for (var column = 0; column < size; column++)
                    {
                        matrix[row, column] += Math.Pow(x[i], row + column);
                    }

                    matrix[row, size] += Math.Pow(x[i], row) * y[i];
                }
            }

            for (var pivot = 0; pivot < size; pivot++)
            {
                var best = pivot;
                for (var row = pivot + 1; row < size; row++)
                {
                    if (Math.Abs(matrix[row, pivot]) > Math.Abs(matrix[best, pivot]))
                    {
                        best = row;
                    }
                }

                for (var column = 0; column <= size; column++)
                {
                    var temp = matrix[pivot, column];
                    matrix[pivot, column] = matrix[best, column];
                    matrix[best, column] = temp;
                }

                for (var row = pivot + 1; row < size; row++)
                {
                    var factor = matrix[row, pivot] / matrix[pivot, pivot];
                    for (var column = pivot; column <= size; column++)
                    {
                        matrix[row, column] -= factor * matrix[pivot, column];
                    }
                }
            }

            var coefficients = new double[size];
            for (var row = size - 1; row >= 0; row--)
            {
                var sum = matrix[row, size];
                for (var column = row + 1; column < size; column++)
                {
                    sum -= matrix[row, column] * coefficients[column];
                }

                coefficients[row] = sum / matrix[row, row];
            }

            return coefficients;
        }

        private static double EvaluatePolynomial(double[] coefficients, double x)
        {
            var result = 0.0;
            for (var k = coefficients.Length - 1; k >= 0; k--)
            {
                result = result * x + coefficients[k];
            }

            return result;
        }
    }
}
