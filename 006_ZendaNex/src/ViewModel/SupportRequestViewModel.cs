namespace ZendaNex.ViewModel
{
    /// <summary>
    /// Binding context of the support request page; the page itself holds the text being
    /// written, and the settings view model sends it.
    /// </summary>
    public class SupportRequestViewModel : ViewModelBase
    {
    }
}
