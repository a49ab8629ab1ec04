/*
 * Event data pairing a server action's type name with its raw JSON payload.
 */
using System;
using Newtonsoft.Json.Linq;

namespace ZendaNex
{
	public class ServerActionRequestedEventArgs : EventArgs
	{
		public string Type { get; set; }
		public JToken Data { get; set; }
	}
}
