/*
 * Runs logcat to dump the last 200 log lines and exit, and returns its standard output; any
 * exception from starting or reading the process yields an empty string.
 */
namespace Xamarin.InsightsCore
{
	using System;
	using System.Diagnostics;

	/// <summary>
	/// The system log, as logcat prints it
	/// </summary>
	internal class LogCatProcessor
	{
		public string GetRepresentation()
		{
			try
			{
				var startInfo = new ProcessStartInfo("logcat", "-d -t 200") { RedirectStandardOutput = true, UseShellExecute = false };
				using (var process = Process.Start(startInfo))
				{
					return process.StandardOutput.ReadToEnd();
				}
			}
			catch (Exception)
			{
				return "";
			}
		}
	}
}
