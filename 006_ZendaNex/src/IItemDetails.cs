/*
 * Declares two lifecycle callbacks, OnAppearing and OnDisappearing, for an item details view.
 */
namespace ZendaNex
{
    public interface IItemDetails
    {
        void OnAppearing();
        void OnDisappearing();
    }
}
