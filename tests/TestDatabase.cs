using System;
using System.Data.Odbc;
using System.IO;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VCDatabaseUpgrade.Tests
{
	/// <summary>
	/// The stand-in database of the data source VCDB (stubs/), its driver name on a copy of the
	/// registry folder, and script trees written from UpgradeScripts' own lists.
	/// </summary>
	static class TestDatabase
	{
		public static string LastLog;

		static TestDatabase(){
			string registry = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
			string copy = Path.Combine(Path.GetTempPath(), "vcdb-registry-" + Guid.NewGuid());
			foreach(string file in Directory.GetFiles(registry, "*", SearchOption.AllDirectories)){
				string target = copy + file.Substring(registry.Length);
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(file, target);
			}
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", copy);
		}

		public static void SetDriver(string driver){
			Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources").SetValue("VCDB", driver);
		}

		/// <summary>
		/// An empty database at the given version, listed as SQL Server's, and an empty current
		/// folder for its scripts.
		/// </summary>
		public static void Reset(int version){
			SetDriver("SQL Server");
			using(OdbcConnection connection = new OdbcConnection("DSN=VCDB;UID=vcdb;PWD=vcdb")){
				connection.Open();
				new OdbcCommand("DROP SCHEMA public CASCADE; CREATE SCHEMA public; CREATE TABLE VPX_VERSION (VERSION_ID INT)", connection).ExecuteNonQuery();
				OdbcCommand insert = new OdbcCommand("INSERT INTO VPX_VERSION VALUES (?)", connection);
				insert.Parameters.AddWithValue("version", version);
				insert.ExecuteNonQuery();
			}
			Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vcdb-scripts-" + Guid.NewGuid())).FullName;
		}

		public static object Query(string sql){
			using(OdbcConnection connection = new OdbcConnection("DSN=VCDB;UID=vcdb;PWD=vcdb")){
				connection.Open();
				return new OdbcCommand(sql, connection).ExecuteScalar();
			}
		}

		public static void Write(string folder, string file, string sql){
			string path = Path.Combine(folder.Replace('\\', '/'), file);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, sql);
		}

		/// <summary>
		/// The SQL Server scripts of every step from fromVersion on: each block script adds one to
		/// the version, each procedure script creates its procedure, an entry without a prefix holds
		/// two statements split by GO and the others a query.
		/// </summary>
		public static void WriteScripts(int fromVersion){
			foreach(int baseVersion in UpgradeScripts.UPGRADE_BASE_VERSIONS){
				string[] scripts = UpgradeScripts.GetScripts(baseVersion, DATABASE_TYPE.MS_SQL);
				for(int i = 0; baseVersion >= fromVersion && i < scripts.Length; i++){
					string file = scripts[i].Substring(scripts[i].IndexOf(':') + 1);
					string name = Path.GetFileNameWithoutExtension(file);
					string sql = "SELECT 1";
					if(scripts[i].StartsWith("block:"))
						sql = "UPDATE VPX_VERSION SET VERSION_ID = VERSION_ID + 1";
					else if(scripts[i].StartsWith("proc:"))
						sql = "CREATE PROCEDURE " + name.Substring(0, name.LastIndexOf('_')) + "() LANGUAGE SQL AS $$ SELECT 1 $$";
					else if(!scripts[i].Contains(":"))
						sql = "SELECT 1\nGO\nSELECT 2\n";
					Write(UpgradeScripts.GetScriptFolder(baseVersion, DATABASE_TYPE.MS_SQL), file, sql);
				}
			}
		}

		/// <summary>
		/// Runs the upgrade with a log of its own and stderr captured; returns what stderr got and
		/// keeps the log's text in LastLog.
		/// </summary>
		public static string Run(Upgrade upgrade){
			StringWriter stderr = new StringWriter();
			TextWriter original = Console.Error;
			Console.SetError(stderr);
			string log = Path.GetTempFileName();
			Upgrade.logStream = new Logger(log);
			Console.SetError(original);
			upgrade.DoUpgrade();
			Upgrade.logStream.Flush();
			using(StreamReader reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))){
				LastLog = reader.ReadToEnd();
			}
			return stderr.ToString();
		}
	}
}
