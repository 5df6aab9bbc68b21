using Xunit;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;

namespace PlatformUI.Tests
{
    public class DataConvertTests
    {
        [Fact]
        public void FloatGoesToBigEndianBytesAndBack()
        {
            byte[] b = DataConvert.strToToHexByte(DataConvert.FloatToIntString(-12.5f));
            Assert.Equal(new byte[] { 0xC1, 0x48, 0x00, 0x00 }, b);
            Assert.Equal(-12.5f, DataConvert.ByteToFloatFIFO(b));
        }

        [Fact]
        public void StateWordBecomes32BitTextWithModeInBits8To4()
        {
            string bits = DataConvert.PatingStr(DataConvert.ConvertString("33", 10, 2), 32);
            Assert.Equal(32, bits.Length);
            Assert.Equal('1', bits[31]);
            Assert.Equal("2", DataConvert.ConvertString(bits.Substring(bits.Length - 9, 5), 2, 10));
        }
    }
}
