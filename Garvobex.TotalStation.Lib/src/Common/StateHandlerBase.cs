/*
 * Provides the shared measurement run for total-station state handlers. A subclass supplies
 * OnMeasure, and PerformMeasurement runs it, turning RPC and GeoCom return-code exceptions into
 * Failure messages and swallowing timeouts. PerformMeasurementAsync runs the same work on a
 * thread-pool thread and then raises MeasurementCompleted. Both events are raised through the
 * invoke handler, and the toolbox built in the constructor shares the station and logger with
 * subclasses.
 */
using System;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Lib.ExtensionMethods;
using System.Threading;

namespace Garvobex.TotalStation.Lib.Common
{
	public abstract class StateHandlerBase
	{
        protected ITotalStation _totalStation;
        protected IInvokeHandler _invokeHandler;
        protected TotalStationToolbox _toolbox;
        protected ILogger _logger;

        public ITotalStation TotalStation => _totalStation;

        public event Action MeasurementCompleted;
        public event MeasuringMessageChangedEventHandler MeasuringMessageChanged;

        protected StateHandlerBase(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger)
        {
            _logger = logger;
            _totalStation = totalStation;
            _invokeHandler = invokeHandler;
            // Built after the station and logger fields are set, since the toolbox is constructed
            // from both.
            _toolbox = new TotalStationToolbox(_totalStation, _logger);
        }

        /// <summary>
        /// Reports that the state moved on without an error.
        /// </summary>
        protected void FireMeasuringMessageChanged()
        {
            FireMeasuringMessageChanged(MeasuringMessageType.StateChanged, null);
        }

        protected void FireMeasuringMessageChanged(MeasuringMessageType messageType)
        {
            FireMeasuringMessageChanged(messageType, null);
        }

        protected void FireMeasuringMessageChanged(MeasuringMessageType messageType, UserFriendlyErrorMessage message)
        {
            // The subscriber check runs inside the invoked delegate, so the handlers called are
            // the ones attached when the invoke handler executes it.
            _invokeHandler.Invoke(() =>
            {
                if (MeasuringMessageChanged != null)
                {
                    MeasuringMessageChanged(messageType, message);
                }
            });
        }

        protected abstract void OnMeasure();

        public void PerformMeasurementAsync()
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                PerformMeasurement();

                // Reached after PerformMeasurement returns, so completion is signalled after a
                // handled failure or a timeout as well as after success.
                _invokeHandler.Invoke(() =>
                {
                    if (MeasurementCompleted != null)
                    {
                        MeasurementCompleted();
                    }
                });
            });
        }

        public void PerformMeasurement()
        {
            // Exceptions other than the three caught types propagate to the caller unchanged.
            try
            {
                OnMeasure();
            }
            catch (TotalStationRpcReturnCodeException ex)
            {
                HandleReturnCodeException(ex);
            }
            catch (TotalStationGeoComReturnCodeException geoComEx)
            {
                HandleGeoComCodeException(geoComEx);
            }
            catch (TotalStationTimoutException)
            {
                //do nothing as user has selected to abort measurement during timeout
            }
        }

        private void HandleGeoComCodeException(TotalStationGeoComReturnCodeException geoComEx)
        {
            // The message text is the string form of the GeoCom return code.
            var message = new UserFriendlyErrorMessage(geoComEx.GeoComReturnCode.ToString(), true);

            FireMeasuringMessageChanged(MeasuringMessageType.Failure, message);
        }

        private void HandleReturnCodeException(TotalStationRpcReturnCodeException ex)
        {
            var message = new UserFriendlyErrorMessage(ex);

            FireMeasuringMessageChanged(MeasuringMessageType.Failure, message);
        }
	}
}
