using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Server-driven dialogs and links: the actions an answer carries reach
    /// ServerActionRequestedAsync in order, after a pause ends.
    /// </summary>
    public class ServerActionTests
    {
        [Fact]
        public async Task ActionsWaitWhilePausedAndArriveInOrder()
        {
            var rest = Rest.Service("http://127.0.0.1:1/", new Answer(
                "{\"success\":true,\"data\":{},\"actions\":[{\"type\":\"dialog\",\"data\":{\"title\":\"Hi\"}},{\"type\":\"\"},{\"type\":\"link\",\"data\":\"https://example.com\"}]}"));
            var seen = new List<string>();
            rest.ServerActionRequestedAsync += (s, e) =>
            {
                lock (seen)
                    seen.Add(e.Type);
                return Task.CompletedTask;
            };

            rest.PauseServerActionQueue();
            Assert.True((await new AccountClient(rest).GetAsync()).Success);
            await Task.Delay(100);
            Assert.Empty(seen);

            rest.ResumeServerActionQueue();
            for (var i = 0; i < 100 && seen.Count < 2; i++)
                await Task.Delay(10);
            Assert.Equal(new[] { "dialog", "link" }, seen);
        }
    }
}
