/*
 * Chapter kinds; Unknown is implicitly zero and so is the default value.
 */
namespace ZendaNex.Model
{
	public enum ChapterType
   {
      Unknown,
      Video,
      Advertisement
   }
}
