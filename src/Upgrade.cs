using System;
using System.Data.Odbc;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VCDatabaseUpgrade
{
	/// <summary>
	/// The upgrade of one data source: the command line's values, the options chosen on the first
	/// page, the run of the scripts that UpgradeScripts lists and the events that report on it.
	/// </summary>
	public class Upgrade
	{
		/// <summary>
		/// The upgrade log, VCDatabaseUpgrade.log in the temp folder; Logger appends to it.
		/// </summary>
		public static Logger logStream = new Logger(Path.Combine(Path.GetTempPath(), "VCDatabaseUpgrade.log"));

		public event PrepareProgressBarHandler PrepareProgressBar;
		public event UpdateProgressBarHandler UpdateProgressBar;
		public event UpdateStatusLabelHandler UpdateStatusLabel;
		public event UpdateStatusHandler UpdateStatus;
		public event ShowMessageHandler ShowMessage;

		private string dsnVCDB;
		private string user;
		private string password;
		private bool preserveStatsFull;
		private bool preserveStatsOneYr;
		private bool dropStats;
		private bool upgradeRun;
		private UpgradeResult result;
		private OdbcConnection connection;

		/// <summary>
		/// VCDatabaseUpgrade.exe &lt;DSN&gt; &lt;user&gt; &lt;password&gt;
		/// </summary>
		[STAThread]
		public static int Main(string[] args){
			if(args.Length!=3){
				logStream.LogUpgradeResultDetails(UpgradeResult.ERROR_INCORRECT_PARAMETERS, "Usage: VCDatabaseUpgrade.exe DSN user password");
				logStream.Close();
				return (int)UpgradeResult.ERROR_INCORRECT_PARAMETERS;
			}
			UpgradeOptions upgradeOptions=new UpgradeOptions();
			upgradeOptions.SetUpgrade(new Upgrade(args[0], args[1], args[2]));
			Application.Run(upgradeOptions);
			return 0;
		}

		public Upgrade(string dsn, string user, string password){
			dsnVCDB=dsn;
			this.user=user;
			this.password=password;
			SetStatsOptions(true, false, false);
			result=UpgradeResult.ERROR_UPGRADE_CANCELLED;
		}

		public static void Log(string message){
			logStream.Log(message);
		}

		public string GetDsnVCDB(){
			return dsnVCDB;
		}

		public bool PreserveStatsFull(){
			return preserveStatsFull;
		}

		public bool PreserveStatsOneYr(){
			return preserveStatsOneYr;
		}

		public bool DropStats(){
			return dropStats;
		}

		/// <summary>
		/// Exactly one of the three is true: the first page passes its three radio buttons.
		/// </summary>
		public void SetStatsOptions(bool full, bool oneYr, bool drop){
			preserveStatsFull=full;
			preserveStatsOneYr=oneYr;
			dropStats=drop;
		}

		/// <summary>
		/// Ends the process with the upgrade's result as exit code; before any upgrade has run,
		/// that is the cancelled result, which is then written out.
		/// </summary>
		public void Quit(){
			if(!upgradeRun){
				logStream.LogUpgradeResultDetails(result, "The upgrade was cancelled");
			}
			logStream.Close();
			Environment.Exit((int)result);
		}

		public void ShowHelp(Form owner){
			MessageBox.Show(owner, Localization.Resource.GetString("dbupgrade.UpgradeOptions.HelpText"),
				Localization.Resource.GetString("dbupgrade.UpgradeOptions.Help"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Upgrades the data source's database from its version to the newest one, raising the
		/// events on the calling thread; the result is logged and reported, and Quit exits with it.
		/// </summary>
		public void DoUpgrade(){
			upgradeRun=true;
			string details="";
			RaiseUpdateStatus(UpgradeStatus.UPGRADING);
			try{
				result=RunUpgrade(ref details);
			}
			finally{
				if(connection!=null){
					connection.Close();
				}
			}
			logStream.LogUpgradeResultDetails(result, details);
			bool succeeded=result==UpgradeResult.ERROR_UPGRADE_SUCCESS;
			RaiseUpdateStatus(succeeded ? UpgradeStatus.COMPLETED : UpgradeStatus.FAILED);
			if(ShowMessage!=null){
				string message=succeeded ? Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeSucceeded")
					: Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeFailed")+Environment.NewLine+details;
				ShowMessage(this, new ShowMessageEventArgs(message, Localization.Resource.GetString("dbupgrade.UpgradeOptions.UpgradeStatus"),
					MessageBoxButtons.OK, succeeded ? MessageBoxIcon.Information : MessageBoxIcon.Error));
			}
		}

		private UpgradeResult RunUpgrade(ref string details){
			RegistryKey dataSources=Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources");
			string driver=dataSources==null ? null : dataSources.GetValue(dsnVCDB) as string;
			if(driver==null){
				details="The data source "+dsnVCDB+" is not listed among the ODBC data sources";
				return UpgradeResult.ERROR_READ_DSN_REGISTRY;
			}
			DATABASE_TYPE dbType=GetDatabaseType(driver);
			if(dbType==DATABASE_TYPE.NONE){
				details="The driver "+driver+" of "+dsnVCDB+" is of no known database type";
				return UpgradeResult.ERROR_READ_DB_TYPE;
			}
			connection=new OdbcConnection("DSN="+dsnVCDB+";UID="+user+";PWD="+password);
			try{
				connection.Open();
			}
			catch(OdbcException e){
				details=e.Message;
				return UpgradeResult.ERROR_CONNECT_DATA_SOURCE;
			}
			int version;
			try{
				using(OdbcCommand command=new OdbcCommand("SELECT VERSION_ID FROM VPX_VERSION", connection)){
					version=Convert.ToInt32(command.ExecuteScalar());
				}
			}
			catch(Exception e){
				details=e.Message;
				return UpgradeResult.ERROR_RETRIEVE_DB_VERSION;
			}
			Log("Info: "+dsnVCDB+" is a "+dbType+" database at version "+version);
			int first=Array.IndexOf(UpgradeScripts.UPGRADE_BASE_VERSIONS, version);
			if(first<0){
				string folder=UpgradeScripts.GetB2BScriptFolder(version);
				string script=UpgradeScripts.GetB2BScripts(dbType);
				if(folder.Length>1 && script!=null){
					return RunScripts(folder, new string[]{"block:"+script}, null, ref details);
				}
			}
			if(first<0 || UpgradeScripts.GetScripts(version, dbType)==null){
				details="Version "+version+" of a "+dbType+" database can't be upgraded";
				return UpgradeResult.ERROR_DB_NOT_SUPPORTED;
			}
			for(int i=first; i<UpgradeScripts.UPGRADE_BASE_VERSIONS.Length; i++){
				int baseVersion=UpgradeScripts.UPGRADE_BASE_VERSIONS[i];
				string[] scripts=UpgradeScripts.GetScripts(baseVersion, dbType);
				if(scripts==null){
					break;
				}
				UpgradeResult stepResult=RunScripts(UpgradeScripts.GetScriptFolder(baseVersion, dbType), scripts,
					UpgradeScripts.GetProcs(baseVersion, dbType), ref details);
				if(stepResult!=UpgradeResult.ERROR_UPGRADE_SUCCESS){
					return stepResult;
				}
			}
			return UpgradeResult.ERROR_UPGRADE_SUCCESS;
		}

		private static DATABASE_TYPE GetDatabaseType(string driver){
			if(driver.Contains("SQL Server") || driver.Contains("SQL Native Client")){
				return DATABASE_TYPE.MS_SQL;
			}
			if(driver.Contains("Oracle")){
				return DATABASE_TYPE.ORACLE;
			}
			if(driver.Contains("DB2")){
				return DATABASE_TYPE.DB2;
			}
			if(driver.Contains("PostgreSQL")){
				return DATABASE_TYPE.POSTGRES;
			}
			return DATABASE_TYPE.NONE;
		}

		/// <summary>
		/// Runs one step: the entries of scripts from folder, then the procedures of procs.
		/// </summary>
		private UpgradeResult RunScripts(string folder, string[] scripts, string[] procs, ref string details){
			int done=0;
			if(PrepareProgressBar!=null){
				PrepareProgressBar(this, new PrepareProgressBarEventArgs(0, scripts.Length+(procs==null ? 0 : procs.Length), 0));
			}
			foreach(string entry in scripts){
				ReportEntry(entry);
				UpgradeResult entryResult=RunScript(folder, entry, ref details);
				if(entryResult!=UpgradeResult.ERROR_UPGRADE_SUCCESS){
					return entryResult;
				}
				ReportDone(++done);
			}
			foreach(string proc in procs==null ? new string[0] : procs){
				ReportEntry(proc);
				try{
					Execute("{call "+proc+"}");
				}
				catch(OdbcException e){
					details=proc+": "+e.Message;
					return UpgradeResult.ERROR_DB_SQL_PROCEDURE;
				}
				ReportDone(++done);
			}
			return UpgradeResult.ERROR_UPGRADE_SUCCESS;
		}

		/// <summary>
		/// "block:", "cmds:" and "batch:" run the file as one command; "proc:" drops the procedure
		/// named by the file less its last "_..." part, then runs the file; an entry without a
		/// prefix runs statement by statement, each ended by a line holding only GO or /.
		/// </summary>
		private UpgradeResult RunScript(string folder, string entry, ref string details){
			int colon=entry.IndexOf(':');
			string prefix=entry.Substring(0, colon+1);
			string file=entry.Substring(colon+1);
			string text;
			try{
				text=File.ReadAllText(folder+file);
			}
			catch(Exception e){
				details=entry+": "+e.Message;
				return UpgradeResult.ERROR_DB_SQL_SCRIPT;
			}
			try{
				if(prefix=="proc:"){
					string name=Path.GetFileNameWithoutExtension(file);
					try{
						Execute("DROP PROCEDURE "+name.Substring(0, name.LastIndexOf('_')));
					}
					catch(OdbcException){
						// The procedure may not exist yet.
					}
					Execute(text);
				}
				else if(prefix==""){
					StringBuilder statement=new StringBuilder();
					foreach(string line in text.Split('\n')){
						string trimmed=line.Trim();
						if(trimmed.Equals("GO", StringComparison.OrdinalIgnoreCase) || trimmed=="/"){
							Execute(statement.ToString());
							statement.Length=0;
						}
						else{
							statement.AppendLine(line);
						}
					}
					Execute(statement.ToString());
				}
				else{
					Execute(text);
				}
			}
			catch(OdbcException e){
				details=entry+": "+e.Message;
				return prefix=="proc:" ? UpgradeResult.ERROR_DB_SQL_PROCEDURE : UpgradeResult.ERROR_DB_SQL_SCRIPT;
			}
			return UpgradeResult.ERROR_UPGRADE_SUCCESS;
		}

		private void Execute(string sql){
			if(sql.Trim().Length==0){
				return;
			}
			using(OdbcCommand command=new OdbcCommand(sql, connection)){
				command.ExecuteNonQuery();
			}
		}

		private void ReportEntry(string entry){
			Log("Info: Running "+entry);
			if(UpdateStatusLabel!=null){
				UpdateStatusLabel(this, new UpdateStatusLabelEventArgs(entry));
			}
		}

		private void ReportDone(int done){
			if(UpdateProgressBar!=null){
				UpdateProgressBar(this, new UpdateProgressBarEventArgs(done));
			}
		}

		private void RaiseUpdateStatus(UpgradeStatus status){
			if(UpdateStatus!=null){
				UpdateStatus(this, new UpdateStatusEventArgs(status));
			}
		}
	}
}
