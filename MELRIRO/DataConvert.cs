/*
 * Converts raw device bytes, hex text and numbers between one another, mostly turning 4-byte
 * IEEE-754 single-precision values and register words into floats, ints and uppercase hex strings.
 * The float readers check for exactly four bytes and return 0 for any other length. They then
 * either reverse the bytes or keep them as they are before calling BitConverter, which reads in
 * machine order. GetByteByAsciiArray chains Chr and ConvertString to decode ASCII hex digits.
 * FloatToIntString builds on toHexString.
 */
using System;
using System.Linq;
using System.Text;

namespace Zalterel.Power.ProductManagementPlatform.MELRIRO
{
    public class DataConvert
    {
        #region 转换为自动识别
        /// <summary>
        /// 转换为自动识别
        /// </summary>
        /// <param name="bArray"></param>
        /// <returns></returns>
        public static string bytesToHexString(byte[] bArray)
        {
            StringBuilder sb = new StringBuilder(bArray.Length);
            string sTemp;
            for (int i = 0; i < bArray.Length; i++)
            {
                // "X" prints a byte below 0x10 as one digit, so a leading zero is added. For
                // example {0x0A, 0xFF} becomes "0AFF".
                sTemp = bArray[i].ToString("X");
                if (sTemp.Length < 2)
                {
                    sb.Append(0);
                }
                sb.Append(sTemp.ToUpper());
            }
            return sb.ToString();
        }
        #endregion

        #region 转换BYTE为FLOAT 先进先出
        /// <summary>
        /// 转换为FLOAT 先进先出
        /// </summary>
        /// <param name="bResponse"></param>
        /// <returns></returns>
        public static float ByteToFloatFIFO(byte[] bResponse)
        {
            // Any length other than exactly 4 returns 0, so a real 0.0 cannot be told apart from a
            // bad input.
            if ((bResponse.Length < 4) || (bResponse.Length > 4))
            {
                return 0;
            }

            // Reverses a big-endian buffer so that BitConverter can read it on a little-endian
            // machine. For example {0x3F, 0x80, 0x00, 0x00} gives 1.0.
            byte[] bData = new byte[4];
            bData[0] = bResponse[3];
            bData[1] = bResponse[2];
            bData[2] = bResponse[1];
            bData[3] = bResponse[0];

            //返回浮点
            return BitConverter.ToSingle(bData, 0);
        }
        #endregion

        #region 转换INT为HEX的字符串
        /// <summary>
        /// 转换INT为HEX的字符串
        /// </summary>
        /// <param name="data">INT</param>
        /// <param name="length">HEX字符串中的长度例如 1 应该是 0x0001 这里长度就是4 结果就输出0001</param>
        /// <returns></returns>
        public static string toHexString(int data, int length)
        {
            string result = "";

            // Zero and negative inputs leave the result empty, so the padding below turns them
            // into a string of length zeros.
            if (data > 0)
                result = Convert.ToString(data, 16).ToUpper();

            if (result.Length < length)
            {
                StringBuilder sb = new StringBuilder(0);

                sb.Length = 0;
                sb.Append(result);
                // Pads on the left with zeros up to length, so 1 with length 4 gives "0001". A
                // longer hex result is returned uncut.
                while (sb.Length < length)
                {
                    sb.Insert(0, "0");
                }
                result = sb.ToString();
            }

            return result;
        }
        #endregion

        #region  FLOAT 转换为 INT字符串
        /// <summary>
        /// FLOAT 转换为 INT字符串
        /// </summary>
        /// <param name="data">浮点数</param>
        /// <returns>转换结果中大后小</returns>
        public static string FloatToIntString(float data)
        {
            //获取浮点数的字节
            byte[] fdata = BitConverter.GetBytes(data);

            StringBuilder sb = new StringBuilder(0);

            // GetBytes returns the bytes in machine order. Inserting each one at the front
            // reverses them, so on a little-endian machine 1.0f gives "3F800000", the form that
            // StringToFloat reads back.
            for (int i = 0; i < fdata.Length; i++)
            {
                sb.Insert(0, toHexString(fdata[i] & 0xff, 2));
            }

            return sb.ToString();
        }
        #endregion

        #region 转换为INT32
        /// <summary>
        /// 转换为INT32
        /// </summary>
        /// <param name="bResponse"></param>
        /// <returns></returns>
        public static int ByteToInt32(byte[] bResponse)
        {
            int value = 0;

            if ((bResponse.Length < 4) || (bResponse.Length > 4))
            {
                return 0;
            }

            // Builds a big-endian value by shifting each byte in. {0x00, 0x00, 0x01, 0x02} gives
            // 258. A first byte of 0x80 or more lands in the sign bit, giving a negative number.
            value = bResponse[0];

            value <<= 8;
            value += bResponse[1];

            value <<= 8;
            value += bResponse[2];

            value <<= 8;
            value += bResponse[3];

            return value;
        }
        #endregion

