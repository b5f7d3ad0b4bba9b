// Stands in for the maker's shared library Atlas.Common.
using System;
using System.Drawing;
using System.Globalization;

namespace Atlas.Common.AcMath
{
    /// <summary>
    /// A 3D point or vector with value equality. default(AcPoint) is the origin. Angles are in
    /// radians.
    /// </summary>
    [Serializable]
    public struct AcPoint : IEquatable<AcPoint>
    {
        private double _x;
        private double _y;
        private double _z;

        public AcPoint(double x, double y)
            : this(x, y, 0)
        {
        }

        public AcPoint(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public static AcPoint Origin => default(AcPoint);

        public static AcPoint UnitVectorX => new AcPoint(1, 0, 0);

        public double X
        {
            get { return _x; }
            set { _x = value; }
        }

        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }

        public double Z
        {
            get { return _z; }
            set { _z = value; }
        }

        public double Length => Math.Sqrt(_x * _x + _y * _y + _z * _z);

        public AcPoint Normalize()
        {
            return this / Length;
        }

        public AcPoint NormalizeToLength(double length)
        {
            return this * (length / Length);
        }

        public AcPoint Invert()
        {
            return new AcPoint(-_x, -_y, -_z);
        }

        /// <summary>
        /// The direction in the XY plane, atan2(Y, X).
        /// </summary>
        public double GetAngleInXYplane()
        {
            return Math.Atan2(_y, _x);
        }

        /// <summary>
        /// The elevation above the XY plane: 0 for a horizontal vector, π/2 straight up.
        /// </summary>
        public double GetVerticalAngle()
        {
            return Math.Atan2(_z, Math.Sqrt(_x * _x + _y * _y));
        }

        public double DistanceTo(AcPoint other)
        {
            return (other - this).Length;
        }

        public AcPoint CrossProduct(AcPoint other)
        {
            return new AcPoint(
                _y * other._z - _z * other._y,
                _z * other._x - _x * other._z,
                _x * other._y - _y * other._x);
        }

        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// The coordinates as "X=… Y=… Z=…", in the invariant culture when invariantCulture is true,
        /// otherwise in the current culture.
        /// </summary>
        public string ToString(bool invariantCulture)
        {
            var culture = invariantCulture ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
            return string.Format(culture, "X={0:0.######} Y={1:0.######} Z={2:0.######}", _x, _y, _z);
        }

        public bool Equals(AcPoint other)
        {
            return _x.Equals(other._x) && _y.Equals(other._y) && _z.Equals(other._z);
        }

        public override bool Equals(object obj)
        {
            return obj is AcPoint && Equals((AcPoint)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = _x.GetHashCode();
                hash = hash * 397 ^ _y.GetHashCode();
                hash = hash * 397 ^ _z.GetHashCode();
                return hash;
            }
        }

        public static bool operator ==(AcPoint a, AcPoint b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(AcPoint a, AcPoint b)
        {
            return !a.Equals(b);
        }

        public static AcPoint operator +(AcPoint a, AcPoint b)
        {
            return new AcPoint(a._x + b._x, a._y + b._y, a._z + b._z);
        }

        public static AcPoint operator -(AcPoint a, AcPoint b)
        {
            return new AcPoint(a._x - b._x, a._y - b._y, a._z - b._z);
        }

        public static AcPoint operator *(AcPoint a, double factor)
        {
            return new AcPoint(a._x * factor, a._y * factor, a._z * factor);
        }

        public static AcPoint operator /(AcPoint a, double divisor)
        {
            return new AcPoint(a._x / divisor, a._y / divisor, a._z / divisor);
        }

        /// <summary>
        /// Component-wise division.
        /// </summary>
        public static AcPoint operator /(AcPoint a, AcPoint b)
        {
            return new AcPoint(a._x / b._x, a._y / b._y, a._z / b._z);
        }

        public static implicit operator PointF(AcPoint p)
        {
            return new PointF((float)p._x, (float)p._y);
        }

        public static explicit operator Point(AcPoint p)
        {
            return new Point((int)Math.Round(p._x), (int)Math.Round(p._y));
        }
    }
}
