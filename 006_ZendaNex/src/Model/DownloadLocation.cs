/*
 * Download target: internal storage (0, the default) or SD card (1).
 */
namespace ZendaNex.Model
{
	public enum DownloadLocation
   {
      InternalStorage = 0,
      SDCard = 1
   }
}
