/*
 * Builds the wizard's first page. SetUpgrade shows the data source named on the command line. The
 * three radio buttons choose how performance data is treated, and the first of them starts
 * checked. Next stores the choice in the Upgrade, opens a ReadyToUpgrade page owned by this form,
 * and hides this one so the process keeps running. Cancel, Help and any close of the form go
 * straight to the Upgrade. Quit ends the process and, while no upgrade has run, exits with the
 * cancelled result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VCDatabaseUpgrade
{
	/// <summary>
	/// The wizard's first page, "Upgrade Information": the data source and what to keep of its
	/// performance data.
	/// </summary>
	public class UpgradeOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox banner;
		private System.Windows.Forms.Label labelStepName;
		private System.Windows.Forms.Label labelAdditionalInfo;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label labelDsn;
		private System.Windows.Forms.Label labelDsnValue;
		private System.Windows.Forms.RadioButton radioButtonPreserveFull;
		private System.Windows.Forms.RadioButton radioButtonPreserveOneYr;
		private System.Windows.Forms.RadioButton radioButtonDropStats;
		private System.Windows.Forms.GroupBox separator;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonCancel;
		private Upgrade upgrade;
		/// <summary>
		/// This is the page the last Next opened; it is kept so the following Next can close it
		/// before opening a fresh one.
		/// </summary>
		private ReadyToUpgrade readyToUpgrade;
		private System.ComponentModel.Container components=null;

		public UpgradeOptions(){
			InitializeComponent();
			this.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeInformation");
			this.labelStepName.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeInformation");
			this.labelAdditionalInfo.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.DatabaseToUpgrade");
			this.labelDsn.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.VCDSN");
			this.radioButtonPreserveFull.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.PreservePerformanceData");
			this.radioButtonPreserveOneYr.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.PreservePerformanceDataForPastOneYearOnly");
			this.radioButtonDropStats.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.DoNotPreservePerformanceData");
			this.buttonHelp.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.Help");
			this.buttonNext.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.Next");
			this.buttonCancel.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.Cancel");
			// The current step, index 0, is bold black and the others gray, as on ReadyToUpgrade.
			this.listView1.Items.Add(Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeInformation"));
			this.listView1.Items.Add(Localization.Resource.GetString("dbupgrade.UpgradeOptions.ReadyToComplete")).ForeColor = Color.FromKnownColor(KnownColor.Gray);
			this.listView1.Items.Add(Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeStatus")).ForeColor = Color.FromKnownColor(KnownColor.Gray);
			this.listView1.Items[0].Font = new Font("Microsoft Sans Serif",8.5F,System.Drawing.FontStyle.Bold,GraphicsUnit.Point,((System.Byte)(0)));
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
			this.labelAdditionalInfo = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.labelDsn = new System.Windows.Forms.Label();
			this.labelDsnValue = new System.Windows.Forms.Label();
			this.radioButtonPreserveFull = new System.Windows.Forms.RadioButton();
			this.radioButtonPreserveOneYr = new System.Windows.Forms.RadioButton();
			this.radioButtonDropStats = new System.Windows.Forms.RadioButton();
			this.separator = new System.Windows.Forms.GroupBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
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
			// labelAdditionalInfo
			// 
			this.labelAdditionalInfo.BackColor = System.Drawing.Color.White;
			this.labelAdditionalInfo.Location = new System.Drawing.Point(30, 32);
			this.labelAdditionalInfo.Name = "labelAdditionalInfo";
			this.labelAdditionalInfo.Size = new System.Drawing.Size(450, 20);
			// 
			// listView1
			// 
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView1.Location = new System.Drawing.Point(10, 72);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(150, 225);
			this.listView1.View = System.Windows.Forms.View.List;
			// 
			// labelDsn
			// 
			this.labelDsn.Location = new System.Drawing.Point(175, 75);
			this.labelDsn.Name = "labelDsn";
			this.labelDsn.Size = new System.Drawing.Size(150, 20);
			// 
			// labelDsnValue
			// 
			this.labelDsnValue.Location = new System.Drawing.Point(330, 75);
			this.labelDsnValue.Name = "labelDsnValue";
			this.labelDsnValue.Size = new System.Drawing.Size(155, 20);
			// 
			// radioButtonPreserveFull
			// 
			this.radioButtonPreserveFull.Checked = true;
			this.radioButtonPreserveFull.Location = new System.Drawing.Point(175, 110);
			this.radioButtonPreserveFull.Name = "radioButtonPreserveFull";
			this.radioButtonPreserveFull.Size = new System.Drawing.Size(310, 24);
			// 
			// radioButtonPreserveOneYr
			// 
			this.radioButtonPreserveOneYr.Location = new System.Drawing.Point(175, 140);
			this.radioButtonPreserveOneYr.Name = "radioButtonPreserveOneYr";
			this.radioButtonPreserveOneYr.Size = new System.Drawing.Size(310, 24);
			// 
			// radioButtonDropStats
			// 
			this.radioButtonDropStats.Location = new System.Drawing.Point(175, 170);
			this.radioButtonDropStats.Name = "radioButtonDropStats";
			this.radioButtonDropStats.Size = new System.Drawing.Size(310, 24);
			// 
			// separator
			// 
			this.separator.Location = new System.Drawing.Point(0, 308);
			this.separator.Name = "separator";
			this.separator.Size = new System.Drawing.Size(500, 3);
			this.separator.TabStop = false;
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(10, 322);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Location = new System.Drawing.Point(320, 322);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(75, 23);
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(410, 322);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// UpgradeOptions
			// 
			this.ClientSize = new System.Drawing.Size(500, 355);
			this.Controls.Add(this.labelStepName);
			this.Controls.Add(this.labelAdditionalInfo);
			this.Controls.Add(this.banner);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.labelDsn);
			this.Controls.Add(this.labelDsnValue);
			this.Controls.Add(this.radioButtonPreserveFull);
			this.Controls.Add(this.radioButtonPreserveOneYr);
			this.Controls.Add(this.radioButtonDropStats);
			this.Controls.Add(this.separator);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpgradeOptions";
			((System.ComponentModel.ISupportInitialize)(this.banner)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Must be called before the form is shown or any button is clicked.
		/// </summary>
		public void SetUpgrade(Upgrade obj){
			upgrade=obj;
			// This is the first command-line argument, as Upgrade's constructor stored it.
			labelDsnValue.Text=upgrade.GetDsnVCDB();
		}

		/// <summary>
		/// Stores the choice and shows a new ReadyToUpgrade, so its Load shows the current choice;
		/// the one an earlier Next made is closed, which after its Back skips Quit.
		/// </summary>
		private void buttonNext_Click(object sender, System.EventArgs e){
			// The three buttons share this form as their container, so exactly one of them is
			// checked. This is the one-true rule that SetStatsOptions relies on.
			upgrade.SetStatsOptions(radioButtonPreserveFull.Checked, radioButtonPreserveOneYr.Checked, radioButtonDropStats.Checked);
			if(readyToUpgrade!=null){
				readyToUpgrade.Close();
			}
			readyToUpgrade=new ReadyToUpgrade();
			readyToUpgrade.SetUpgrade(upgrade);
			// An owned form stays in front of its owner.
			readyToUpgrade.Owner=this;
			readyToUpgrade.Show();
			// Hide, not Close: closing would run OnClosing, and that calls Quit and ends the
			// process.
			this.Hide();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e){
			// Before any upgrade has run, Quit logs and exits with ERROR_UPGRADE_CANCELLED, the
			// value the constructor set.
			upgrade.Quit();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e){
			// The help text appears in an information box owned by this page.
			upgrade.ShowHelp(this);
		}

		/// <summary>
		/// Every way of closing the page ends the process, whether by the title bar or Alt+F4. Quit
		/// calls Environment.Exit, so it never returns here.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e){
			base.OnClosing(e);
			upgrade.Quit();
		}
	}
}
