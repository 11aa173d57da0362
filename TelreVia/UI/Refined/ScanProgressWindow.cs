/*
 * Shows a running scan's progress and switches to the results window when the scan stops. A 500 ms
 * timer calls Synchronize, which reads the shared Scan and refreshes the error summary, progress
 * bar, time estimate, section labels and per-section grid. Progress and remaining time come from a
 * fixed estimate started at construction, not from the scan itself. Skipping, by button or by
 * closing the window, goes through QuerySkipRemaining.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TeldeNo.Core;
using TelreVia.Properties;

namespace TelreVia.UI.Refined
{
	public partial class ScanProgressWindow : BaseFixedWindow
	{
		private TeldeNo.Core.Scan AssociatedScan { get; set; }
		
		private DateTime InitialDisplayTime { get; set; }
		private DateTime InitialEstimatedFinishTime { get; set; }
		private TimeSpan TotalEstimatedTime { get; set; }
		
		public ScanProgressWindow() : base()
		{
			InitializeComponent();
			
			AssociatedScan = TeldeNo.Core.Scan.Instance;
			
			// Fixed estimate of 3 minutes 15 seconds (195 s). Progress and remaining time are
			// measured against it, whatever the scan actually does.
			TotalEstimatedTime = new TimeSpan(0, 3, 15);
																
			// The clock starts at construction, so time spent before the window appears also
			// counts as elapsed.
			InitialDisplayTime = DateTime.Now;
			InitialEstimatedFinishTime = InitialDisplayTime.Add(TotalEstimatedTime);
		}
		
		private void Synchronize(TeldeNo.Core.Scan TargetScan)
		{
			try
			{
				// The timer is disabled before MoveToResults so that a later tick cannot start a
				// second move to the results window.
				if(!TargetScan.Running)
				{
					SynchronizeScanState.Enabled = false;
					MoveToResults();
					return;
				}
				
				// Once errors appear, the bar turns red. Nothing here sets it back.
				if(TargetScan.Errors.Count > 0)
				{
					SummaryBar.BackgroundImage = Properties.Resources.SummaryBarRed;
					ProblemSummary.Text = TargetScan.Errors.Count.ToString() + " Errors Found";
				}
				else
					ProblemSummary.Text = "No Problems Found";
				
				UpdateEstimatedProgress();
				UpdateEstimatedTimeRemaining();
				UpdateSectionElements(TargetScan);
				RenderSummaryGrid(TargetScan);
			}
			catch(Exception ex)
			{
				// Exceptions are logged and swallowed, so one failing tick leaves the timer
				// running for the next one.
				ExceptionLogger.LogExceptionDetail(ex);
			}
		}
		
		/// <summary>
		/// With 95 s left of 195, Value = (195 - 95) / 195 * 100 = 51.28, truncated to 51. In the
		/// last 15 seconds, and after the estimate has passed, the bar holds at 95 until
		/// MoveToResults sets 100.
		/// </summary>
		private void UpdateEstimatedProgress()
		{
			TimeSpan Difference = InitialEstimatedFinishTime - DateTime.Now;
			int DifferenceSeconds = (int) Difference.TotalSeconds;
			
			if(DifferenceSeconds > 15)
				Progress.Value = (int)((TotalEstimatedTime.TotalSeconds - DifferenceSeconds) / TotalEstimatedTime.TotalSeconds * 100.0);
			else
				Progress.Value = 95;
		}
		
		/// <summary>
		/// Uses the same 15-second cutoff as UpdateEstimatedProgress. The fixed text also stays
		/// once the estimate has run out.
		/// </summary>
		private void UpdateEstimatedTimeRemaining()
		{
			TimeSpan Difference = InitialEstimatedFinishTime - DateTime.Now;
			int DifferenceSeconds = (int) Difference.TotalSeconds;
			
			if(DifferenceSeconds > 15)
				EstimatedTimeRemaining.Text = RenderTimeRemaining(Difference, false);
			else
				EstimatedTimeRemaining.Text = "Around 15 Seconds";
		}
		
		/// <summary>
		/// Joins the nonzero Days, Hours, Minutes and Seconds components, pluralising any above 1.
		/// For 1 minute 20 seconds, SmallFormat false gives "1 Minute, 20 Seconds" and SmallFormat
		/// true gives only the largest nonzero unit, "1 Minute". A span whose four components are
		/// all zero yields an empty string.
		/// </summary>
		private string RenderTimeRemaining(TimeSpan Source, bool SmallFormat)
		{
			string RenderedString = "";
			string S = "s";
			
			if(Source.Days > 0)
			{
				RenderedString = Source.Days + " Day";
				if(Source.Days > 1)
					RenderedString += S;
				if(SmallFormat)
					return RenderedString;
			}
			
			if(Source.Hours > 0)
			{
				if(RenderedString.Length > 0)
					RenderedString += ", ";
				if(SmallFormat)
					RenderedString = "";
				RenderedString += Source.Hours + " Hour";
				if(Source.Hours > 1)
					RenderedString += S;
				if(SmallFormat)
					return RenderedString;
			}
			
			if(Source.Minutes > 0)
			{
				if(RenderedString.Length > 0)
					RenderedString += ", ";
				if(SmallFormat)
					RenderedString = "";
				RenderedString += Source.Minutes + " Minute";
				if(Source.Minutes > 1)
					RenderedString += S;
				if(SmallFormat)
					return RenderedString;
			}
			
			if(Source.Seconds > 0)
			{
				if(RenderedString.Length > 0)
					RenderedString += ", ";
				if(SmallFormat)
					RenderedString = "";
				RenderedString += Source.Seconds + " Second";
				if(Source.Seconds > 1)
					RenderedString += S;
				if(SmallFormat)
					return RenderedString;
			}
			
			return RenderedString;
		}
		
		private void UpdateSectionElements(TeldeNo.Core.Scan TargetScan)
		{
			// When no section is current, the label keeps its previous text.
			if(TargetScan.CurrentSection != null)
				CurrentSection.Text = "Running " + TargetScan.CurrentSection.Name;
			
			if(TargetScan.NextSection != null)
				NextSection.Text = "Next: " + TargetScan.NextSection.Name;
			else
				NextSection.Text = "Next: Scan Finish";
			
			if(TargetScan.PreviousSection != null)
				LastSection.Text = "Finished " + TargetScan.PreviousSection.Name;
			else
				LastSection.Text = "Scan Just Started";
		}
		
		private void MoveToResults()
		{
			CurrentSection.Text = "Please Wait...";
			Progress.Value = 100;
			
			MoveTo(typeof(ScanResultsWindow));
		}
		
		/// <summary>
		/// Rebuilds the grid from scratch on every tick, with one row per section in scan order.
		/// </summary>
		private void RenderSummaryGrid(TeldeNo.Core.Scan TargetScan)
		{
			SummaryGrid.Rows.Clear();
			
			if(TargetScan.Sections == null)
				return;
			
			SummaryGrid.SuspendLayout();
			
			foreach(ScanSection Section in TargetScan.Sections)
			{
				// Sections with these two fixed IDs are left out of the grid.
				if(Section.ID.ToString() == "771596ea-5aa1-4a9e-b719-4394d6f14ca8" ||
				   Section.ID.ToString() == "c8e8d486-1048-4ee4-8d05-cb6f20ca858b")
				{
					continue;
				}
				
				// Indices follow CategorySummaryList: 0 pending, 1 failed, 2 OK. A section with
				// errors is failed, and one placed before the current section is OK. If
				// CurrentSection is null or absent, IndexOf returns -1, so every section without
				// errors is pending.
				int SeverityIndex = 0;
				if(Section.Errors.Count > 0)
					SeverityIndex = 1;
				else if(TargetScan.Sections.IndexOf(TargetScan.CurrentSection) > TargetScan.Sections.IndexOf(Section))
					SeverityIndex = 2;
				else
					SeverityIndex = 0;
				
				AddSummaryRow(SeverityIndex, Section.Name);
			}
			
			// Leaves no row highlighted after the rebuild.
			SummaryGrid.ClearSelection();
			
			SummaryGrid.ResumeLayout();
		}
		
		private void AddSummaryRow(int StatusIndex, string Description)
		{
			SummaryGrid.Rows.Add(CategorySummaryList.Images[StatusIndex], Description);
		}
		
		private void SynchronizeScanState_Tick(object sender, EventArgs e)
		{
			Synchronize(AssociatedScan);
		}
		
		private void ScanProgressWindow_Load(object sender, EventArgs e)
		{
			// On first run, license details, the license button and UpperBuyNow are hidden. Later
			// runs show only the details.
			if(Program.FirstRun)
			{
				LicenseDetailsVisible = false;
				LicenseButtonVisible = false;
				UpperBuyNow.Visible = false;
			}
			else
			{
				LicenseDetailsVisible = true;
				LicenseButtonVisible = false;
			}
			
			var DisplayMessages = new System.Collections.Generic.Queue<UI.Components.DisplayMessage>();
			
			// On first run, if the stored configuration reports cookies found, each non-empty
			// stored value adds a 30-second message, up to three, ahead of the fixed messages.
			if(Program.FirstRun)
			{
				ConfigurationStore Configuration = ConfigurationManager.Instance.Store;
				
				if(Configuration.AnyCookiesFound)
				{
					if(Configuration.TaggedKeyword != null && Configuration.TaggedKeyword.Length > 0)
					{
						var Message = new UI.Components.DisplayMessage();
						Message.SpecialSubtitle = "Looking For Issues Related To";
						Message.SpecialTitle = Configuration.TaggedKeyword;
						Message.DisplayTimeSeconds = 30;
						Message.SpecialMultiline = true;
						DisplayMessages.Enqueue(Message);
					}
					
					if(Configuration.CapturedFileExtension != null && Configuration.CapturedFileExtension.Length > 0)
					{
						var Message = new UI.Components.DisplayMessage();
						Message.SpecialSubtitle = "Looking For Issues Related To";
						Message.SpecialTitle = Configuration.CapturedFileExtension;
						Message.DisplayTimeSeconds = 30;
						Message.SpecialMultiline = true;
						DisplayMessages.Enqueue(Message);
					}
					
					if(Configuration.CapturedFileWithExtension != null && Configuration.CapturedFileWithExtension.Length > 0)
					{
						var Message = new UI.Components.DisplayMessage();
						Message.SpecialSubtitle = "Looking For Issues Related To";
						Message.SpecialTitle = Configuration.CapturedFileWithExtension;
						Message.DisplayTimeSeconds = 30;
						Message.SpecialMultiline = true;
						DisplayMessages.Enqueue(Message);
					}
				}
			}
			
			DisplayMessages.Enqueue(new UI.Components.DisplayMessage("PC RenvoLin 2009 gives you \nthe peace of mind to stop worrying \nabout your computer’s health.", 13.0F, 10));
			DisplayMessages.Enqueue(new UI.Components.DisplayMessage("The Windows Registry on your \ncomputer is accessed tens or hundreds \nof thousands of times per day.", 13.0F, 10));
			DisplayMessages.Enqueue(new UI.Components.DisplayMessage("Most programs rely on the \nWindows Registry, so it is important \nto keep it clean and free of errors!", 13.0F, 10));
			DisplayMessages.Enqueue(new UI.Components.DisplayMessage("PC RenvoLin 2009 is one of \nthe most advanced registry \ncleaners on the market today!", 13.0F, 10));
			DisplayMessages.Enqueue(new UI.Components.DisplayMessage("Errors in the Windows Registry \ncan cause problems with all of \nthe programs on your computer.", 13.0F, 10));
			DisplayMessages.Enqueue(new UI.Components.DisplayMessage("Fixing Windows Registry errors \nis a great way to reduce the number \nof error message you receive!", 13.0F, 10));
			DisplayMessages.Enqueue(new UI.Components.DisplayMessage("Cleaning the Windows Registry \ncan speed up Windows boot up by \ndecreasing the number of \noperations it has to perform.", 13.0F, 10));
			DisplayMessages.Enqueue(new UI.Components.DisplayMessage("You rotate your tires,\n but do you clean your registry? ", 13.0F, 10));
			
			MarketingDisplay.LoadDisplayMessages(DisplayMessages);
		}
		
		/// <summary>
		/// Returns true only on OK, after force-stopping the scan, setting Program.Skipped and
		/// moving to results. Cancel leaves the scan running.
		/// </summary>
		private bool QuerySkipRemaining()
		{
			DialogResult Result = MessageBox.Show("Skip remaining scan sections and open results?",
			                                      "Skip Remaining?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			
			if(Result == DialogResult.OK)
			{
				AssociatedScan.ForceStop();
				Program.Skipped = true;
				MoveToResults();
				
				return true;
			}
			
			return false;
		}
		
		private void ScanProgressWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A user close counts as a skip request, and declining it cancels the close. Closes
			// during shutdown, or when WindowScheduledClose is set, pass without asking.
			if(!Program.ShuttingDown && !WindowScheduledClose)
			{
				if(!QuerySkipRemaining())
					e.Cancel = true;
			}
		}
		
		private void SkipRemaining_Click(object sender, EventArgs e)
		{
			// The button stays disabled while the dialog is open, so a second click cannot stack
			// another prompt. It is re-enabled only on cancel.
			SkipRemaining.Enabled = false;
			
			if(!QuerySkipRemaining())
				SkipRemaining.Enabled = true;
		}
		
		private void InnerPanel_Paint(object sender, PaintEventArgs e)
		{

		}
		
		private void NextSection_Click(object sender, EventArgs e)
		{

		}
	}
}
