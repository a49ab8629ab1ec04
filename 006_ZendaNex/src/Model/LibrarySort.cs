/*
 * Library storage kinds, plus two sort orders that each have a reversed form.
 */
namespace ZendaNex.Model
{
	public enum LibraryItemStorage
	{
		Unknown = 0,
		iTunes,
		AppLocal,
	}

	public enum LibrarySort
	{
		Alphabetical = 0,
		Recent,
		AlphabeticalReversed,
		RecentReversed
	}
}