        #region 字符串类型转换
        /// <summary>
        /// 按16进制字符串转换为FLOAT
        /// </summary>
        /// <param name="data">十六进制字符串</param>
        /// <returns>浮动</returns>
        public static float StringToFloat(string data)
        {
            // Only exactly eight hex digits are accepted; any other length returns 0.
            if ((data.Length < 8) || (data.Length > 8))
            {
                return 0;
            }

            // Pair (3 - i) goes to byte i, so "3F800000" becomes {0x00, 0x00, 0x80, 0x3F}, the
            // little-endian layout of 1.0.
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                //转换正序字符串换为字节
                bytes[i] = Convert.ToByte(data.Substring((3 - i) * 2, 2), 16);
            }

            //按小端模式解析为Float
            return BitConverter.ToSingle(bytes, 0);
        }
        #endregion

        #region 浮点数转换
        /// <summary>
        /// 计算Float 浮点数
        /// </summary>
        /// <param name="bResponse"></param>
        /// <returns></returns>
        public static float ByteToFloat(byte[] bResponse)
        {
            if ((bResponse.Length < 4) || (bResponse.Length > 4))
            {
                return 0;
            }

            //获取浮点数的字节
            byte[] bData = new byte[4];
            // Same reversal as ByteToFloatFIFO: the input is taken as big-endian.
            bData[0] = bResponse[3];
            bData[1] = bResponse[2];
            bData[2] = bResponse[1];
            bData[3] = bResponse[0];

            //转换为浮点
            return BitConverter.ToSingle(bData, 0);
        }
        #endregion

        #region 浮点数转换
        /// <summary>
        /// 计算Float 浮点数 基于slclient基座函数 ByteToFloat3
        /// </summary>
        /// <param name="bResponse"></param>
        /// <returns></returns>
        public static float ByteToFloat3(byte[] bResponse)
        {
            if ((bResponse.Length < 4) || (bResponse.Length > 4))
            {
                return 0;
            }

            //获取浮点数的字节
            byte[] bData = new byte[4];
            // Unlike ByteToFloat and ByteToFloat2, the bytes are kept in their given order, so the
            // input must already be in machine (little-endian) order.
            bData[0] = bResponse[0];
            bData[1] = bResponse[1];
            bData[2] = bResponse[2];
            bData[3] = bResponse[3];

            //转换为浮点
            return BitConverter.ToSingle(bData, 0);
        }
        #endregion

        #region 基于slclient基座函数 ByteToFloat2
        /// <summary>
        /// 计算Float 浮点数 基于slclient基座函数 ByteToFloat2
        /// </summary>
        /// <param name="bResponse"></param>
        /// <returns></returns>
        public static float ByteToFloat2(byte[] bResponse)
        {
            if ((bResponse.Length < 4) || (bResponse.Length > 4))
            {
                return 0;
            }

            byte[] bData = new byte[4];
            // Reverses big-endian input, the same as ByteToFloatFIFO.
            bData[0] = bResponse[3];
            bData[1] = bResponse[2];
            bData[2] = bResponse[1];
            bData[3] = bResponse[0];

            //返回浮点
            return BitConverter.ToSingle(bData, 0);
        }
        #endregion

        #region 计算浮点数
        /// <summary>
        /// 计算浮点数
        /// </summary>
        /// <param name="x1"></param>
        /// <param name="x2"></param>
        /// <returns></returns>
        public static float mathFloat(int x1, int x2)
        {
            // Rebuilds a single-precision float by hand from two 16-bit register values: x1 holds
            // the sign, 8 exponent bits and the top 7 mantissa bits, and x2 holds the low 16
            // mantissa bits. The sign is the bit worth 32768 when x1 is in 0 to 65535.
            int s = (int)x1 / (int)(32768);
            int mtp = (int)(x1 % (int)(32768));
            int exp = (int)(mtp / (int)(128));
            int mampin = (int)(mtp % (int)128);
            // The 23 mantissa bits are divided by 2^23 (8388608) to get the fraction. Example: x1
            // = 0x3F80 (16256), x2 = 0 gives s = 0, exp = 127 and mantissa 0, so the result is 1 *
            // 2^0 * 1 = 1.0.
            float mantissa = (float)(mampin * 65536 + x2) / (8.388608e+6f);
            float outpuInt;
            outpuInt = (float)(Math.Pow(-1, s)) * (float)(Math.Pow(2, exp - 127)) * (mantissa + 1);
            return outpuInt;
        }
        #endregion

        #region HEX类型转换
        /// <summary>
        /// 方法功能： 把字符串转换成十六进制字节数组
        /// </summary>
        /// <param name="hexString">String. 字符串</param>
        /// <returns>Byte[]. 十六进制字节数组</returns>
        public static Byte[] strToToHexByte(string hexString)
        {
            // Spaces are removed first, so "3F 80" and "3F80" both give {0x3F, 0x80}. Each pair of
            // characters is parsed as one hex byte.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";

            Byte[] returnBytes = new Byte[hexString.Length / 2];

            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);

