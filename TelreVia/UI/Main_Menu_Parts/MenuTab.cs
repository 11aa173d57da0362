using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelreVia.UI.Main_Menu_Parts {
    public partial class MenuTab : UserControl {
        /// <summary>
        /// Shared by all tabs, so at most one tab is selected at a time. Null until some tab calls
        /// TriggerSelected.
        /// </summary>
        private static MenuTab SelectedTab = null;
        /// <summary>
        /// Every tab adds itself here until it is disposed, so one selection repaints all tabs and
        /// clears the previously chosen tab.
        /// </summary>
        static private List<MethodInvoker> StateObservers = new List<MethodInvoker>();
        private bool MouseOver = false;
        
        private System.Drawing.Image _SelectedImage;
        public System.Drawing.Image SelectedImage {
            get { return this._SelectedImage; }
            set { this._SelectedImage = value;}
        }
        
        private System.Drawing.Image _IdleImage;
        public System.Drawing.Image IdleImage {
            get { return this._IdleImage; }
            set { this._IdleImage = value;}
        }

        private System.Drawing.Image _MouseOverImage;
        public System.Drawing.Image MouseOverImage {
            get { return this._MouseOverImage; }
            set { this._MouseOverImage = value; }
        }

        public event MethodInvoker TabSelected;

        private bool Selected {
            get { return SelectedTab == this; }
        }

        /// <summary>
        /// Selection outranks hover, so a chosen tab keeps its selected image whether or not the
        /// mouse is over it.
        /// </summary>
        private void SyncState() {
            if (this.Selected) {
                this.BackgroundImage = this.SelectedImage;
            } else if (this.MouseOver) {
                this.BackgroundImage = this.MouseOverImage;
            } else {
                this.BackgroundImage = this.IdleImage;
            }
            
        }

        public MenuTab() {
            InitializeComponent();
            MenuTab.StateObservers.Add(this.SyncState);
            this.Disposed += (sender, e) => MenuTab.StateObservers.Remove(this.SyncState);
        }
        
        private void NotifyNewState() {
            foreach (MethodInvoker Observer in MenuTab.StateObservers) {
                Observer();
            }
        }

        /// <summary>
        /// Hover repaints only this tab. Other tabs keep their state.
        /// </summary>
        private void MenuTab_MouseEnter(object sender, EventArgs e) {
            this.MouseOver = true;
            this.SyncState();
        }

        private void MenuTab_MouseLeave(object sender, EventArgs e) {
            this.MouseOver = false;
            this.SyncState();
        }

        public void TriggerSelected() {
            // Set this before notifying, because each tab's SyncState reads it to pick its image.
            // TabSelected handlers run after all tabs have been repainted.
            MenuTab.SelectedTab = this;
            this.NotifyNewState();
            if (this.TabSelected != null) {
                this.TabSelected();
            }
        }

        private void MenuTab_Click(object sender, EventArgs e) {
            this.TriggerSelected();
        }

        private void MenuTab_Load(object sender, EventArgs e) {
        }
    }
}
