/*
 * Entry point and shared helpers for a single-instance tray process: a named mutex gates start-up,
 * then a hidden TrayIconForm runs the message loop. The helpers look for the main program by
 * process name and, when it is not running, read licence state from a fresh License object. They
 * also start the main program and open a purchase page carrying usage figures. Two static
 * counters, warnings shown and right-window dismissals, live for the whole process and feed the
 * notification windows and the purchase URL.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TeldeNo.Core;

namespace TeldeNo
{
    static class Program
    {
        public static int WarningCount { get => warningCount; set => warningCount = value; }
        public static int UserClosedRightWindow { get => userClosedRightWindow; set => userClosedRightWindow = value; }

        #region App Code

        static int warningCount = 0;
        static int userClosedRightWindow = 0;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // If the mutex already exists another instance is running, so Main ends without
                // doing anything; only the missing-mutex exception path starts the app.
                Mutex mtx = Mutex.OpenExisting("c40e30d9-ccdb-4aa7-8cf4-69412b6cf797");
            }
            catch (Exception)
            {
                bool createdNew = false;
                // Requesting initial ownership keeps the mutex held by this thread until Close
                // runs after the message loop ends.
                Mutex mtx = new Mutex(true, "c40e30d9-ccdb-4aa7-8cf4-69412b6cf797", out createdNew);
                // Another instance that started at the same moment made the mutex first.
                if (!createdNew)
                    return;

                warningCount = 0;
                UserClosedRightWindow = 0;
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                System.Windows.Forms.Application.Run(new TrayIconForm());
                mtx.Close();
            }
        }

        public static void OpenTelreVia()
        {
            if (IsMainAppRunning()) return;
            // Launch errors, such as a missing executable, are swallowed.
            try { Process.Start(new ProcessStartInfo("pcmm2009.exe", "/CONTEXT")); } catch { }
        }

        public static bool IsTimeLimited()
        {
            // While the main program runs, the licence queries return fixed defaults (false, -1,
            // false) instead of reading a License.
            if (IsMainAppRunning()) return false;

            License lic = new License();
            return lic.IsTimeLimited;
        }

        public static int DaysRemaining()
        {
            if (IsMainAppRunning()) return -1;

            License lic = new License();
            // Whole days to expiry, floored at zero and rounded: 2.6 days left gives 3, and an
            // expiry already past gives 0.
            return (int)Math.Round(Math.Max(0, (lic.Expiration - DateTime.Now).TotalDays));
        }

        public static bool IsMainAppLicensed()
        {
            if (IsMainAppRunning()) return false;

            License lic = new License();
            return lic.PremiumValid;
        }

        public static bool IsMainAppRunning()
        {
            // Matches by process name without extension; any match at all counts as running.
            Process[] processList = Process.GetProcessesByName("pcmm2009");
            if (processList == null || processList.Length == 0)
            {
                return false;
            }
            else
            {
                // Main application is already open.
                return true;
            }
        }

        public static void OpenPurchaseURL(int RefCode, int ProblemsFound, int WarningCount)
        {
            string RequestedAgent = "";
            // Any failure reading the value leaves the agent empty.
            try { RequestedAgent = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\PC RenvoLin 2009\", "ID", "").ToString(); } catch (Exception) { }

            // Launching on a separate thread keeps the UI thread from waiting on the browser
            // start; failures there are dropped.
            new System.Threading.Thread(() =>
            {
                try
                {
                    // Query carries the escaped agent ID, the caller's reference code, problem and
                    // warning counts, whole seconds since StartTime and the product version; for
                    // example, 125.4 s gives ss=125.
                    Process.Start("https://store.example/order_new/order/2k9.php" +
                       "?a=" + Uri.EscapeDataString(RequestedAgent) +
                       "&key=" + RefCode.ToString() +
                       "&pf=" + ProblemsFound.ToString() +
                       "&ss=" + Math.Round((DateTime.Now - Program.StartTime).TotalSeconds).ToString() +
                       "&v=" + Application.ProductVersion.ToString() +
                       "&wc=" + WarningCount.ToString()
                   );
                }
                catch { }

            }).Start();
        }

        /// <summary>
        /// Uptime for the purchase URL's ss parameter is measured from this value.
        /// </summary>
        static DateTime StartTime = DateTime.Now;

        #endregion

    }
}
