/*
 * Maps a database's schema version number and DATABASE_TYPE to what one upgrade step needs: an
 * ordered list of SQL file names, some with a 'block:', 'proc:', 'cmds:' or 'batch:' prefix; a
 * list of procedure names for the first step; the relative folder holding those files; and a
 * single B2B file name and folder. Each lookup is a static method that switches on the version
 * number and the database type and returns one of the public static arrays or string constants
 * below. GetScripts and GetScriptFolder take the same keys, so a step's list and its folder come
 * from the same pair of arguments, while the B2B folder is keyed one step later. Combinations that
 * no switch matches give null lists, or folder strings with an empty segment.
 */
namespace VCDatabaseUpgrade
{
	/// <summary>
	/// do not change the strings passed in, there are switch statements in code that depend on their values
	/// </summary>
	class UpgradeScripts
	{
		//<<<<<<CHANGEME HERE>>>>>> Whenever you have a new version to support, add that version number to the array
		public static int[] UPGRADE_BASE_VERSIONS = { 1, 2, 3, 4, 5, 400, 410, 500, 510 };

		//<<<<<<CHANGEME HERE>>>>>> To add a path for the update scripts of a given version, add the appropriate define and code

		public const string UPGRADE_SCRIPT_FOLDER_V1_TO_V2 = "Upgrade-v1-to-v2";
		/// <summary>
		/// One folder name per upgrade step, named by its source and target version.
		/// GetScriptFolder selects these by the step's starting version (base version 2 selects
		/// this one), while GetB2BScriptFolder selects some of them by a key one step later.
		/// </summary>
		public const string UPGRADE_SCRIPT_FOLDER_V2_TO_V3 = "Upgrade-v2-to-v3";
		public const string UPGRADE_SCRIPT_FOLDER_V3_TO_V4 = "Upgrade-v3-to-v4";
		public const string UPGRADE_SCRIPT_FOLDER_V4_TO_V5 = "Upgrade-v4-to-v5";
		/// <summary>
		/// Base version 5 selects this folder; the step goes from 5 straight to 400, matching the
		/// jump from 5 to 400 in UPGRADE_BASE_VERSIONS.
		/// </summary>
		public const string UPGRADE_SCRIPT_FOLDER_V5_TO_V400 = "Upgrade-v5-to-v400";
		public const string UPGRADE_SCRIPT_FOLDER_V400_TO_V410 = "Upgrade-v400-to-v410";
		/// <summary>
		/// Key 410 in GetScriptFolder and key 500 in GetB2BScriptFolder both resolve to this
		/// folder, so the ordinary and the B2B files for this step share the same parent folder.
		/// </summary>
		public const string UPGRADE_SCRIPT_FOLDER_V410_TO_VMN = "Upgrade-v410-to-vMN";
		/// <summary>
		/// Selected by base version 500 in GetScriptFolder and by key 510 in GetB2BScriptFolder.
		/// </summary>
		public const string UPGRADE_SCRIPT_FOLDER_VMN_TO_VMN_NEXT = "Upgrade-vMN-to-vMN-Next";
		/// <summary>
		/// Selected by base version 510 in GetScriptFolder and by key 550 in GetB2BScriptFolder.
		/// </summary>
		public const string UPGRADE_SCRIPT_FOLDER_VMN_NEXT_TO_V2013 = "Upgrade-vMN-Next-to-v2013";

		/// <summary>
		/// Per-database sub-folder names that GetScriptFolder appends after the version folder; for
		/// example, base version 400 with DATABASE_TYPE.ORACLE yields Upgrade-v400-to-v410\ORACLE\
		/// with a trailing backslash.
		/// </summary>
		public const string UPGRADE_SCRIPT_FOLDER_MS_SQL = "MSSQL";
		public const string UPGRADE_SCRIPT_FOLDER_ORACLE = "ORACLE";
		public const string UPGRADE_SCRIPT_FOLDER_DB2 = "DB2";
		
		/// <summary>
		/// Sub-folder that GetB2BScriptFolder places directly under a version folder, with no
		/// database-type level below it; the database type instead chooses the file name through
		/// GetB2BScripts, so the B2B folder path is the same for every type and only the file name
		/// differs.
		/// </summary>
		public const string UPGRADE_B2B_SCRIPT_FOLDER = "build2build";

		#region Scripts
		/// <summary>
		/// Returns the single B2B script file name for a database type: one string, not an ordered
		/// list like GetScripts. The name carries no prefix and no folder; the folder comes
		/// separately from GetB2BScriptFolder, which takes a version but no database type.
		/// </summary>
		public static string GetB2BScripts(DATABASE_TYPE dbType) {
			// Stays null when dbType matches none of the three branches, so any other
			// DATABASE_TYPE value returns null rather than throwing.
			string rv = null;

			if (dbType == DATABASE_TYPE.MS_SQL) {
				rv = UPGRADE_SCRIPTS_MSSQL_B2B;
			}
			else if (dbType == DATABASE_TYPE.ORACLE) {
				rv = UPGRADE_SCRIPTS_ORACLE_B2B;
			}
			else if (dbType == DATABASE_TYPE.DB2) {
				rv = UPGRADE_SCRIPTS_DB2_B2B;
			}

			return rv;
		}

