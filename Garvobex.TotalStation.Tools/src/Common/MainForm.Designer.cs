namespace Garvobex.TotalStation.Tools.Common
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newMeasureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boomsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._1or2Booms1PrismsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._3BoomsFaroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._1or2BoomsFaroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rigLaserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deflectionMeasureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.precisionMeasureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simbaKabletecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simbaCabletecToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.simbaDirectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boltecToolStripMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.boltec3DAdjustedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boltecHeightAdjustedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boltecDirectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaletecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scooptramToolStripMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.articulationAngleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odometerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.laserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.demoFixpointMeasureSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.demoFixpointMeasureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.totalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.totalStationCalibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLogSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.viewLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.totalStationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SimulatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.laserPointerToolstripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.turnOnLaserPointerToolstripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.turnOffLaserPointerToolstripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.totalStationStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseServerSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.trainingMeasureModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.prismSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deflectionSettingsMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deflectionSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.precisionSettingsMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.precisionSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.precisionSettingsOpenBackupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lICENSEINFORMATIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userControlPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.pollingInfoControl = new Garvobex.TotalStation.Tools.Common.UserControls.PollingInfoControl();
            this.menuStrip1.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.totalStationToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1212, 33);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMeasureToolStripMenuItem,
            this.viewLogSeparator,
            this.viewLogToolStripMenuItem,
            this.toolStripMenuItem6,
            this.exitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(54, 29);
            this.FileToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.FILE;
            this.FileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.OnFileMenuOpening);
            // 
            // newMeasureToolStripMenuItem
            // 
            this.newMeasureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.boomerToolStripMenuItem,
            this.simbaKabletecToolStripMenuItem,
            this.boltecToolStripMenuItemGroup,
            this.scaletecToolStripMenuItem,
            this.scooptramToolStripMenuItemGroup,
            this.demoFixpointMeasureSeparator,
            this.demoFixpointMeasureToolStripMenuItem,
            this.toolStripMenuItem2,
            this.totalToolStripMenuItem,
            this.totalStationCalibrationToolStripMenuItem});
            this.newMeasureToolStripMenuItem.Name = "newMeasureToolStripMenuItem";
            this.newMeasureToolStripMenuItem.Size = new System.Drawing.Size(270, 34);
            this.newMeasureToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.NEW_MEASURE;
            // 
            // boomerToolStripMenuItem
            // 
            this.boomerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.boomsToolStripMenuItem,
            this._1or2Booms1PrismsToolStripMenuItem,
            this._3BoomsFaroToolStripMenuItem,
            this._1or2BoomsFaroToolStripMenuItem,
            this.rigLaserToolStripMenuItem,
            this.deflectionMeasureMenuItem,
            this.precisionMeasureMenuItem});
            this.boomerToolStripMenuItem.Name = "boomerToolStripMenuItem";
            this.boomerToolStripMenuItem.Size = new System.Drawing.Size(303, 34);
            this.boomerToolStripMenuItem.Text = "Boomer";
            // 
            // boomsToolStripMenuItem
            // 
            this.boomsToolStripMenuItem.Name = "boomsToolStripMenuItem";
            this.boomsToolStripMenuItem.Size = new System.Drawing.Size(759, 34);
            this.boomsToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources._3_BOMS_2_PRISMS;
            this.boomsToolStripMenuItem.Click += new System.EventHandler(this.On3BoomsMeasureClick);
            // 
            // _1or2Booms1PrismsToolStripMenuItem
            // 
            this._1or2Booms1PrismsToolStripMenuItem.Name = "_1or2Booms1PrismsToolStripMenuItem";
            this._1or2Booms1PrismsToolStripMenuItem.Size = new System.Drawing.Size(759, 34);
            this._1or2Booms1PrismsToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources._1_OR_2_BOOMS_3_PRISMS;
            this._1or2Booms1PrismsToolStripMenuItem.Click += new System.EventHandler(this.On1Or2BoomsMeasureClick);
            // 
            // _3BoomsFaroToolStripMenuItem
            // 
            this._3BoomsFaroToolStripMenuItem.Name = "_3BoomsFaroToolStripMenuItem";
            this._3BoomsFaroToolStripMenuItem.Size = new System.Drawing.Size(759, 34);
            this._3BoomsFaroToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources._3_BOOMS_FARO_SCANNER;
            this._3BoomsFaroToolStripMenuItem.Click += new System.EventHandler(this.On3BoomsFaroMeasureClick);
            // 
            // _1or2BoomsFaroToolStripMenuItem
            // 
            this._1or2BoomsFaroToolStripMenuItem.Name = "_1or2BoomsFaroToolStripMenuItem";
            this._1or2BoomsFaroToolStripMenuItem.Size = new System.Drawing.Size(759, 34);
            this._1or2BoomsFaroToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources._1_OR_2_BOOMS_FARO_SCANNER;
            this._1or2BoomsFaroToolStripMenuItem.Click += new System.EventHandler(this.On1or2BoomsFaroMeasureClick);
            // 
            // rigLaserToolStripMenuItem
            // 
            this.rigLaserToolStripMenuItem.Name = "rigLaserToolStripMenuItem";
            this.rigLaserToolStripMenuItem.Size = new System.Drawing.Size(759, 34);
            this.rigLaserToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.RIG_LASER;
            this.rigLaserToolStripMenuItem.Click += new System.EventHandler(this.OnRigLaserMeasureClick);
            // 
            // deflectionMeasureMenuItem
            // 
            this.deflectionMeasureMenuItem.Name = "deflectionMeasureMenuItem";
            this.deflectionMeasureMenuItem.Size = new System.Drawing.Size(759, 34);
            this.deflectionMeasureMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DEFLECTION;
            this.deflectionMeasureMenuItem.Click += new System.EventHandler(this.OnDeflectionMeasureClick);
            // 
            // precisionMeasureMenuItem
            // 
            this.precisionMeasureMenuItem.Name = "precisionMeasureMenuItem";
            this.precisionMeasureMenuItem.Size = new System.Drawing.Size(759, 34);
            this.precisionMeasureMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.PRECISION;
            this.precisionMeasureMenuItem.Click += new System.EventHandler(this.OnPrecisionMeasureClick);
            // 
            // simbaKabletecToolStripMenuItem
            // 
            this.simbaKabletecToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simbaCabletecToolStripMenuItem1,
            this.simbaDirectionToolStripMenuItem});
            this.simbaKabletecToolStripMenuItem.Name = "simbaKabletecToolStripMenuItem";
            this.simbaKabletecToolStripMenuItem.Size = new System.Drawing.Size(303, 34);
            this.simbaKabletecToolStripMenuItem.Text = "Simba/Cabletec";
            // 
            // simbaCabletecToolStripMenuItem1
            // 
            this.simbaCabletecToolStripMenuItem1.Name = "simbaCabletecToolStripMenuItem1";
            this.simbaCabletecToolStripMenuItem1.Size = new System.Drawing.Size(185, 34);
            this.simbaCabletecToolStripMenuItem1.Text = "Prism";
            this.simbaCabletecToolStripMenuItem1.Click += new System.EventHandler(this.OnSimbaCabletecMeasureClick);
            // 
            // simbaDirectionToolStripMenuItem
            // 
            this.simbaDirectionToolStripMenuItem.Name = "simbaDirectionToolStripMenuItem";
            this.simbaDirectionToolStripMenuItem.Size = new System.Drawing.Size(185, 34);
            this.simbaDirectionToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DIRECTION;
            this.simbaDirectionToolStripMenuItem.Click += new System.EventHandler(this.OnSimbaDirectionMeasureClick);
            // 
            // boltecToolStripMenuItemGroup
            // 
            this.boltecToolStripMenuItemGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.boltec3DAdjustedToolStripMenuItem,
            this.boltecHeightAdjustedToolStripMenuItem,
            this.boltecDirectionToolStripMenuItem});
            this.boltecToolStripMenuItemGroup.Name = "boltecToolStripMenuItemGroup";
            this.boltecToolStripMenuItemGroup.Size = new System.Drawing.Size(303, 34);
            this.boltecToolStripMenuItemGroup.Text = "Boltec";
            // 
            // boltec3DAdjustedToolStripMenuItem
            // 
            this.boltec3DAdjustedToolStripMenuItem.Name = "boltec3DAdjustedToolStripMenuItem";
            this.boltec3DAdjustedToolStripMenuItem.Size = new System.Drawing.Size(361, 34);
            this.boltec3DAdjustedToolStripMenuItem.Text = "Prism";
            this.boltec3DAdjustedToolStripMenuItem.Click += new System.EventHandler(this.OnBoltecMeasureWith3DAdjustmentClicked);
            // 
            // boltecHeightAdjustedToolStripMenuItem
            // 
            this.boltecHeightAdjustedToolStripMenuItem.Name = "boltecHeightAdjustedToolStripMenuItem";
            this.boltecHeightAdjustedToolStripMenuItem.Size = new System.Drawing.Size(361, 34);
            this.boltecHeightAdjustedToolStripMenuItem.Text = "Prism (offset in one dimension)";
            this.boltecHeightAdjustedToolStripMenuItem.Click += new System.EventHandler(this.OnBoltecMeasureWithHeightAdjustmentClick);
            // 
            // boltecDirectionToolStripMenuItem
            // 
            this.boltecDirectionToolStripMenuItem.Name = "boltecDirectionToolStripMenuItem";
            this.boltecDirectionToolStripMenuItem.Size = new System.Drawing.Size(361, 34);
            this.boltecDirectionToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DIRECTION;
            this.boltecDirectionToolStripMenuItem.Click += new System.EventHandler(this.OnBoltecDirectionMeasureClick);
            // 
            // scaletecToolStripMenuItem
            // 
            this.scaletecToolStripMenuItem.Name = "scaletecToolStripMenuItem";
            this.scaletecToolStripMenuItem.Size = new System.Drawing.Size(303, 34);
            this.scaletecToolStripMenuItem.Text = "Scaletec";
            this.scaletecToolStripMenuItem.Click += new System.EventHandler(this.OnScaletecMeasureClick);
            // 
            // scooptramToolStripMenuItemGroup
            // 
            this.scooptramToolStripMenuItemGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.articulationAngleToolStripMenuItem,
            this.odometerToolStripMenuItem,
            this.laserToolStripMenuItem});
            this.scooptramToolStripMenuItemGroup.Name = "scooptramToolStripMenuItemGroup";
            this.scooptramToolStripMenuItemGroup.Size = new System.Drawing.Size(303, 34);
            this.scooptramToolStripMenuItemGroup.Text = "Scooptram";
            // 
            // articulationAngleToolStripMenuItem
            // 
            this.articulationAngleToolStripMenuItem.Name = "articulationAngleToolStripMenuItem";
            this.articulationAngleToolStripMenuItem.Size = new System.Drawing.Size(461, 34);
            this.articulationAngleToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.SCOOPTRAM_ARTICULATION_ANGLE_MEASUREMENT;
            this.articulationAngleToolStripMenuItem.Click += new System.EventHandler(this.OnScooptramArticulatonAngleMenuClick);
            // 
            // odometerToolStripMenuItem
            // 
            this.odometerToolStripMenuItem.Name = "odometerToolStripMenuItem";
            this.odometerToolStripMenuItem.Size = new System.Drawing.Size(461, 34);
            this.odometerToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.SCOOPTRAM_ODOMETER_CALIBRATION;
            this.odometerToolStripMenuItem.Click += new System.EventHandler(this.OnScooptramOdometerMenuClick);
            // 
            // laserToolStripMenuItem
            // 
            this.laserToolStripMenuItem.Name = "laserToolStripMenuItem";
            this.laserToolStripMenuItem.Size = new System.Drawing.Size(461, 34);
            this.laserToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.SCOOPTRAM_LASER_MEASUREMENT;
            this.laserToolStripMenuItem.Click += new System.EventHandler(this.OnScooptramLaserMenuClick);
            // 
            // demoFixpointMeasureSeparator
            // 
            this.demoFixpointMeasureSeparator.Name = "demoFixpointMeasureSeparator";
            this.demoFixpointMeasureSeparator.Size = new System.Drawing.Size(300, 6);
            // 
            // demoFixpointMeasureToolStripMenuItem
            // 
            this.demoFixpointMeasureToolStripMenuItem.Name = "demoFixpointMeasureToolStripMenuItem";
            this.demoFixpointMeasureToolStripMenuItem.Size = new System.Drawing.Size(303, 34);
            this.demoFixpointMeasureToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DEMO_FIXPOINT_MEASURE;
            this.demoFixpointMeasureToolStripMenuItem.Click += new System.EventHandler(this.OnDemoFixpointMeasureClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(300, 6);
            // 
            // totalToolStripMenuItem
            // 
            this.totalToolStripMenuItem.Name = "totalToolStripMenuItem";
            this.totalToolStripMenuItem.Size = new System.Drawing.Size(303, 34);
            this.totalToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.TOTAL_STATION_VALIDATION;
            this.totalToolStripMenuItem.Click += new System.EventHandler(this.OnTotalStationValidationMeasureClick);
            // 
            // totalStationCalibrationToolStripMenuItem
            // 
            this.totalStationCalibrationToolStripMenuItem.Name = "totalStationCalibrationToolStripMenuItem";
            this.totalStationCalibrationToolStripMenuItem.Size = new System.Drawing.Size(303, 34);
            this.totalStationCalibrationToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.TOTAL_STATION_CALIBRATION;
            this.totalStationCalibrationToolStripMenuItem.Click += new System.EventHandler(this.OnTotalStationCalibrationClick);
            // 
            // viewLogSeparator
            // 
            this.viewLogSeparator.Name = "viewLogSeparator";
            this.viewLogSeparator.Size = new System.Drawing.Size(267, 6);
            // 
            // viewLogToolStripMenuItem
            // 
            this.viewLogToolStripMenuItem.Name = "viewLogToolStripMenuItem";
            this.viewLogToolStripMenuItem.Size = new System.Drawing.Size(270, 34);
            this.viewLogToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.VIEW_LOG;
            this.viewLogToolStripMenuItem.Click += new System.EventHandler(this.OnViewLogMenuItemClick);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(267, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(270, 34);
            this.exitToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.EXIT;
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.OnExitClick);
            // 
            // totalStationToolStripMenuItem
            // 
            this.totalStationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SimulatedToolStripMenuItem,
            this.radioSettingsMenuItem,
            this.laserPointerToolstripMenu,
            this.totalStationStatusToolStripMenuItem,
            this.upgradeFirmwareToolStripMenuItem});
            this.totalStationToolStripMenuItem.Name = "totalStationToolStripMenuItem";
            this.totalStationToolStripMenuItem.Size = new System.Drawing.Size(125, 29);
            this.totalStationToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.TOTAL_STATION;
            // 
            // SimulatedToolStripMenuItem
            // 
            this.SimulatedToolStripMenuItem.Name = "SimulatedToolStripMenuItem";
            this.SimulatedToolStripMenuItem.Size = new System.Drawing.Size(301, 34);
            this.SimulatedToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.RUN_AS_SIMULATED;
            this.SimulatedToolStripMenuItem.Click += new System.EventHandler(this.OnSimulatedModeClick);
            // 
            // radioSettingsMenuItem
            // 
            this.radioSettingsMenuItem.Name = "radioSettingsMenuItem";
            this.radioSettingsMenuItem.Size = new System.Drawing.Size(301, 34);
            this.radioSettingsMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.HANDLE_COMMUNICATION;
            this.radioSettingsMenuItem.Click += new System.EventHandler(this.OnRadioSettingsClick);
            // 
            // laserPointerToolstripMenu
            // 
            this.laserPointerToolstripMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.turnOnLaserPointerToolstripMenu,
            this.turnOffLaserPointerToolstripMenu});
            this.laserPointerToolstripMenu.Name = "laserPointerToolstripMenu";
            this.laserPointerToolstripMenu.Size = new System.Drawing.Size(301, 34);
            this.laserPointerToolstripMenu.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.LASER_POINTER;
            // 
            // turnOnLaserPointerToolstripMenu
            // 
            this.turnOnLaserPointerToolstripMenu.Name = "turnOnLaserPointerToolstripMenu";
            this.turnOnLaserPointerToolstripMenu.Size = new System.Drawing.Size(203, 34);
            this.turnOnLaserPointerToolstripMenu.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.TURN_ON_FOR;
            this.turnOnLaserPointerToolstripMenu.Click += new System.EventHandler(this.OnTurnOnLaserPointerClick);
            // 
            // turnOffLaserPointerToolstripMenu
            // 
            this.turnOffLaserPointerToolstripMenu.Name = "turnOffLaserPointerToolstripMenu";
            this.turnOffLaserPointerToolstripMenu.Size = new System.Drawing.Size(203, 34);
            this.turnOffLaserPointerToolstripMenu.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.TURN_OFF;
            this.turnOffLaserPointerToolstripMenu.Click += new System.EventHandler(this.OnTurnOffLaserPointerClick);
            // 
            // totalStationStatusToolStripMenuItem
            // 
            this.totalStationStatusToolStripMenuItem.Name = "totalStationStatusToolStripMenuItem";
            this.totalStationStatusToolStripMenuItem.Size = new System.Drawing.Size(301, 34);
            this.totalStationStatusToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.TOTAL_STATION_STATUS;
            this.totalStationStatusToolStripMenuItem.Click += new System.EventHandler(this.OnTotalStationStatusMenuItemClick);
            // 
            // upgradeFirmwareToolStripMenuItem
            // 
            this.upgradeFirmwareToolStripMenuItem.Name = "upgradeFirmwareToolStripMenuItem";
            this.upgradeFirmwareToolStripMenuItem.Size = new System.Drawing.Size(301, 34);
            this.upgradeFirmwareToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.UPGRADE_FIRMWARE;
            this.upgradeFirmwareToolStripMenuItem.Click += new System.EventHandler(this.OnTotalStationUpgradeFirmwareMenuItemClick);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.licenseServerSettingsToolStripMenuItem,
            this.selectLanguageToolStripMenuItem,
            this.toolStripMenuItem4,
            this.trainingMeasureModeMenuItem,
            this.toolStripMenuItem3,
            this.prismSettingsToolStripMenuItem,
            this.deflectionSettingsMenuSeparator,
            this.deflectionSettingsMenuItem,
            this.precisionSettingsMenuSeparator,
            this.precisionSettingsMenuItem,
            this.precisionSettingsOpenBackupMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(92, 29);
            this.settingsToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.SETTINGS;
            // 
            // licenseServerSettingsToolStripMenuItem
            // 
            this.licenseServerSettingsToolStripMenuItem.Name = "licenseServerSettingsToolStripMenuItem";
            this.licenseServerSettingsToolStripMenuItem.Size = new System.Drawing.Size(350, 34);
            this.licenseServerSettingsToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.LICENSE_SERVER_SETTINGS;
            this.licenseServerSettingsToolStripMenuItem.Click += new System.EventHandler(this.OnLicenseServerSettingsClick);
            // 
            // selectLanguageToolStripMenuItem
            // 
            this.selectLanguageToolStripMenuItem.Name = "selectLanguageToolStripMenuItem";
            this.selectLanguageToolStripMenuItem.Size = new System.Drawing.Size(350, 34);
            this.selectLanguageToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.SELECT_LANGUAGE;
            this.selectLanguageToolStripMenuItem.Click += new System.EventHandler(this.OnChooseLanguageMenuItemClick);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(350, 34);
            this.toolStripMenuItem4.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.COM_PORT;
            this.toolStripMenuItem4.Click += new System.EventHandler(this.OnComPortClick);
            // 
            // trainingMeasureModeMenuItem
            // 
            this.trainingMeasureModeMenuItem.Name = "trainingMeasureModeMenuItem";
            this.trainingMeasureModeMenuItem.Size = new System.Drawing.Size(350, 34);
            this.trainingMeasureModeMenuItem.Text = "Training Measure Mode...";
            this.trainingMeasureModeMenuItem.Click += new System.EventHandler(this.OnSetMeasureMode);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(347, 6);
            // 
            // prismSettingsToolStripMenuItem
            // 
            this.prismSettingsToolStripMenuItem.Name = "prismSettingsToolStripMenuItem";
            this.prismSettingsToolStripMenuItem.Size = new System.Drawing.Size(350, 34);
            this.prismSettingsToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.PRISM_SETTINGS;
            this.prismSettingsToolStripMenuItem.Click += new System.EventHandler(this.OnPrismSettingsClick);
            // 
            // deflectionSettingsMenuSeparator
            // 
            this.deflectionSettingsMenuSeparator.Name = "deflectionSettingsMenuSeparator";
            this.deflectionSettingsMenuSeparator.Size = new System.Drawing.Size(347, 6);
            // 
            // deflectionSettingsMenuItem
            // 
            this.deflectionSettingsMenuItem.Name = "deflectionSettingsMenuItem";
            this.deflectionSettingsMenuItem.Size = new System.Drawing.Size(350, 34);
            this.deflectionSettingsMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DEFLECTION_SETTINGS;
            this.deflectionSettingsMenuItem.Click += new System.EventHandler(this.OnDeflectionSettingsToolStripMenuItem_Click);
            // 
            // precisionSettingsMenuSeparator
            // 
            this.precisionSettingsMenuSeparator.Name = "precisionSettingsMenuSeparator";
            this.precisionSettingsMenuSeparator.Size = new System.Drawing.Size(347, 6);
            // 
            // precisionSettingsMenuItem
            // 
            this.precisionSettingsMenuItem.Name = "precisionSettingsMenuItem";
            this.precisionSettingsMenuItem.Size = new System.Drawing.Size(350, 34);
            this.precisionSettingsMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.PRECISION_SETTINGS;
            this.precisionSettingsMenuItem.Click += new System.EventHandler(this.PrecisionMenuToolStripMenuItemClicked);
            // 
            // precisionSettingsOpenBackupMenuItem
            // 
            this.precisionSettingsOpenBackupMenuItem.Name = "precisionSettingsOpenBackupMenuItem";
            this.precisionSettingsOpenBackupMenuItem.Size = new System.Drawing.Size(350, 34);
            this.precisionSettingsOpenBackupMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.OPEN_PRECISION_BACKUP_FOLDER;
            this.precisionSettingsOpenBackupMenuItem.Click += new System.EventHandler(this.PrecisionMenuOpenBackupToolStripMenuItemClicked);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lICENSEINFORMATIONToolStripMenuItem,
            this.manualToolStripMenuItem,
            this.toolStripMenuItem7,
            this.aboutToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(65, 29);
            this.HelpToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.HELP;
            // 
            // lICENSEINFORMATIONToolStripMenuItem
            // 
            this.lICENSEINFORMATIONToolStripMenuItem.Name = "lICENSEINFORMATIONToolStripMenuItem";
            this.lICENSEINFORMATIONToolStripMenuItem.Size = new System.Drawing.Size(269, 34);
            this.lICENSEINFORMATIONToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.LICENSE_INFORMATION;
            this.lICENSEINFORMATIONToolStripMenuItem.Click += new System.EventHandler(this.OnLicenseInformationClick);
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(269, 34);
            this.manualToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.MANUAL;
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.OnManualMenuItemClick);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(266, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(269, 34);
            this.aboutToolStripMenuItem.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.ABOUT;
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.OnAboutMenuItemClick);
            // 
            // userControlPanel
            // 
            this.userControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlPanel.Location = new System.Drawing.Point(0, 33);
            this.userControlPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.userControlPanel.Name = "userControlPanel";
            this.userControlPanel.Size = new System.Drawing.Size(1212, 579);
            this.userControlPanel.TabIndex = 0;
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(85)))), ((int)(((byte)(99)))));
            this.bottomPanel.Controls.Add(this.pictureBoxLogo);
            this.bottomPanel.Controls.Add(this.pollingInfoControl);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 612);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1212, 77);
            this.bottomPanel.TabIndex = 17;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxLogo.ErrorImage = null;
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(1020, 0);
            this.pictureBoxLogo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(192, 77);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 35;
            this.pictureBoxLogo.TabStop = false;
            // 
            // pollingInfoControl
            // 
            this.pollingInfoControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pollingInfoControl.AutoSize = true;
            this.pollingInfoControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pollingInfoControl.Location = new System.Drawing.Point(14, 9);
            this.pollingInfoControl.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.pollingInfoControl.Name = "pollingInfoControl";
            this.pollingInfoControl.Size = new System.Drawing.Size(69, 59);
            this.pollingInfoControl.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1212, 689);
            this.Controls.Add(this.userControlPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvobex.TotalStation.Tools.Common.UserControls.PollingInfoControl pollingInfoControl;
        private System.Windows.Forms.Panel userControlPanel;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLogToolStripMenuItem;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.ToolStripMenuItem newMeasureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem boomerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simbaKabletecToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem boomsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem _1or2Booms1PrismsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem rigLaserToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem deflectionMeasureMenuItem;
        public System.Windows.Forms.ToolStripMenuItem precisionMeasureMenuItem;
        public System.Windows.Forms.ToolStripMenuItem simbaCabletecToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem simbaDirectionToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem scaletecToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem totalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem demoFixpointMeasureToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator viewLogSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem totalStationToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem laserPointerToolstripMenu;
        private System.Windows.Forms.ToolStripMenuItem turnOnLaserPointerToolstripMenu;
        private System.Windows.Forms.ToolStripMenuItem turnOffLaserPointerToolstripMenu;
        public System.Windows.Forms.ToolStripMenuItem totalStationStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem prismSettingsToolStripMenuItem;
        public System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        public System.Windows.Forms.ToolStripMenuItem radioSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lICENSEINFORMATIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        public System.Windows.Forms.ToolStripMenuItem licenseServerSettingsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem trainingMeasureModeMenuItem;
        public System.Windows.Forms.ToolStripSeparator demoFixpointMeasureSeparator;
        public System.Windows.Forms.ToolStripMenuItem SimulatedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem boltecToolStripMenuItemGroup;
        public System.Windows.Forms.ToolStripMenuItem boltecHeightAdjustedToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem boltecDirectionToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator deflectionSettingsMenuSeparator;
        public System.Windows.Forms.ToolStripSeparator precisionSettingsMenuSeparator;
        public System.Windows.Forms.ToolStripMenuItem totalStationCalibrationToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem deflectionSettingsMenuItem;
        public System.Windows.Forms.ToolStripMenuItem precisionSettingsMenuItem;
        public System.Windows.Forms.ToolStripMenuItem precisionSettingsOpenBackupMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem upgradeFirmwareToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem scooptramToolStripMenuItemGroup;
        private System.Windows.Forms.ToolStripMenuItem articulationAngleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odometerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem laserToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem boltec3DAdjustedToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem _1or2BoomsFaroToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem _3BoomsFaroToolStripMenuItem;
    }
}
