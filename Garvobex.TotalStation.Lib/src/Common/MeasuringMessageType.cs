namespace Garvobex.TotalStation.Lib.Common
{
    /// <summary>
    /// Hide tells the listener to remove any measurement message that is currently shown.
    /// </summary>
    public enum MeasuringMessageType
    {
        Measuring,
        Success,
        Failure,
        Hide,

        // The names the measure steps report. A step still running is Measuring, a step that
        // reports an error message is Failure (as StateHandlerBase reports instrument errors), and
        // a step that ended without error is Success.
        Selecting = Measuring,
        ErrorMessage = Failure,
        Error = Failure,
        CustomerError = Failure,
        GoToNextStateFailed = Failure,
        Info = Failure,
        InformationError = Failure,
        MeasureComplete = Failure,
        MeasureError = Failure,
        NeedsMeasuringAndErrorOccurred = Failure,
        OperationFailed = Failure,
        Warning = Failure,
        AllOk = Success,
        ButtonNeedsClick = Success,
        CalibrationFeedback = Success,
        ChangeMessage = Success,
        Finished = Success,
        GoToNextState = Success,
        GoToNextStateSuccessful = Success,
        InclinationOk = Success,
        Information = Success,
        MeasureBoomPrism = Success,
        MeasureFeedPrism = Success,
        MeasureFinished = Success,
        Measured = Success,
        NeedsMeasuring = Success,
        NewTest = Success,
        Normal = Success,
        Ok = Success,
        OperationSuccessful = Success,
        Ready = Success,
        ReadyForMeasure = Success,
        SelectedState = Success,
        SelectionCompleted = Success,
        SetCombinedCalibration = Success,
        StateChanged = Success,
        StateChangedWithLongerPause = Success,
        None = Hide
    }
}
