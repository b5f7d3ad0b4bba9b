/*
 * Reads and writes Boltec Cabletec Simba measurement models as XML with a "measurement" root, and
 * creates new models from the rig settings. Store writes one child element per option and Load
 * reads the same names back. A missing element falls back to a default, so older or partial files
 * still load. Points are stored as x/y/z attributes and other values as element text, all in
 * invariant culture.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba
{
    /// <summary>
    ///     Loads, stores and creates measurement models for a Boltec Cabletec Simba rig.
    /// </summary>
    internal class BoltecCabletecSimbaMeasurementModelRepository : IMeasurementModelRepository
    {
        private readonly BoltecCabletecSimbaSettings _boltecCabletecSimbaSettings;

        public BoltecCabletecSimbaMeasurementModelRepository(BoltecCabletecSimbaSettings boltecCabletecSimbaSettings)
        {
            _boltecCabletecSimbaSettings = boltecCabletecSimbaSettings;
        }

        /// <summary>
        /// Throws an ArgumentException when the root element is missing or has another name.
        /// Missing options become false or a new AcPoint. XDocument.Load throws for a missing file
        /// or malformed XML.
        /// </summary>
        public MeasurementModel Load(string path)
        {
            var document = XDocument.Load(path);

            if (document.Root == null || document.Root.Name != "measurement")
                throw new ArgumentException("Measurement model file is corrupted.");

            var element = document.Root;

            return new BoltecCabletecSimbaMeasurementModel
            {
                BeginMeasurementsOnTheLeftSideOfTheRig = GetElementValue(element, "beginMeasurementsOnTheLeftSideOfTheRig", false),                
                CenterPrismOffset = GetElementValue(element, "centerPrismOffset", new AcPoint()),
                LeftRightPrism = GetElementValue(element, "leftRightPrism", new AcPoint()),
                MeasureAllThreePrismsInOneSequence = GetElementValue(element, "measureAllThreePrismsInOneSequence", false),
                MeasureInPerpendicularDirection = GetElementValue(element, "measureInPerpendicularDirection", false),
                NewMeasurement = GetElementValue(element, "newMeasurement", false),
                TopCenterPrism = GetElementValue(element, "topCenterPrism", new AcPoint()),
                UtilizeThreePrisms = GetElementValue(element, "utilizeThreePrisms", false),
            };
        }

        /// <summary>
        /// The element names here must match those read in Load, or a stored option comes back as
        /// its default. The model is cast to the Simba type, so any other model type throws an
        /// InvalidCastException.
        /// </summary>
        public void Store(string path, MeasurementModel modelObject)
        {
            var measurementModel = (BoltecCabletecSimbaMeasurementModel) modelObject;

            var document = new XDocument();
            document.Add(new XElement("measurement",
                MakeElementValue(measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig, "beginMeasurementsOnTheLeftSideOfTheRig"),                
                MakeElementValue(measurementModel.CenterPrismOffset, "centerPrismOffset"),
                MakeElementValue(measurementModel.LeftRightPrism, "leftRightPrism"),
                MakeElementValue(measurementModel.MeasureAllThreePrismsInOneSequence, "measureAllThreePrismsInOneSequence"),
                MakeElementValue(measurementModel.MeasureInPerpendicularDirection, "measureInPerpendicularDirection"),
                MakeElementValue(measurementModel.NewMeasurement, "newMeasurement"),
                MakeElementValue(measurementModel.TopCenterPrism, "topCenterPrism"),
                MakeElementValue(measurementModel.UtilizeThreePrisms, "utilizeThreePrisms")
            ));
            document.Save(path);
        }

        /// <summary>
        /// Turns the millimetre defaults into metres. For example, a Y default of 250 with
        /// DefaultOffsetIsRightSideOfRig set gives -0.25. With UtilizeThreePrisms also set, it
        /// gives +0.25.
        /// </summary>
        public MeasurementModel CreateNew()
        {
            // If we have checked per default we need to invert the Y-Axis.
            var invertRigOffset = _boltecCabletecSimbaSettings.DefaultOffsetIsRightSideOfRig ? -1.0 : 1.0;

            // When utilizing three prisms the offset is never inverted.
            if (_boltecCabletecSimbaSettings.UtilizeThreePrisms)
                invertRigOffset = 1.0;

            // A new model always begins on the left side of the rig.
            return new BoltecCabletecSimbaMeasurementModel
            {
                UtilizeThreePrisms = _boltecCabletecSimbaSettings.UtilizeThreePrisms,
                BeginMeasurementsOnTheLeftSideOfTheRig = true,
                MeasureInPerpendicularDirection = _boltecCabletecSimbaSettings.MeasureInPerpendicularDirection,
                CenterPrismOffset = new AcPoint(
                    _boltecCabletecSimbaSettings.DefaultOffsetValueInMillimeterX / 1000.0,
                    _boltecCabletecSimbaSettings.DefaultOffsetValueInMillimeterY / 1000.0 * invertRigOffset,
                    _boltecCabletecSimbaSettings.DefaultOffsetValueInMillimeterZ / 1000.0)
            };
        }

        /// <summary>
        /// The type check runs on T, not on the runtime value, so an AcPoint passed as object would
        /// be written as text.
        /// </summary>
        private XElement MakeElementValue<T>(T value, string elementName)
        {
            var element = new XElement(elementName);

            if (typeof(T) == typeof(AcPoint))
            {
                // Casting through object is needed because a generic T cannot be cast straight to
                // AcPoint.
                var acPointValue = (AcPoint) (object) value;
                element.Add(new XAttribute("x", Convert.ToString(acPointValue.X, CultureInfo.InvariantCulture)),
                            new XAttribute("y", Convert.ToString(acPointValue.Y, CultureInfo.InvariantCulture)),
                            new XAttribute("z", Convert.ToString(acPointValue.Z, CultureInfo.InvariantCulture)));
            }
            else
            {
                // Booleans are written as "True" or "False", which Convert.ChangeType reads back
                // in GetElementValue.
                element.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return element;
        }
        
        /// <summary>
        /// Returns the default only when the element is absent. An element that exists but is
        /// malformed throws instead.
        /// </summary>
        private T GetElementValue<T>(XElement root, string elementName, T defaultValue = default(T))
        {
            var element = root.Element(elementName);

            if (element == null) return defaultValue;

            if (typeof(T) == typeof(AcPoint))
            {
                var xAttribute = element.Attribute("x");
                var yAttribute = element.Attribute("y");
                var zAttribute = element.Attribute("z");

                // All three attributes are required, so a point with only x and y is treated as a
                // corrupt file.
                if (xAttribute == null || yAttribute == null || zAttribute == null)
                    throw new ArgumentException("Measurement model file is corrupted.");

                return (T) (object) new AcPoint(
                    Convert.ToDouble(xAttribute.Value, CultureInfo.InvariantCulture),
                    Convert.ToDouble(yAttribute.Value, CultureInfo.InvariantCulture),
                    Convert.ToDouble(zAttribute.Value, CultureInfo.InvariantCulture));
            }
            // Text that does not parse, for example "yes" for a bool, throws a FormatException
            // from Convert.ChangeType.
            return (T) Convert.ChangeType(element.Value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
