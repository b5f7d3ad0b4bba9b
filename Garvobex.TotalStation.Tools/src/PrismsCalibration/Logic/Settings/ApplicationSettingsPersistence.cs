/*
 * Converts ApplicationSettings to and from an XML settings file. CreateXml calls one Add* helper
 * per rig section, and each helper appends that section's scalar values and a prisms element to a
 * new root. SaveFile writes that tree to a shared path. LoadSettingsFromFile reads the same file
 * as text and hands it to LoadSettingsFromXml, which parses it with XmlDocument and looks up each
 * value by element name and each prism by position key through PrismSettingsXmlHandler. Both
 * directions work through the _settings and _settingsElement fields, so the element names and keys
 * on each side have to stay in step.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.Common;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings
{
    /// <summary>
    /// Saves and loads the tool's settings as one XML file with a "settings" root and one child
    /// element per rig type. Element names and prism position keys written by CreateXml must match
    /// the names read back in LoadSettingsFromXml.
    /// </summary>
    public class ApplicationSettingsPersistence
    {
        /// <summary>
        /// Both fields are replaced by every CreateXml or LoadSettingsFromXml call and shared with
        /// the Add* helpers, so these calls must not overlap on one instance.
        /// </summary>
        private ApplicationSettings _settings;
        /// <summary>
        /// Stays null until the first CreateXml call. LoadSettingsFromXml never assigns it, so
        /// after a load it still holds whatever document was last built.
        /// </summary>
        private XElement _settingsElement;

        /// <summary>
        /// All-users application data folder, so every user of the machine reads and writes the
        /// same file.
        /// </summary>
        private static string SettingsFilePath
        {
            get
            {
                // The path is recomputed from the singleton on every access. SaveFile and
                // LoadSettingsFromFile resolve it when they are called and share one fixed file
                // name.
                return Path.Combine(ApplicationTypeSingleton.Instance.LegacyAllUsersAppDataFolder,
                                    "RigCalibrationToolSettings.xml");
            }
        }

        /// <summary>
        /// CreateXml has to run first because it rebuilds _settingsElement, which is what gets
        /// written.
        /// </summary>
        public void SaveFile(ApplicationSettings applicationSettings)
        {
            CreateXml(applicationSettings);
            // XElement.Save overwrites an existing file at this path. I/O failures, such as a
            // missing folder or no write access, reach the caller as exceptions.
            _settingsElement.Save(SettingsFilePath);
        }

        /// <summary>
        /// Builds the whole document and also keeps it in _settingsElement for SaveFile. Each Add*
        /// helper appends its own section to the root.
        /// </summary>
        public string CreateXml(ApplicationSettings applicationSettings)
        {
            // Stored in the field so the Add* helpers can read it without parameters. A null
            // argument makes AddBoltecSettings fail when it reads _settings.Boltec.
            _settings = applicationSettings;

            // A new root on each call drops the previous tree, so repeated calls do not pile up
            // duplicate sections.
            _settingsElement = new XElement("settings");

            // This call order sets the order of the sections in the output. LoadSettingsFromXml
            // finds each section by name, so reordering these calls does not affect loading.
            AddBoltecSettings();
            AddScaletecSettings();
            AddSimbaSettings();
            AddBoomerSettings();
            AddBoomer3PrismsSettings();
            AddBoomerFaro3PrismsSettings();
            AddDirectionSettings();
            AddRigLaserSettings();

            // Returns the text form of the tree. SaveFile writes the element itself, not this
            // string.
            return _settingsElement.ToString();
        }

        private void AddBoltecSettings()
        {
            var boltecTag = new XElement("boltec");
            // The section is attached to the root before it is filled. Children added to the
            // section afterwards still end up in the returned document.
            _settingsElement.Add(boltecTag);

            // Numbers are written with the invariant culture so the decimal separator is always
            // '.', matching the invariant parsing on load.
            boltecTag.Add(new XElement("distanceaboveoffset", _settings.Boltec.DistanceAboveOffsetInMillimeter.ToStringInvariant()));
            boltecTag.Add(new XElement("distancebelowoffset", _settings.Boltec.DistanceBelowOffsetInMillimeter.ToStringInvariant()));

            // The keys are the positions looked up by GetByPosition on load; renaming one here
            // means that prism is not found when loading.
            var prims = new PrismSettingsCollection
            {
                {"reardirection", _settings.Boltec.PrismSettingsRearDirection},
                {"frontdirection", _settings.Boltec.PrismSettingsFrontDirection},
                {"rigcenter", _settings.Boltec.PrismSettingsRigCenterPrism},
                {"leftprism", _settings.Boltec.PrismSettingsLeftRightPrism}
            };

            // The element returned here has to be the one LoadSettingsFromXml finds with
            // SelectSingleNode("prisms") inside the section. If its name differed, ParsePrisms
            // would receive null on load.
            boltecTag.Add(PrismSettingsXmlHandler.CreatePrismsElement(prims));
        }

        private void AddScaletecSettings()
        {
            var scaletecTag = new XElement("scaletec");
            _settingsElement.Add(scaletecTag);

            // Load reads this margin through Parser.Double rather than double.Parse, so the text
            // written here must suit that helper as well.
            scaletecTag.Add(new XElement("validerrormarginonlaserangle", _settings.Scaletec.ValidErrorMarginOnLaserAngleInDegrees.ToStringInvariant()));

            // Rear, front and rig-center directions are stored under laser position names, and
            // loading reads them back from these same names.
            var prims = new PrismSettingsCollection
            {
                {"rearlaser", _settings.Scaletec.PrismSettingsRearDirection},
                {"frontlaser", _settings.Scaletec.PrismSettingsFrontDirection},
                {"sidelaser", _settings.Scaletec.PrismSettingsRigCenterPrism},
                {"leftprism", _settings.Scaletec.PrismSettingsLeftRightPrism}
            };

            scaletecTag.Add(PrismSettingsXmlHandler.CreatePrismsElement(prims));
        }

        private void AddSimbaSettings()
        {
            var simbaTag = new XElement("simba");
            _settingsElement.Add(simbaTag);

            // The "simba" section is written from the BoltecCabletecSimba settings object, and
            // LoadSettingsFromXml fills the same object back from it.
            simbaTag.Add(new XElement("defaultoffsetvaluex", _settings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterX.ToStringInvariant()));
            simbaTag.Add(new XElement("defaultoffsetvaluey", _settings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterY.ToStringInvariant()));
            simbaTag.Add(new XElement("defaultoffsetvaluez", _settings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterZ.ToStringInvariant()));
            // bool.ToString writes "True" or "False", which bool.Parse accepts when loading.
            simbaTag.Add(new XElement("defaultoffsetisrightsideofrig", _settings.BoltecCabletecSimba.DefaultOffsetIsRightSideOfRig.ToString(CultureInfo.InvariantCulture)));

            // Written only when set. On load an absent element leaves the path at its default.
            if (!string.IsNullOrEmpty(_settings.BoltecCabletecSimba.MostRecentlyUsedMeasurementModelStoragePath))
            {
                // XElement escapes characters such as '&' and '<' in the path text, and InnerText
                // returns them unescaped on load.
                simbaTag.Add(new XElement("recentMeasurementModelPath", _settings.BoltecCabletecSimba.MostRecentlyUsedMeasurementModelStoragePath));
            }
            
            // Six positions. On load, "leftdirection" and "rightdirection" may be missing, while
            // the other four are required.
            var prims = new PrismSettingsCollection
            {
                {"reardirection", _settings.BoltecCabletecSimba.PrismSettingsRearDirection},
                {"frontdirection", _settings.BoltecCabletecSimba.PrismSettingsFrontDirection},
                {"leftdirection", _settings.BoltecCabletecSimba.PrismSettingsLeftDirection},
                {"rightdirection", _settings.BoltecCabletecSimba.PrismSettingsRightDirection},
                {"rigcenter", _settings.BoltecCabletecSimba.PrismSettingsRigCenterPrism},
                {"leftprism", _settings.BoltecCabletecSimba.PrismSettingsLeftRightPrism}
            };

            // These three are optional on load. Their order relative to the prisms element does
            // not matter because loading looks elements up by name.
            simbaTag.Add(new XElement("acceptableCenterPrismMeasurementDifference", _settings.BoltecCabletecSimba.AcceptableCenterPrismMeasurementDifference.ToStringInvariant()));
            simbaTag.Add(new XElement("utilizeThreePrisms", _settings.BoltecCabletecSimba.UtilizeThreePrisms.ToString(CultureInfo.InvariantCulture)));
            simbaTag.Add(new XElement("measureInPerpendicularDirection", _settings.BoltecCabletecSimba.MeasureInPerpendicularDirection.ToString(CultureInfo.InvariantCulture)));
            
            // The prisms element comes last in this section only because of where the call sits.
            // Loading looks it up by name.
            simbaTag.Add(PrismSettingsXmlHandler.CreatePrismsElement(prims));
        }

        private void AddBoomerSettings()
        {
            var boomerTag = new XElement("boomer");
            _settingsElement.Add(boomerTag);

            boomerTag.Add(new XElement("validerrormarginonlaserangle", _settings.Boomer.ValidErrorMarginOnLaserAngleInDegrees.ToStringInvariant()));

            // The attached prism uses the key "frontprism" in this section, while both three-prism
            // sections store the same property under "rearprism". Each key has to match its own
            // GetByPosition call on load.
            var prims = new PrismSettingsCollection
            {
                {"rearlaser", _settings.Boomer.PrismSettingsRearLaser},
                {"frontlaser", _settings.Boomer.PrismSettingsFrontLaser},
                {"console", _settings.Boomer.PrismSettingsConsole},
                {"frontprism", _settings.Boomer.PrismSettingsAttachedPrism}
            };

            boomerTag.Add(PrismSettingsXmlHandler.CreatePrismsElement(prims));
        }

        private void AddBoomer3PrismsSettings()
        {
            var boomer3PrismsTag = new XElement("boomer3prisms");
            _settingsElement.Add(boomer3PrismsTag);

            // Two margins here: the laser angle in degrees and the rear rig prism in millimeters.
            // Both are required on load.
            boomer3PrismsTag.Add(new XElement("validerrormarginonlaserangle", _settings.Boomer3Prisms.ValidErrorMarginOnLaserAngleInDegrees.ToStringInvariant()));
            boomer3PrismsTag.Add(new XElement("validerrormarginonrearrigprism", _settings.Boomer3Prisms.ValidErrorMarginOnRearRigPrismInMillimeter.ToStringInvariant()));

            var prims = new PrismSettingsCollection
            {
                {"rearlaser", _settings.Boomer3Prisms.PrismSettingsRearLaser},
                {"frontlaser", _settings.Boomer3Prisms.PrismSettingsFrontLaser},
                {"console", _settings.Boomer3Prisms.PrismSettingsConsole},
                {"rearprism", _settings.Boomer3Prisms.PrismSettingsAttachedPrism}
            };

            boomer3PrismsTag.Add(PrismSettingsXmlHandler.CreatePrismsElement(prims));
        }

        private void AddBoomerFaro3PrismsSettings()
        {
            // The section is named "boomerfaro" even though it holds the BoomerFaro3Prisms
            // settings, and LoadSettingsFromXml selects it by this same name.
            var boomerFaroTag = new XElement("boomerfaro");
            _settingsElement.Add(boomerFaroTag);

            boomerFaroTag.Add(new XElement("validerrormarginonlaserangle", _settings.BoomerFaro3Prisms.ValidErrorMarginOnLaserAngleInDegrees.ToStringInvariant()));
            boomerFaroTag.Add(new XElement("validerrormarginonrearrigprism", _settings.BoomerFaro3Prisms.ValidErrorMarginOnRearRigPrismInMillimeter.ToStringInvariant()));

            var prims = new PrismSettingsCollection
            {
                {"rearlaser", _settings.BoomerFaro3Prisms.PrismSettingsRearLaser},
                {"frontlaser", _settings.BoomerFaro3Prisms.PrismSettingsFrontLaser},
                {"console", _settings.BoomerFaro3Prisms.PrismSettingsConsole},
                {"rearprism", _settings.BoomerFaro3Prisms.PrismSettingsAttachedPrism}
            };

            boomerFaroTag.Add(PrismSettingsXmlHandler.CreatePrismsElement(prims));
        }

        private void AddDirectionSettings()
        {
            var directionTag = new XElement("direction");
            _settingsElement.Add(directionTag);

            // Four fixed positions, direction1 to direction4, all required when loading.
            var prims = new PrismSettingsCollection();
            // Explicit Add calls build the same kind of collection as the initializer syntax in
            // the other helpers.
            prims.Add("direction1", _settings.Direction.PrismSettingsDirection1);
            prims.Add("direction2", _settings.Direction.PrismSettingsDirection2);
            prims.Add("direction3", _settings.Direction.PrismSettingsDirection3);
            prims.Add("direction4", _settings.Direction.PrismSettingsDirection4);

            directionTag.Add(PrismSettingsXmlHandler.CreatePrismsElement(prims));
        }

        private void AddRigLaserSettings()
        {
            var rigLaserTag = new XElement("riglaser");
            _settingsElement.Add(rigLaserTag);

            var prims = new PrismSettingsCollection();

            // The rig laser section has no scalar values, only these three prism positions, and
            // all of them are required on load.
            prims.Add("leftconsole", _settings.RigLaser.LeftConsole);
            prims.Add("rightconsole", _settings.RigLaser.RightConsole);
            prims.Add("laser", _settings.RigLaser.Laser);

            rigLaserTag.Add(PrismSettingsXmlHandler.CreatePrismsElement(prims));
        }

        public ApplicationSettings LoadSettingsFromFile()
        {
            // Throws if the settings file does not exist. The caller has to handle a first run
            // with no saved file.
            var filereader = new StreamReader(SettingsFilePath);
            // The whole file is read into one string, so loading from the file and from a string
            // go through the same parser.
            var xml = filereader.ReadToEnd();
            filereader.Close();

            return LoadSettingsFromXml(xml);
        }

        /// <summary>
        /// Builds a fresh ApplicationSettings and fills it from the XML. Each rig section and its
        /// required elements must be present. A missing one makes SelectSingleNode return null and
        /// the following InnerText or ParsePrisms call fails. Malformed numbers or booleans throw
        /// FormatException.
        /// </summary>
        public ApplicationSettings LoadSettingsFromXml(string xml)
        {
            // A fresh object on each load means that values for absent optional elements come from
            // the ApplicationSettings constructor, never from an earlier load.
            _settings = new ApplicationSettings();

            var settingsDoc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the document are not fetched
            // while parsing.
            settingsDoc.XmlResolver = null;
            // LoadXml throws XmlException if the text is not well-formed XML, before any value is
            // read.
            settingsDoc.LoadXml(xml);

            // A bare name in SelectSingleNode matches only direct children of the root. A "boltec"
            // element nested deeper is not found, and boltecTag is null.
            var boltecTag = settingsDoc.DocumentElement.SelectSingleNode("boltec");

            // Invariant parsing reads "12.5" as 12.5 whatever the machine's regional format is.
            _settings.Boltec.DistanceAboveOffsetInMillimeter = double.Parse(boltecTag.SelectSingleNode("distanceaboveoffset").InnerText, CultureInfo.InvariantCulture);
            _settings.Boltec.DistanceBelowOffsetInMillimeter = double.Parse(boltecTag.SelectSingleNode("distancebelowoffset").InnerText, CultureInfo.InvariantCulture);

            // The prisms are parsed once, and then each property is fetched by the same keys
            // AddBoltecSettings wrote.
            var boltecPrisms = PrismSettingsXmlHandler.ParsePrisms(boltecTag.SelectSingleNode("prisms"));
            _settings.Boltec.PrismSettingsRearDirection = boltecPrisms.GetByPosition("reardirection");
            _settings.Boltec.PrismSettingsFrontDirection = boltecPrisms.GetByPosition("frontdirection");
            _settings.Boltec.PrismSettingsRigCenterPrism = boltecPrisms.GetByPosition("rigcenter");
            _settings.Boltec.PrismSettingsLeftRightPrism = boltecPrisms.GetByPosition("leftprism");

            var scaletecTag = settingsDoc.DocumentElement.SelectSingleNode("scaletec");
            var prismTagScaletec = scaletecTag.SelectSingleNode("prisms");

            // Scaletec parses through Parser.Double instead of the double.Parse used for Boltec,
            // so the two sections depend on different parsing helpers.
            _settings.Scaletec.ValidErrorMarginOnLaserAngleInDegrees = Atlas.Common.Logic.Parser.Double(scaletecTag.SelectSingleNode("validerrormarginonlaserangle").InnerText);

            var scaletecPrisms = PrismSettingsXmlHandler.ParsePrisms(prismTagScaletec);
            _settings.Scaletec.PrismSettingsRearDirection = scaletecPrisms.GetByPosition("rearlaser");
            _settings.Scaletec.PrismSettingsFrontDirection = scaletecPrisms.GetByPosition("frontlaser");
            _settings.Scaletec.PrismSettingsRigCenterPrism = scaletecPrisms.GetByPosition("sidelaser");
            _settings.Scaletec.PrismSettingsLeftRightPrism = scaletecPrisms.GetByPosition("leftprism");

            var simbaTag = settingsDoc.DocumentElement.SelectSingleNode("simba");
            // The offsets go through the ParseDoubleInvariant extension with true as its argument,
            // and so does the acceptable center-prism difference further down.
            _settings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterX = simbaTag.SelectSingleNode("defaultoffsetvaluex").InnerText.ParseDoubleInvariant(true);
            _settings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterY = simbaTag.SelectSingleNode("defaultoffsetvaluey").InnerText.ParseDoubleInvariant(true);
            _settings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterZ = simbaTag.SelectSingleNode("defaultoffsetvaluez").InnerText.ParseDoubleInvariant(true);
            // bool.Parse ignores case and surrounding whitespace, so "True" and " false " both
            // parse. Text such as "1" or "yes" throws FormatException.
            _settings.BoltecCabletecSimba.DefaultOffsetIsRightSideOfRig = bool.Parse(simbaTag.SelectSingleNode("defaultoffsetisrightsideofrig").InnerText);

            // Optional elements. When absent, the value set by the ApplicationSettings constructor
            // is kept.
            var utilizeThreePrismsTag = simbaTag.SelectSingleNode("utilizeThreePrisms");
            // The null check runs before any parse, so files that lack this element still load.
            if (utilizeThreePrismsTag != null)
            {
                _settings.BoltecCabletecSimba.UtilizeThreePrisms = bool.Parse(utilizeThreePrismsTag.InnerText);
            }

            var measureInPerpendicularDirectionTag = simbaTag.SelectSingleNode("measureInPerpendicularDirection");
            if (measureInPerpendicularDirectionTag != null)
            {
                _settings.BoltecCabletecSimba.MeasureInPerpendicularDirection = bool.Parse(measureInPerpendicularDirectionTag.InnerText);
            }

            var recentMeasurementModelPathTag = simbaTag.SelectSingleNode("recentMeasurementModelPath");
            if (recentMeasurementModelPathTag != null)
            {
                _settings.BoltecCabletecSimba.MostRecentlyUsedMeasurementModelStoragePath = recentMeasurementModelPathTag.InnerText;
            }

            // Falls back to 3.5 when the element is absent.
            var acceptableCenterPrismMeasurementDifference = simbaTag.SelectSingleNode("acceptableCenterPrismMeasurementDifference");
            // Unlike the optional flags above, an absent element does not keep the constructor
            // value: it is set to 3.5. An element holding "2.0" gives 2.0.
            _settings.BoltecCabletecSimba.AcceptableCenterPrismMeasurementDifference = acceptableCenterPrismMeasurementDifference != null
                ? acceptableCenterPrismMeasurementDifference.InnerText.ParseDoubleInvariant(true) : 3.5;
            
            // The prisms are read after the scalar values here. Every read is a lookup by name, so
            // the order of the statements does not matter.
            var simbaPrisms = PrismSettingsXmlHandler.ParsePrisms(simbaTag.SelectSingleNode("prisms"));
            _settings.BoltecCabletecSimba.PrismSettingsRearDirection = simbaPrisms.GetByPosition("reardirection");
            _settings.BoltecCabletecSimba.PrismSettingsFrontDirection =  simbaPrisms.GetByPosition("frontdirection");
            // Left and right directions are optional positions. When missing they come from the
            // Simba defaults instead of failing like GetByPosition.
            _settings.BoltecCabletecSimba.PrismSettingsLeftDirection = simbaPrisms.TryGetByPosition("leftdirection") ?? ApplicationSettingsDefaults.GetSimbaDefaultLeftDirection();
            _settings.BoltecCabletecSimba.PrismSettingsRightDirection = simbaPrisms.TryGetByPosition("rightdirection") ?? ApplicationSettingsDefaults.GetSimbaDefaultRightDirection();
            // Rig center and the left prism use GetByPosition, so both must be present, unlike the
            // left and right directions above.
            _settings.BoltecCabletecSimba.PrismSettingsRigCenterPrism = simbaPrisms.GetByPosition("rigcenter");
            _settings.BoltecCabletecSimba.PrismSettingsLeftRightPrism = simbaPrisms.GetByPosition("leftprism");

            var boomerTag = settingsDoc.DocumentElement.SelectSingleNode("boomer");
            var prisma = boomerTag.SelectSingleNode("prisms");

            // The Boomer section has only the laser angle margin. The rear rig prism margin is
            // read only for the two three-prism sections.
            _settings.Boomer.ValidErrorMarginOnLaserAngleInDegrees = Atlas.Common.Logic.Parser.Double(boomerTag.SelectSingleNode("validerrormarginonlaserangle").InnerText);

            var boomerPrisms = PrismSettingsXmlHandler.ParsePrisms(prisma);
            _settings.Boomer.PrismSettingsRearLaser = boomerPrisms.GetByPosition("rearlaser");
            _settings.Boomer.PrismSettingsFrontLaser = boomerPrisms.GetByPosition("frontlaser");
            _settings.Boomer.PrismSettingsConsole = boomerPrisms.GetByPosition("console");
            // The key "frontprism" matches AddBoomerSettings, not the "rearprism" key used by the
            // three-prism sections for the same property.
            _settings.Boomer.PrismSettingsAttachedPrism = boomerPrisms.GetByPosition("frontprism");

            var boomer3PrismsTag = settingsDoc.DocumentElement.SelectSingleNode("boomer3prisms");
            var prismaBoomer3Prisms = boomer3PrismsTag.SelectSingleNode("prisms");
            // Here the prisms are parsed before the margins. This is the opposite order to the
            // Simba section, and it is equally valid because every read is independent.
            var boomer3PrismsPrisms = PrismSettingsXmlHandler.ParsePrisms(prismaBoomer3Prisms);
            
            // Both margins are required. A missing element gives null from SelectSingleNode, and
            // reading InnerText then fails.
            _settings.Boomer3Prisms.ValidErrorMarginOnRearRigPrismInMillimeter = Atlas.Common.Logic.Parser.Double(boomer3PrismsTag.SelectSingleNode("validerrormarginonrearrigprism").InnerText);
            _settings.Boomer3Prisms.ValidErrorMarginOnLaserAngleInDegrees = Atlas.Common.Logic.Parser.Double(boomer3PrismsTag.SelectSingleNode("validerrormarginonlaserangle").InnerText);
            _settings.Boomer3Prisms.PrismSettingsRearLaser = boomer3PrismsPrisms.GetByPosition("rearlaser");
            _settings.Boomer3Prisms.PrismSettingsFrontLaser = boomer3PrismsPrisms.GetByPosition("frontlaser");
            _settings.Boomer3Prisms.PrismSettingsConsole = boomer3PrismsPrisms.GetByPosition("console");
            _settings.Boomer3Prisms.PrismSettingsAttachedPrism = boomer3PrismsPrisms.GetByPosition("rearprism");

            // Selected by the name "boomerfaro", the one AddBoomerFaro3PrismsSettings writes.
            var boomerFaroTag = settingsDoc.DocumentElement.SelectSingleNode("boomerfaro");

            var prismaboomerFaro = boomerFaroTag.SelectSingleNode("prisms");
            var boomerFaroPrisms = PrismSettingsXmlHandler.ParsePrisms(prismaboomerFaro);

            _settings.BoomerFaro3Prisms.ValidErrorMarginOnRearRigPrismInMillimeter = Atlas.Common.Logic.Parser.Double(boomerFaroTag.SelectSingleNode("validerrormarginonrearrigprism").InnerText);
            _settings.BoomerFaro3Prisms.ValidErrorMarginOnLaserAngleInDegrees = Atlas.Common.Logic.Parser.Double(boomerFaroTag.SelectSingleNode("validerrormarginonlaserangle").InnerText);
            _settings.BoomerFaro3Prisms.PrismSettingsRearLaser = boomerFaroPrisms.GetByPosition("rearlaser");
            _settings.BoomerFaro3Prisms.PrismSettingsFrontLaser = boomerFaroPrisms.GetByPosition("frontlaser");
            _settings.BoomerFaro3Prisms.PrismSettingsConsole = boomerFaroPrisms.GetByPosition("console");
            _settings.BoomerFaro3Prisms.PrismSettingsAttachedPrism = boomerFaroPrisms.GetByPosition("rearprism");

            var directionTag = settingsDoc.DocumentElement.SelectSingleNode("direction");
            var prismaDirection = directionTag.SelectSingleNode("prisms");
            var directionPrisms = PrismSettingsXmlHandler.ParsePrisms(prismaDirection);

             // All four direction positions are fetched with GetByPosition, so each must be
             // present in the saved file.
             _settings.Direction.PrismSettingsDirection1 = directionPrisms.GetByPosition("direction1");
             _settings.Direction.PrismSettingsDirection2 = directionPrisms.GetByPosition("direction2");
             _settings.Direction.PrismSettingsDirection3 = directionPrisms.GetByPosition("direction3");
             _settings.Direction.PrismSettingsDirection4 = directionPrisms.GetByPosition("direction4");

            var rigLaserTag = settingsDoc.DocumentElement.SelectSingleNode("riglaser");
            var rigLaserPrisms = rigLaserTag.SelectSingleNode("prisms");
            var rigLaser = PrismSettingsXmlHandler.ParsePrisms(rigLaserPrisms);
            
            // These three console and laser positions mirror AddRigLaserSettings exactly.
            _settings.RigLaser.LeftConsole = rigLaser.GetByPosition("leftconsole");
            _settings.RigLaser.RightConsole = rigLaser.GetByPosition("rightconsole");
            _settings.RigLaser.Laser = rigLaser.GetByPosition("laser");

            // Returns the object now held in _settings. A later load creates a new object, so an
            // instance returned earlier is not changed by it.
            return _settings;
        }
    }
}
