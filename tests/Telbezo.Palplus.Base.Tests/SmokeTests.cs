using Xunit;

namespace Telbezo.Palplus.Base.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Runs() { Assert.True(true); }
    }
}
