/*
 * Checks that ArrayEquals holds only for arrays with equal length and bytes, and not for two
 * nulls.
 */
using Utils;
using Xunit;

namespace Tests
{
    public class ArrayUtilTests
    {
        [Fact]
        public void ArraysAreEqualOnlyWithTheSameBytes()
        {
            Assert.True(ArrayUtil.ArrayEquals(new byte[] { 1, 2 }, new byte[] { 1, 2 }));
            // A matching prefix is not enough.
            Assert.False(ArrayUtil.ArrayEquals(new byte[] { 1, 2 }, new byte[] { 1 }));
            Assert.False(ArrayUtil.ArrayEquals(new byte[] { 1, 2 }, new byte[] { 1, 3 }));
            Assert.False(ArrayUtil.ArrayEquals(null, null));
        }
    }
}
