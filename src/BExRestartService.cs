/*
 * Parses a -c<digit> command-line switch and stops, restarts or starts a Windows service through
 * ServiceController. Options 1 and 3 act on the service whose name ends in Apollo, and option 2
 * acts on the one without that suffix. Each action catches every exception and clears it through
 * the Visual Basic ProjectData error state, so failures produce no output.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.ServiceProcess;

namespace com.sap.bi.et.precalculation
{
    [StandardModule()]
    internal sealed class BExRestartService
    {
        [STAThread()]
        public static void Main(string[] iArgs)
        {
            int cOption = 0;
            // When several arguments match, the last one wins; for example, "-c1 -c3" leaves
            // cOption at 3.
            foreach (string option in iArgs)
            {
                if (option.Length >= 3 && option.Substring(0, 2) == "-c")
                {
                    // Only the third character is read, so "-c25" yields 2.
                    cOption = Conversions.ToInteger(option.Substring(2, 1));
                }
            }

            // Any value other than 1, 2 or 3, including the default 0, ends the program without
            // doing anything.
            switch (cOption)
            {
                case 1:
                    restartService();
                    break;
                case 2:
                    StartService();
                    break;
                case 3:
                    StopService();
                    break;
            }
        }

        private static void StopService()
        {

            try
            {
                var oPrecServiceApollo = new ServiceController("SAP BW Precalculation Service Apollo");
                while (oPrecServiceApollo.Status != ServiceControllerStatus.Stopped)
                {
                    oPrecServiceApollo.Stop();
                    // If the service is not stopped within 60 seconds, WaitForStatus throws, and
                    // the catch block below ends the loop.
                    oPrecServiceApollo.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(60));
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        private static void restartService()
        {
            try
            {
                var oPrecServiceApollo = new ServiceController("SAP BW Precalculation Service Apollo");
                if (oPrecServiceApollo.Status != ServiceControllerStatus.Stopped)
                    oPrecServiceApollo.Stop();
                // The wait also runs when the service was already stopped, and then it returns at
                // once. A timeout throws here, so Start is skipped.
                oPrecServiceApollo.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(60));
                oPrecServiceApollo.Start();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private static void StartService()
        {
            try
            {
                var oPrecService = new ServiceController("SAP BW Precalculation Service");
                oPrecService.Start();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }
}
