/*
 * Anything with a settable string ID.
 */
namespace ZendaNex.Model
{
	public interface IItem
   {
      string ID { get; set; }
   }
}
