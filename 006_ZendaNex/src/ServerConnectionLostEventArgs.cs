/*
 * Carries a Silent flag and a fresh TaskCompletionSource<bool> that event handlers can complete to
 * report back.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
	public class ServerConnectionLostEventArgs
	{
		public ServerConnectionLostEventArgs()
		{
			Cancel = new TaskCompletionSource<bool>();
		}

		public bool Silent { get; set; }

		public TaskCompletionSource<bool> Cancel { get; set; }
	}
}
