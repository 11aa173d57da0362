/*
 * Invisible form that owns the tray icon and two five-second timers for the life of the process.
 * On load it registers the executable to run at logon and builds the icon with a context menu for
 * launching the main program or opening the purchase page. One timer refreshes the icon tooltip
 * from the main program's running and licence state. The other fires at most every 45 minutes
 * while the main program is closed; it reloads the saved scan results and, if errors remain and
 * the product is unlicensed, shows the centre and then the right notification as modal dialogs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TeldeNo
{
    public partial class TrayIconForm : Form
    {
        /// <summary>
        /// Replaced in Load by an icon tied to components.
        /// </summary>
        System.Windows.Forms.NotifyIcon TrayIcon = new NotifyIcon();
        /// <summary>
        /// Starting at construction delays the first notice by at least 45 minutes after start-up.
        /// </summary>
        DateTime LastDisplay = DateTime.Now;

        string NotRunningDisplayText = "PC RenvoLin 2009";
        /// <summary>
        /// MinValue makes the first not-running check refresh the tooltip text at once.
        /// </summary>
        DateTime LastNotRunningDisplayTextUpdateTime = DateTime.MinValue;
        /// <summary>
        /// Set while the main program is seen running, so its exit forces a fresh licence read on
        /// the next tick.
        /// </summary>
        bool LastCheckProgramRunning = false;

        public TrayIconForm()
        {
            InitializeComponent();
        }

        private void TrayIconForm_Load(object sender, EventArgs e)
        {
            AddToStartup();
            LastDisplay = DateTime.Now;

            components = components ?? new System.ComponentModel.Container();
            // Passing the container makes the form's Dispose also dispose the icon, which removes
            // it from the tray.
            TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);

            ContextMenu cm = new ContextMenu();
            cm.MenuItems.Add(new MenuItem("Open PC RenvoLin 2009", ContextMenuOpen));
            cm.MenuItems.Add(new MenuItem("Buy Now (Limited Time Offer)!", ContextMenuBuyNow));
            TrayIcon.ContextMenu = cm;

            TrayIcon.DoubleClick += (sender1, e1) => Program.OpenTelreVia();
            // Reuses the form's resource icon, since the form itself is never visible.
            TrayIcon.Icon = this.Icon;
            TrayIcon.Visible = true;
        }

        private void UpdateTrayToolText()
        {
            // Licence reads happen only while the main program is closed, and then only on a state
            // change or after 90 minutes; otherwise the cached text is reapplied.
            if (!Program.IsMainAppRunning())
            {
                bool needsUpdate = false;

                if (LastCheckProgramRunning)
                {
                    LastCheckProgramRunning = false;
                    needsUpdate = true;
                }
                else
                {
                    // With 5-second ticks, this throttle allows one licence read per 1080 ticks
                    // while nothing changes.
                    if ((DateTime.Now - LastNotRunningDisplayTextUpdateTime).TotalMinutes > 90)
                    {
                        LastNotRunningDisplayTextUpdateTime = DateTime.Now;
                        needsUpdate = true;
                    }
                }

                if (needsUpdate)
                {
                    // Three texts: licensed and time-limited adds the remaining days, such as 3;
                    // licensed without a limit; or not unlocked.
                    if (Program.IsMainAppLicensed())
                    {
                        if (Program.IsTimeLimited())
                        {
                            NotRunningDisplayText = "PC RenvoLin 2009 - Unlocked (" + Program.DaysRemaining().ToString() + " Days Remaining)";
                        }
                        else
                        {
                            NotRunningDisplayText = "PC RenvoLin 2009 - Unlocked";
                        }
                    }
                    else
                    {
                        NotRunningDisplayText = "PC RenvoLin 2009 - Not Unlocked";
                    }
                }

                TrayIcon.Text = NotRunningDisplayText;
            }
            else
            {
                LastCheckProgramRunning = true;
                // Fixed text while the main program runs, with no licence call.
                TrayIcon.Text = "PC RenvoLin 2009 (Running)";
            }
        }

        private void TrayIconTimer_Tick(object sender, EventArgs e)
        {
            // Disabled for the handler's duration so no tick re-enters while the modal dialogs run
            // their own message loops; re-enabled at the end.
            TrayIconTimer.Enabled = false;

            // Once 45 minutes pass, this check repeats each tick until the main program is closed;
            // the clock then restarts whether or not a notice follows.
            if ((DateTime.Now - LastDisplay).TotalMinutes >= 45)
            {
                if (!Program.IsMainAppRunning())
                {
                    LastDisplay = DateTime.Now;

                    // Reread, so a scan run by the main program since the last notice counts.
                    Core.ConfigurationManager.Instance.Load();
                    int errorCount = Core.ConfigurationManager.Instance.Store.LastErrorCount;
                    // A notice needs a positive error count from the last scan and an unlicensed
                    // product; WarningCount then feeds the purchase URL.
                    if (errorCount > 0 && !Program.IsMainAppLicensed())
                    {
                        Program.WarningCount++;

                        DateTime LastRunTime = Core.ConfigurationManager.Instance.Store.LastScanTime;

                        BottomCenterNotificationWindow bottomCenter = new BottomCenterNotificationWindow();
                        bottomCenter.LastRunTime = LastRunTime;
                        bottomCenter.ErrorCount = errorCount;
                        // Blocks this handler, with the timer off, until the window slides out.
                        DialogResult dr = bottomCenter.ShowDialog();

                        // TriggerClose only sets OK or Cancel, so the right-hand window follows
                        // whenever the centre one closes through it.
                        if (dr != System.Windows.Forms.DialogResult.Abort)
                        {
                            BottomRightNotificationWindow bottomRight = new BottomRightNotificationWindow();
                            bottomRight.LastRunTime = LastRunTime;
                            bottomRight.ErrorCount = errorCount;
                            bottomRight.ShowDialog();
                        }


                        // Reset after both dialogs close, so the next 45 minutes count from when
                        // the user finished with them.
                        LastDisplay = DateTime.Now;
                    }
                }
            }

            TrayIconTimer.Enabled = true;
        }
        private void ContextMenuOpen(object obj, EventArgs e)  {  Program.OpenTelreVia();   }
        private void ContextMenuBuyNow(object obj, EventArgs e)  {  Program.OpenPurchaseURL(9, Core.ConfigurationManager.Instance.Store.LastErrorCount, Program.WarningCount);   }

        /// <summary>
        /// Writes the quoted executable path under the machine-wide Run key if that opens for
        /// writing, otherwise under the current user's; the quotes keep paths with spaces intact,
        /// and each start overwrites the same value name.
        /// </summary>
        private void AddToStartup()
        {
            Microsoft.Win32.RegistryKey machineRunKey = null;
            // Without write access the open fails and is caught, leaving null and falling through
            // to the per-user key.
            try { machineRunKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true); } catch (Exception) { }
            if (machineRunKey != null)
            {
                machineRunKey.SetValue("PC RenvoLin 2009 Tray Icon", "\"" + Application.ExecutablePath + "\"");
                machineRunKey.Close();
                return;
            }

            Microsoft.Win32.RegistryKey userRunKey = null;
            try { userRunKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true); } catch (Exception) { }
            if (userRunKey != null)
            {
                userRunKey.SetValue("PC RenvoLin 2009 Tray Icon", "\"" + Application.ExecutablePath + "\"");
                userRunKey.Close();
                return;
            }
        }

        private void UpdateTrayText_Tick(object sender, EventArgs e)
        {
            // Enabled in the designer, so this runs every 5 seconds from start-up.
            UpdateTrayToolText();
        }

    }
}
