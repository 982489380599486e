/*
 * Runs Upgrade.DoUpgrade end to end against the VCDB data source. Each test first calls Reset,
 * which leaves a fresh database, a SQL Server driver entry and an empty current folder. Script
 * files are written from UpgradeScripts' own lists. The tests then check the result line sent to
 * stderr, the log, the version left in VPX_VERSION, and the progress events. They share that
 * database, registry copy and current directory, which is why the assembly runs them one at a
 * time.
 */
using System;
using System.IO;
using Xunit;

namespace VCDatabaseUpgrade.Tests
{
	public class UpgradeRunTests
	{
		[Fact]
		public void UpgradesA510DatabaseListedAsSqlServer(){
			TestDatabase.Reset(510);
			// Scripts are written only for base versions from 510 on.
			TestDatabase.WriteScripts(510);
			Upgrade upgrade = new Upgrade("VCDB", "vcdb", "vcdb");
			int maximum = -1, position = -1;
			upgrade.PrepareProgressBar += delegate(object sender, PrepareProgressBarEventArgs e) { maximum = e.GetProgressBarMaxValue(); };
			upgrade.UpdateProgressBar += delegate(object sender, UpdateProgressBarEventArgs e) { position = e.GetProgressBarCurrentValue(); };

			string stderr = TestDatabase.Run(upgrade);

			Assert.Equal("<UpgradeResult><Code>0</Code><Details></Details></UpgradeResult>", stderr.Trim());
			Assert.Contains("<Code>0</Code>", TestDatabase.LastLog);
			// Each block script adds one, so 511 means that exactly one block script ran from 510
			// on.
			Assert.Equal(511, Convert.ToInt32(TestDatabase.Query("SELECT VERSION_ID FROM VPX_VERSION")));
			// The handlers keep only the last values they saw. Position equal to maximum shows
			// that every entry of the last step was reported.
			Assert.Equal(UpgradeScripts.GetScripts(510, DATABASE_TYPE.MS_SQL).Length, maximum);
			Assert.Equal(maximum, position);
		}

		[Fact]
		public void FromVersion1RunsPlainScriptsStatementByStatementAndCallsTheProcedures(){
			TestDatabase.Reset(1);
			TestDatabase.WriteScripts(1);
			// GO lines split this file into statements, which the runner executes one by one for
			// an entry without a prefix.
			string procedures = "CREATE TABLE PROC_CALLS (NAME VARCHAR(64))\nGO\n";
			// Each function inserts its own name, so the row count at the end equals the number of
			// procedure calls made.
			foreach(string proc in UpgradeScripts.GetProcs(1, DATABASE_TYPE.MS_SQL))
				procedures += "CREATE FUNCTION " + proc + "() RETURNS VOID LANGUAGE SQL AS $$ INSERT INTO PROC_CALLS VALUES ('" + proc + "') $$\nGO\n";
			TestDatabase.Write(UpgradeScripts.GetScriptFolder(1, DATABASE_TYPE.MS_SQL), "createUpgradeProcedures.sql", procedures);

			string stderr = TestDatabase.Run(new Upgrade("VCDB", "vcdb", "vcdb"));

			Assert.Contains("<Code>0</Code>", stderr);
			// Each of the six steps from base version 4 on has one block script.
			Assert.Equal(1 + 6, Convert.ToInt32(TestDatabase.Query("SELECT VERSION_ID FROM VPX_VERSION")));
			// The step from base version 1 calls every listed procedure once.
			Assert.Equal(UpgradeScripts.GetProcs(1, DATABASE_TYPE.MS_SQL).Length, Convert.ToInt32(TestDatabase.Query("SELECT COUNT(*) FROM PROC_CALLS")));
		}

		[Fact]
		public void ABuildOfAnUnlistedVersionRunsItsBuildToBuildScript(){
			// Version 550 is not a base version, so its build-to-build script runs as one block.
			// That block moves the version from 550 straight to 600.
			TestDatabase.Reset(550);
			TestDatabase.Write(UpgradeScripts.GetB2BScriptFolder(550), UpgradeScripts.GetB2BScripts(DATABASE_TYPE.MS_SQL), "UPDATE VPX_VERSION SET VERSION_ID = 600");

			string stderr = TestDatabase.Run(new Upgrade("VCDB", "vcdb", "vcdb"));

			Assert.Contains("<Code>0</Code>", stderr);
			Assert.Equal(600, Convert.ToInt32(TestDatabase.Query("SELECT VERSION_ID FROM VPX_VERSION")));
		}

		/// <summary>
		/// Each row breaks one stage. "PostgreSQL Unicode" maps to POSTGRES, which has no script
		/// list at 510.
		/// </summary>
		[Theory]
		[InlineData("NOSUCHDSN", "SQL Server", "", UpgradeResult.ERROR_READ_DSN_REGISTRY)]
		[InlineData("VCDB", "Some Other Driver", "", UpgradeResult.ERROR_READ_DB_TYPE)]
		[InlineData("VCDB", "PostgreSQL Unicode", "", UpgradeResult.ERROR_DB_NOT_SUPPORTED)]
		[InlineData("VCDB", "SQL Server", "cmds:VCDB_views_mssql.sql", UpgradeResult.ERROR_DB_SQL_SCRIPT)]
		[InlineData("VCDB", "SQL Server", "proc:insert_stats_proc_mssql.sql", UpgradeResult.ERROR_DB_SQL_PROCEDURE)]
		public void AFailureEndsTheRunWithItsResult(string dsn, string driver, string brokenEntry, UpgradeResult expected){
			TestDatabase.Reset(510);
			TestDatabase.WriteScripts(510);
			TestDatabase.SetDriver(driver);
			string folder = UpgradeScripts.GetScriptFolder(510, DATABASE_TYPE.MS_SQL).Replace('\\', '/');
			// A deleted file fails ReadAllText, giving the script error. A broken procedure fails
			// after its ignored DROP, giving the procedure error.
			if(brokenEntry.StartsWith("cmds:"))
				File.Delete(folder + brokenEntry.Substring(5));
			else if(brokenEntry.StartsWith("proc:"))
				File.WriteAllText(folder + brokenEntry.Substring(5), "CREATE PROCEDURE broken(");

			string stderr = TestDatabase.Run(new Upgrade(dsn, "vcdb", "vcdb"));

			// RunScript's details begin with the entry; an empty entry matches any details.
			Assert.StartsWith("<UpgradeResult><Code>" + (int)expected + "</Code><Details>" + brokenEntry, stderr);
			// These rows fail before any script runs.
			if(brokenEntry == "")
				Assert.Equal(510, Convert.ToInt32(TestDatabase.Query("SELECT VERSION_ID FROM VPX_VERSION")));
		}
	}
}
