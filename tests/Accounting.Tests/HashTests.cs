using Xunit;

namespace Accounting.Tests
{
    public class HashTests
    {
        [Fact]
        public void Fnv1aHashOfEmptyTextIsTheOffsetBasis()
        {
            Assert.Equal(2166136261u, Branches.Fnv1aHasher.ComputeHash(""));
        }
    }
}
