using Xunit;

namespace ZendaNex.Tests
{
    public class BuildTests
    {
        [Fact]
        public void HostEntryPointRuns()
        {
            Assert.Equal(0, AndroidHost.Program.Main(new string[0]));
        }
    }
}
