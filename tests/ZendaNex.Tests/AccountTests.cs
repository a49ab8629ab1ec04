using Xunit;
using ZendaNex.ViewModel;

namespace ZendaNex.Tests
{
    /// <summary>The account's developer tools, whose alerts go through the page's DisplayAlert.</summary>
    [Collection("Phone")]
    public class AccountTests
    {
        public AccountTests() => Phone.Home();

        [Fact]
        public void CopyingTheImageDatabaseShowsItsWarningThenItsResult()
        {
            Phone.On(_ => { ((Cloud)App.Instance.BindingContext).Account.CopyFFDBToMyDocuments.Execute(null); return 0; });

            Assert.Contains("Label \"" + StringResources.AccountCopyFFDBWarningMessage + "\"", Phone.WaitFor("Dialog"));
            Phone.Do("tap OK");
            // Then "Copied", or "Copy Failed - " and why.
            Assert.Contains("Label \"Cop", Phone.WaitFor("Label \"Cop"));
            Phone.Do("tap OK");
        }
    }
}
