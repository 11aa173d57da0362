/*
 * Starts the app through the Visual Basic application framework as one instance with a splash
 * screen, after reading the startup switches into static flags on Program. MyApp uses those flags
 * before the first window opens. On a first run it copies CookieTransfer values into the saved
 * configuration. A source dialog may be shown, and first or context runs start a scan at once and
 * open the progress window instead of the main window. OpenPurchaseURL later sends the same flags,
 * the run time and the counters as query parameters.
 */
using Microsoft.Win32;
using Microsoft.VisualBasic.ApplicationServices;
using TeldeNo.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace TelreVia
{
    static class Program
    {
        public static bool ShuttingDown { get; set; }
        public static bool Skipped { get; set; }

        public static DateTime StartTime { get; set; }

        /// <summary>
        /// Reads the shared ExceptionLogger count, which Main enables before anything else runs.
        /// </summary>
        public static int ExceptionCount
        {
            get
            {
                return ExceptionLogger.Count;
            }
        }

        public static int ScansRunThisInstance = 0;
        public static bool FirstRun;
        public static bool ContextRun;
        public static bool SourceSelection;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread()]
        static void Main(string[] args)
        {
            TeldeNo.Core.ExceptionLogger.Enabled = true;
            // Unlike /CONTEXT and /SOURCE, /FIRSTRUN only counts in the first argument; Contains
            // also matches it inside a longer argument.
            FirstRun = args.Length > 0 ? args[0].Contains("/FIRSTRUN") : false;
            // /CONTEXT and /SOURCE count in either of the first two arguments.
            ContextRun = args.Length > 1 ? args[1].Contains("/CONTEXT") : ContextRun;
            // && binds tighter than ||, so an earlier true from the second argument is kept; with
            // args {"/FIRSTRUN", "/CONTEXT"} FirstRun and ContextRun both end up true.
            ContextRun = args.Length > 0 && args[0].Contains("/CONTEXT") || ContextRun;
            SourceSelection = args.Length > 1 ? args[1].Contains("/SOURCE") : SourceSelection;
            SourceSelection = args.Length > 0 && args[0].Contains("/SOURCE") || SourceSelection;

            StartTime = System.DateTime.Now;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new MyApp().Run(args);
        }

        public static void OpenPurchaseURL(int RefCode, int ProblemsFound)
        {
            string RequestedAgent = "";
            try
            {
                // GetValue returns null when the key is missing, so ToString throws and the empty
                // default stays; a missing value under an existing key yields "" directly.
                RequestedAgent = Registry.GetValue("HKEY_CURRENT_USER\\Software\\PC RenvoLin 2009\\", "ID", "").ToString();
            }
            catch (Exception)
            {
            }

            // Runs on its own thread so starting the browser does not block the caller; any
            // failure is swallowed.
            new Thread(() =>
            {
                try
                {
                    // Booleans are lowercased and the session seconds are rounded, e.g. 95.6 s
                    // since StartTime gives 96.
                    System.Diagnostics.Process.Start("https://store.example/order_new/order/2k9.php?a=" + RequestedAgent + "&key=" + RefCode + "&pf=" + ProblemsFound
                        + "&sk=" + Skipped.ToString().ToLower() + "&fr=" + FirstRun.ToString().ToLower()
                        + "&ss=" + Math.Round((System.DateTime.Now - StartTime).TotalSeconds) + "&v=" + Application.ProductVersion
                        + "&sri=" + ScansRunThisInstance + "&ec=" + ExceptionCount + "&ct=" + ContextRun.ToString().ToLower()
                        + "&cf=" + TeldeNo.Core.ConfigurationManager.Instance.Store.AnyCookiesFound.ToString().ToLower());
                }
                catch { }
            }).Start();
        }

    }

    class MyApp : WindowsFormsApplicationBase
    {
        protected override void OnCreateSplashScreen()
        {
            // Keeps the app alive until every form closes, not just MainForm.
            ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterAllFormsClose;
            // A second launch is handed to the running instance instead of starting another.
            IsSingleInstance = true;
            SplashScreen = new UI.Refined.SplashScreenWindow(Program.FirstRun);

        }

        protected override void OnCreateMainForm()
        {
            if (Program.FirstRun)
            {
                var ctLoader = new CookieTransfer.CookieTransfer();

                var tagkeyword = ctLoader.TaggedKeyword;
                // Only non-empty values overwrite the store, and any one of them marks
                // AnyCookiesFound, which OpenPurchaseURL reports.
                if (tagkeyword.Length > 0)
                {
                    TeldeNo.Core.ConfigurationManager.Instance.Store.TaggedKeyword = tagkeyword;
                    TeldeNo.Core.ConfigurationManager.Instance.Store.AnyCookiesFound = true;
                }

                var extkeyword = ctLoader.CapturedFileExtension;
                if (extkeyword.Length > 0)
                {
                    TeldeNo.Core.ConfigurationManager.Instance.Store.CapturedFileExtension = extkeyword;
                    TeldeNo.Core.ConfigurationManager.Instance.Store.AnyCookiesFound = true;
                }

                var refkeyword = ctLoader.CapturedReferringKeywords;
                if (refkeyword.Length > 0)
                {
                    TeldeNo.Core.ConfigurationManager.Instance.Store.CapturedReferringKeywords = refkeyword;
                    TeldeNo.Core.ConfigurationManager.Instance.Store.AnyCookiesFound = true;
                }

                var filekeyword = ctLoader.CapturedFileWithExtension;
                if (filekeyword.Length > 0)
                {
                    TeldeNo.Core.ConfigurationManager.Instance.Store.CapturedFileWithExtension = filekeyword;
                    TeldeNo.Core.ConfigurationManager.Instance.Store.AnyCookiesFound = true;
                }

                TeldeNo.Core.ConfigurationManager.Instance.Save();
            }

            // Blocks for two seconds before a main form exists, so the splash screen stays up at
            // least that long.
            Thread.Sleep(2000);

            if (Program.SourceSelection)
            {
                var SelectSource = new UI.Testing.SelectRegistrySource();
                // Modal, so the scan and main window wait until it closes.
                SelectSource.ShowDialog();
            }

            if (Program.FirstRun || Program.ContextRun)
            {
                // Counted before the scan starts, so the purchase report includes this automatic
                // scan.
                Program.ScansRunThisInstance++;
                // Replaces any saved section choice with the full general list and persists it
                // before Scan runs on the same list.
                TeldeNo.Core.ConfigurationManager.Instance.Store.Sections.Clear();
                TeldeNo.Core.ConfigurationManager.Instance.Store.Sections.AddRange(TeldeNo.Core.ScanSectionGeneral.ScanSections);
                TeldeNo.Core.ConfigurationManager.Instance.Save();
                TeldeNo.Core.Scan.Instance.Sections = TeldeNo.Core.ScanSectionGeneral.ScanSections;
                TeldeNo.Core.Scan.Instance.Run();

                // The progress window becomes MainForm, so shutdown waits on it and any other open
                // forms.
                this.MainForm = new UI.Refined.ScanProgressWindow();
            }
            else
            {
                this.MainForm = new UI.Refined.MainWindow();
            }
        }
    }
}
