using Xunit;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;

namespace PlatformUI.Tests
{
    public class DataConvertTests
    {
        [Fact]
        public void BigEndianBytesBecomeFloat()
        {
            Assert.Equal(1.0f, DataConvert.ByteToFloatFIFO(new byte[] { 0x3F, 0x80, 0x00, 0x00 }));
        }
    }
}