            return returnBytes;
        }
        #endregion

        #region 字符串补全
        /// <summary>
        /// 字符串补全
        /// </summary>
        /// <param name="txt">源字符串</param>
        /// <param name="len">输出字符串总位数</param>
        /// <returns></returns>
        public static string PatingStr(string txt, int len)
        {
            int a = txt.Length;
            // Left-pads with zeros up to len, so "1A" with len 4 gives "001A". A string already
            // len or longer is returned unchanged.
            for (int i = 1; i <= (len - a); i++)
            {
                txt = txt.Insert(0, "0");
            }
            return txt;
        }
        #endregion

        #region 格式化Hx字符串
        /// <summary>
        /// 16进制字符串按空格格式化
        /// </summary>
        /// <param name="hString"></param>
        /// <returns></returns>
        public static string FormatHaxString(string hString)
        {
            string strHex = string.Empty;
            // Splits the string into pairs, each followed by a space, so "3F80" gives "3F 80 "
            // with a trailing space.
            for (int i = 0; i < hString.Length / 2; i++)
            {
                strHex += hString.Substring(i * 2, 2) + " ";
            }
            return strHex;
        }
        #endregion

        #region 字符串按2进制 8进制 10进制 16进制转换

        /// <summary>
        /// 字符串按2进制 8进制 10进制 16进制转换
        /// </summary>
        /// <param name="value"></param>
        /// <param name="fromBase"></param>
        /// <param name="toBase"></param>
        /// <returns></returns>
        public static string ConvertString(string value, int fromBase, int toBase)
        {
            // Goes through a 32-bit int. fromBase and toBase must be 2, 8, 10 or 16, as Convert
            // requires. Base 16 also accepts a "0x"/"0X" prefix, which GetByteByAsciiArray relies
            // on. Example: "FF", 16, 2 gives "11111111".
            int intValue = Convert.ToInt32(value, fromBase);
            return Convert.ToString(intValue, toBase);
        }
        #endregion

        #region 字节数组 转 hex字符串
        /// <summary>
        /// 字节数组 转 hex字符串
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns></returns>
        public static string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            return sb.ToString().ToUpper();
        }
        #endregion

        #region 读取设备型号 读取固件名 读取设备通信
        /// <summary>
        /// 读取设备型号 读取固件名 读取设备通信
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static Byte[] GetAsciiBytes(int number)
        {
            // For 0 to 255 this gives two uppercase hex digits, whose character codes are
            // returned. For example 10 becomes "0A", which gives {0x30, 0x41}.
            string str = number.ToString("X2");
            char[] chars = str.ToCharArray();
            Byte[] asciiBytes = new Byte[2];
            asciiBytes[0] = (byte)chars[0];			//Ascii
            asciiBytes[1] = (byte)chars[1];			//Ascii
            return asciiBytes;
        }
        #endregion

        #region 将 ASCII码16进制数组 转成  byte数组

        /// <summary>
        /// 将 ASCII码16进制数组 转成  byte数组
        /// </summary>
        /// <param name="asciiByte">发送上来的类似
        /// 30 30 30 30 30 30 3d 3f 46 41 4c 4c 20 20 20 20 
        /// 46 41 4c 4c 20 38 38 2e 35 30 30 30 30 30 30 30 </param>
        /// <returns></returns>
        public static byte[] GetByteByAsciiArray(byte[] asciiByte)
        {
            byte[] asciiBytes = new byte[4];
            byte[] bScale = new byte[4];

            // Reads the first eight input bytes as four pairs of ASCII hex digits, so the array
            // must hold at least eight. Each pair is turned back into characters by Chr, prefixed
            // with "0X" and parsed into one byte.
            for (int i = 0; i < 4; i++)
            {
                string str1 = asciiByte[i * 2].ToString();

                str1 = Chr(int.Parse(str1));
                string str2 = asciiByte[i * 2 + 1].ToString();

                str2 = Chr(int.Parse(str2));

                str1 = "0X" + str1 + str2;
                asciiBytes[i] = (byte)int.Parse(ConvertString(str1, 16, 10));
            }

            // Swaps the two 16-bit halves. ASCII "3F800000" decodes to {0x3F, 0x80, 0x00, 0x00}
            // and is returned as {0x00, 0x00, 0x3F, 0x80}.
            bScale[0] = asciiBytes[2];
            bScale[1] = asciiBytes[3];
            bScale[2] = asciiBytes[0];
            bScale[3] = asciiBytes[1];
            return bScale;
        }
        #endregion

        #region 数字转ASCII字符
        /// <summary>
        /// 数字转ASCII字符
        /// </summary>
        /// <param name="asciiCode"></param>
        /// <returns></returns>
        public static string Chr(int asciiCode)
        {
            // Codes outside 0 to 255 throw. ASCIIEncoding decodes codes above 127 as '?', so only
            // 0 to 127 come back as their own character.
            if (asciiCode >= 0 && asciiCode <= 255)
            {
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)asciiCode };
                string strCharacter = asciiEncoding.GetString(byteArray);
                return (strCharacter);
            }
            throw new System.Exception("ASCII Code is not valid.");
        }
        #endregion
    }
}