		/// <summary>
		/// Returns the ordered script list for the one upgrade step that starts at baseVersion for
		/// the given database type. The outer if-chain picks the type and an inner switch picks the
		/// version, so a result exists only for the listed pairs: MS_SQL and ORACLE cover all nine
		/// base versions, DB2 only 400, 410 and 500. The returned array is the static field itself,
		/// not a copy, so writing to its elements changes the list seen by every later call.
		/// </summary>
		public static string[] GetScripts(int baseVersion, DATABASE_TYPE dbType)
		{
			//<<<<<<CHANGEME HERE>>>>>> When you have a new situation to support, add that array of strings here
			string[] rv = null;

			// Trace: GetScripts(410, DATABASE_TYPE.MS_SQL) enters this branch, matches case 410
			// and returns UPGRADE_SCRIPTS_MS_SQL_V410_TO_VMN, whose first entry is
			// block:upgrade_mssql.sql.
			if (dbType == DATABASE_TYPE.MS_SQL)
			{
				// The case labels are the values of UPGRADE_BASE_VERSIONS. The switch has no
				// default, so a number between them, such as 6 or 450, leaves rv null.
				switch (baseVersion)
				{
					//<<<<<<CHANGEME HERE>>>>>> When you add a new version update path, use the new constants 
					case 1: rv = UPGRADE_SCRIPTS_MS_SQL_V1_TO_V2; break;
					case 2: rv = UPGRADE_SCRIPTS_MS_SQL_V2_TO_V3; break;
					case 3: rv = UPGRADE_SCRIPTS_MS_SQL_V3_TO_V4; break;
					case 4: rv = UPGRADE_SCRIPTS_MS_SQL_V4_TO_V5; break;
					// Base version 5 jumps straight to the list for the step to 400; versions 6 to
					// 399 have no case.
					case 5: rv = UPGRADE_SCRIPTS_MS_SQL_V5_TO_V400; break;
					case 400: rv = UPGRADE_SCRIPTS_MS_SQL_V400_TO_V410; break;
					case 410: rv = UPGRADE_SCRIPTS_MS_SQL_V410_TO_VMN; break;
					// Keys 500 and 510 select the vMN-named steps, so version numbers and constant
					// names do not line up one to one; when adding a version, this switch, the
					// ORACLE and DB2 switches, GetScriptFolder and the constants must be kept in
					// step.
					case 500: rv = UPGRADE_SCRIPTS_MS_SQL_VMN_TO_VMN_NEXT; break;
					case 510: rv = UPGRADE_SCRIPTS_MS_SQL_VMN_NEXT_TO_V2013; break;
				}
			}
			else if (dbType == DATABASE_TYPE.ORACLE)
			{
				// Same nine keys as the MS_SQL switch, each mapped to the ORACLE list for the same
				// step.
				switch (baseVersion)
				{
					case 1: rv = UPGRADE_SCRIPTS_ORACLE_V1_TO_V2; break;
					case 2: rv = UPGRADE_SCRIPTS_ORACLE_V2_TO_V3; break;
					case 3: rv = UPGRADE_SCRIPTS_ORACLE_V3_TO_V4; break;
					case 4: rv = UPGRADE_SCRIPTS_ORACLE_V4_TO_V5; break;
					case 5: rv = UPGRADE_SCRIPTS_ORACLE_V5_TO_V400; break;
					case 400: rv = UPGRADE_SCRIPTS_ORACLE_V400_TO_V410; break;
					case 410: rv = UPGRADE_SCRIPTS_ORACLE_V410_TO_VMN; break;
					case 500: rv = UPGRADE_SCRIPTS_ORACLE_VMN_TO_VMN_NEXT; break;
					case 510: rv = UPGRADE_SCRIPTS_ORACLE_VMN_NEXT_TO_V2013; break;
				}
			}
			else if (dbType == DATABASE_TYPE.DB2) {
				// DB2 has lists only for 400, 410 and 500. Every other base version returns null
				// here, including 510, which GetScriptFolder does map to a folder for DB2.
				switch (baseVersion) {
					case 400: rv = UPGRADE_SCRIPTS_DB2_V400_TO_V410; break;
					case 410: rv = UPGRADE_SCRIPTS_DB2_V410_TO_VMN; break;
					case 500: rv = UPGRADE_SCRIPTS_DB2_VMN_TO_VMN_NEXT; break;
				}
			}

			// Null means no step is defined for this pair, so a caller that iterates the result
			// must test for null first.
			return rv;
		}

		/// <summary>
		/// Returns the bare procedure names defined for a step, with no .sql suffix and no prefix.
		/// Only base version 1 with MS_SQL or ORACLE has such a list; every other version, and DB2
		/// for any version, returns null, so null here is the normal case rather than an error.
		/// </summary>
		public static string[] GetProcs(int baseVersion, DATABASE_TYPE dbType)
		{
			string[] rv = null;

			if (dbType == DATABASE_TYPE.MS_SQL)
			{
				switch (baseVersion)
				{
					case 1: rv = UPGRADE_PROCS_MS_SQL_V1_TO_V2; break;
				}
			}
			else if (dbType == DATABASE_TYPE.ORACLE)
			{
				switch (baseVersion)
				{
					case 1: rv = UPGRADE_PROCS_ORACLE_V1_TO_V2; break;
				}
			}

			return rv;
		}

		/// <summary>
		/// Builds the relative folder for one step and database type as version folder, backslash,
		/// type folder, backslash. Example: GetScriptFolder(410, DATABASE_TYPE.MS_SQL) appends
		/// Upgrade-v410-to-vMN, a backslash, MSSQL and a final backslash, giving
		/// Upgrade-v410-to-vMN\MSSQL\. The two switches are independent, so an unmatched value
		/// contributes an empty segment instead of making the result null.
		/// </summary>
		public static string GetScriptFolder(int baseVersion, DATABASE_TYPE dbType)
		{
			string rv = "";
			// A literal backslash, so the result uses Windows-style separators on every platform;
			// both appended separators come from this one variable.
			string separator = "\\";

			// Covers the same nine keys for every database type. An unmatched version such as 6
			// appends nothing, so the result starts with the separator, for example \ORACLE\ for
			// ORACLE.
			switch (baseVersion)
			{
				case 1: rv += UPGRADE_SCRIPT_FOLDER_V1_TO_V2; break;
				case 2: rv += UPGRADE_SCRIPT_FOLDER_V2_TO_V3; break;
				case 3: rv += UPGRADE_SCRIPT_FOLDER_V3_TO_V4; break;
				case 4: rv += UPGRADE_SCRIPT_FOLDER_V4_TO_V5; break;
				case 5: rv += UPGRADE_SCRIPT_FOLDER_V5_TO_V400; break;
				case 400: rv += UPGRADE_SCRIPT_FOLDER_V400_TO_V410; break;
				case 410: rv += UPGRADE_SCRIPT_FOLDER_V410_TO_VMN; break;
				case 500: rv += UPGRADE_SCRIPT_FOLDER_VMN_TO_VMN_NEXT; break;
				case 510: rv += UPGRADE_SCRIPT_FOLDER_VMN_NEXT_TO_V2013; break;
			}

			// Appended even when the version switch appended nothing.
			rv += separator;

			// For a DATABASE_TYPE value outside these three cases nothing is appended, so the
			// version folder ends with two separators in a row.
			switch (dbType)
			{
				case DATABASE_TYPE.MS_SQL: rv += UPGRADE_SCRIPT_FOLDER_MS_SQL; break;
				case DATABASE_TYPE.ORACLE: rv += UPGRADE_SCRIPT_FOLDER_ORACLE; break;
				case DATABASE_TYPE.DB2: rv += UPGRADE_SCRIPT_FOLDER_DB2; break;
			}

			// The trailing separator lets a script file name be concatenated directly onto the
			// result.
			return rv + separator;
		}

