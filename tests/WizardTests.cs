/*
 * Exercises the upgrade program from outside and from inside. One test starts the built assembly
 * under mono and checks its exit code and XML error. One checks that the log keeps earlier lines
 * and adds bracket-prefixed ones. One drives the options and summary forms by clicking their
 * buttons. One runs the progress window in a real message loop until the upgrade ends, after
 * TestDatabase is reset and given scripts for version 510.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VCDatabaseUpgrade.Tests
{
	public class WizardTests
	{
		[Fact]
		public void AWrongCountOfArgumentsExitsWithIncorrectParameters(){
			// Only two arguments follow the assembly path, one short of the DSN, user and password
			// the usage line asks for.
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(Upgrade).Assembly.Location + "\" VCDB vcdb");
			start.UseShellExecute = false;
			start.RedirectStandardError = true;
			using(Process program = Process.Start(start)){
				// Reading stderr to its end before WaitForExit keeps a full pipe from blocking the
				// child process.
				string stderr = program.StandardError.ReadToEnd();
				program.WaitForExit();
				Assert.Equal((int)UpgradeResult.ERROR_INCORRECT_PARAMETERS, program.ExitCode);
				Assert.Equal("<UpgradeResult><Code>3</Code><Details>Usage: VCDatabaseUpgrade.exe DSN user password</Details></UpgradeResult>", stderr.Trim());
			}
		}

		[Fact]
		public void TheLogKeepsEarlierLinesAndAddsTimestampedOnes(){
			string path = Path.GetTempFileName();
			File.WriteAllText(path, "earlier run" + Environment.NewLine);
			Logger logger = new Logger(path);
			logger.Log("this run");
			logger.Close();
			string[] lines = File.ReadAllLines(path);
			Assert.Equal("earlier run", lines[0]);
			Assert.Matches(@"^\[.+\] this run$", lines[1]);
		}

		[Fact]
		public void NextShowsTheChosenOptionsAndBackLetsThemChange(){
			UpgradeOptions page = new UpgradeOptions();
			page.SetUpgrade(new Upgrade("VCDB", "vcdb", "vcdb"));
			page.Show();

			((RadioButton)page.Controls["radioButtonPreserveOneYr"]).Checked = true;
			((Button)page.Controls["buttonNext"]).PerformClick();
			// Next opens the summary as a form owned by the options page, and Last takes the
			// newest one.
			ReadyToUpgrade ready = page.OwnedForms.OfType<ReadyToUpgrade>().Last();
			Assert.False(page.Visible);
			Assert.Equal(new[] { "Data source name (DSN)=VCDB", "Preserve performance data for the past year only=Yes" }, Rows(ready));

			((Button)ready.Controls["buttonBack"]).PerformClick();
			Assert.True(page.Visible);
			((RadioButton)page.Controls["radioButtonDropStats"]).Checked = true;
			((Button)page.Controls["buttonNext"]).PerformClick();
			// After Back, an earlier summary can still be owned but hidden, so only a visible one
			// is taken.
			ready = page.OwnedForms.OfType<ReadyToUpgrade>().Last(form => form.Visible);
			Assert.Equal(new[] { "Data source name (DSN)=VCDB", "Preserve all performance data=No" }, Rows(ready));
		}

		private static string[] Rows(ReadyToUpgrade ready){
			ListView options = (ListView)ready.Controls["listViewSelectedOptions"];
			// Each row becomes its text, "=" and its second column, as in "Data source name
			// (DSN)=VCDB".
			return options.Items.Cast<ListViewItem>().Select(item => item.Text + "=" + item.SubItems[1].Text).ToArray();
		}

		[Fact]
		public void TheProgressWindowRunsTheUpgradeToItsEnd(){
			TestDatabase.Reset(510);
			TestDatabase.WriteScripts(510);
			ProgressWindow window = new ProgressWindow();
			window.SetUpgrade(new Upgrade("VCDB", "vcdb", "vcdb"));
			bool messageClosed = false;
			string state = null;
			DateTime deadline = DateTime.Now.AddMinutes(2);
			Timer timer = new Timer();
			timer.Interval = 200;
			// Every 200 ms, any form owned by the window is closed as the end message. On a later
			// tick, or after two minutes, the bar, label and Finish button are recorded and the
			// window closes, so Application.Run returns.
			timer.Tick += delegate {
				Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Owner == window);
				if(message != null){
					message.Close();
					messageClosed = true;
				}
				else if(messageClosed || DateTime.Now > deadline){
					ProgressBar bar = (ProgressBar)window.Controls["progressBar"];
					state = bar.Value + "/" + bar.Maximum + " " + window.Controls["labelStatus"].Text + " " + window.Controls["buttonFinish"].Enabled;
					timer.Stop();
					window.Close();
				}
			};
			timer.Start();
			Application.Run(window);

			string[] scripts = UpgradeScripts.GetScripts(510, DATABASE_TYPE.MS_SQL);
			Assert.True(messageClosed);
			// The bar must be full at the script count, the label must show the last script and
			// Finish must be enabled.
			Assert.Equal(scripts.Length + "/" + scripts.Length + " " + scripts[scripts.Length - 1] + " True", state);
		}
	}
}
