/*
 * Starts the WinForms tool. It stores the chosen application type globally, applies the configured
 * UI culture and creates a logger. It then wires the GeoCom serial stack, the authenticator, the
 * settings and the main form together. Error handling and the invoke handler are bound to the main
 * form before licensing is initialized. The form's message loop runs only when licensing succeeds
 * and the application type is allowed to start; otherwise startup ends without running it.
 */
using System.Globalization;
using System.Windows.Forms;
using Atlas.Common.Threading;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation.Security;
using Garvobex.TotalStation.Tools.ApplicationTypes;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Common
{
    public class ApplicationStarter
    {
        public static void StartApplication(IApplicationType applicationType,string[] args)
        {
            // Both visual-style calls must come before any window is created, because
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
                        
            // Set first because licensing, the error log path and the start checks below all read
            // ApplicationTypeSingleton.Instance.
            ApplicationTypeSingleton.Instance = applicationType; 
            
            // An unknown language identifier makes the CultureInfo constructor throw before any
            // logger exists. The culture is set both as the default for new threads and on the
            // current thread, so forms created later load resources for it.
            CultureInfo cultureInfo = new CultureInfo(Settings.Default.LanguageIdentifier);
            CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
            CultureInfo.CurrentUICulture= cultureInfo;
            
            StartNormally(CreateLogger());
        }

        private static ILogger CreateLogger()
        {
            ILogCreator logCreator = new LogCreator();
            return logCreator.CreateLogAndDeleteOldLogs();
        }


        private static void StartNormally(ILogger logger)
        {
            GeoComHandler geoComHandler = new GeoComHandler(logger, new SerialPortCommunicator(logger, new SerialPortFactory(), new ResponseParser(), new CommandStringBuilder()));

            AuthenticationAccessorCProxyFactory authenticationAccessorCProxyFactory = new AuthenticationAccessorCProxyFactory();
            TotalStationAuthenticator totalStationAuthenticator = new TotalStationAuthenticator(geoComHandler, logger, authenticationAccessorCProxyFactory);

            ToolsSettingsRepository toolSettingsRepository = new ToolsSettingsRepository();
            ToolsSettings toolsSettings = toolSettingsRepository.Load();

            MainForm mainForm = new MainForm(logger, geoComHandler, totalStationAuthenticator,
                toolSettingsRepository, toolsSettings);

            bool allowOfflineLicenses = ApplicationTypeSingleton.Instance.IsAllowedToUseOfflineLicense;
            bool allowNetworkLicenses = ApplicationTypeSingleton.Instance.IsAllowedToUseNetworkLicense;

            // Must run after ApplicationTypeSingleton is set, since the error log path is built
            // from its folder.
            InitializeInvokeHandlerAndErrorHandler(mainForm);
            // Unhandled exceptions on the UI thread go to ErrorHandler, which can in turn end the
            // application through ApplicationExitRequested.
            Application.ThreadException += (sender, e) => ErrorHandler.ReportError(e.Exception);
            ErrorHandler.ApplicationExitRequested += Application.Exit;
            bool initialized = ServiceToolsLicenseHandler.Instance.Initialize(allowOfflineLicenses, allowNetworkLicenses, ApplicationTypeSingleton.Instance.Name, new ErrorLoggerAdapter(new ErrorLogger()), mainForm);
            if (initialized)
            {
                // Even with a working license, an application type that may not start shows its
                // own StartErrorMessage, and the main form is never run.
                if (ApplicationTypeSingleton.Instance.IsAllowedToStart)
                {
                    Application.Run(mainForm);
                }
                else
                {
                    ShowStartupErrorMessage();
                    Application.Exit();
                }
            }
            else
            {
                Application.Exit();
            }
        }

        private static void ShowStartupErrorMessage()
        {
            MessageBox.Show(
                ApplicationTypeSingleton.Instance.StartErrorMessage,
                Resources.START_UP_ERROR_CAPTION,
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Replaces the global invoke handler and error-log settings on each call, and reads
        /// ApplicationTypeSingleton.Instance, which must already be set.
        /// </summary>
        public static void InitializeInvokeHandlerAndErrorHandler(Form form)
        {
            InvokeHandlerSingleton.Instance = new WinformsInvokeHandler(form);

            ErrorHandler.Settings = new ErrorHandlerSettings
                                        {
                                            LogFilePath =
                                                System.IO.Path.Combine(
                                                    ApplicationTypeSingleton.Instance.LegacyAllUsersAppDataFolder,
                                                    "error.log")
                                        };
        }
    }
}
