using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using TeldeNo.Core;

namespace TeldeNo.UnitTests
{
    #region UTTrayIconForm
    [TestFixture]
    public class UTTrayIconForm
    { // UTTrayIconForm

        [Test, Apartment(ApartmentState.STA)]
        public void NoticesSlideInAfter45MinutesOnlyWhileTheLastScanLeftErrors()
        {
            CollectionAssert.AreEqual(new[] { "BottomCenterNotificationWindow", "BottomRightNotificationWindow" }, NoticesShownAfter45Minutes(3));
            CollectionAssert.IsEmpty(NoticesShownAfter45Minutes(0));
        }

        /// <summary>
        /// Stores LastErrorCount as the main program does, runs the tray's timer tick 45 minutes
        /// after start (unlicensed here), and closes each notice once it has slid in.
        /// </summary>
        private List<string> NoticesShownAfter45Minutes(int LastErrorCount)
        {
            ConfigurationManager.Instance.Store.LastErrorCount = LastErrorCount;
            ConfigurationManager.Instance.Save();
            // What the tray read at an earlier notice; the tick must go by the stored count.
            ConfigurationManager.Instance.Store.LastErrorCount = 3 - LastErrorCount;

            List<string> shown = new List<string>();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f is SlideFormBase && f.Visible && f.Bottom <= Screen.PrimaryScreen.WorkingArea.Height && !shown.Contains(f.GetType().Name))
                    {
                        shown.Add(f.GetType().Name);
                        ((Button)f.Controls["UserClose"]).PerformClick();
                    }
            };

            using (TrayIconForm tray = new TrayIconForm())
            {
                typeof(TrayIconForm).GetField("LastDisplay", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tray, DateTime.Now.AddMinutes(-45));
                typeof(TrayIconForm).GetMethod("TrayIconTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tray, new object[] { null, EventArgs.Empty });
            }
            closer.Dispose();
            return shown;
        }

    } // UTTrayIconForm
    #endregion
}
