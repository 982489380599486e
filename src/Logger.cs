using System;
using System.IO;

namespace VCDatabaseUpgrade
{
	/// <summary>
	/// Used by the library to log messages to a log file and stderr
	/// </summary>
	public class Logger : StreamWriter, IDisposable
	{
		/// <summary>
		/// Just store stderr for future use
		/// </summary>
		private TextWriter _stderr;

		/// <summary>
		/// Opens the file in append mode, so earlier runs' entries are kept and each run adds to
		/// the end.
		/// </summary>
		public Logger(string filePath) : base(filePath, true) 
		{
			_stderr = Console.Error;
		}

		/// <summary>
		/// Writes an UpgradeResult xml element to stderr and the log
		/// </summary>
		public void LogUpgradeResultDetails(UpgradeResult upgradeResult, string details) 
		{	
			// Details are inserted unescaped, so any XML markup in them passes straight into the
			// element.
			string tmpXml = String.Format("<UpgradeResult><Code>{0}</Code><Details>{1}</Details></UpgradeResult>", 
				(int)upgradeResult, details); 
			_stderr.WriteLine(tmpXml);
			// Log prefixes a timestamp, so stderr gets the bare element while the file line is
			// timestamped.
			Log(tmpXml);
		}

		/// <summary>
		/// Writes a plain-text message to the log file
		/// </summary>
		public void Log(string message) 
		{
			WriteLine(FormatMessage(message));
		}


		/// <summary>
		/// Flushes both StreamWriter and stderr StreamWriter
		/// </summary>
		public override void Flush() 
		{
			base.Flush();
			_stderr.Flush();
		}

		/// <summary>
		/// Closes StreamWriter and flushes buffer
		/// </summary>
		public override void Close() 
		{
			// Flushing first also pushes out stderr, which the base Close leaves alone.
			Flush();
			base.Close();
		}


		/// <summary>
		/// Explicit implementation means only calls through IDisposable, such as a using block,
		/// reach this.
		/// </summary>
		void IDisposable.Dispose()
		{
			Close();
		}


		private static string FormatMessage(string message) 
		{
			return String.Format("[{0}] {1}", DateTime.Now.ToString(), message);
		}
	}
}
