/*
 * Shows the wizard's last page and runs the upgrade behind it. SetUpgrade must come first: it
 * subscribes the window to the Upgrade's five events, and the Shown handler reads the upgrade
 * field to start DoUpgrade on a background thread. Each handler is raised on that worker thread,
 * so it first re-invokes itself on the UI thread before touching any control. Finish stays
 * disabled until an UpdateStatus of COMPLETED or FAILED arrives. Clicking Finish then ends the
 * process with the upgrade's result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace VCDatabaseUpgrade
{
	/// <summary>
	/// The wizard's last page, "Upgrade Status": runs the upgrade on a worker thread once shown and
	/// shows its progress; Finish is enabled when the run ends.
	/// </summary>
	public class ProgressWindow : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox banner;
		private System.Windows.Forms.Label labelStepName;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.GroupBox separator;
		private System.Windows.Forms.Button buttonFinish;
		private Upgrade upgrade;
		private System.ComponentModel.Container components=null;

		public ProgressWindow(){
			InitializeComponent();
			// The worker starts on Shown, once the form and its handle exist, so the handlers'
			// Invoke calls have a window to marshal to.
			this.Shown+=new EventHandler(ProgressWindow_Shown);
			this.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeStatus");
			// The step name uses the same key as the title.
			this.labelStepName.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeStatus");
			this.buttonFinish.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.Finish");
		}

		protected override void Dispose(bool disposing){
			if(disposing && components!=null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent(){
			this.banner = new System.Windows.Forms.PictureBox();
			this.labelStepName = new System.Windows.Forms.Label();
			this.labelStatus = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.separator = new System.Windows.Forms.GroupBox();
			this.buttonFinish = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.banner)).BeginInit();
			this.SuspendLayout();
			// 
			// banner
			// 
			this.banner.Location = new System.Drawing.Point(0, 0);
			this.banner.Name = "banner";
			this.banner.Size = new System.Drawing.Size(500, 60);
			this.banner.TabStop = false;
			// 
			// labelStepName
			// 
			this.labelStepName.BackColor = System.Drawing.Color.White;
			this.labelStepName.Location = new System.Drawing.Point(15, 8);
			this.labelStepName.Name = "labelStepName";
			this.labelStepName.Size = new System.Drawing.Size(460, 22);
			// 
			// labelStatus
			// 
			this.labelStatus.Location = new System.Drawing.Point(20, 110);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(460, 20);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(20, 140);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(460, 23);
			// 
			// separator
			// 
			this.separator.Location = new System.Drawing.Point(0, 308);
			this.separator.Name = "separator";
			this.separator.Size = new System.Drawing.Size(500, 3);
			this.separator.TabStop = false;
			// 
			// buttonFinish
			// 
			this.buttonFinish.Enabled = false;
			this.buttonFinish.Location = new System.Drawing.Point(410, 322);
			this.buttonFinish.Name = "buttonFinish";
			this.buttonFinish.Size = new System.Drawing.Size(75, 23);
			this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
			// 
			// ProgressWindow
			// 
			// Under Mono, a border style set after ControlBox=false shrinks the client area, so it comes first.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.ClientSize = new System.Drawing.Size(500, 355);
			this.ControlBox = false;
			this.Controls.Add(this.labelStepName);
			this.Controls.Add(this.banner);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.separator);
			this.Controls.Add(this.buttonFinish);
			this.Name = "ProgressWindow";
			((System.ComponentModel.ISupportInitialize)(this.banner)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Keeps the upgrade and subscribes this window to its events; call before showing it.
		/// </summary>
		public void SetUpgrade(Upgrade obj){
			upgrade=obj;
			// Calling SetUpgrade a second time adds a second set of handlers, so each event would
			// then be handled twice.
			upgrade.PrepareProgressBar+=new PrepareProgressBarHandler(upgrade_PrepareProgressBar);
			upgrade.UpdateProgressBar+=new UpdateProgressBarHandler(upgrade_UpdateProgressBar);
			upgrade.UpdateStatusLabel+=new UpdateStatusLabelHandler(upgrade_UpdateStatusLabel);
			upgrade.UpdateStatus+=new UpdateStatusHandler(upgrade_UpdateStatus);
			upgrade.ShowMessage+=new ShowMessageHandler(upgrade_ShowMessage);
		}

		private void ProgressWindow_Shown(object sender, System.EventArgs e){
			Thread worker=new Thread(new ThreadStart(upgrade.DoUpgrade));
			// A background thread does not keep the process alive on its own.
			worker.IsBackground=true;
			worker.Start();
		}

		/// <summary>
		/// The values arrive unchecked: the range is clamped to what a ProgressBar takes and the
		/// position into the range.
		/// </summary>
		private void upgrade_PrepareProgressBar(object sender, PrepareProgressBarEventArgs e){
			// Invoke waits until the UI thread has run the handler, so the worker's events are
			// applied one after another, in the order raised.
			if(InvokeRequired){
				Invoke(new PrepareProgressBarHandler(upgrade_PrepareProgressBar), new object[]{sender, e});
				return;
			}
			int min=Math.Max(0, e.GetProgressBarMinValue());
			int max=Math.Max(min, e.GetProgressBarMaxValue());
			// Minimum goes to 0 first, then Maximum, then Minimum again, so neither bound is set
			// across the other. For example, min -5, max 3, init 7 gives a range of 0..3 and a
			// value of 3; min 10, max 4 gives a range of 10..10.
			progressBar.Minimum=0;
			progressBar.Maximum=max;
			progressBar.Minimum=min;
			progressBar.Value=Math.Min(max, Math.Max(min, e.GetProgressBarInitValue()));
		}

		private void upgrade_UpdateProgressBar(object sender, UpdateProgressBarEventArgs e){
			if(InvokeRequired){
				Invoke(new UpdateProgressBarHandler(upgrade_UpdateProgressBar), new object[]{sender, e});
				return;
			}
			// The value is RunScripts' count of finished entries, which lies within the
			// 0..entries+procs range that PrepareProgressBar set for the current step.
			progressBar.Value=e.GetProgressBarCurrentValue();
		}

		private void upgrade_UpdateStatusLabel(object sender, UpdateStatusLabelEventArgs e){
			if(InvokeRequired){
				Invoke(new UpdateStatusLabelHandler(upgrade_UpdateStatusLabel), new object[]{sender, e});
				return;
			}
			labelStatus.Text=e.GetLabelText();
		}

		private void upgrade_UpdateStatus(object sender, UpdateStatusEventArgs e){
			if(InvokeRequired){
				Invoke(new UpdateStatusHandler(upgrade_UpdateStatus), new object[]{sender, e});
				return;
			}
			// UPGRADING leaves Finish disabled.
			if(e.GetStatus()==UpgradeStatus.COMPLETED || e.GetStatus()==UpgradeStatus.FAILED){
				buttonFinish.Enabled=true;
			}
		}

		private void upgrade_ShowMessage(object sender, ShowMessageEventArgs e){
			if(InvokeRequired){
				Invoke(new ShowMessageHandler(upgrade_ShowMessage), new object[]{sender, e});
				return;
			}
			// The box is modal and Invoke blocks, so DoUpgrade returns only after the user
			// dismisses it.
			MessageBox.Show(this, e.GetMessage(), e.GetCaption(), e.GetButton(), e.GetIcon());
		}

		private void buttonFinish_Click(object sender, System.EventArgs e){
			// By now DoUpgrade has set upgradeRun, so Quit exits with the run's result without
			// logging a cancellation.
			upgrade.Quit();
		}
	}
}
