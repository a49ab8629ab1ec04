/*
 * An item is either a Folder (zero) or a Video (one).
 */
namespace ZendaNex.Model
{
	public enum ContentType
   {
      Folder = 0,
      Video = 1
   }
}
