/*
 * Shared base for calibration state handlers that each own one measure data object of type
 * TMeasureData, created empty in the constructor and exposed through MeasureData. Subclasses fill
 * StateInfos once, on first access, by overriding CreateStateInfos. GetCurrentStateInfo looks up
 * the entry whose State equals the measure data's StateNumber. ExportToFile shows a save dialog
 * through the invoke handler and passes the measure data to the exporter from
 * ObjectFactory.Current.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Common;
using System;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public abstract class CalibrationStateHandlerBase<TMeasureData> : StateHandlerBase, ICalibrationStateHandler, IStateHandler where TMeasureData : IMeasureData, new()
    {
        /// <summary>
        /// Optional; stays null when a subclass calls the base constructor without a model.
        /// </summary>
        private readonly MeasurementModel _measurementModel;
        protected TMeasureData _measureData;
        private StateInfoCollection _stateInfos;

        public CalibrationStateHandlerBase(IInvokeHandler invokeHandler,
                                           ITotalStation totalStation,
                                           ILogger logger,
                                           MeasurementModel measurementModel = null)
            : base(invokeHandler, totalStation, logger)
        {
            _measurementModel = measurementModel;
            _measureData = new TMeasureData();
        }

        public virtual bool ShouldDisableActionWhenFinished
        {
            get { return false; }
        }

        public IMeasureData MeasureData
        {
            get { return _measureData; }
        }

        public MeasurementModel MeasurementModel
        {
            get { return _measurementModel; }
        }

        public StateInfoCollection StateInfos
        {
            get
            {
                // The field is assigned before CreateStateInfos runs because overrides add their
                // entries through this same property; assigning it afterwards would re-enter the
                // null branch and recurse.
                if (_stateInfos == null)
                {
                    _stateInfos = new StateInfoCollection();
                    CreateStateInfos();
                }
                return _stateInfos;
            }
        }

        protected abstract void CreateStateInfos();

        public StateInfo GetCurrentStateInfo()
        {
            // Returns null when no entry carries the current state number.
            return StateInfos.GetByState(_measureData.StateNumber);
        }

        public abstract bool IsInFinishedState { get; }

        public void ExportToFile()
        {
            // The dialog and the export run inside the invoke handler's delegate, not directly on
            // the calling thread.
            _invokeHandler.Invoke(ExportToFileInUiThread);
        }

        public virtual void ExportToFileInUiThread()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.OverwritePrompt = true;
            fileDialog.CheckPathExists = true;
            // The dialog proposes DATABASE.TXT and filters for that exact name, with a second
            // filter for all files.
            fileDialog.FileName = "DATABASE.TXT";
            fileDialog.Filter = "DATABASE.TXT|DATABASE.TXT|All files (*.*)|*.*";
            DialogResult result = fileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                FileHeader fileHeader = new FileHeader(ApplicationTypeSingleton.Instance.Name,
                    ApplicationTypeSingleton.Instance.Version);
                // A new exporter is requested from the current global factory on every export, so
                // its type follows whichever factory is current at that moment.
                ObjectFactory.Current.CreateFileExporter().ExportToFile(
                    fileDialog.FileName,
                    _measureData,
                    fileHeader);
            }
        }

        #region IStateHandler

        /// <summary>
        /// These explicit interface members forward to the protected members inherited from
        /// StateHandlerBase.
        /// </summary>
        void IStateHandler.PerformMeasurementAsync()
        {
            PerformMeasurementAsync();
        }

        event MeasuringMessageChangedEventHandler IStateHandler.MeasuringMessageChanged
        {
            add { MeasuringMessageChanged += value; }
            remove { MeasuringMessageChanged -= value; }
        }

        event Action IStateHandler.MeasurementCompleted
        {
            add { MeasurementCompleted += value; }
            remove { MeasurementCompleted -= value; }
        }
        #endregion
    }
}
