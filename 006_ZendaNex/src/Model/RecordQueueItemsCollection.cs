/*
 * Deserialization target for a page of recording queue entries plus the total count.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
	public class RecordQueueItemsCollection
	{
		[JsonProperty("total_entries")]
		public int TotalEntries { get; set; }

		[JsonProperty("entries")]
		public IList<RecordQueueItem> Entries { get; set; }
	}
}
