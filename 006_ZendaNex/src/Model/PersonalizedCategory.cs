/*
 * A category name paired with placeholder text; both are plain strings.
 */
namespace ZendaNex.Model
{
    public class PersonalizedCategory
    {
        public string Name { get; set; }
        public string PlaceholderText { get; set; }
    }
}