		/// <summary>
		/// Builds the relative B2B folder as version folder, backslash, build2build, backslash,
		/// with no database-type segment. Keys 410, 500 and 510 pick the folder that
		/// GetScriptFolder gives for the preceding base version (400, 410 and 500), and 550 picks
		/// the folder GetScriptFolder gives for 510.
		/// </summary>
		public static string GetB2BScriptFolder(int baseVersion)
		{
			string rv = "";
			string separator = "\\";

			// Each case appends the version folder, the separator and build2build. A version
			// without a case, such as 400, appends nothing, and the method returns a lone
			// backslash.
			switch (baseVersion)
			{
				// Trace: GetB2BScriptFolder(410) builds Upgrade-v400-to-v410\build2build, and the
				// return adds the final backslash.
				case 410:
					rv += UPGRADE_SCRIPT_FOLDER_V400_TO_V410;
					rv += separator;
					rv += UPGRADE_B2B_SCRIPT_FOLDER;
					break;
				case 500:
					rv += UPGRADE_SCRIPT_FOLDER_V410_TO_VMN;
					rv += separator;
					rv += UPGRADE_B2B_SCRIPT_FOLDER;
					break;
				case 510:
					rv += UPGRADE_SCRIPT_FOLDER_VMN_TO_VMN_NEXT;
					rv += separator;
					rv += UPGRADE_B2B_SCRIPT_FOLDER;
					break;
				// 550 appears in no other switch in this class and is not in
				// UPGRADE_BASE_VERSIONS; it selects the folder of the last listed step.
				case 550:
					rv += UPGRADE_SCRIPT_FOLDER_VMN_NEXT_TO_V2013;
					rv += separator;
					rv += UPGRADE_B2B_SCRIPT_FOLDER;
					break;
			}

			// The final separator is appended here once, for matched and unmatched versions alike.
			return rv + separator;
		}

		//<<<<<<CHANGEME HERE>>>>>>
		public static string UPGRADE_SCRIPTS_MSSQL_B2B = "upgrade_mssql.sql";
		//<<<<<<CHANGEME HERE>>>>>>
		public static string UPGRADE_SCRIPTS_DB2_B2B = "upgrade_db2.sql";
		//<<<<<<CHANGEME HERE>>>>>>
		public static string UPGRADE_SCRIPTS_ORACLE_B2B = "upgrade_oracle.sql";

		//<<<<<<CHANGEME HERE>>>>>> When you have a new version update path, create new lists for them here
		public static string[] UPGRADE_SCRIPTS_MS_SQL_V1_TO_V2 = { "renameVC1x.sql", "createVC20.sql", 
																	"rollup_mssql1.sql", "rollup_mssql2.sql", 
																	"createUpgradeTables.sql", "createUpgradeProcedures.sql" };
		/// <summary>
		/// Procedure names returned by GetProcs(1, MS_SQL): 14 bare names, unlike the file lists,
		/// whose entries end in .sql. The ORACLE list differs, so the two cannot be shared: it adds
		/// upgradeVpxHostStats and upgradeVpxVmStats and lacks upgradeSequence.
		/// </summary>
		public static string[] UPGRADE_PROCS_MS_SQL_V1_TO_V2 = {"upgradeVpxGroup", "upgradeVpxDomain", "upgradeVpxVmGroup",
                                                                "upgradeVpxHost", "upgradeVpxVm", "normalizeName", "upgradeVpxAccessControl",
                                                                "upgradeEvents", "upgradeTasks", "upgradeAlarm", "upgradeScheduledTask",
                                                                "upgradeParameter", "upgradeSequence", "upgradeCustomAttributes" };

		/// <summary>
		/// Five files for ORACLE against six for MS_SQL: one rollup file here where the MS_SQL list
		/// has two. No entry in the lists for base versions 1 to 3 carries a prefix, unlike the
		/// lists from base version 4 on.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_ORACLE_V1_TO_V2 = {"renameVC1x.sql", "createVC20.sql", "rollup_oracle.sql", "createUpgradeTables.sql", "createUpgradeProcedures.sql" };
		/// <summary>
		/// Returned by GetProcs(1, ORACLE). Its 15 names keep the MS_SQL order wherever the two
		/// lists share a name.
		/// </summary>
		public static string[] UPGRADE_PROCS_ORACLE_V1_TO_V2 = {"upgradeVpxGroup", "upgradeVpxDomain", "upgradeVpxVmGroup",
                                                                "upgradeVpxHost", "upgradeVpxVm", "normalizeName", "upgradeVpxAccessControl",
                                                                "upgradeVpxHostStats", "upgradeVpxVmStats", "upgradeEvents",
                                                                "upgradeTasks", "upgradeAlarm", "upgradeScheduledTask",
                                                                "upgradeParameter", "upgradeCustomAttributes" };

		/// <summary>
		/// The 2-to-3 step is one unprefixed file per database type; GetScripts(2, DB2) has no list
		/// and returns null.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_MS_SQL_V2_TO_V3 = { "upd_mssql.sql" };
		public static string[] UPGRADE_SCRIPTS_ORACLE_V2_TO_V3 = { "upd_oracle.sql" };

		//if you have multiple sql files please list them them in the ORDER of which they should be executed

		public static string[] UPGRADE_SCRIPTS_MS_SQL_V3_TO_V4 = { "pre_upgrade_mssql.sql", //only executed once
																"upgrade_mssql.sql", //only executed once
																//these are versioned files, use the constants for the new names
                                                                "hist_stats_upgrade_mssql.sql", 
																"hist_stats_upgrade_proc_mssql.sql",
																"load_stats_proc_mssql.sql", 
																"delete_stats_proc_mssql.sql",
																"stats_rollup1_proc_mssql.sql", 
																"stats_rollup2_proc_mssql.sql",
																"stats_rollup3_proc_mssql.sql", 
																"purge_stat1_proc_mssql.sql", 
																"purge_stat2_proc_mssql.sql", 
                                                                "purge_stat3_proc_mssql.sql" };

		/// <summary>
		/// 13 entries: the same sequence as the MS_SQL 3-to-4 list plus
		/// createProcedures_oracle.sql, placed after the two hist_stats files and before
		/// load_stats_proc_oracle.sql; since list order is execution order, it must keep that
		/// position.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_ORACLE_V3_TO_V4 = {"pre_upgrade_oracle.sql", //only executed once
																"upgrade_oracle.sql", //only executed once
																//these are versioned files, use the constants for the new names
                                                                "hist_stats_upgrade_oracle.sql", 
																"hist_stats_upgrade_proc_oracle.sql",
																"createProcedures_oracle.sql",
																"load_stats_proc_oracle.sql", 
																"delete_stats_proc_oracle.sql", 
																"stats_rollup1_proc_oracle.sql", 
																"stats_rollup2_proc_oracle.sql", 
																"stats_rollup3_proc_oracle.sql", 
																"purge_stat1_proc_oracle.sql", 
																"purge_stat2_proc_oracle.sql", 
                                                                "purge_stat3_proc_oracle.sql" };

