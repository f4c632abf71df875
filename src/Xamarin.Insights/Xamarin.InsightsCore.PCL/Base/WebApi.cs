/*
 * Collects Insights envelopes into the current Journal, each tagged with the endpoint name it is
 * meant for. Every access to the journal field goes through journalLock, so submissions from many
 * threads and the swap in TakeJournal never interleave. A sender takes the whole journal and posts
 * it; on failure it hands the journal to AddBlobsToCache, which requeues its blobs into whichever
 * journal is current.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.InsightsCore.Json;

namespace Xamarin.InsightsCore
{
	/// <summary>
	/// The journal of envelopes waiting to be sent to the Insights server
	/// </summary>
	internal class WebApi
	{
		private readonly string apiKey;
		/// <summary>
		/// Guards the journal field itself, which TakeJournal replaces, not just its contents.
		/// </summary>
		private readonly object journalLock = new object();
		private Journal journal;

		/// <summary>
		/// Set by callers and read without the lock; each envelope takes the value it has when that
		/// envelope is built. Identity envelopes do not use it.
		/// </summary>
		public string LinkedIdentity;

		public WebApi(string apiKey)
		{
			this.apiKey = apiKey;
			journal = new Journal(apiKey);
		}

		public string JournalName
		{
			get
			{
				lock (journalLock)
				{
					return journal.JournalName;
				}
			}
		}

		private void Submit(string endpoint, Envelope envelope)
		{
			lock (journalLock)
			{
				journal.Enqueue(new ApiBlob(endpoint, envelope));
			}
		}

		public void SubmitException(Exception exception, Insights.Severity warningLevel, string source)
		{
			// The source is set after the envelope is built and before it is queued.
			var rawException = RawException.GetRawException(LinkedIdentity, exception, warningLevel);
			rawException.Source = source;
			Submit("crash", rawException);
		}

		public Task SubmitExceptionAndSave(Exception exception, Insights.Severity warningLevel, string source)
		{
			SubmitException(exception, warningLevel, source);
			return Save();
		}

		public void SubmitCrashBlob(byte[] blob, string blobType)
		{
			// Sent as a Track envelope whose name is blobType and whose single property "blob"
			// holds the bytes in Base64.
			Submit("crashblob", new Track(LinkedIdentity, blobType, new Dictionary<string, string> { { "blob", Convert.ToBase64String(blob) } }));
		}

		public void SubmitIdentifyInformation(string identifier, IDictionary<string, string> traits)
		{
			Submit("identify", new Identity(identifier, traits));
		}

		public void SubmitTrackInformation(string trackId, IDictionary<string, string> properties)
		{
			Submit("track", new Track(LinkedIdentity, trackId, properties));
		}

		public void SubmitDeviceInfo(DeviceInfo deviceInfo)
		{
			Submit("deviceinfo", deviceInfo);
		}

		public Task Save()
		{
			lock (journalLock)
			{
				// Only closes the journal under the lock; the work is synchronous, and the
				// returned task is already complete.
				journal.Close();
			}
			return Utilities.GetCompletedTask();
		}

		public bool HasCachedData()
		{
			lock (journalLock)
			{
				return journal.Count > 0;
			}
		}

		/// <summary>
		/// Hands over the journal, to be sent; a new one takes its place
		/// </summary>
		public Journal TakeJournal()
		{
			lock (journalLock)
			{
				// Swapping under the lock puts every submission in exactly one journal: the one
				// taken or its replacement.
				var taken = journal;
				journal = new Journal(apiKey);
				return taken;
			}
		}

		/// <summary>
		/// Takes back the envelopes of a journal that could not be sent
		/// </summary>
		public void AddBlobsToCache(Journal queuedJournal)
		{
			lock (journalLock)
			{
				foreach (var blob in queuedJournal)
				{
					journal.Enqueue(blob);
				}
			}
			// Runs outside the lock, after the blobs have been enqueued into the current journal,
			// and removes only the file of the journal that was handed back.
			queuedJournal.DeleteFile();
		}
	}
}
