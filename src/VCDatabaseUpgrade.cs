using System.ServiceProcess;
using Microsoft.Win32;
using System.Data.Odbc;

namespace VCDatabaseUpgrade
{
	/// <summary>
	/// The numeric values are written into result XML as integers, so existing numbers must not be
	/// renumbered.
	/// </summary>
	public enum UpgradeResult
	{	
		/// <summary>
		/// The result returned if the upgrade succeeded
		/// </summary>
		ERROR_UPGRADE_SUCCESS = 0,
		/// <summary>
		/// The result returned if the upgrade was cancelled by the user
		/// </summary>
		ERROR_UPGRADE_CANCELLED = 1,
		/// <summary>
		/// The result returned if the upgrade did not succeed
		/// </summary>
		ERROR_UPGRADE_FAILED = 2,
		/// <summary>
		/// Codes from here on are failure reasons more specific than the general failure code.
		/// </summary>
		ERROR_INCORRECT_PARAMETERS = 3,
		ERROR_READ_DSN_REGISTRY = 4,
		ERROR_READ_DB_TYPE = 5,
		ERROR_CONNECT_DATA_SOURCE = 6,
		ERROR_INSUFFICIENT_PRIVILEGE = 7,
		ERROR_DB_NOT_SUPPORTED = 8,
		ERROR_DB_CORRUPTED = 9,
		ERROR_RETRIEVE_DB_VERSION = 10,
		ERROR_DB_IN_CURRENT_VERSION = 11,
		ERROR_DB_SQL_SCRIPT = 12,
		ERROR_DB_SQL_PROCEDURE = 13,
		ERROR_STOP_SERVICE = 14,
		ERROR_NFS_NONUNIFORMLYMOUNTED = 15,
		ERROR_NFS_DNSBASEDLOADBALANCING = 16
	}

	public enum UpgradeStatus
	{
		/// <summary>
		/// Negative values mark terminal failures, so START is 0, UPGRADING 1 and COMPLETED 2.
		/// </summary>
		FAILED = -2,
		CANCELED = -1,
		START,
		UPGRADING,
		COMPLETED
	}


	public enum DATABASE_TYPE
	{
		/// <summary>
		/// NONE is 0, the default for an unset type.
		/// </summary>
		NONE,
		MS_SQL,
		ORACLE,
		DB2,
		POSTGRES
	}



	//- Common delegate definition for updating progress bar
	public delegate void UpdateProgressBarHandler(object sender, UpdateProgressBarEventArgs e);
	//- Common delegate definition for preparing progress bar
	public delegate void PrepareProgressBarHandler(object sender, PrepareProgressBarEventArgs e);
	//- Common delegate definition for updating text in the status label
	public delegate void UpdateStatusLabelHandler(object sender, UpdateStatusLabelEventArgs e);

	/// <summary>
	/// Handlers raised with the overall status and with messages for the user.
	/// </summary>
	public delegate void UpdateStatusHandler(object sender, UpdateStatusEventArgs e);
	public delegate void ShowMessageHandler(object sender, ShowMessageEventArgs e);
}