		// The 'block:' prefix is recognized by the UpgradeUtil, the sql in this larger block will be executed all at once as a single command (see below)
		public static string[] UPGRADE_SCRIPTS_MS_SQL_V4_TO_V5 = { "block:upgrade_mssql.sql", //only executed once
																"proc:load_stats_proc_mssql.sql", 
																"proc:delete_stats_proc_mssql.sql",
																"proc:stats_rollup1_proc_mssql.sql", 
																"proc:stats_rollup2_proc_mssql.sql",
																"proc:stats_rollup3_proc_mssql.sql", 
																"proc:purge_stat1_proc_mssql.sql", 
																"proc:purge_stat2_proc_mssql.sql", 
																"proc:purge_stat3_proc_mssql.sql" };

		/// <summary>
		/// Selected by GetScripts(4, ORACLE): one block entry followed by eight proc entries, the
		/// same shape and order as the MS_SQL 4-to-5 list, with oracle file names.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_ORACLE_V4_TO_V5 = { "block:upgrade_oracle.sql", //only executed once
																"proc:load_stats_proc_oracle.sql", 
																"proc:delete_stats_proc_oracle.sql", 
																"proc:stats_rollup1_proc_oracle.sql", 
																"proc:stats_rollup2_proc_oracle.sql", 
																"proc:stats_rollup3_proc_oracle.sql", 
																"proc:purge_stat1_proc_oracle.sql", 
																"proc:purge_stat2_proc_oracle.sql", 
                                                                "proc:purge_stat3_proc_oracle.sql" };

		// The 'block:' prefix is recognized by the UpgradeUtil, the sql in this larger block will be executed all at once as a single command (see below)
		// The 'proc:' prefix is recognized by the UpgradeUtil, the proc following it is dropped and recreated
		// The 'cmds:' prefix is recognized by the UpgradeUtil, the sql following it will be executed as a single command (useful for running batch jobs)
		public static string[] UPGRADE_SCRIPTS_MS_SQL_V5_TO_V400 = {  "block:upgrade_mssql.sql",
                                                                "proc:load_stats_proc_mssql.sql", 
																"proc:delete_stats_proc_mssql.sql",
																"proc:stats_rollup1_proc_mssql.sql", 
																"proc:stats_rollup2_proc_mssql.sql",
																"proc:stats_rollup3_proc_mssql.sql", 
																"proc:purge_stat1_proc_mssql.sql", 
																"proc:purge_stat2_proc_mssql.sql", 
																"proc:purge_stat3_proc_mssql.sql",
																"proc:load_usage_stats_proc_mssql.sql", 
																"proc:purge_usage_stats_proc_mssql.sql", 
																"cmds:job_schedule1_mssql.sql", 
																"cmds:job_schedule2_mssql.sql", 
                                                                "cmds:job_schedule3_mssql.sql" ,
																"proc:cleanup_events_mssql.sql", 
																"cmds:job_cleanup_events_mssql.sql", 
                                                                "proc:upsert_last_event_proc_mssql.sql" };

		// The 'block:' prefix is recognized by the UpgradeUtil, the sql in this larger block will be executed all at once as a single command (see below)
		// The 'proc:' prefix is recognized by the UpgradeUtil, the proc following it is dropped and recreated
		// The 'batch:' prefix is recognized by the UpgradeUtil, the sql following it will be executed as a single command (useful for running batch jobs)
		public static string[] UPGRADE_SCRIPTS_ORACLE_V5_TO_V400 = { "block:upgrade_oracle.sql",
                                                                "proc:load_stats_proc_oracle.sql", 
																"proc:delete_stats_proc_oracle.sql", 
																"proc:stats_rollup1_proc_oracle.sql", 
																"proc:stats_rollup2_proc_oracle.sql", 
																"proc:stats_rollup3_proc_oracle.sql", 
																"proc:purge_stat1_proc_oracle.sql", 
																"proc:purge_stat2_proc_oracle.sql", 
																"proc:purge_stat3_proc_oracle.sql",
                                                                "proc:load_usage_stats_proc_oracle.sql", 
																"proc:purge_usage_stats_proc_oracle.sql", 
																"batch:job_schedule1_oracle.sql", 
																"batch:job_schedule2_oracle.sql", 
                                                                "batch:job_schedule3_oracle.sql" ,
                                                                "proc:cleanup_events_oracle.sql", 
																"batch:job_cleanup_events_oracle.sql"};

		/// <summary>
		/// Selected by GetScripts(400, MS_SQL); 37 entries. The first 17 repeat the MS_SQL 5-to-400
		/// list in the same order. The rest add three process_temptable procs, the four-proc calc,
		/// clear and rule topn groups, four cmds topn job files and the license snapshot proc.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_MS_SQL_V400_TO_V410 = { "block:upgrade_mssql.sql",
                                                                "proc:load_stats_proc_mssql.sql", 
																"proc:delete_stats_proc_mssql.sql",
																"proc:stats_rollup1_proc_mssql.sql", 
																"proc:stats_rollup2_proc_mssql.sql",
																"proc:stats_rollup3_proc_mssql.sql", 
																"proc:purge_stat1_proc_mssql.sql", 
																"proc:purge_stat2_proc_mssql.sql", 
																"proc:purge_stat3_proc_mssql.sql",
																"proc:load_usage_stats_proc_mssql.sql", 
																"proc:purge_usage_stats_proc_mssql.sql", 
																"cmds:job_schedule1_mssql.sql", 
																"cmds:job_schedule2_mssql.sql", 
                                                                "cmds:job_schedule3_mssql.sql" ,
																"proc:cleanup_events_mssql.sql", 
																"cmds:job_cleanup_events_mssql.sql", 
																"proc:upsert_last_event_proc_mssql.sql",
																"proc:process_temptable0_proc_mssql.sql",
																"proc:process_temptable1_proc_mssql.sql",
																"proc:process_temptable2_proc_mssql.sql",
																"proc:calc_topn1_proc_mssql.sql",
																"proc:calc_topn2_proc_mssql.sql",
																"proc:calc_topn3_proc_mssql.sql",
																"proc:calc_topn4_proc_mssql.sql",
																"proc:clear_topn1_proc_mssql.sql",
 																"proc:clear_topn2_proc_mssql.sql",
																"proc:clear_topn3_proc_mssql.sql",
																"proc:clear_topn4_proc_mssql.sql",
																"proc:rule_topn1_proc_mssql.sql",
																"proc:rule_topn2_proc_mssql.sql",
																"proc:rule_topn3_proc_mssql.sql",
																"proc:rule_topn4_proc_mssql.sql",
																"cmds:job_topn_past_day_mssql.sql",
																"cmds:job_topn_past_month_mssql.sql",
																"cmds:job_topn_past_week_mssql.sql",
																"cmds:job_topn_past_year_mssql.sql",
																"proc:process_license_snapshot_mssql.sql"};
		
		/// <summary>
		/// Selected by GetScripts(400, ORACLE); 37 entries in the same order as the MS_SQL
		/// 400-to-410 list, with 'batch:' wherever the MS_SQL list uses 'cmds:'. Compared with the
		/// ORACLE 5-to-400 list, it adds upsert_last_event_proc_oracle.sql.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_ORACLE_V400_TO_V410 = { "block:upgrade_oracle.sql",
                                                                "proc:load_stats_proc_oracle.sql", 
																"proc:delete_stats_proc_oracle.sql", 
																"proc:stats_rollup1_proc_oracle.sql", 
																"proc:stats_rollup2_proc_oracle.sql", 
																"proc:stats_rollup3_proc_oracle.sql", 
																"proc:purge_stat1_proc_oracle.sql", 
																"proc:purge_stat2_proc_oracle.sql", 
																"proc:purge_stat3_proc_oracle.sql",
                                                                "proc:load_usage_stats_proc_oracle.sql", 
																"proc:purge_usage_stats_proc_oracle.sql", 
																"batch:job_schedule1_oracle.sql", 
																"batch:job_schedule2_oracle.sql", 
                                                                "batch:job_schedule3_oracle.sql" ,
                                                                "proc:cleanup_events_oracle.sql", 
																"batch:job_cleanup_events_oracle.sql",
																"proc:upsert_last_event_proc_oracle.sql",
																"proc:process_temptable0_proc_oracle.sql",
																"proc:process_temptable1_proc_oracle.sql",
																"proc:process_temptable2_proc_oracle.sql",
																"proc:calc_topn1_proc_oracle.sql",
																"proc:calc_topn2_proc_oracle.sql",
																"proc:calc_topn3_proc_oracle.sql",
																"proc:calc_topn4_proc_oracle.sql",
																"proc:clear_topn1_proc_oracle.sql",
 																"proc:clear_topn2_proc_oracle.sql",
																"proc:clear_topn3_proc_oracle.sql",
																"proc:clear_topn4_proc_oracle.sql",
																"proc:rule_topn1_proc_oracle.sql",
																"proc:rule_topn2_proc_oracle.sql",
																"proc:rule_topn3_proc_oracle.sql",
																"proc:rule_topn4_proc_oracle.sql",
																"batch:job_topn_past_day_oracle.sql",
																"batch:job_topn_past_month_oracle.sql",
																"batch:job_topn_past_week_oracle.sql",
																"batch:job_topn_past_year_oracle.sql",
																"proc:process_license_snapshot_oracle.sql" };

		/// <summary>
		/// Selected by GetScripts(400, DB2), the lowest base version with a DB2 list. It has the
		/// same 37 entries and order as the ORACLE 400-to-410 list, but every entry after the block
		/// uses 'proc:', including the job files that ORACLE runs with 'batch:'.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_DB2_V400_TO_V410 = { "block:upgrade_db2.sql",
                                                                "proc:load_stats_proc_db2.sql", 
																"proc:delete_stats_proc_db2.sql", 
																"proc:stats_rollup1_proc_db2.sql", 
																"proc:stats_rollup2_proc_db2.sql", 
																"proc:stats_rollup3_proc_db2.sql", 
																"proc:purge_stat1_proc_db2.sql", 
																"proc:purge_stat2_proc_db2.sql", 
																"proc:purge_stat3_proc_db2.sql",
                                                                "proc:load_usage_stats_proc_db2.sql", 
																"proc:purge_usage_stats_proc_db2.sql", 
																"proc:job_schedule1_db2.sql", 
																"proc:job_schedule2_db2.sql", 
                                                                "proc:job_schedule3_db2.sql" ,
                                                                "proc:cleanup_events_db2.sql", 
																"proc:job_cleanup_events_db2.sql",
																"proc:upsert_last_event_proc_db2.sql",
																"proc:process_temptable0_proc_db2.sql",
																"proc:process_temptable1_proc_db2.sql",
																"proc:process_temptable2_proc_db2.sql",
																"proc:calc_topn1_proc_db2.sql",
																"proc:calc_topn2_proc_db2.sql",
																"proc:calc_topn3_proc_db2.sql",
																"proc:calc_topn4_proc_db2.sql",
																"proc:clear_topn1_proc_db2.sql",
 																"proc:clear_topn2_proc_db2.sql",
																"proc:clear_topn3_proc_db2.sql",
																"proc:clear_topn4_proc_db2.sql",
																"proc:rule_topn1_proc_db2.sql",
																"proc:rule_topn2_proc_db2.sql",
																"proc:rule_topn3_proc_db2.sql",
																"proc:rule_topn4_proc_db2.sql",
																"proc:job_topn_past_day_db2.sql",
																"proc:job_topn_past_month_db2.sql",
																"proc:job_topn_past_week_db2.sql",
																"proc:job_topn_past_year_db2.sql",
																"proc:process_license_snapshot_db2.sql"};

		/// <summary>
		/// Selected by GetScripts(410, MS_SQL); 38 entries. Compared with the 400-to-410 list it
		/// leaves out load_stats_proc and load_usage_stats_proc and adds job_property_bulletin
		/// (cmds), process_performance_data (proc) and job_dbm_performance_data (cmds). The first
		/// of these sits before the license snapshot proc, the other two after it.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_MS_SQL_V410_TO_VMN = { "block:upgrade_mssql.sql",
                                                                "proc:delete_stats_proc_mssql.sql",
																"proc:stats_rollup1_proc_mssql.sql", 
																"proc:stats_rollup2_proc_mssql.sql",
																"proc:stats_rollup3_proc_mssql.sql", 
																"proc:purge_stat1_proc_mssql.sql", 
																"proc:purge_stat2_proc_mssql.sql", 
																"proc:purge_stat3_proc_mssql.sql",
																"proc:purge_usage_stats_proc_mssql.sql", 
																"cmds:job_schedule1_mssql.sql", 
																"cmds:job_schedule2_mssql.sql", 
                                                                "cmds:job_schedule3_mssql.sql" ,
																"proc:cleanup_events_mssql.sql", 
																"cmds:job_cleanup_events_mssql.sql", 
																"proc:upsert_last_event_proc_mssql.sql",
																"proc:process_temptable0_proc_mssql.sql",
																"proc:process_temptable1_proc_mssql.sql",
																"proc:process_temptable2_proc_mssql.sql",
																"proc:calc_topn1_proc_mssql.sql",
																"proc:calc_topn2_proc_mssql.sql",
																"proc:calc_topn3_proc_mssql.sql",
																"proc:calc_topn4_proc_mssql.sql",
																"proc:clear_topn1_proc_mssql.sql",
 																"proc:clear_topn2_proc_mssql.sql",
																"proc:clear_topn3_proc_mssql.sql",
																"proc:clear_topn4_proc_mssql.sql",
																"proc:rule_topn1_proc_mssql.sql",
																"proc:rule_topn2_proc_mssql.sql",
																"proc:rule_topn3_proc_mssql.sql",
																"proc:rule_topn4_proc_mssql.sql",
																"cmds:job_topn_past_day_mssql.sql",
																"cmds:job_topn_past_month_mssql.sql",
																"cmds:job_topn_past_week_mssql.sql",
																"cmds:job_topn_past_year_mssql.sql",
																"cmds:job_property_bulletin_mssql.sql",
																"proc:process_license_snapshot_mssql.sql",
																"proc:process_performance_data_mssql.sql",
																"cmds:job_dbm_performance_data_mssql.sql"};

		/// <summary>
		/// Selected by GetScripts(500, MS_SQL); 43 entries. New compared with the 410-to-vMN list:
		/// VCDB_views run as 'cmds:' right after the block, insert_stats_proc, load_stats_proc
		/// again, and five procs whose names start with l_. purge_stat1 and the three
		/// process_temptable procs are not listed.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_MS_SQL_VMN_TO_VMN_NEXT = { "block:upgrade_mssql.sql",
                                                                "cmds:VCDB_views_mssql.sql",
                                                                "proc:insert_stats_proc_mssql.sql", 
                                                                "proc:load_stats_proc_mssql.sql", 
																"proc:delete_stats_proc_mssql.sql",
																"proc:stats_rollup1_proc_mssql.sql", 
																"proc:stats_rollup2_proc_mssql.sql",
																"proc:stats_rollup3_proc_mssql.sql", 
																"proc:purge_stat2_proc_mssql.sql", 
																"proc:purge_stat3_proc_mssql.sql",
                                                                "proc:l_stats_rollup1_proc_mssql.sql", 
																"proc:l_stats_rollup2_proc_mssql.sql", 
																"proc:l_stats_rollup3_proc_mssql.sql", 
                                                                "proc:l_purge_stat2_proc_mssql.sql",
                                                                "proc:l_purge_stat3_proc_mssql.sql",
																"proc:load_usage_stats_proc_mssql.sql", 
																"proc:purge_usage_stats_proc_mssql.sql", 
																"cmds:job_schedule1_mssql.sql", 
																"cmds:job_schedule2_mssql.sql", 
                                                                "cmds:job_schedule3_mssql.sql" ,
																"proc:cleanup_events_mssql.sql", 
																"cmds:job_cleanup_events_mssql.sql", 
																"proc:upsert_last_event_proc_mssql.sql",
																"proc:calc_topn1_proc_mssql.sql",
																"proc:calc_topn2_proc_mssql.sql",
																"proc:calc_topn3_proc_mssql.sql",
																"proc:calc_topn4_proc_mssql.sql",
																"proc:clear_topn1_proc_mssql.sql",
 																"proc:clear_topn2_proc_mssql.sql",
																"proc:clear_topn3_proc_mssql.sql",
																"proc:clear_topn4_proc_mssql.sql",
																"proc:rule_topn1_proc_mssql.sql",
																"proc:rule_topn2_proc_mssql.sql",
																"proc:rule_topn3_proc_mssql.sql",
																"proc:rule_topn4_proc_mssql.sql",
																"cmds:job_topn_past_day_mssql.sql",
																"cmds:job_topn_past_month_mssql.sql",
																"cmds:job_topn_past_week_mssql.sql",
																"cmds:job_topn_past_year_mssql.sql",
																"cmds:job_property_bulletin_mssql.sql",
																"proc:process_license_snapshot_mssql.sql",
																"proc:process_performance_data_mssql.sql",
																"cmds:job_dbm_performance_data_mssql.sql"};

		/// <summary>
		/// Selected by GetScripts(510, MS_SQL). Its 43 entries match the vMN-to-vMN-Next list entry
		/// for entry, but it is a separate array, so an edit to one list does not reach the other.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_MS_SQL_VMN_NEXT_TO_V2013 = { "block:upgrade_mssql.sql",
                                                                "cmds:VCDB_views_mssql.sql",
                                                                "proc:insert_stats_proc_mssql.sql", 
                                                                "proc:load_stats_proc_mssql.sql", 
																"proc:delete_stats_proc_mssql.sql",
																"proc:stats_rollup1_proc_mssql.sql", 
																"proc:stats_rollup2_proc_mssql.sql",
																"proc:stats_rollup3_proc_mssql.sql", 
																"proc:purge_stat2_proc_mssql.sql", 
																"proc:purge_stat3_proc_mssql.sql",
                                                                "proc:l_stats_rollup1_proc_mssql.sql", 
																"proc:l_stats_rollup2_proc_mssql.sql", 
																"proc:l_stats_rollup3_proc_mssql.sql", 
                                                                "proc:l_purge_stat2_proc_mssql.sql",
                                                                "proc:l_purge_stat3_proc_mssql.sql",
																"proc:load_usage_stats_proc_mssql.sql", 
																"proc:purge_usage_stats_proc_mssql.sql", 
																"cmds:job_schedule1_mssql.sql", 
																"cmds:job_schedule2_mssql.sql", 
                                                                "cmds:job_schedule3_mssql.sql" ,
																"proc:cleanup_events_mssql.sql", 
																"cmds:job_cleanup_events_mssql.sql", 
																"proc:upsert_last_event_proc_mssql.sql",
																"proc:calc_topn1_proc_mssql.sql",
																"proc:calc_topn2_proc_mssql.sql",
																"proc:calc_topn3_proc_mssql.sql",
																"proc:calc_topn4_proc_mssql.sql",
																"proc:clear_topn1_proc_mssql.sql",
 																"proc:clear_topn2_proc_mssql.sql",
																"proc:clear_topn3_proc_mssql.sql",
																"proc:clear_topn4_proc_mssql.sql",
																"proc:rule_topn1_proc_mssql.sql",
																"proc:rule_topn2_proc_mssql.sql",
																"proc:rule_topn3_proc_mssql.sql",
																"proc:rule_topn4_proc_mssql.sql",
																"cmds:job_topn_past_day_mssql.sql",
																"cmds:job_topn_past_month_mssql.sql",
																"cmds:job_topn_past_week_mssql.sql",
																"cmds:job_topn_past_year_mssql.sql",
																"cmds:job_property_bulletin_mssql.sql",
																"proc:process_license_snapshot_mssql.sql",
																"proc:process_performance_data_mssql.sql",
																"cmds:job_dbm_performance_data_mssql.sql"};

		/// <summary>
		/// Selected by GetScripts(410, ORACLE); 38 entries matching the MS_SQL 410-to-vMN list in
		/// order, with 'batch:' in place of 'cmds:'.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_ORACLE_V410_TO_VMN = { "block:upgrade_oracle.sql",
                                                                "proc:delete_stats_proc_oracle.sql", 
																"proc:stats_rollup1_proc_oracle.sql", 
																"proc:stats_rollup2_proc_oracle.sql", 
																"proc:stats_rollup3_proc_oracle.sql", 
																"proc:purge_stat1_proc_oracle.sql", 
																"proc:purge_stat2_proc_oracle.sql", 
																"proc:purge_stat3_proc_oracle.sql",
																"proc:purge_usage_stats_proc_oracle.sql", 
																"batch:job_schedule1_oracle.sql", 
																"batch:job_schedule2_oracle.sql", 
                                                                "batch:job_schedule3_oracle.sql" ,
                                                                "proc:cleanup_events_oracle.sql", 
																"batch:job_cleanup_events_oracle.sql",
																"proc:upsert_last_event_proc_oracle.sql",
																"proc:process_temptable0_proc_oracle.sql",
																"proc:process_temptable1_proc_oracle.sql",
																"proc:process_temptable2_proc_oracle.sql",
																"proc:calc_topn1_proc_oracle.sql",
																"proc:calc_topn2_proc_oracle.sql",
																"proc:calc_topn3_proc_oracle.sql",
																"proc:calc_topn4_proc_oracle.sql",
																"proc:clear_topn1_proc_oracle.sql",
 																"proc:clear_topn2_proc_oracle.sql",
																"proc:clear_topn3_proc_oracle.sql",
																"proc:clear_topn4_proc_oracle.sql",
																"proc:rule_topn1_proc_oracle.sql",
																"proc:rule_topn2_proc_oracle.sql",
																"proc:rule_topn3_proc_oracle.sql",
																"proc:rule_topn4_proc_oracle.sql",
																"batch:job_topn_past_day_oracle.sql",
																"batch:job_topn_past_month_oracle.sql",
																"batch:job_topn_past_week_oracle.sql",
																"batch:job_topn_past_year_oracle.sql",
																"batch:job_property_bulletin_oracle.sql",
																"proc:process_license_snapshot_oracle.sql",
																"proc:process_performance_data_oracle.sql",
																"batch:job_dbm_performance_data_oracle.sql" };

		/// <summary>
		/// Selected by GetScripts(500, ORACLE); 43 entries. VCDB_views_oracle.sql uses 'cmds:'
		/// although the ORACLE job files use 'batch:'. The two usage-stats procs come before the l_
		/// procs, the reverse of the MS_SQL vMN-to-vMN-Next order.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_ORACLE_VMN_TO_VMN_NEXT = { "block:upgrade_oracle.sql",
                                                                "cmds:VCDB_views_oracle.sql", 
                                                                "proc:insert_stats_proc_oracle.sql", 
                                                                "proc:load_stats_proc_oracle.sql", 
																"proc:delete_stats_proc_oracle.sql", 
																"proc:stats_rollup1_proc_oracle.sql", 
																"proc:stats_rollup2_proc_oracle.sql", 
																"proc:stats_rollup3_proc_oracle.sql", 
																"proc:purge_stat2_proc_oracle.sql", 
																"proc:purge_stat3_proc_oracle.sql",
                                                                "proc:load_usage_stats_proc_oracle.sql", 
																"proc:purge_usage_stats_proc_oracle.sql", 
                                                                "proc:l_stats_rollup1_proc_oracle.sql", 
																"proc:l_stats_rollup2_proc_oracle.sql", 
																"proc:l_stats_rollup3_proc_oracle.sql", 
                                                                "proc:l_purge_stat2_proc_oracle.sql",
                                                                "proc:l_purge_stat3_proc_oracle.sql",
																"batch:job_schedule1_oracle.sql", 
																"batch:job_schedule2_oracle.sql", 
                                                                "batch:job_schedule3_oracle.sql" ,
                                                                "proc:cleanup_events_oracle.sql", 
																"batch:job_cleanup_events_oracle.sql",
																"proc:upsert_last_event_proc_oracle.sql",
																"proc:calc_topn1_proc_oracle.sql",
																"proc:calc_topn2_proc_oracle.sql",
																"proc:calc_topn3_proc_oracle.sql",
																"proc:calc_topn4_proc_oracle.sql",
																"proc:clear_topn1_proc_oracle.sql",
 																"proc:clear_topn2_proc_oracle.sql",
																"proc:clear_topn3_proc_oracle.sql",
																"proc:clear_topn4_proc_oracle.sql",
																"proc:rule_topn1_proc_oracle.sql",
																"proc:rule_topn2_proc_oracle.sql",
																"proc:rule_topn3_proc_oracle.sql",
																"proc:rule_topn4_proc_oracle.sql",
																"batch:job_topn_past_day_oracle.sql",
																"batch:job_topn_past_month_oracle.sql",
																"batch:job_topn_past_week_oracle.sql",
																"batch:job_topn_past_year_oracle.sql",
																"batch:job_property_bulletin_oracle.sql",
																"proc:process_license_snapshot_oracle.sql",
																"proc:process_performance_data_oracle.sql",
																"batch:job_dbm_performance_data_oracle.sql" };

		/// <summary>
		/// Selected by GetScripts(510, ORACLE); the same 43 entries and order as the ORACLE
		/// vMN-to-vMN-Next list, held in its own array.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_ORACLE_VMN_NEXT_TO_V2013 = { "block:upgrade_oracle.sql",
                                                                "cmds:VCDB_views_oracle.sql",
                                                                "proc:insert_stats_proc_oracle.sql", 
                                                                "proc:load_stats_proc_oracle.sql", 
																"proc:delete_stats_proc_oracle.sql", 
																"proc:stats_rollup1_proc_oracle.sql", 
																"proc:stats_rollup2_proc_oracle.sql", 
																"proc:stats_rollup3_proc_oracle.sql", 
																"proc:purge_stat2_proc_oracle.sql", 
																"proc:purge_stat3_proc_oracle.sql",
                                                                "proc:load_usage_stats_proc_oracle.sql", 
																"proc:purge_usage_stats_proc_oracle.sql", 
                                                                "proc:l_stats_rollup1_proc_oracle.sql", 
																"proc:l_stats_rollup2_proc_oracle.sql", 
																"proc:l_stats_rollup3_proc_oracle.sql", 
                                                                "proc:l_purge_stat2_proc_oracle.sql",
                                                                "proc:l_purge_stat3_proc_oracle.sql",
																"batch:job_schedule1_oracle.sql", 
																"batch:job_schedule2_oracle.sql", 
                                                                "batch:job_schedule3_oracle.sql" ,
                                                                "proc:cleanup_events_oracle.sql", 
																"batch:job_cleanup_events_oracle.sql",
																"proc:upsert_last_event_proc_oracle.sql",
																"proc:calc_topn1_proc_oracle.sql",
																"proc:calc_topn2_proc_oracle.sql",
																"proc:calc_topn3_proc_oracle.sql",
																"proc:calc_topn4_proc_oracle.sql",
																"proc:clear_topn1_proc_oracle.sql",
 																"proc:clear_topn2_proc_oracle.sql",
																"proc:clear_topn3_proc_oracle.sql",
																"proc:clear_topn4_proc_oracle.sql",
																"proc:rule_topn1_proc_oracle.sql",
																"proc:rule_topn2_proc_oracle.sql",
																"proc:rule_topn3_proc_oracle.sql",
																"proc:rule_topn4_proc_oracle.sql",
																"batch:job_topn_past_day_oracle.sql",
																"batch:job_topn_past_month_oracle.sql",
																"batch:job_topn_past_week_oracle.sql",
																"batch:job_topn_past_year_oracle.sql",
																"batch:job_property_bulletin_oracle.sql",
																"proc:process_license_snapshot_oracle.sql",
																"proc:process_performance_data_oracle.sql",
																"batch:job_dbm_performance_data_oracle.sql"};

		/// <summary>
		/// Selected by GetScripts(410, DB2); 41 entries. Three proc entries come before
		/// block:upgrade_db2.sql, and since entries run in list order they must stay ahead of the
		/// block. After the block, 37 entries follow the ORACLE 410-to-vMN order, all with 'proc:'.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_DB2_V410_TO_VMN = { //Force recreation of proc schema_vpxi_device_count_idx_proc
																"proc:schema_vpxi_device_count_idx_proc_db2.sql",
                                                                "proc:drop_object_proc_db2.sql",
                                                                //Add FK for VPX_F_DEF/VPX_F_VAL_REF
                                                                "proc:schema_fk_vpx_f_val_ref_f_def_db2.sql",
																"block:upgrade_db2.sql",
                                                                "proc:delete_stats_proc_db2.sql", 
																"proc:stats_rollup1_proc_db2.sql", 
																"proc:stats_rollup2_proc_db2.sql", 
																"proc:stats_rollup3_proc_db2.sql", 
																"proc:purge_stat1_proc_db2.sql", 
																"proc:purge_stat2_proc_db2.sql", 
																"proc:purge_stat3_proc_db2.sql",
																"proc:purge_usage_stats_proc_db2.sql", 
																"proc:job_schedule1_db2.sql", 
																"proc:job_schedule2_db2.sql", 
                                                                "proc:job_schedule3_db2.sql" ,
                                                                "proc:cleanup_events_db2.sql", 
																"proc:job_cleanup_events_db2.sql",
																"proc:upsert_last_event_proc_db2.sql",
																"proc:process_temptable0_proc_db2.sql",
																"proc:process_temptable1_proc_db2.sql",
																"proc:process_temptable2_proc_db2.sql",
																"proc:calc_topn1_proc_db2.sql",
																"proc:calc_topn2_proc_db2.sql",
																"proc:calc_topn3_proc_db2.sql",
																"proc:calc_topn4_proc_db2.sql",
																"proc:clear_topn1_proc_db2.sql",
 																"proc:clear_topn2_proc_db2.sql",
																"proc:clear_topn3_proc_db2.sql",
																"proc:clear_topn4_proc_db2.sql",
																"proc:rule_topn1_proc_db2.sql",
																"proc:rule_topn2_proc_db2.sql",
																"proc:rule_topn3_proc_db2.sql",
																"proc:rule_topn4_proc_db2.sql",
																"proc:job_topn_past_day_db2.sql",
																"proc:job_topn_past_month_db2.sql",
																"proc:job_topn_past_week_db2.sql",
																"proc:job_topn_past_year_db2.sql",
																"proc:job_property_bulletin_db2.sql",
																"proc:process_license_snapshot_db2.sql",
                                                                "proc:process_performance_data_db2.sql",
                                                                "proc:job_dbm_performance_data_db2.sql" };

		/// <summary>
		/// Selected by GetScripts(500, DB2); there is no DB2 list for 510. It has 40 entries: two
		/// procs before the block, then VCDB_views_db2.sql with 'cmds:', the only DB2 entry whose
		/// prefix is neither 'proc:' nor 'block:'. Unlike the MS_SQL and ORACLE lists for the same
		/// step, it has no l_ procs.
		/// </summary>
		public static string[] UPGRADE_SCRIPTS_DB2_VMN_TO_VMN_NEXT = { //Recreate some procs because we use them in block
                                                                "proc:drop_object_proc_db2.sql",
                                                                //Add FK for VPX_F_DEF/VPX_F_VAL_REF
                                                                "proc:schema_fk_vpx_f_val_ref_f_def_db2.sql",
                                                                "block:upgrade_db2.sql",
                                                                "cmds:VCDB_views_db2.sql" ,
                                                                "proc:insert_stats_proc_db2.sql",
                                                                "proc:load_stats_proc_db2.sql", 
																"proc:delete_stats_proc_db2.sql", 
																"proc:stats_rollup1_proc_db2.sql", 
																"proc:stats_rollup2_proc_db2.sql", 
																"proc:stats_rollup3_proc_db2.sql", 
																"proc:purge_stat2_proc_db2.sql", 
																"proc:purge_stat3_proc_db2.sql",
																"proc:load_usage_stats_proc_db2.sql", 
																"proc:purge_usage_stats_proc_db2.sql", 
																"proc:job_schedule1_db2.sql", 
																"proc:job_schedule2_db2.sql", 
                                                                "proc:job_schedule3_db2.sql" ,
                                                                "proc:cleanup_events_db2.sql", 
																"proc:job_cleanup_events_db2.sql",
																"proc:upsert_last_event_proc_db2.sql",
																"proc:calc_topn1_proc_db2.sql",
																"proc:calc_topn2_proc_db2.sql",
																"proc:calc_topn3_proc_db2.sql",
																"proc:calc_topn4_proc_db2.sql",
																"proc:clear_topn1_proc_db2.sql",
 																"proc:clear_topn2_proc_db2.sql",
																"proc:clear_topn3_proc_db2.sql",
																"proc:clear_topn4_proc_db2.sql",
																"proc:rule_topn1_proc_db2.sql",
																"proc:rule_topn2_proc_db2.sql",
																"proc:rule_topn3_proc_db2.sql",
																"proc:rule_topn4_proc_db2.sql",
                                                                "proc:job_topn_past_day_db2.sql",
                                                                "proc:job_topn_past_month_db2.sql",
                                                                "proc:job_topn_past_week_db2.sql",
                                                                "proc:job_topn_past_year_db2.sql",
                                                                "proc:job_property_bulletin_db2.sql",
                                                                "proc:process_license_snapshot_db2.sql",
                                                                "proc:process_performance_data_db2.sql",
                                                                "proc:job_dbm_performance_data_db2.sql" };

        #endregion
	}
}
