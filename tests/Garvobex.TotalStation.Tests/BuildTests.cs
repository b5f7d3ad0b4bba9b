using Xunit;

namespace Garvobex.TotalStation.Tests
{
    public class BuildTests
    {
        [Fact]
        public void TestProjectRuns()
        {
            Assert.True(true);
        }
    }
}
