/*
 * A queue of ApiBlob records, guarded by a lock, that can be serialized to JSON and persisted
 * under a unique file name. Enqueue marks the journal as changed and its size estimate as stale.
 * Close writes the journal to disk if it holds entries, or deletes its file if it is empty.
 * JsonRepresentation snapshots the queue under the lock and sorts the copy outside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.InsightsCore.Json;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	internal sealed class Journal : Queue<ApiBlob>
	{
		public string JournalName;
		public int Timestamp;
		private bool changeSinceLastWrite;
		
		internal int lastJournalSaveTime;
		internal int lastUpdateTime;


		private volatile bool dirty = true;
		internal int approximateJournalSizeCache = 0;
		public delegate void SavedEventHandler(object sender);

		private SavedEventHandler SavedJournal;

		private readonly object queueLock = new object ();

		/// <summary>
		/// The format places the timestamp, then the api key, then a 32-character random string, so
		/// each journal gets its own file name.
		/// </summary>
		public Journal(string apikey ) : this(apikey, "XamarinInsightsJournalv2-{0}-{1}-{2}.json", Utilities.GetUnixTimestamp (), GenerateRandomString ())
		{
		}

		public Journal (string apikey, string journalName, int timestamp, string uniqueKey)
		{
			
			JournalName = string.Format (journalName, timestamp, apikey, uniqueKey);
			Timestamp = timestamp;
			lastJournalSaveTime = Utilities.GetUnixTimestamp ();
			lastUpdateTime = Utilities.GetUnixTimestamp ();
			changeSinceLastWrite = true;
		}

		public string JsonRepresentation
		{
			get
			{
				ApiBlob[] stackCopy;
				lock (queueLock)
				{
					stackCopy = ToArray ();
				}
				// Ties on Timestamp fall back to InTimestampOrder, which keeps entries that share
				// a Timestamp in submission order.
				Array.Sort (stackCopy, (a, b) => {
					if (a.Timestamp != b.Timestamp) {
						return a.Timestamp < b.Timestamp ? -1 : 1;
					} else {
						return a.InTimestampOrder.CompareTo (b.InTimestampOrder);
					}
				});
				return TinyJson.Serialize (stackCopy);
			}
		}
		
		/// <summary>
		/// Estimates size from the endpoints instead of serializing: each crash counts 5120 bytes,
		/// each crashblob 524288, and anything else 1024. For example, two events and one crash
		/// give 7168. The estimate is cached until the next Enqueue sets dirty.
		/// </summary>
		public int ApproximateJournalSizeInBytes
		{
			get
			{
				if (dirty)
				{
					lock (queueLock)
					{

						var journalSize = 0;
						foreach (var blob in this)
						{
							switch (blob.Endpoint)
							{
								case "crash":
									journalSize += 512*10;
									break;

								case "crashblob":
									journalSize += 512*1024;
									break;
								
								default:
									journalSize += 1024 * 1;
									break;
							}
							approximateJournalSizeCache = journalSize;
							dirty = false;
						}
					}
				}
				return approximateJournalSizeCache;
			}
		}

		private void OnSavedJournal()
		{
			if (SavedJournal != null)
			{
				SavedJournal (this);
			}
		}

		internal static string GenerateRandomString()
		{
			// A GUID with its hyphens removed, leaving 32 hex characters.
			return Guid.NewGuid().ToString().Replace("-", string.Empty);
		}

		internal void WriteToDisk()
		{
			IOWriter.WriteDiskImage(JournalName, JsonRepresentation, Device.PlatformServices.IsCompressedStreamSupported() ? CompressionMode.Uncompressed : CompressionMode.Compress);
			lastJournalSaveTime = Utilities.GetUnixTimestamp ();
			OnSavedJournal();
		}

		internal void DeleteFile()
		{
			// The deleted name matches what WriteToDisk produces, with .gz appended when
			// compressed streams are supported.
			Device.PlatformServices.DeleteFile(Device.PlatformServices.IsCompressedStreamSupported() ? JournalName + ".gz" : JournalName);
		}

		/// <summary>
		/// This hides Queue.Enqueue with a locked version. Calls made through a
		/// Queue&lt;ApiBlob&gt; reference bypass both the lock and the dirty flag.
		/// </summary>
		internal void Enqueue(ApiBlob blob)
		{
			lock (queueLock)
			{
				base.Enqueue(blob);
				dirty = true;
			}
			lastUpdateTime = Utilities.GetUnixTimestamp();
			changeSinceLastWrite = true;
		}

		public void Close()
		{
			// Holding queueLock means no Enqueue can land between the emptiness check and the
			// write or delete. JsonRepresentation re-enters the same lock, which C# monitors
			// allow.
			lock (queueLock)
			{
				if (changeSinceLastWrite)
				{
					if (this.Any())
					{
						Device.PlatformServices.LogDebug("journal not empty, writing to: " + JournalName);
						WriteToDisk();
						lastJournalSaveTime = Utilities.GetUnixTimestamp();
					}
					else
					{
						DeleteFile();
					}
				}
				else
				{
					Device.PlatformServices.LogDebug("No chance since last write, moving on.");
				}
			}
		}
	}
}
