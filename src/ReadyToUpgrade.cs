/*
 * A wizard step that lists the chosen upgrade options for review before the database upgrade runs.
 * The constructor localizes the labels and the three-step sidebar list, and sends console output
 * and errors to the upgrade log. SetUpgrade must be called before the form loads or any button is
 * clicked, because Load, every handler and OnClosing use the shared Upgrade object. Proceed hides
 * this form and shows a ProgressWindow modally, while Back shows the owner form and sets a flag so
 * the next close does not quit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VCDatabaseUpgrade
{
	public class ReadyToUpgrade : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listViewSelectedOptions;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.PictureBox banner;
		private System.Windows.Forms.GroupBox separator;
		private System.Windows.Forms.Button buttonBack;
		private Upgrade upgrade;
		private System.Windows.Forms.ColumnHeader options;
		private System.Windows.Forms.ColumnHeader values;
		private ProgressWindow progressWindow;
		private System.Windows.Forms.Button buttonProceed;
        private System.Windows.Forms.Label labelAdditionalInfo;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label labelStepName;
		/// <summary>
		/// Set by Back so the next OnClosing returns early instead of quitting; OnClosing clears it
		/// again.
		/// </summary>
		private bool backButtonClicked;
        private Label labelSelectedInfo;
		private System.ComponentModel.Container components=null;

		public ReadyToUpgrade(){
			InitializeComponent();
			this.Load+=new EventHandler(ReadyToUpgrade_Load);
			// Created once with the form, so every Proceed click reuses this same progress window.
			progressWindow = new ProgressWindow();
			backButtonClicked=false;
            this.labelStepName.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeInformation");
            this.labelStepName.BringToFront();
            this.labelAdditionalInfo.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.DatabaseToUpgrade");
            this.labelAdditionalInfo.BringToFront();
            buttonProceed.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.Next");
            // Sidebar steps 0 to 2; the middle one is drawn black and bold to mark this step as
            // current, and the others are gray.
            listView1.Items[0].Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeInformation");
            listView1.Items[0].ForeColor = Color.FromKnownColor(KnownColor.Gray);
            listView1.Items[1].Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.ReadyToComplete");
            listView1.Items[1].ForeColor = Color.FromKnownColor(KnownColor.Black);
            listView1.Items[1].Font = new Font("Microsoft Sans Serif",8.5F,System.Drawing.FontStyle.Bold,GraphicsUnit.Point,((System.Byte)(0)));
            listView1.Items[2].Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeStatus");
            listView1.Items[2].ForeColor = Color.FromKnownColor(KnownColor.Gray);
            // After these calls, Console.Write output and errors from any code go to
            // Upgrade.logStream.
            Console.SetError(Upgrade.logStream);
            Console.SetOut(Upgrade.logStream);
		}
		
		protected override void Dispose(bool disposing){
			if(disposing && components!=null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VCDatabaseUpgrade.ReadyToUpgrade));
			this.banner = new System.Windows.Forms.PictureBox();
			this.separator = new System.Windows.Forms.GroupBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonProceed = new System.Windows.Forms.Button();
            this.labelAdditionalInfo = new System.Windows.Forms.Label();
            this.labelStepName = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.listViewSelectedOptions = new System.Windows.Forms.ListView();
            this.options = new System.Windows.Forms.ColumnHeader();
            this.values = new System.Windows.Forms.ColumnHeader();
            this.labelSelectedInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.banner)).BeginInit();
            this.SuspendLayout();
            // 
            // banner
            // 
            resources.ApplyResources(this.banner, "banner");
            this.banner.Name = "banner";
            this.banner.TabStop = false;
            // 
            // separator
            // 
            resources.ApplyResources(this.separator, "separator");
            this.separator.Name = "separator";
            this.separator.TabStop = false;
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonProceed
            // 
            resources.ApplyResources(this.buttonProceed, "buttonProceed");
            this.buttonProceed.Name = "buttonProceed";
            this.buttonProceed.Click += new System.EventHandler(this.buttonProceed_Click);
            // 
            // labelStepName
            // 
            this.labelStepName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelStepName, "labelStepName");
            this.labelStepName.Name = "labelStepName";
            // 
            // labelAdditionalInfo
            // 
            this.labelAdditionalInfo.BackColor = System.Drawing.Color.White;
            this.labelAdditionalInfo.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.labelAdditionalInfo, "labelAdditionalInfo");
            this.labelAdditionalInfo.Name = "labelAdditionalInfo";
            // 
            // listView1
            // 
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items2")))});
            this.listView1.LabelEdit = true;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            // 
            // listViewSelectedOptions
            // 
            this.listViewSelectedOptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.options,
            this.values});
            this.listViewSelectedOptions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.listViewSelectedOptions, "listViewSelectedOptions");
            this.listViewSelectedOptions.Name = "listViewSelectedOptions";
            this.listViewSelectedOptions.UseCompatibleStateImageBehavior = false;
            this.listViewSelectedOptions.View = System.Windows.Forms.View.Details;
            // 
            // options
            // 
            resources.ApplyResources(this.options, "options");
            // 
            // values
            // 
            resources.ApplyResources(this.values, "values");
            // 
            // labelSelectedInfo
            // 
            this.labelSelectedInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelSelectedInfo, "labelSelectedInfo");
            this.labelSelectedInfo.Name = "labelSelectedInfo";
            // 
            // ReadyToUpgrade
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.banner);
            this.Controls.Add(this.separator);
            this.Controls.Add(this.listViewSelectedOptions);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.labelAdditionalInfo);
            this.Controls.Add(this.labelStepName);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonProceed);
            this.Controls.Add(this.labelSelectedInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReadyToUpgrade";
            ((System.ComponentModel.ISupportInitialize)(this.banner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
		/// <summary>
		/// Must run before the form is shown, since Load and the handlers use upgrade without a
		/// null check.
		/// </summary>
		public void SetUpgrade(Upgrade obj){
			upgrade=obj;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e){
			upgrade.Quit();
		}

		/// <summary>
		/// Relies on the form having an Owner to return to.
		/// </summary>
		private void buttonBack_Click(object sender, System.EventArgs e){
			backButtonClicked=true;
			Owner.Show();
			this.Hide();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e){
			upgrade.ShowHelp(this);
		}

		private void ReadyToUpgrade_Load(object sender, System.EventArgs e){
			ListViewItem item,item1;
			item=new ListViewItem();
			item1=new ListViewItem();
			buttonProceed.Focus();
            buttonProceed.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.Next");
            labelStepName.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.ReadyToComplete");	
            labelAdditionalInfo.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.ReviewOptions");
			labelSelectedInfo.Visible=true;
			// Cleared first so the two summary rows are not added on top of earlier ones.
			listViewSelectedOptions.Items.Clear();
            item.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.VCDSNwithOutColon");
			item.SubItems.Add(upgrade.GetDsnVCDB());
			// The value cell looks up a key built from the boolean, such as
			// "dbupgrade.UpgradeOptions.False". So if only DropStats() is true, the
			// full-preservation row shows the False text. If neither branch matches, item1 is
			// still added as a blank row.
			if(upgrade.PreserveStatsFull() || upgrade.DropStats()){
                item1.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.PreservePerformanceData");
                item1.SubItems.Add(Localization.Resource.GetString("dbupgrade.UpgradeOptions." + upgrade.PreserveStatsFull()));
			}
			else if(upgrade.PreserveStatsOneYr()){
                item1.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.PreservePerformanceDataForPastOneYearOnly");
                item1.SubItems.Add(Localization.Resource.GetString("dbupgrade.UpgradeOptions." + upgrade.PreserveStatsOneYr()));
			}
			listViewSelectedOptions.Items.AddRange(new ListViewItem[]{item,item1});
            listViewSelectedOptions.Visible = true;
            this.Text = Localization.Resource.GetString("dbupgrade.UpgradeOptions.ReadyToComplete");
		}

		/// <summary>
		/// The window hides itself, then ShowDialog blocks here until the progress window closes.
		/// </summary>
		private void buttonProceed_Click(object sender, System.EventArgs e){
			Upgrade.Log("Info: Proceeding with upgrade of "+upgrade.GetDsnVCDB());
			Upgrade.Log("Info: Initializing progress monitor window");
			this.Hide();
			progressWindow.SetUpgrade(upgrade);
			progressWindow.ShowDialog(this);
		}
		
		/// <summary>
		/// After Back, this skips base.OnClosing, so Closing handlers do not run and Quit is not
		/// called. Any other close runs the base handling and then quits the upgrade.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e){
			if(backButtonClicked){
				backButtonClicked=false;
				return;
			}
			base.OnClosing(e);
			upgrade.Quit();
		}
	}
}
