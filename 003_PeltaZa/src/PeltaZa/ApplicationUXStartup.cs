/*
 * Registers the UI library license key from AppConfig; a failure is logged as an error and startup
 * continues.
 */
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.Common;
using log4net;
using Syncfusion.Licensing;
using System;
using System.Reflection;

namespace PeltaZa
{
    internal sealed class BootstrapperUx : IDisposable
    {
        private static readonly Logger _logger = new(MethodBase.GetCurrentMethod()?.DeclaringType);

        public static void Initialize()
        {
            try
            {
                // register syncfusion license
                SyncfusionLicenseProvider.RegisterLicense(AppConfig.Instance.SyncfusionLicenseKey);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Holds no resources; disposal only writes a log line.
        /// </summary>
        public void Dispose()
        {
            _logger.Info("BootstrapperUX.Dispose - Exit");
        }
    }
}
