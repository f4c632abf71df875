/*
 * Sends journals to the Insights server in the background and reports each outcome as a
 * CommunicationResult. QueueCommunication asks INetworkAvailability whether sending is allowed,
 * posts the journal's JSON gzipped to the journal endpoint, and deletes the journal file only
 * after the post succeeds. A failure comes back inside the result with the journal attached, never
 * thrown. SendOldJournals synchronously posts journal files left on disk, skipping the one for the
 * current journal.
 */
using System;
using System.Threading.Tasks;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	/// <summary>
	/// A null Exception means the journal was posted; otherwise QueuedJournal holds the envelopes a
	/// caller can requeue, for example with WebApi.AddBlobsToCache.
	/// </summary>
	internal class CommunicationResult
	{
		public readonly Exception Exception;
		public readonly Journal QueuedJournal;

		public CommunicationResult(Exception exception, Journal queuedJournal)
		{
			Exception = exception;
			QueuedJournal = queuedJournal;
		}
	}

	/// <summary>
	/// Posts journals to the Insights server
	/// </summary>
	internal class CommunicationWorker
	{
		private readonly string apiKey;
		private readonly string apiHost;
		private readonly INetworkAvailability networkAvailability;
		private readonly IWebPoster webPoster;
		/// <summary>
		/// Volatile because it is set on the caller's thread and cleared on a pool thread.
		/// </summary>
		private volatile bool isBusy;

		public CommunicationWorker(string apiKey, INetworkAvailability networkAvailability, IWebPoster webPoster)
		{
			this.apiKey = apiKey;
			this.networkAvailability = networkAvailability;
			this.webPoster = webPoster;
			// The base URL is captured once here, so changing the environment variable later does
			// not redirect this worker.
			apiHost = ApiHost;
		}

		/// <summary>
		/// The Insights server's base URL: INSIGHTS_API_URL, else the stand-in server on this machine
		/// </summary>
		public static string ApiHost
		{
			get { return Environment.GetEnvironmentVariable("INSIGHTS_API_URL") ?? "http://localhost:5170/"; }
		}

		public bool IsBusy
		{
			get { return isBusy; }
		}

		private string JournalEndpoint
		{
			// Host "h/" and key "k" give "h/journal/k".
			get { return apiHost + "journal/" + apiKey; }
		}

		public Task<CommunicationResult> QueueCommunication(Journal journal)
		{
			// The flag is raised before the task starts and lowered in its finally, so it reads
			// true from this call until the post ends, whether it succeeds or fails.
			isBusy = true;
			return Task.Run(() =>
			{
				try
				{
					if (!networkAvailability.TestCommunication(apiHost))
					{
						// A refusal is returned, not thrown, with the reason from IsActiveReason
						// in the message.
						return new CommunicationResult(new InvalidOperationException("Not sent: " + networkAvailability.IsActiveReason), journal);
					}
					webPoster.WebPostString(JournalEndpoint, journal.JsonRepresentation, CompressionType.GZip);
					// Runs only after WebPostString returns, so a failed post leaves the file on
					// disk and the catch hands the journal back for requeueing.
					journal.DeleteFile();
					return new CommunicationResult(null, journal);
				}
				catch (Exception exception)
				{
					return new CommunicationResult(exception, journal);
				}
				finally
				{
					isBusy = false;
				}
			});
		}

		/// <summary>
		/// Posts the journals saved on disk by earlier runs, as the gzip bytes they hold, and deletes them
		/// </summary>
		public void SendOldJournals(string currentJournalName)
		{
			foreach (var file in Device.PlatformServices.GetDirectoryListing())
			{
				// Only files with the journal prefix are sent, and any file starting with the
				// current journal's name is skipped, leaving this run's journal alone.
				if (!file.StartsWith("XamarinInsightsJournalv2-") || file.StartsWith(currentJournalName))
				{
					continue;
				}
				// No network check and no catch here: a failed post throws out of the loop and
				// leaves that file and the rest on disk. The bytes go as stored with
				// CompressionType.GZip, so WebPoster45 labels them gzip without compressing them
				// again.
				webPoster.WebPostBytes(JournalEndpoint, IOWriter.ReadRawDiskImage(file), CompressionType.GZip);
				Device.PlatformServices.DeleteFile(file);
			}
		}
	}
}
