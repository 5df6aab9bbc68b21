/*
 * Wraps a register-based link to a power device so a host program can read and write its settings
 * through named methods. SetConnType picks a serial or UDP helper. OpenConn or OpenConn2 opens
 * that helper and probes the device. Every later call goes through the one _modbusObj field,
 * addressed to the device id held in ServerId. The named getters and setters are one-line calls
 * into a few private helpers; each helper pauses 10 ms, sends one request for a fixed register
 * address, and reports failure as -1, -1.0f, null or a failure result code. The remaining methods
 * split waveform buffers into 250-byte block writes and unpack one FIFO frame into display fields,
 * test results and voltage/current sample pairs.
 */
using System;
using System.Net.Sockets;
using Math = System.Math;
using CommEnumClass;
using System.Threading;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;

namespace Zalterel.Power.ProductManagementPlatform.FTBSDK
{
    /// <summary>
    /// FTB2000协议对象包装对象
    /// </summary>
    public class FTBWapper
    {
        //上位机于设备之间已建立连接情况传输的Modbus对象示例
        private IModbusHelper _modbusObj;

        /// <summary>
        /// Copied into the helper's EnableLog only when OpenConn or OpenConn2 runs, so a later
        /// change does not reach the helper until the next open. SetIntValue and SetFloatValue read
        /// it on every call to decide whether caught exceptions go to Logger. ServerId, declared
        /// next, is the device id passed with every register request; as a byte field it is 0 until
        /// the caller sets it.
        /// </summary>
        public bool EnableDebugLog = false;
        //设备ID号 可用户自行修改ID号
        public byte ServerId;
        /// <summary>
        /// 设置连接类型 0：串口连接  1：网口连接
        /// </summary>
        /// <param name="cType">连接类型 0：串口连接  1：网口连接</param>
        /// <returns>连接类型设置成功与否</returns>
        public bool SetConnType(int cType)
        {
            try
            {
                // Only 0 selects the serial helper; every other value, including negatives or 2,
                // falls through to the UDP helper. The new helper replaces the reference held
                // before without calling Close on it; DisConnection closes only the current one.
                if (cType == 0)
                {
                    //串口连接
                    _modbusObj = new ModbusSPHelper();
                }
                else
                {
                    //网口连接
                    _modbusObj = new ModbusUDPHelper();
                }
                // True only means a helper object was built; the link parameters are passed later,
                // in OpenConn or OpenConn2.
                return true;
            }
            catch
            {
                // A constructor exception is reported as false, and _modbusObj keeps whatever
                // helper it held before the call.
                return false;
            }
        }
        /// <summary>
        /// 打开网口连接
        /// </summary>
        /// <param name="localIp">本地Ip</param>
        /// <param name="localPort">本地端口</param>
        /// <param name="remoteIp">远程Ip</param>
        /// <param name="remotePort">远程端口</param>
        /// <returns>连接成功与否</returns>
        public bool OpenConn(string localIp, int localPort, string remoteIp, int remotePort)
        {
            try
            {
                // Without a prior SetConnType, or after FreeObject, there is no helper, so opening
                // is refused with false instead of throwing.
                if (_modbusObj == null)
                {
                    return false;
                }
                // Set before Open so the helper already carries the current flag when the link is
                // opened.
                _modbusObj.EnableLog = this.EnableDebugLog;
                if (_modbusObj.Open(localIp, localPort, remoteIp, remotePort))
                {
                    //先发读取设备状态寄存器命令测试通讯功能正常
                    int result = GET_STATE_REGSITER1();
                    // The probe reads state register 1 at address 8. GetIntDataByAddess returns -1
                    // for any failed or rejected reply, so -1 here means the device did not answer
                    // properly. On this path Open has already succeeded, and the helper is not
                    // closed before false is returned.
                    if (result == -1)
                        return false;
                    else
                        return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Opens the same way as OpenConn but probes with a SCPI identification query instead of a
        /// register read.
        /// </summary>
        public bool OpenConn2(string localIp, int localPort, string remoteIp, int remotePort)
        {
            try
            {
                if (_modbusObj == null)
                {
                    return false;
                }
                _modbusObj.EnableLog = this.EnableDebugLog;
                if (_modbusObj.Open(localIp, localPort, remoteIp, remotePort))
                {
                    // The result of EXEC_SCPI_COMMAND is discarded, so any successful Open returns
                    // true even if the device never answers. The trailing space is part of the
                    // command string sent.
                    EXEC_SCPI_COMMAND("*IDN? ");
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 通讯连接断开
        /// </summary>
        public void DisConnection()
        {
            try
            {
                // A null helper is skipped, and exceptions from Close are swallowed, so this
                // method does not throw. The helper stays assigned, so OpenConn can reopen it
                // without another SetConnType.
                if (_modbusObj != null)
                {
                    _modbusObj.Close();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Drops the helper reference without calling Close, so an open link has to be closed with
        /// DisConnection first. Afterwards OpenConn returns false and the register wrappers fail
        /// through their catch blocks. EXEC_SCPI_COMMAND, GetRadioData and the two wave writers
        /// have no catch and throw NullReferenceException until SetConnType runs again.
        /// </summary>
        public void FreeObject()
        {
            _modbusObj = null;
        }
        /// <summary>
        /// 执行SCPI命令
        /// </summary>
        /// <param name="cmd">1条SCPI命令</param>
        /// <returns>设置成功或失败</returns>
        public bool EXEC_SCPI_COMMAND(string cmd)
        {
            // No null check or try block here: with no helper this throws, unlike the register
            // wrappers, and the bool comes straight from SendScpiCommand.
            return _modbusObj.SendScpiCommand(cmd);
        }

        #region 公共方法
        /// <summary>
        /// 发送FC161指令
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="add"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private CommEnumClass.ModBusReturnResult SetIntValue(byte sid, int add, int value)
        {
            // Every path overwrites this starting value, either with the helper's reply or with
            // ModbusProtocolSendMessageFilure when an exception is caught.
            CommEnumClass.ModBusReturnResult modBusReturnResult = CommEnumClass.ModBusReturnResult.ModbusExceptionCodeIllegalDataValue;
            try
            {
                // SendFc16 takes an array, so the single value is wrapped and the register count
                // passed is 1. The int[] overload is used here, and SetFloatValue uses the float[]
                // one.
                int[] arrayVlues = new int[1];
                arrayVlues[0] = value;
                // Every private request helper sleeps 10 ms before sending, so consecutive wrapper
                // calls are spaced by at least that much. Ten setters in a row spend at least 100
                // ms in sleep alone.
                Thread.Sleep(10);
                modBusReturnResult = _modbusObj.SendFc16(sid, add, 1, arrayVlues);
            }
            catch (System.Exception ex)
            {
                modBusReturnResult = CommEnumClass.ModBusReturnResult.ModbusProtocolSendMessageFilure;
                // Exceptions are logged only when EnableDebugLog is set. The result code is
                // returned either way, so callers must check it rather than wait for an exception.
                if (EnableDebugLog)
                {
                    Logger.WriteLog(string.Format("写整型寄存器,异常信息:{0}", ex.Message));
                }
            }
            return modBusReturnResult;
        }
        /// <summary>
        /// 发送FC162指令
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="add"></param>
        /// <param name="arrayVlues"></param>
        /// <returns></returns>
        private CommEnumClass.ModBusReturnResult SetFloatValue(byte sid, int add, float arrayVlues)
        {
            CommEnumClass.ModBusReturnResult modBusReturnResult = CommEnumClass.ModBusReturnResult.ModbusExceptionCodeIllegalDataValue;
            try
            {
                float[] floatVlues = new float[1];
                floatVlues[0] = arrayVlues;
                Thread.Sleep(10);
                // Same flow as SetIntValue but through the float[] overload, so the *_CLEAR
                // methods that pass 0 send a float zero, not an int.
                modBusReturnResult = _modbusObj.SendFc16(sid, add, 1, floatVlues);
            }
            catch (System.Exception ex)
            {
                modBusReturnResult = CommEnumClass.ModBusReturnResult.ModbusProtocolSendMessageFilure;
                if (EnableDebugLog)
                {
                    Logger.WriteLog(string.Format("写浮点型寄存器,异常信息:{0}", ex.Message));
                }
            }
            return modBusReturnResult;
        }
        /// <summary>
        /// 发送FC163指令
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="add"></param>
        /// <returns></returns>
        private int GetIntDataByAddess(byte sid, int regAddress)
        {
            try
            {
                // Reads one value with FC3 into a one-element buffer that the helper fills by ref.
                int[] data = new int[1];
                Thread.Sleep(10);
                CommEnumClass.ModBusReturnResult mbr = _modbusObj.SendFc3(sid, regAddress, 1, ref data);
                // data[0] is used only when the helper reports ModbusReceiveAnalysisSuccess. Every
                // other result gives -1, which OpenConn and GET_SEQ_RUN_SETPINFO treat as failure.
                if (mbr == CommEnumClass.ModBusReturnResult.ModbusReceiveAnalysisSuccess)
                {
                    return data[0];
                }
                return -1;
            }
            catch (Exception ex)
            {
                // Exceptions go to Console, not Logger, whatever EnableDebugLog holds, and also
                // return -1.
                Console.WriteLine(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// 发送FC163指令
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="add"></param>
        /// <returns></returns>
        private float GetFloatDataByAddess(byte sid, int regAddress)
        {
            try
            {
                // Float counterpart of GetIntDataByAddess; failure and exceptions both give -1.0f.
                float[] data = new float[1];
                Thread.Sleep(10);
                CommEnumClass.ModBusReturnResult mbr = _modbusObj.SendFc3(sid, regAddress, 1, ref data);
                if (mbr == CommEnumClass.ModBusReturnResult.ModbusReceiveAnalysisSuccess)
                {
                    return data[0];
                }
                return -1.0f;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return -1.00f;
            }
        }
        /// <summary>
        /// 发送FC163指令
        /// </summary>
        /// <param name="regAddress">寄存器地址</param>
        /// <param name="number">长度</param>
        /// <returns>float数组</returns>
        private float[] GetFloatDatasByAddess(int regAddress, int number)
        {
            try
            {
                // Unlike the single-value readers, this takes no device id and always uses
                // ServerId. The array length equals the count asked for.
                float[] data = new float[number];
                Thread.Sleep(10);
                // Only a ModbusReceiveAnalysisSuccess reply returns the array, so GET_DISPLAY_DATA
                // gets all 9 floats or null, never a partial result.
                CommEnumClass.ModBusReturnResult mbr = _modbusObj.SendFc3(ServerId, regAddress, number, ref data);
                if (mbr == CommEnumClass.ModBusReturnResult.ModbusReceiveAnalysisSuccess)
                {
                    return data;
                }
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 发送FC165指令，获取范围
        /// </summary>
        /// <param name="regAddress">寄存器入口地址</param>
        /// <returns>float[0]:Max float[1]:min</returns>
        public float[] GetRegsiterRanger(int regAddress)
        {
            try
            {
                // Two slots for the pair SendFc65 fills. The array is returned only when SendFc65
                // reports true; a false reply or an exception gives null, so callers must
                // null-check before indexing. The range getters below pass the same address as the
                // matching value getter, for example 82 for both GET_VI_VOLT and
                // GET_VI_VOLT_RANGER.
                float[] data = new float[2];
                Thread.Sleep(10);
                if (_modbusObj.SendFc65(ServerId, regAddress, ref data))
                {
                    return data;
                }
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 发送FC165指令，获取范围
        /// </summary>
        /// <param name="regAddress">寄存器入口地址</param>
        /// <returns>int[0]:Max int[1]:min</returns>
        public int[] GetIntRegsiterRanger(int regAddress)
        {
            try
            {
                // Int version used for registers that are read as ints, here the charge and
                // discharge stop-count registers 288 and 302.
                int[] data = new int[2];
                Thread.Sleep(10);
                if (_modbusObj.SendFc65(ServerId, regAddress, ref data))
                {
                    return data;
                }
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }



        /// <summary>
        /// 获取机型规格数据
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="regAddress"></param>
        /// <returns></returns>
        private string Get_Block_Data(byte sid, int regAddress)
        {
            try
            {
                // SendFc66 returns text by ref. regAddress is a block index here, 0 to 6 in the
                // GET_MACHINE_* wrappers, not a register number. A false reply or an exception
                // gives null.
                string data = string.Empty;
                Thread.Sleep(10);
                bool bResult = _modbusObj.SendFc66(sid, regAddress, ref data);
                if (bResult)
                {
                    return data;
                }
                else
                {
                    return null;
                }

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;

            }
        }


        /// <summary>
        /// 发送FC163指令
        /// </summary>
        /// <param name="regAddress">寄存器地址</param>
        /// <param name="number">长度</param>
        /// <returns>byte数组</returns>
        private byte[] GetByteDatasByAddess(int regAddress, int number)
        {
            try
            {
                // Reserves four bytes per requested item, so number 3 reserves 12 bytes. The
                // buffer is returned only on ModbusReceiveAnalysisSuccess and is null otherwise.
                byte[] data = new byte[number * 4];
                Thread.Sleep(10);
                CommEnumClass.ModBusReturnResult mbr = _modbusObj.SendFc3(ServerId, regAddress, number, ref data);
                if (mbr == CommEnumClass.ModBusReturnResult.ModbusReceiveAnalysisSuccess)
                {
                    return data;
                }
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 设置IP,子网掩码,网关             
        /// </summary>
        /// <param name="regAddress"></param>
        /// <param name="ipAddress">255.255.255.0</param>
        /// <returns></returns>
        private bool SET_DEVICE_IP_FORMAT(int regAddress, string ipAddress)
        {
            try
            {
                // An empty string is rejected at once. A null string fails on Split and is caught,
                // so it also returns false.
                if (string.Empty == ipAddress)
                    return false;
                int[] arrayIpValues = new int[4];
                string[] ips = ipAddress.Split('.');
                for (int i = 0; i < 4; i++)
                {
                    arrayIpValues[3 - i] = int.Parse(ips[i]);
                }
                // All four values go in one SendFcWriteAddress call with count 1, and its bool
                // reply is returned unchanged.
                return _modbusObj.SendFcWriteAddress(ServerId, regAddress, 1, arrayIpValues);

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取IP,子网掩码,网关
        /// </summary>
        /// <param name="regAddress"></param>
        /// <returns>IP格式:255.255.255.0</returns>
        private string GET_DEVICE_IP_FORMAT(int regAddress)
        {
            try
            {
                int[] arrayIpValues = new int[4];
                // The read uses the same reversed layout that SET_DEVICE_IP_FORMAT writes. A false
                // reply or an exception gives null.
                if (_modbusObj.SendFcReadIpAddress(ServerId, regAddress, 1, ref arrayIpValues))
                {
                    string ipAddress = string.Format("{0}.{1}.{2}.{3}", arrayIpValues[3], arrayIpValues[2], arrayIpValues[1], arrayIpValues[0]);
                    return ipAddress;
                }
                return null;

            }
            catch
            {
                return null;
            }
        }
        #endregion


        #region 0x1KXXX区间的寄存器操作

        /// <summary>
        /// P0:读取状态寄存器1
        /// </summary>
        /// <returns>
        /// 输出状态  /异常状态： 输出开启状态值为1
        /// 输出异常异常原因详解看dotx文档 0-15bit对应P0
        /// </returns>
        public int GET_STATE_REGSITER1()
        {
            // This is the same register OpenConn reads as its probe; -1 means the read failed.
            return GetIntDataByAddess(ServerId, 8);
        }

        public bool GET_DEVICE_OUTPUT_STATE()
        {
            // The state value is turned into its decimal text and then into a base-2 string by
            // DataConvert.ConvertString.
            string inStr = GET_STATE_REGSITER1().ToString();
            string strB = DataConvert.ConvertString(inStr, 10, 2);
            if (strB.Length > 32)
            {
                // A string longer than 32 characters keeps only its last 16. PatingStr then brings
                // the string to 32 characters, so the last character stands for bit 0.
                strB = strB.Substring(strB.Length - 16, 16);
            }
            strB = DataConvert.PatingStr(strB, 32);
            // Only a "1" in the bit-0 position reports output on; every other character gives
            // false.
            string outS = strB.Substring(strB.Length - 1, 1);
            if (outS != "1")
                return false;
            else
                return true;
        }

        /// <summary>
        /// P9:读取产品支持功能
        /// </summary>
        /// <returns>
        /// 产品支持功能标志
        /// </returns>
        public int GET_POWER_FUNCTION()
        {
            // Address 76 holds the function flags as one int, returned raw, or -1 if the read
            // fails.
            return GetIntDataByAddess(ServerId, 76);
        }

        #endregion


        #region 0x2KXXX区间的寄存器操作

        /// <summary>
        /// P20 (0x32,0x20) 读取机型规格功率
        /// </summary>
        /// <returns></returns>
        public string GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS()
        {
            // Block index 0. The GET_MACHINE_* wrappers use indexes 0 to 6 through Get_Block_Data
            // and return text or null.
            return Get_Block_Data(ServerId, 0);
        }


        //P21 (0x32,0x21) 读取产品版本号 

        /// <summary>
        /// 读取机型规格主板版本
        /// </summary>
        public string GET_MACHINE_MAINBORD_VERSION()
        {
            return Get_Block_Data(ServerId, 1);
        }

        //P22 (0x32,0x22) 读取产品协议版本
        /// <summary>
        /// 读取机型规格通信板版本
        /// </summary>
        public string GET_MACHINE_COMMBORD_VERSION()
        {
            return Get_Block_Data(ServerId, 2);
        }

        //P23 (0x32,0x23) 读取出厂信息
        /// <summary>
        /// 获取机型规格厂商名称
        /// </summary>
        /// <returns></returns>
        public string GET_MACHINE_COMPANY_NAME()
        {
            return Get_Block_Data(ServerId, 3);
        }


        //P24 (0x32,0x24) 读取电子负载软件版本号
        /// <summary>
        /// 读取机型版本
        /// </summary>
        public string GET_MACHINE_VERSION()
        {
            return Get_Block_Data(ServerId, 4);
        }

        //P25 (0x32,0x25) 读取产品出厂序列号
        /// <summary>
        /// 读取机型规格序列号
        /// </summary>
        public string GET_MACHINE_SERIAL_NUMBER()
        {
            return Get_Block_Data(ServerId, 5);
        }

        //P26 (0x32,0x26) 读取产品出厂日期
        /// <summary>
        /// 获取机型规格制造日期
        /// </summary>
        /// <returns></returns>
        public string GET_MACHINE_MADE_DATA()
        {
            return Get_Block_Data(ServerId, 6);
        }




        //P28 (0x32,0x28) 发送设备读取测试命令
        /// <summary>
        /// 读取设备TEST命令数据，为了测试上位机和设备之间的通讯功能是否正常
        /// </summary>
        public byte[] GetRadioData()
        {
            // Calls SendRadioData directly with address 8 and count 1. There is no 10 ms pause and
            // no try block, so helper exceptions reach the caller.
            return _modbusObj.SendRadioData(ServerId, 8, 1);
        }
        #endregion


        #region 0x0KXXX区间的寄存器操作

        //P10 (0x30,0x10) 浮点型 读取设备当前设置"输出电压值"，单位：V           
        public float GET_DISPLAY_VOLT()
        {
            // The display readings use addresses 10, 12, 14, 18, 20 and 24 as floats, one request
            // each. -1.0 signals a failed read.
            return GetFloatDataByAddess(ServerId, 10);
        }

        //P12 (0x30,0x12) 浮点型 读取设备当前设置"输出电流值"，单位：A
        public float GET_DISPLAY_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 12);
        }
        //P14 (0x30,0x14) 浮点型 读取设备当前设置"输出功率值"，单位：W
        public float GET_DISPLAY_POWER()
        {
            return GetFloatDataByAddess(ServerId, 14);
        }

        //P18 (0x30,0x18) 读取设备当前"输出电量值"，单位：Ah
        public float GET_DISPLAY_QUANTITY()
        {
            return GetFloatDataByAddess(ServerId, 18);
        }

        /// <summary>
        /// P18 (0x30,0x18) 设置设备当前"输出电量值"，单位：Ah 
        /// </summary>
        public CommEnumClass.ModBusReturnResult SET_DISPLAY_QUANTITY_CLEAR()
        {
            // Clearing means writing float 0 to register 18, the same register
            // GET_DISPLAY_QUANTITY reads.
            return SetFloatValue(ServerId, 18, 0);
        }

        //P20 (0x30,0x20) 浮点型 读取设备当前"输出能量值"，单位：Wh
        public float GET_DISPLAY_ENERGY()
        {
            return GetFloatDataByAddess(ServerId, 20);
        }

        /// <summary>
        /// P20 (0x30,0x20) 浮点型 设置设备当前"输出能量值"，单位：Wh
        /// </summary>
        public CommEnumClass.ModBusReturnResult SET_DISPLAY_ENERGY_CLEAR()
        {
            // Clears energy the same way, writing float 0 to register 20, the register
            // GET_DISPLAY_ENERGY reads.
            return SetFloatValue(ServerId, 20, 0);
        }

        //P24 (0x30,0x24) 读取设备当前设置"输出温度值"，单位：℃
        public float GET_DISPLAY_TEMPERATURE()
        {
            return GetFloatDataByAddess(ServerId, 24);
        }

        //P10 (0x30,0x10)-P24 (0x30,0x24) 读取设备当前具体显示数据【P10 (0x30,0x10)-P24 (0x30,0x24)】
        public float[] GET_DISPLAY_DATA()
        {
            // Reads nine floats starting at 10 in one FC3 request instead of one request per
            // reading, and returns null on any failure.
            return GetFloatDatasByAddess(10, 9);
        }

        //P22 (0x30,0x22) 读取设备当前"运行时间(点击GET命令获取当前负载输出的绝对时间，累加时间)
        public int GET_DISPLAY_RUNTIMES()
        {
            // Register 22 is read as an int, unlike the float display readings beside it.
            return GetIntDataByAddess(ServerId, 22);
        }


        //P28 (0x30,0x28) 读取功能模式参数
        public int GET_TEST_FUNCTION()
        {
            // The function code at 28 and the on/off switch at 32 are plain ints passed through
            // unchanged; the wrappers do not check the codes.
            return GetIntDataByAddess(ServerId, 28);
        }
        //P28 (0x30,0x28) 设置功能模式参数
        public CommEnumClass.ModBusReturnResult SET_TEST_FUNCTION(int testCode)
        {
            return SetIntValue(ServerId, 28, testCode);
        }


        //P32 (0x30,0x32) 读取功能模式开关
        public int GET_TEST_ON_OFF()
        {
            return GetIntDataByAddess(ServerId, 32);
        }
        //P32 (0x30,0x32) 设置功能模式开关
        public CommEnumClass.ModBusReturnResult SET_TEST_ON_OFF(int testSwitch)
        {
            return SetIntValue(ServerId, 32, testSwitch);
        }


        //P354(0X30,0x162)波形表刷新
        public CommEnumClass.ModBusReturnResult SET_VI_WAVE_ON()
        {
            // Writes int 1 to 354, the same request SET_VI_WAVE_TABLE_Refesh sends.
            return SetIntValue(ServerId, 354, 1);
        }


        //P36 (0x30,0x36) 读取"触发信号"(【二进制】位0：触发开启)
        public int GET_TRIGGER_SIGNAL()
        {
            // Returns the whole int. Per the comment above, bit 0 is the trigger bit, so callers
            // test value & 1, and -1 still means a failed read.
            return GetIntDataByAddess(ServerId, 36);
        }

        //P36 (0x30,0x36) 设置"触发信号"，(【二进制】位0：触发重置)
        public CommEnumClass.ModBusReturnResult SET_TRIGGER_SIGNAL()
        {
            // Always writes 1. No read-back follows, so the returned result code is the only sign
            // the write was accepted.
            return SetIntValue(ServerId, 36, 1);
        }


        //P40 (0x30,0x40) 设置"触发恢复"，SET 1指令为‘恢复出厂参数’，反之不操作
        public CommEnumClass.ModBusReturnResult SET_FACTORY_RESET()
        {
            // Writing 1 to 40 is the only action this method takes, and the helper's result code
            // is returned without any confirmation read.
            return SetIntValue(ServerId, 40, 1);
        }

        //P42 (0x30,0x42) 设置"保护触发"，SET 1指令为‘保护解除’，反之不操作        
        public CommEnumClass.ModBusReturnResult SET_PROTECTION_CLEAR()
        {
            // Writes 1 to 42 and returns the helper's result code unchanged.
            return SetIntValue(ServerId, 42, 1);
        }
        #endregion


        #region  0x3KXXX区间的寄存器操作
        //P82 #Bit:33 输出电压  浮点型
        //[SCPI硬件设置命令]：VOLT <数值>(Vv)
        public float GET_VI_VOLT()
        {
            // The VI setpoints occupy even addresses 82 to 102, each a float handled by one FC3
            // read or FC16 write. Each address also has a *_RANGER method below that reads its
            // limits through FC65.
            return GetFloatDataByAddess(ServerId, 82);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_VOLT(float fValue)
        {
            // The value is sent as given. Comparing it with GET_VI_VOLT_RANGER first is left to
            // the caller.
            return SetFloatValue(ServerId, 82, fValue);
        }

        //P84 #Bit:65 输出电流
        //[SCPI硬件设置命令]：CURRent <数值> (A)(false)
        public float GET_VI_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 84);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 84, fValue);
        }

        //P86 #Bit:97 输出负载电流
        //[SCPI硬件设置命令]：CURRent <数值> (A)(LOAD)
        public float GET_VI_LOAD_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 86);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_LOAD_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 86, fValue);
        }

        //P88 #Bit:129 输出功率
        //[SCPI硬件设置命令]：POWER <数值> (W)
        public float GET_VI_POWER()
        {
            return GetFloatDataByAddess(ServerId, 88);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_POWER(float fValue)
        {
            return SetFloatValue(ServerId, 88, fValue);
        }

        //P90 #Bit:161 输出负载功率
        //[SCPI硬件设置命令]：POWEr <数值> (W)(LOAD)
        public float GET_VI_LOAD_POWER()
        {
            return GetFloatDataByAddess(ServerId, 90);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_LOAD_POWER(float fValue)
        {
            return SetFloatValue(ServerId, 90, fValue);
        }

        //P92 #Bit:193  输出电压上升斜率
        //[SCPI硬件设置命令]：VOLT:SLOPe <数值> (Vv/s)
        public float GET_VI_VOLT_RISING_SLOPE()
        {
            return GetFloatDataByAddess(ServerId, 92);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_VOLT_RISING_SLOPE(float fValue)
        {
            return SetFloatValue(ServerId, 92, fValue);
        }

        //P94 #Bit:225  输出电压下降斜率
        //VOLT:SLOPe:TFALl <数值> (Vv/s)
        public float GET_VI_VOLT_DESCENT_SLOPE()
        {
            return GetFloatDataByAddess(ServerId, 94);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_VOLT_DESCENT_SLOPE(float fValue)
        {
            return SetFloatValue(ServerId, 94, fValue);
        }

        //P96 #Bit:257  输出电流上升斜率
        //[SCPI硬件设置命令]：CURR:SLOPe <数值> (A/s)
        public float GET_VI_CURRENT_RISING_SLOPE()
        {
            return GetFloatDataByAddess(ServerId, 96);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_CURRENT_RISING_SLOPE(float fValue)
        {
            return SetFloatValue(ServerId, 96, fValue);
        }

        //P98 #Bit:289  输出电流下降斜率
        //[SCPI硬件设置命令]：CURRent:SLOPe:TFALl <数值> (A/s)
        public float GET_VI_CURRENT_DESCENT_SLOPE()
        {
            return GetFloatDataByAddess(ServerId, 98);

        }
        public CommEnumClass.ModBusReturnResult SET_VI_CURRENT_DESCENT_SLOPE(float fValue)
        {
            return SetFloatValue(ServerId, 98, fValue);
        }

        //P100 #Bit:321 输出负载电流上升斜率
        //[SCPI硬件设置命令]：CURR:SLOPe <数值> (A/s)(LOAD)
        public float GET_VI_LOAD_CURRENT_RISING_SLOPE()
        {
            return GetFloatDataByAddess(ServerId, 100);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_LOAD_CURRENT_RISING_SLOPE(float fValue)
        {
            return SetFloatValue(ServerId, 100, fValue);
        }

        //P102 #Bit:353  输出负载电流下降斜率
        //[SCPI硬件设置命令]：CURRent:SLOPe:TFALl <数值> (A/s)(LOAD)
        public float GET_VI_LOAD_CURRENT_DESCENT_SLOPE()
        {
            return GetFloatDataByAddess(ServerId, 102);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_LOAD_CURRENT_DESCENT_SLOPE(float fValue)
        {
            return SetFloatValue(ServerId, 102, fValue);
        }

        //P234 #Bit:4097  恒阻模式输出电压
        //[SCPI硬件设置命令]：RESistance:MODE CV(V)
        public float GET_CR_VOLT()
        {
            // Constant-resistance values sit at 234 to 246 as floats. Load current is at 242 and
            // power at 238, so the addresses do not follow the order the methods are declared in.
            return GetFloatDataByAddess(ServerId, 234);
        }
        public CommEnumClass.ModBusReturnResult SET_CR_VOLT(float fValue)
        {
            return SetFloatValue(ServerId, 234, fValue);
        }

        //P236 #Bit:4129 输出电流
        //[SCPI硬件设置命令]：RESistance:MODE CV(A)(false)
        public float GET_CR_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 236);
        }
        public CommEnumClass.ModBusReturnResult SET_CR_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 236, fValue);
        }

        //P242 #Bit:4225 输出负载电流
        //[SCPI硬件设置命令]：RESistance:MODE CV(A)(LOAD)
        public float GET_CR_LOAD_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 242);
        }
        public CommEnumClass.ModBusReturnResult SET_CR_LOAD_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 242, fValue);
        }

        //P238 #Bit:4161 恒阻模式输出功率
        //[SCPI硬件设置命令]：RESistance:MODE CV(W)
        public float GET_CR_POWER()
        {
            return GetFloatDataByAddess(ServerId, 238);
        }
        public CommEnumClass.ModBusReturnResult SET_CR_POWER(float fValue)
        {
            return SetFloatValue(ServerId, 238, fValue);
        }

        //P244 #Bit:4257 输出负载功率
        //[SCPI硬件设置命令]：RESistance:MODE CV(W)(LOAD)
        public float GET_CR_LOAD_POWER()
        {
            return GetFloatDataByAddess(ServerId, 244);
        }
        public CommEnumClass.ModBusReturnResult SET_CR_LOAD_POWER(float fValue)
        {
            return SetFloatValue(ServerId, 244, fValue);
        }

        //P240 #Bit:4193 恒阻模式输出阻值
        //[SCPI硬件设置命令]：RESistance <数值>( Res)
        public float GET_CR_RESI()
        {
            return GetFloatDataByAddess(ServerId, 240);
        }
        public CommEnumClass.ModBusReturnResult SET_CR_RESI(float fValue)
        {
            return SetFloatValue(ServerId, 240, fValue);
        }

        //P246 输出负载电阻
        //[SCPI硬件设置命令]：RESistance <数值>( Res)(LOAD)
        public float GET_CR_LOAD_RESI()
        {
            return GetFloatDataByAddess(ServerId, 246);
        }
        public CommEnumClass.ModBusReturnResult SET_CR_LOAD_RESI(float fValue)
        {
            return SetFloatValue(ServerId, 246, fValue);
        }

        //P304 #Bit:7169 系列缩放电压A
        public float GET_RAMP_VOLT_A()
        {
            // Ramp registers 304 to 316 are floats. Matching *_RANGE getters further down use the
            // same addresses.
            return GetFloatDataByAddess(ServerId, 304);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_VOLT_A(float fValue)
        {
            return SetFloatValue(ServerId, 304, fValue);
        }

        //P306 #Bit:7201 系列缩放电压B
        public float GET_RAMP_VOLT_B()
        {
            return GetFloatDataByAddess(ServerId, 306);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_VOLT_B(float fValue)
        {
            return SetFloatValue(ServerId, 306, fValue);
        }

        //P308 #Bit:7233 系列缩放电压C
        public float GET_RAMP_VOLT_C()
        {
            return GetFloatDataByAddess(ServerId, 308);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_VOLT_C(float fValue)
        {
            return SetFloatValue(ServerId, 308, fValue);
        }

        //P310 #Bit:7265 系列缩放斜率B-A
        public float GET_RAMP_SLOPE_AB()
        {
            return GetFloatDataByAddess(ServerId, 310);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_SLOPE_AB(float fValue)
        {
            return SetFloatValue(ServerId, 310, fValue);
        }

        //P312 #Bit:7297 系列缩放斜率C-B
        public float GET_RAMP_SLOPE_BC()
        {
            return GetFloatDataByAddess(ServerId, 312);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_SLOPE_BC(float fValue)
        {
            return SetFloatValue(ServerId, 312, fValue);
        }

        //P314 #Bit:7329 系列缩放电流
        public float GET_RAMP_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 314);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 314, fValue);
        }

        //P316 #Bit:7361 系列缩放功率
        public float GET_RAMP_POWER()
        {
            return GetFloatDataByAddess(ServerId, 316);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_POWER(float fValue)
        {
            return SetFloatValue(ServerId, 316, fValue);
        }

        //P328 #Bit:8193 当前运行的波形序号
        public int GET_WAVE_RUN_FILEID()
        {
            // The running waveform index at 328 is an int, read with FC3 and written with FC16.
            return GetIntDataByAddess(ServerId, 328);
        }
        public CommEnumClass.ModBusReturnResult SET_WAVE_RUN_FILEID(int fValue)
        {
            return SetIntValue(ServerId, 328, fValue);
        }

        //P276 #Bit:1025 充电模式---恒流充电电压
        public float GET_CHARGE_CHAR_VOLT()
        {
            // Charge parameters occupy 276 to 288. 276 to 286 are floats, and their ranges come
            // from GetRegsiterRanger.
            return GetFloatDataByAddess(ServerId, 276);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_CHAR_VOLT(float fValue)
        {
            return SetFloatValue(ServerId, 276, fValue);
        }

        //P278 #Bit:1057 充电模式---恒流充电电流
        //[SCPI硬件设置命令]：CHARge:MODE CC CURR <数值> (A)(LOAD)
        public float GET_CHARGE_CHAR_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 278);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_CHAR_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 278, fValue);
        }

        //P280 #Bit:1089 充电模式---恒功充电功率
        //[SCPI硬件设置命令]：CHARge:MODE CP POWer <数值> (W)(LOAD)
        public float GET_CHARGE_CHAR_POWER()
        {
            return GetFloatDataByAddess(ServerId, 280);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_CHAR_POWER(float fValue)
        {
            return SetFloatValue(ServerId, 280, fValue);
        }

        //P282 #Bit:1121 充电模式---停止电压
        //[SCPI硬件设置命令]：CHARge:VSTop <数值> (Vv)	
        public float GET_CHARGE_STOP_VOLT()
        {
            return GetFloatDataByAddess(ServerId, 282);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_STOP_VOLT(float fValue)
        {
            return SetFloatValue(ServerId, 282, fValue);
        }

        //P284 #Bit:1153 充电模式---停止电流
        public float GET_CHARGE_STOP_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 284);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_STOP_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 284, fValue);
        }

        //P286 #Bit:1185 充电模式---停止容量
        //[SCPI硬件设置命令]：CHARge:MVSto <数值> (Vv)
        public float GET_CHARGE_STOP_QUANTITY()
        {
            return GetFloatDataByAddess(ServerId, 286);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_STOP_QUANTITY(float fValue)
        {
            return SetFloatValue(ServerId, 286, fValue);
        }

        //P288 #Bit:1217 充电模式---停止时间
        //[SCPI硬件设置命令]：CHARge:MCSto <数值> (次)	
        public int GET_CHARGE_STOP_TIMES()
        {
            // The stop-times value at 288 is an int count, so its range is read with
            // GetIntRegsiterRanger.
            return GetIntDataByAddess(ServerId, 288);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_STOP_TIMES(int fValue)
        {
            return SetIntValue(ServerId, 288, fValue);
        }

        //P290 #Bit:1249 放电模式
        public float GET_DISCH_MODE()
        {
            // The mode register is read as an int and widened to float on return, so a failed read
            // comes back as -1.0.
            return GetIntDataByAddess(ServerId, 290);
        }
        public CommEnumClass.ModBusReturnResult SET_DISCH_MODE(int fValue)
        {
            return SetIntValue(ServerId, 290, fValue);
        }

        //P292 #Bit:1281 放电模式---恒流放电电流
        //[SCPI硬件设置命令]：DISCharge:MODE CC CURR <数值> (A)(LOAD)
        public float GET_DISCH_CURRENT()
        {
            // Discharge parameters 292 to 300 are floats. 302, the stop-times register, is an int
            // like its charge counterpart 288.
            return GetFloatDataByAddess(ServerId, 292);
        }
        public CommEnumClass.ModBusReturnResult SET_DISCH_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 292, fValue);
        }

        //P294 #Bit:1313 放电模式---恒阻放电阻值
        //[SCPI硬件设置命令]：DISCharge:MODE CR RESistance <数值> (Ω)	
        public float GET_DISCH_RESI()
        {
            return GetFloatDataByAddess(ServerId, 294);
        }
        public CommEnumClass.ModBusReturnResult SET_DISCH_RESI(float fValue)
        {
            return SetFloatValue(ServerId, 294, fValue);
        }

        //P296 #Bit:1345 放电模式---恒功放电功率
        //[SCPI硬件设置命令]：DISCharge:MODE CP POWer <数值> (W)(LOAD)
        public float GET_DISCH_POWER()
        {
            return GetFloatDataByAddess(ServerId, 296);
        }
        public CommEnumClass.ModBusReturnResult SET_DISCH_POWER(float fValue)
        {
            return SetFloatValue(ServerId, 296, fValue);
        }

        //P298 #Bit:1377 放电模式---放电停止电压
        //[SCPI硬件设置命令]：DISCharge:VSTop <数值> (Vv)
        public float GET_DISCH_STOP_VOLT()
        {
            return GetFloatDataByAddess(ServerId, 298);
        }
        public CommEnumClass.ModBusReturnResult SET_DISCH_STOP_VOLT(float fValue)
        {
            return SetFloatValue(ServerId, 298, fValue);
        }

        //P300 #Bit:1409 放电模式---放电停止容量
        //[SCPI硬件设置命令]：DISCharge:MVSTop <数值> (Vv)
        public float GET_DISCH_STOP_QUANTITY()
        {
            return GetFloatDataByAddess(ServerId, 300);
        }
        public CommEnumClass.ModBusReturnResult SET_DISCH_STOP_QUANTITY(float fValue)
        {
            return SetFloatValue(ServerId, 300, fValue);
        }

        //P302 #Bit:1441 放电模式---放电停止时间
        //[SCPI硬件设置命令]：DISCharge:MCSto <数值> (次)
        public int GET_DISCH_STOP_TIMES()
        {
            // Int count read with GetIntDataByAddess. GET_DISCH_STOP_TIMES_RANGER reads its limits
            // as int[].
            return GetIntDataByAddess(ServerId, 302);
        }
        public CommEnumClass.ModBusReturnResult SET_DISCH_STOP_TIMES(int fValue)
        {
            return SetIntValue(ServerId, 302, fValue);
        }


        //P208 #Bit:104  采样频率
        //[SCPI硬件设置命令]：THANDling:FIFO:FREQuency:TIME <数值>*10^-3 (S)
        public int GET_FIFO_FREQUENCY()
        {
            // The sample rate at 208 is an int. Per the SCPI note, its unit is value × 10^-3 s, so
            // 100 means 0.1 s.
            return GetIntDataByAddess(ServerId, 208);
        }
        public CommEnumClass.ModBusReturnResult SET_FIFO_FREQUENCY(int intValue)
        {
            return SetIntValue(ServerId, 208, intValue);
        }

        //P124 #Bit:2049  过压保护
        //[SCPI硬件设置命令]：VOLTage:PROTection:VOLTage <数值> (Vv)
        public float GET_OVERVOLTAGE_PROTECTION()
        {
            // Protection limits at 124 to 130 are floats. 132 and 134 are int switches, 136 is a
            // float count and 138 is an int count.
            return GetFloatDataByAddess(ServerId, 124);
        }
        public CommEnumClass.ModBusReturnResult SET_OVERVOLTAGE_PROTECTION(float fValue)
        {
            return SetFloatValue(ServerId, 124, fValue);
        }

        //P126 #Bit:2081  过流保护
        //[SCPI硬件设置命令]：VOLTage:PROTection:CURRent <数值> (A)
        public float GET_OVERCURRENT_PROTECTION()
        {
            return GetFloatDataByAddess(ServerId, 126);
        }
        public CommEnumClass.ModBusReturnResult SET_OVERCURRENT_PROTECTION(float fValue)
        {
            return SetFloatValue(ServerId, 126, fValue);
        }

        //P128 #Bit:2113 过功率保护
        //[SCPI硬件设置命令]：VOLTage:PROTection: POWer <数值> (W)
        public float GET_OVERPOWER_PROTECTION()
        {
            return GetFloatDataByAddess(ServerId, 128);
        }
        public CommEnumClass.ModBusReturnResult SET_OVERPOWER_PROTECTION(float fValue)
        {
            return SetFloatValue(ServerId, 128, fValue);
        }

        //P130 #Bit:2145  欠压保护
        //[SCPI硬件设置命令]：VOLTage:PROTection:UVOLtage <数值> (V)
        public float GET_LOWVOLTAGE_PROTECTION()
        {
            return GetFloatDataByAddess(ServerId, 130);
        }
        public CommEnumClass.ModBusReturnResult SET_LOWVOLTAGE_PROTECTION(float fValue)
        {
            return SetFloatValue(ServerId, 130, fValue);
        }

        //P132 #Bit:2177  反接检测开关
        //[SCPI硬件设置命令]：VOLTage:PROTection:NESTing:CCHeck (ON|OFF)
        public int GET_REVERSE_CONNECTION_DETECTION_SWITCH()
        {
            // Switch values are sent and returned as raw ints; 0 and 1 are not enforced here.
            return GetIntDataByAddess(ServerId, 132);
        }
        public CommEnumClass.ModBusReturnResult SET_REVERSE_CONNECTION_DETECTION_SWITCH(int intValue)
        {
            return SetIntValue(ServerId, 132, intValue);
        }

        //P134 #Bit:2209  变换保护开关	
        //[SCPI硬件设置命令]：VOLTage:PROTection:CHANged (ON|OFF)
        public int GET_MODE_CHANGE_PROTECTION()
        {
            return GetIntDataByAddess(ServerId, 134);
        }
        public CommEnumClass.ModBusReturnResult SET_MODE_CHANGE_PROTECTION(int intValue)
        {
            return SetIntValue(ServerId, 134, intValue);
        }

        //P136 #Bit:2241  变换保护次数
        public float GET_MODE_CHANGE_PROTECTION_TIMES()
        {
            return GetFloatDataByAddess(ServerId, 136);
        }
        public CommEnumClass.ModBusReturnResult SET_MODE_CHANGE_PROTECTION_TIMES(float fValue)
        {
            return SetFloatValue(ServerId, 136, fValue);
        }

        //P138 #Bit:2273  持续负载次数
        //[SCPI硬件设置命令]：VOLTage:PROTection:NESTing:TIMes <数值> (次)
        public int GET_CONTINUED_LOAD_TIMES()
        {
            return GetIntDataByAddess(ServerId, 138);
        }
        public CommEnumClass.ModBusReturnResult SET_CONTINUED_LOAD_TIMES(int intValue)
        {
            return SetIntValue(ServerId, 138, intValue);
        }

        //P104 #Bit:513  先加电压还是电流开关
        //[SCPI硬件设置命令]：THANDling:MODE (CC|CV)	
        //配套SCPI命令来使用 电压电流源控制方式：CV=0 先加电压;CC=1 先加电流
        public int GET_OUT_VOLT_CURRENT_FIRST()
        {
            // Per the comment above, 0 applies voltage first and 1 applies current first. Other
            // values are passed through unchecked.
            return GetIntDataByAddess(ServerId, 104);
        }
        public CommEnumClass.ModBusReturnResult SET_OUT_VOLT_CURRENT_FIRST(int intValue)
        {
            return SetIntValue(ServerId, 104, intValue);
        }

        /// <summary>
        /// P184,P185
        /// [系统网络配置命令]：PING 255.255.255.255 
        /// 函数回参：如果发送设置命令成功，返回IP值 
        /// </summary>
        /// <returns></returns>
        public string GET_DEVICE_IPADDRESS()
        {
            // The IP at 184 and the subnet mask at 186 both use the reversed-octet format handled
            // by GET_DEVICE_IP_FORMAT and SET_DEVICE_IP_FORMAT.
            return GET_DEVICE_IP_FORMAT(184);
        }
        /// <summary>
        /// [系统网络配置命令]：PING 255.255.255.255 
        /// 函数回参：如果发送设置命令成功，返回IP值
        /// </summary>
        /// <returns></returns>
        public bool SET_DEVICE_IPADDRESS(string ipAddress)
        {
            return SET_DEVICE_IP_FORMAT(184, ipAddress);
        }
        /// <summary>
        /// 子网掩码:
        /// P186,P187
        /// </summary>
        public string GET_DEVICE_SUBNETMASK()
        {
            return GET_DEVICE_IP_FORMAT(186);
        }
        public bool SET_DEVICE_SUBNETMASK(string ipAddress)
        {
            return SET_DEVICE_IP_FORMAT(186, ipAddress);
        }


        /// <summary>
        /// P190，P191
        /// [系统RS232通讯中配置命令]：SYSTem COMTerm:BAUDrate 9600
        /// 高2位值 0：4800 1: 9600 2: 56000 3: 115200
        /// </summary>
        /// <returns></returns>
        public int GET_DEVICE_SERIALBAUDRATE()
        {
            // Returns the raw code, not a baud rate. The summary above maps codes 0 to 3 to rates,
            // and the setter expects the same code.
            return GetIntDataByAddess(ServerId, 190);
        }
        /// <summary>
        /// [系统RS232通讯中配置命令]：SYSTem COMTerm:BAUDrate 9600
        /// </summary>
        /// <returns></returns>
        public CommEnumClass.ModBusReturnResult SET_DEVICE_SERIALBAUDRATE(int intValue)
        {
            return SetIntValue(ServerId, 190, intValue);
        }


        /// <summary>
        /// P192，P193
        /// [系统RS232通讯中配置命令]：SYSTem COMTerm:PARity ODD
        /// 高2位对应P8_9bit值：0：无 1：奇校验 2：偶校验 	
        /// </summary>
        /// <returns></returns>
        public int GET_DEVICE_SERIAL_VERIFICATION()
        {
            // Returns the raw parity code from 192, as listed in the summary, or -1 on failure.
            return GetIntDataByAddess(ServerId, 192);
        }
        /// <summary>
        /// [系统RS232通讯中配置命令]：SYSTem COMTerm:PARity ODD
        /// </summary>
        /// <returns></returns>
        public CommEnumClass.ModBusReturnResult SET_DEVICE_SERIAL_VERIFICATION(int intValue)
        {
            return SetIntValue(ServerId, 192, intValue);
        }
        /// <summary>
        /// P194，P195
        /// [SCPI系统通讯命令]：SYSTem COMMunte:GPIB:ADDResss
        /// 函数回参：如果发送设置命令成功，返回地址值
        /// </summary>
        /// <returns></returns>
        public int GET_DEVICE_GPIB_ADDRESS()
        {
            // The GPIB address at 194 is a plain int read or written unchanged.
            return GetIntDataByAddess(ServerId, 194);
        }
        /// <summary>
        /// [SCPI系统通讯命令]：SYSTem COMMunte:GPIB:ADDResss
        /// 函数回参：如果发送设置命令成功，返回地址值
        /// </summary>
        /// <returns></returns>
        public CommEnumClass.ModBusReturnResult SET_DEVICE_GPIB_ADDRESS(int intValue)
        {
            return SetIntValue(ServerId, 194, intValue);
        }

        /// <summary>
        /// P196，P197
        /// [系统网络配置命令]：SYStem:COMMunte:TCP:MODE (0|1) 
        /// 函数回参：如果发送设置命令成功，返回模式值
        /// 0或OFF： SCPI
        /// 1或ON：modbus-TCP
        /// </summary>
        /// <returns></returns>
        public int GET_DEVICE_COMMUNICATION_PROTOCOL()
        {
            // 0 selects SCPI and 1 selects Modbus-TCP, per the summary. The value is returned raw.
            return GetIntDataByAddess(ServerId, 196);
        }
        /// <summary>
        /// [系统网络配置命令]：SYStem:COMMunte:TCP:MODE (0|1)
        /// </summary>
        /// <returns></returns>
        public CommEnumClass.ModBusReturnResult SET_DEVICE_COMMUNICATION_PROTOCOL(int intValue)
        {
            return SetIntValue(ServerId, 196, intValue);
        }
        /// <summary>
        /// P198，P199
        /// [SCPI系统通讯命令]：SYSTem COMMunte:MODbus:ADDResss 
        /// 函数回参：如果发送设置命令成功，返回模式值
        /// 值范围：1-255
        /// </summary>
        /// <returns></returns>
        public int GET_DEVICE_MODBUS_ADDRESS()
        {
            // Reads the device's configured Modbus address. ServerId is not updated from it.
            return GetIntDataByAddess(ServerId, 198);
        }
        /// <summary>
        /// [SCPI系统通讯命令]：SYSTem COMMunte:MODbus:ADDResss 
        /// </summary>
        /// <returns></returns>
        public CommEnumClass.ModBusReturnResult SET_DEVICE_MODBUS_ADDRESS(int intValue)
        {
            // Writing a new address does not change ServerId. Later requests still go to the old
            // id until the caller sets ServerId to match.
            return SetIntValue(ServerId, 198, intValue);
        }
        #endregion

        #region  SET___功能参数设置命令

        /// <summary>
        /// 文件编辑，文件序号指定[SCPI硬件设置命令]：TABle:FILE <数值>
        /// </summary>
        /// <param name="fileId"></param>
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_FILE(int fileId)
        {
            // Sequence editing uses registers 248 to 270: file 248, length 250, loops 252, link
            // 254, step 256, then the per-step values 258 to 268. Each wrapper is one independent
            // write, and none of them checks the order of calls.
            return SetIntValue(ServerId, 248, fileId);
        }
        //设置循环次数 [SCPI硬件设置命令]：TABle:LOOPs <数值>
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_LOOPS(int loopTimes)
        {
            return SetIntValue(ServerId, 252, loopTimes);
        }
        //获取循环次数 [SCPI硬件设置命令]：TABle:LOOPs?
        public int GET_SEQ_EDIT_LOOPS()
        {
            return GetIntDataByAddess(ServerId, 252);
        }
        //设置文件利用情况 [SCPI硬件设置命令]：TABle:LINK <数值>
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_LINKFILE(int fileLen)
        {
            return SetIntValue(ServerId, 254, fileLen);
        }
        //获取文件利用情况 [SCPI硬件设置命令]：TABle:LINK <数值>
        public int GET_SEQ_EDIT_LINKFILE()
        {
            return GetIntDataByAddess(ServerId, 254);
        }
        /// <summary>
        /// 设置文件长度[SCPI硬件设置命令]：TABle:LENGth <数值>
        /// </summary>
        /// <param name="fileLen"></param>
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_FILELEN(int fileLen)
        {
            return SetIntValue(ServerId, 250, fileLen);
        }
        /// <summary>
        /// 获取文件长度
        /// </summary>
        /// <returns></returns>
        public int GET_SEQ_EDIT_FILELEN()
        {
            return GetIntDataByAddess(ServerId, 250);
        }
        /// <summary>
        /// 序号指定[SCPI硬件设置命令]：TABle：STEP <数值>
        /// </summary>
        /// <param name="stepValue"></param>
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_STEP(int stepValue)
        {
            // The step index at 256 is written as an int; the step values at 258 to 268 are set by
            // their own wrappers.
            return SetIntValue(ServerId, 256, stepValue);
        }
        /// <summary>
        /// 电压设置[SCPI硬件设置命令]：TABle:VOLT <数值> (Vv)
        /// </summary>
        /// <returns></returns>
        public float GET_SEQ_EDIT_STEP_VOLT()
        {
            return GetFloatDataByAddess(ServerId, 258);
        }
        /// <summary>
        /// 电压设置[SCPI硬件设置命令]：TABle:VOLT <数值> (Vv)
        /// </summary>
        /// <param name="fValue"></param>
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_STEP_VOLT(float fValue)
        {
            return SetFloatValue(ServerId, 258, fValue);
        }

        /// <summary>
        /// 电流设置[SCPI硬件设置命令]：TABle:CURRent <数值> (A)
        /// </summary>
        /// <returns></returns>
        public float GET_SEQ_EDIT_STEP_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 260);
        }
        /// <summary>
        /// 电流设置[SCPI硬件设置命令]：TABle:CURRent <数值> (A)
        /// </summary>
        /// <param name="fValue"></param>
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_STEP_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 260, fValue);
        }

        /// <summary>
        /// 功率设置[SCPI硬件设置命令]：TABle:POWEr <数值> (W)
        /// </summary>
        /// <returns></returns>
        public float GET_SEQ_EDIT_STEP_POWER()
        {
            return GetFloatDataByAddess(ServerId, 262);
        }
        /// <summary>
        /// 功率设置[SCPI硬件设置命令]：TABle:POWEr <数值> (W)
        /// </summary>
        /// <param name="fValue"></param>
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_STEP_POWER(float fValue)
        {
            return SetFloatValue(ServerId, 262, fValue);
        }

        //设置 负载电流
        public float GET_SEQ_EDIT_STEP_LOAD_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 264);
        }
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_STEP_LOAD_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 264, fValue);
        }

        //设置 负载功率
        public float GET_SEQ_EDIT_STEP_LOAD_POWER()
        {
            return GetFloatDataByAddess(ServerId, 266);
        }
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_STEP_LOAD_POWER(float fValue)
        {
            return SetFloatValue(ServerId, 266, fValue);
        }

        /// <summary>
        /// 步进时间设置[SCPI硬件设置命令]：TABle:TIME <数值> (s) 
        /// </summary>
        /// <returns></returns>
        public float GET_SEQ_EDIT_STEP_RUNTIMES()
        {
            return GetFloatDataByAddess(ServerId, 268);
        }
        /// <summary>
        /// 步进时间设置[SCPI硬件设置命令]：TABle:TIME <数值> (s)
        /// </summary>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_STEP_RUNTIMES(float fValue)
        {
            return SetFloatValue(ServerId, 268, fValue);
        }
        //最后 Set 1 保存到文件
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_FILE_SAVE()
        {
            // Writes the fixed value 1. The result code is the only confirmation that the save was
            // accepted.
            return SetIntValue(ServerId, 270, 1);
        }
        //运行指定文件
        public CommEnumClass.ModBusReturnResult SET_SEQ_RUN_FILE(int fileId)
        {
            // The run selection at 272 is written as a file id, and GET_SEQ_RUN_FILE reads the
            // same int back.
            return SetIntValue(ServerId, 272, fileId);
        }
        //运行指定文件
        public int GET_SEQ_RUN_FILE()
        {
            return GetIntDataByAddess(ServerId, 272);
        }
        /// <summary>
        /// 获取运行状态
        /// </summary>
        /// <returns>高16是文件ID，低16是当前执行步骤id</returns>
        public int GET_SEQ_RUN_STATE()
        {
            // Returns the packed int unchanged, or -1 if the read fails.
            return GetIntDataByAddess(ServerId, 274);
        }

        /// <summary>
        /// 获取运行状态 文件ID和 当前执行步骤id
        /// </summary>
        /// <returns>int[0]是文件ID,int[1]当前执行步骤id</returns>
        public int[] GET_SEQ_RUN_SETPINFO()
        {
            try
            {
                // Two slots: file id first, step id second.
                int[] runstate = new int[2];
                int value = GET_SEQ_RUN_STATE();

                // Any negative value gives null, including the -1 failure marker, so a state with
                // the top bit set is also treated as failure.
                if (value >= 0)
                {
                    // The right shift keeps the high 16 bits: 0x00030005 gives file 3.
                    int fileId = value >> 16;
                    runstate[0] = fileId;

                    // Shifting left 16 and then right 16 keeps the low half as a signed value:
                    // 0x00030005 gives step 5, but a low half of 0x8001 gives -32767.
                    int shifted = value << 16;

                    int stepId = shifted >> 16;
                    runstate[1] = stepId;

                    return runstate;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        //写数据块波形数据
        public bool WriteWaveData(byte[] waveBuffer)
        {
            // Sends the buffer as 250-byte blocks, one FC64 write per block, to register numbers
            // counting up from 101. A 600-byte buffer sends blocks to 101 and 102, then a 100-byte
            // remainder to 103. A null buffer throws, since there is no try block.
            int sendcount = waveBuffer.Length / 250;
            byte serverId = ServerId;
            int regAddr = 101;
            // One 250-byte array is reused for every full block. Each pass overwrites all 250
            // entries, so no bytes from the previous block are resent.
            byte[] data = new byte[250];
            if (sendcount > 0)
            {
                for (int i = 0; i < sendcount; i++)
                {
                    for (int j = 0; j < 250; j++)
                    {
                        data[j] = waveBuffer[j + 250 * i];
                    }
                    // Any block that is not acknowledged makes the method return false.
                    if (_modbusObj.SendFc64(serverId, regAddr, data.Length, data) != CommEnumClass.ModBusReturnResult.ModbusReceiveAnalysisSuccess)
                    {
                        return false;
                    }
                    // The register number advances only after a successful write, so each block
                    // goes to its own address.
                    regAddr++;
                }
            }
            // An exact multiple of 250 leaves no remainder, so the method returns true after the
            // full blocks. An empty buffer sends nothing and also returns true.
            int surcount = waveBuffer.Length % 250;
            if (surcount > 0)
            {
                // The tail gets its own array sized to the remainder, so its write carries exactly
                // surcount bytes, not 250.
                data = new byte[surcount];
                for (int i = 0; i < surcount; i++)
                {
                    // The tail starts right after the last full block: for a 600-byte buffer,
                    // indexes 500 to 599.
                    data[i] = waveBuffer[i + 250 * sendcount];
                }
                if (_modbusObj.SendFc64(serverId, regAddr, data.Length, data) == CommEnumClass.ModBusReturnResult.ModbusReceiveAnalysisSuccess)
                {
                    regAddr++;
                }
                else
                {
                    return false;
                }
            }
            // Reaching here means every block, including any remainder, was acknowledged.
            return true;
        }
        /// <summary>
        /// 计算CRC校验
        /// </summary>
        /// <param name="message">报文</param>
        /// <param name="CRC">CRC</param>
        private void GetCRC(byte[] message, ref byte[] CRC)
        {
            // Computes the Modbus CRC-16. The register starts at 0xFFFF and each byte is XORed in.
            // Then, eight times per byte, the register is shifted right and XORed with the
            // reflected polynomial 0xA001 whenever the bit shifted out was 1.
            int len = message.Length;
            uint xda, xdapoly;
            xda = 0xFFFF;
            xdapoly = 0xA001;
            int i, j;
            char flag;
            // The last two bytes of message are skipped, since they are where the CRC is stored. A
            // message of two bytes or fewer leaves xda at 0xFFFF.
            for (i = 0; i < (len - 2); i++)
            {
                xda ^= message[i];
                for (j = 0; j < 8; j++)
                {
                    // flag holds the bit about to be shifted out, which decides whether the
                    // polynomial is applied after the shift.
                    flag = (char)(xda & 0x01);
                    xda >>= 1;

                    // The mask keeps only the low 15 bits after the shift, so the high bit is
                    // clear before the polynomial XOR.
                    xda &= 0x7fff;

                    if (flag == 1)
                    {
                        xda ^= xdapoly;
                    }
                }
            }
            // The low byte goes to CRC[0] and the high byte to CRC[1], the order Modbus frames
            // carry. CRC must have at least two elements.
            CRC[1] = (byte)((xda >> 8) & 0xFF);
            CRC[0] = (byte)(xda & 0xFF);
        }
        /// <summary>
        /// 自定义设备类型保存波形数据
        /// </summary>
        public CommEnumClass.ModBusReturnResult Set_Save_WaveFile()
        {
            try
            {
                //保存波形文件
                int writeregAddr = 300;
                // Writes int 1 to register 300 and returns SetIntValue's code. SetIntValue already
                // converts its own exceptions into a failure code.
                return SetIntValue(ServerId, writeregAddr, 1);
            }
            catch
            {
                return CommEnumClass.ModBusReturnResult.ModbusProtocolSendMessageFilure;
            }
        }
        /// <summary>
        /// 获取FIFO数据
        /// </summary>
        /// <param name="dataLen">获取的数据长度</param>
        /// <param name="voltData">电压值集合</param>
        /// <param name="currentData">电流值集合</param>
        /// <param name="dispData">仪表盘读取值集合</param>
        /// <param name="testResult">测试结果</param>
        /// <returns>成功true 或者失败false</returns>
        public bool GET_FIFO_DATA(ref int dataLen, ref float[] voltData, ref float[] currentData, ref string[] dispData, ref string[] testResult)
        {
            try
            {
                int laddr = 0;
                byte[] data = null;
                // dispData is always replaced with a 12-slot array, but only slots 0 to 9 are
                // filled; slots 10 and 11 stay null.
                dispData = new string[12];
                // One FC68 request at address 0 returns the whole FIFO frame. The parsing below
                // uses fixed byte offsets, and a frame too short for them throws and is caught as
                // false.
                bool bResult = _modbusObj.SendFc68(ServerId, laddr, ref data);
                if (bResult)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        // Fields 0, 1, 8 and 9 are integers and the rest are floats. Field i
                        // occupies bytes 4i+4 to 4i+7, so the ten fields cover bytes 4 to 43.
                        if (i == 0 || i == 1 || i == 8 || i == 9)
                        {
                            int m = 0;
                            // Bytes are combined most significant first: 00 00 01 2C gives 300. A
                            // first byte of 0x80 or more wraps the result to a negative int.
                            m = data[4 * i + 4];
                            m <<= 8;
                            m += data[4 * i + 5];
                            m <<= 8;
                            m += data[4 * i + 6];
                            m <<= 8;
                            m += data[4 * i + 7];
                            dispData[i] = m.ToString();
                        }
                        else
                        {
                            float f = 0;
                            byte[] arr = new byte[4];
                            arr[0] = data[4 * i + 4];
                            arr[1] = data[4 * i + 5];
                            arr[2] = data[4 * i + 6];
                            arr[3] = data[4 * i + 7];
                            // The four bytes are handed to DataConvert.ByteToFloatFIFO in frame
                            // order; the byte order it expects is decided there.
                            f = DataConvert.ByteToFloatFIFO(arr);
                            dispData[i] = f.ToString();
                        }
                    }

                    // Field 1, as decimal text, is decoded by GetTestMode. Only modes 2 and 3 fill
                    // testResult.
                    int testMode = GetTestMode(dispData[1]);

                    // Both branches read the same two big-endian ints, from bytes 52 to 55 and 56
                    // to 59. For any other mode, testResult is left exactly as the caller passed
                    // it.
                    if (testMode == 2)
                    {
                        testResult = new string[2];
                        int resultBat = 0;
                        resultBat = data[52];
                        resultBat <<= 8;
                        resultBat += data[53];
                        resultBat <<= 8;
                        resultBat += data[54];
                        resultBat <<= 8;
                        resultBat += data[55];
                        testResult[0] = resultBat.ToString();

                        resultBat = data[56];
                        resultBat <<= 8;
                        resultBat += data[57];
                        resultBat <<= 8;
                        resultBat += data[58];
                        resultBat <<= 8;
                        resultBat += data[59];
                        testResult[1] = resultBat.ToString();
                    }
                    else if (testMode == 3)
                    {
                        testResult = new string[2];
                        int resultBat = 0;
                        resultBat = data[52];
                        resultBat <<= 8;
                        resultBat += data[53];
                        resultBat <<= 8;
                        resultBat += data[54];
                        resultBat <<= 8;
                        resultBat += data[55];
                        testResult[0] = resultBat.ToString();

                        resultBat = data[56];
                        resultBat <<= 8;
                        resultBat += data[57];
                        resultBat <<= 8;
                        resultBat += data[58];
                        resultBat <<= 8;
                        resultBat += data[59];
                        testResult[1] = resultBat.ToString();
                    }
                    // The sample count comes from bytes 84 to 87, big-endian, and is handed back
                    // to the caller; the loop below does not use it.
                    dataLen = data[84];
                    dataLen = dataLen << 8;
                    dataLen = dataLen + data[85];
                    dataLen = dataLen << 8;
                    dataLen = dataLen + data[86];
                    dataLen = dataLen << 8;
                    dataLen = dataLen + data[87];
                    // Samples start at byte 88, eight bytes each, voltage first and then current.
                    // The count comes from the frame length: a 168-byte frame yields (168 − 88) /
                    // 8 = 10 pairs, and trailing bytes short of eight are dropped.
                    for (int i = 0; i < (data.Length - 88) / 8; i++)
                    {
                        byte[] tempData = new byte[4];
                        byte[] tempDataAss = new byte[4];
                        tempData[0] = data[8 * i + 88];
                        tempData[1] = data[8 * i + 89];
                        tempData[2] = data[8 * i + 90];
                        tempData[3] = data[8 * i + 91];
                        // voltData and currentData are not allocated here. If the caller's arrays
                        // are shorter than the sample count, the IndexOutOfRangeException is
                        // caught and false is returned with the arrays partly filled.
                        voltData[i] = DataConvert.ByteToFloatFIFO(tempData);
                        tempDataAss[0] = data[8 * i + 92];
                        tempDataAss[1] = data[8 * i + 93];
                        tempDataAss[2] = data[8 * i + 94];
                        tempDataAss[3] = data[8 * i + 95];
                        currentData[i] = DataConvert.ByteToFloatFIFO(tempDataAss);
                    }

                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取实验模式
        /// </summary>
        /// <param name="regData">10进制字符串数值</param>
        /// <returns>模式</returns>
        private int GetTestMode(string regData)
        {
            string inStr = regData;
            // Same conversion as GET_DEVICE_OUTPUT_STATE: the decimal text becomes a 32-character
            // base-2 string with bit 0 last.
            string strB = DataConvert.ConvertString(inStr, 10, 2);
            if (strB.Length > 32)
            {
                strB = strB.Substring(strB.Length - 16, 16);
            }
            strB = DataConvert.PatingStr(strB, 32);
            // Substring(Length − 9, 5) takes bits 8 down to 4 and reads them as a base-2 number. A
            // register value of 32 (binary 100000) gives 00010, which is mode 2. Text that cannot
            // be parsed throws, and GET_FIFO_DATA's catch turns that into false.
            int testMode = int.Parse(DataConvert.ConvertString(strB.Substring(strB.Length - 9, 5), 2, 10));
            return testMode;
        }
        #endregion

        #region  GET___读取数据区间设置命令

        public float[] GET_VI_VOLT_RANGER()
        {
            // Returns the FC65 pair for register 82, the address GET_VI_VOLT reads, or null on
            // failure.
            return GetRegsiterRanger(82);
        }

        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_VI_CURRENT_RANGER()
        {
            return GetRegsiterRanger(84);
        }

        //[SCPI硬件设置命令]：MIN/MAX 
        public float[] GET_VI_LOAD_CURRENT_RANGER()
        {
            return GetRegsiterRanger(86);
        }
        //[SCPI硬件设置命令]：MIN/MAX 
        public float[] GET_VI_POWER_RANGER()
        {
            return GetRegsiterRanger(88);
        }
        //[SCPI硬件设置命令]：MIN/MAX 
        public float[] GET_VI_LOAD_POWER_RANGER()
        {
            return GetRegsiterRanger(90);
        }
        //[SCPI硬件设置命令]：MIN/MAX 
        public float[] GET_VI_VOLT_UPSLOPE_RANGER()
        {
            return GetRegsiterRanger(92);
        }
        //[SCPI硬件设置命令]：MIN/MAX 
        public float[] GET_VI_VOLT_DOWNSLOPE_RANGER()
        {
            return GetRegsiterRanger(94);
        }
        //[SCPI硬件设置命令]：MIN/MAX 
        public float[] GET_VI_CURRENT_UPSLOPE_RANGER()
        {
            return GetRegsiterRanger(96);
        }
        //[SCPI硬件设置命令]：MIN/MAX 
        public float[] GET_VI_LOAD_CURRENT_DOWNSLOPE_RANGER()
        {
            // The load current slopes use 102 for down and 100 for up, the same addresses as their
            // getters and setters.
            return GetRegsiterRanger(102);
        }
        //[SCPI硬件设置命令]：MIN/MAX 
        public float[] GET_VI_LOAD_CURRENT_UPSLOPE_RANGER()
        {
            return GetRegsiterRanger(100);
        }
        //[SCPI硬件设置命令]：MIN/MAX 
        public float[] GET_VI_CURRENT_DOWNSLOPE_RANGER()
        {
            return GetRegsiterRanger(98);
        }

        //[SCPI硬件设置命令]：MIN/MAX

        public float[] GET_OVERVOLTAGE_PROTECTION_RANGER()
        {
            return GetRegsiterRanger(124);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_OVERCURRENT_PROTECTION_RANGER()
        {
            return GetRegsiterRanger(126);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_OVERPOWER_PROTECTION_RANGER()
        {
            return GetRegsiterRanger(128);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_LOWVOLTAGE_PROTECTION_RANGER()
        {
            return GetRegsiterRanger(130);
        }
        //[SCPI硬件设置命令]：MIN/MAX	
        public float[] GET_MODE_CHANGE_PROTECTION_TIMES_RANGER()
        {
            return GetRegsiterRanger(136);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_CONTINUED_LOAD_TIMES_RANGER()
        {
            return GetRegsiterRanger(138);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_CR_MAX_VOLT_RANGER()
        {
            return GetRegsiterRanger(234);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_CR_MAX_CURRENT_RANGER()
        {
            return GetRegsiterRanger(236);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_CR_MAX_LOAD_CURRENT_RANGER()
        {
            return GetRegsiterRanger(242);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_CR_MAX_POWER_RANGER()
        {
            return GetRegsiterRanger(238);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_CR_MAX_LOAD_POWER_RANGER()
        {
            return GetRegsiterRanger(244);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_CR_MAX_RISE_RANGER()
        {
            return GetRegsiterRanger(240);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_CR_MAX_LOAD_RISE_RANGER()
        {
            return GetRegsiterRanger(246);
        }

        public float[] GET_RAMP_VOLT_A__RANGE()
        {
            return GetRegsiterRanger(304);
        }

        public float[] GET_RAMP_VOLT_B_RANGE()
        {
            return GetRegsiterRanger(306);
        }

        public float[] GET_RAMP_VOLT_C_RANGE()
        {
            return GetRegsiterRanger(308);
        }

        public float[] GET_RAMP_SLOPE_AB_RANGE()
        {
            return GetRegsiterRanger(310);
        }

        public float[] GET_RAMP_SLOPE_BC_RANGE()
        {
            return GetRegsiterRanger(312);
        }

        public float[] GET_RAMP_CURRENT_RANGE()
        {
            return GetRegsiterRanger(314);
        }

        public float[] GET_RAMP_POWER_RANGE()
        {
            return GetRegsiterRanger(316);
        }

        public float[] GET_CHARGE_CHAR_VOLT_RANGE()
        {
            return GetRegsiterRanger(276);
        }

        public float[] GET_CHARGE_CHAR_CURRENT_RANGE()
        {
            return GetRegsiterRanger(278);
        }

        public float[] GET_CHARGE_STOP_VOLT_RANGE()
        {
            return GetRegsiterRanger(282);
        }

        public float[] GET_CHARGE_STOP_CURRENT_RANGE()
        {
            return GetRegsiterRanger(284);
        }

        public float[] GET_CHARGE_STOP_QUANTITY_RANGE()
        {
            return GetRegsiterRanger(286);
        }

        /// <summary>
        /// The stop-times registers are ints, so their ranges come from GetIntRegsiterRanger as
        /// int[].
        /// </summary>
        public int[] GET_CHARGE_STOP_TIMES_RANGE()
        {
            return GetIntRegsiterRanger(288);
        }

        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_DISCH_CURRENT_RANGER()
        {
            return GetRegsiterRanger(292);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_DISCH_POWER_RANGER()
        {
            return GetRegsiterRanger(296);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_DISCH_STOP_VOLT_RANGER()
        {
            return GetRegsiterRanger(298);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public float[] GET_DISCH_STOP_QUANTITY_RANGER()
        {
            return GetRegsiterRanger(300);
        }
        //[SCPI硬件设置命令]：MIN/MAX
        public int[] GET_DISCH_STOP_TIMES_RANGER()
        {
            return GetIntRegsiterRanger(302);
        }

        #endregion

        //3.5 光伏板测试项
        //P332 #Bit:10241 文件指定
        public int GET_PV_EDIT_FILEID()
        {
            // The PV settings use 332 to 360: 332 is the file id, 334 and 336 are floats, 338 and
            // 340 are int options, 342 saves, 344 runs, 346 to 352 are floats with ranges, 356 is
            // the run mode, 358 is a float and 360 is an int.
            return GetIntDataByAddess(ServerId, 332);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_EDIT_FILEID(int fValue)
        {
            return SetIntValue(ServerId, 332, fValue);
        }

        //P334 #Bit:10273 最大输出功率    	
        public float GET_PV_MAX_POWER()
        {
            return GetFloatDataByAddess(ServerId, 334);
        }

        public float[] GET_PV_MAX_POWER_RANGER()
        {
            return GetRegsiterRanger(334);
        }

        public CommEnumClass.ModBusReturnResult SET_PV_MAX_POWER(float fValue)
        {
            return SetFloatValue(ServerId, 334, fValue);
        }

        //P336 #Bit:10305 MPP电压
        public float GET_PV_MAX_POWER_VOLT()
        {
            // The float at 336 has its limits read by GET_PV_MAX_POWER_VOLT_RANGER from the same
            // address.
            return GetFloatDataByAddess(ServerId, 336);
        }

        public float[] GET_PV_MAX_POWER_VOLT_RANGER()
        {
            return GetRegsiterRanger(336);
        }

        public CommEnumClass.ModBusReturnResult SET_PV_MAX_POWER_VOLT(float fValue)
        {
            return SetFloatValue(ServerId, 336, fValue);
        }

        //P338 #Bit:10337 曲线填充因子(0:标准;1:高级;2:专家) 
        public int GET_PV_CURVE_STATUTE()
        {
            // Register 338 is read and written as a raw int option code.
            return GetIntDataByAddess(ServerId, 338);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_CURVE_STATUTE(int fValue)
        {
            return SetIntValue(ServerId, 338, fValue);
        }
        //P340 #Bit:10369 曲线形状(0:自动;1:自定义)

        public int GET_PV_FILL_FACTOR()
        {
            return GetIntDataByAddess(ServerId, 340);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_FILL_FACTOR(int fValue)
        {
            return SetIntValue(ServerId, 340, fValue);
        }

        //保存文件
        public CommEnumClass.ModBusReturnResult SET_PV_FILE_SAVE()
        {
            // Writes the fixed value 1 to 342 and returns the helper's code.
            return SetIntValue(ServerId, 342, 1);
        }
        //运行文件
        public CommEnumClass.ModBusReturnResult SET_PV_RUN_FILE(int fValue)
        {
            // Takes the file id to run at 344. Unlike SET_PV_FILE_SAVE, the value comes from the
            // caller.
            return SetIntValue(ServerId, 344, fValue);
        }

        //P346 #Bit:10497 开路电压
        public float GET_PV_CUSTOM_OPENCIRCUIT_VOLEAGE()
        {
            return GetFloatDataByAddess(ServerId, 346);
        }
        public float[] GET_PV_CUSTOM_OPENCIRCUIT_VOLEAGE_RANGE()
        {
            return GetRegsiterRanger(346);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_CUSTOM_OPENCIRCUIT_VOLEAGE(float fValue)
        {
            return SetFloatValue(ServerId, 346, fValue);
        }

        //P348 #Bit:10529 最大功率点电流
        public float GET_PV_CUSTOM_MAX_POWER_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 348);
        }
        public float[] GET_PV_CUSTOM_MAX_POWER_CURRENT_RANGE()
        {
            return GetRegsiterRanger(348);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_CUSTOM_MAX_POWER_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 348, fValue);
        }

        //P350 #Bit:10561 最大功率点电压
        public float GET_PV_CUSTOM_MAX_POWER_VOLEAGE()
        {
            return GetFloatDataByAddess(ServerId, 350);
        }
        public float[] GET_PV_CUSTOM_MAX_POWER_VOLEAGE_RANGE()
        {
            return GetRegsiterRanger(350);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_CUSTOM_MAX_POWER_VOLEAGE(float fValue)
        {
            return SetFloatValue(ServerId, 350, fValue);
        }

        //P352 #Bit:10593 短路电流
        public float GET_PV_CUSTOM_SHORT_CURRENT()
        {
            return GetFloatDataByAddess(ServerId, 352);
        }
        public float[] GET_PV_CUSTOM_SHORT_CURRENT_RANGE()
        {
            return GetRegsiterRanger(352);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_CUSTOM_SHORT_CURRENT(float fValue)
        {
            return SetFloatValue(ServerId, 352, fValue);
        }

        //P356 #Bit:10689 运行模式
        public int GET_PV_RUN_MODE()
        {
            return GetIntDataByAddess(ServerId, 356);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_RUN_MODE(int fValue)
        {
            return SetIntValue(ServerId, 356, fValue);
        }

        //P358 #Bit:10721 运行电池测试最大电压
        public float GET_PV_RUN_MAX_VOLTAGE()
        {
            return GetFloatDataByAddess(ServerId, 358);
        }
        public float[] GET_PV_RUN_MAX_VOLTAGE_RANGE()
        {
            return GetRegsiterRanger(358);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_RUN_MAX_VOLTAGE(float fValue)
        {
            return SetFloatValue(ServerId, 358, fValue);
        }

        //P360 #Bit:10753 滤波速度
        public int GET_PV_FITERING_SPEED()
        {
            return GetIntDataByAddess(ServerId, 360);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_FITERING_SPEED(int fValue)
        {
            return SetIntValue(ServerId, 360, fValue);
        }

        //写数据块波形数据
        public bool Write_PV_WaveData(byte[] waveBuffer)
        {
            // Same block splitting as WriteWaveData, but the first block goes to 1001 instead of
            // 101.
            int sendcount = waveBuffer.Length / 250;
            byte serverId = ServerId;
            // A 260-byte buffer sends 250 bytes to 1001 and its 10-byte tail to 1002.
            int regAddr = 1001;
            byte[] data = new byte[250];
            if (sendcount > 0)
            {
                for (int i = 0; i < sendcount; i++)
                {
                    for (int j = 0; j < 250; j++)
                    {
                        data[j] = waveBuffer[j + 250 * i];
                    }
                    if (_modbusObj.SendFc64(serverId, regAddr, data.Length, data) != CommEnumClass.ModBusReturnResult.ModbusReceiveAnalysisSuccess)
                    {
                        return false;
                    }
                    regAddr++;
                }
            }
            int surcount = waveBuffer.Length % 250;
            if (surcount > 0)
            {
                data = new byte[surcount];
                for (int i = 0; i < surcount; i++)
                {
                    data[i] = waveBuffer[i + 250 * sendcount];
                }
                if (_modbusObj.SendFc64(serverId, regAddr, data.Length, data) == CommEnumClass.ModBusReturnResult.ModbusReceiveAnalysisSuccess)
                {
                    regAddr++;
                }
                else
                {
                    return false;
                }
            }

            return true;

        }
        /// <summary>
        /// 光伏板波形表刷新
        /// </summary>
        /// <returns></returns>
        public CommEnumClass.ModBusReturnResult SET_VI_WAVE_TABLE()
        {
            // Writes 2 to 356, the PV run-mode register, so it is the same request as
            // SET_PV_RUN_MODE(2).
            return SetIntValue(ServerId, 356, 2);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_WAVE_TABLE_Refesh()
        {
            // Same request as SET_VI_WAVE_ON: int 1 at 354.
            return SetIntValue(ServerId, 354, 1);
        }

        #region 3.6电池充放电模型编辑/运行命令
        #region 读取命令

        //P364 #Bit:12289 基本编辑模式特征文件序号
        public int GET_BASI_EDIT_FRATURES_FILEID()
        {
            // Battery-model editing uses 364 to 384. File id, point count and point index are ints
            // at 364 to 368, per-point values are floats at 370 to 374, pack limits are at 376 and
            // 378, and the parallel and series counts are at 380 and 382.
            return GetIntDataByAddess(ServerId, 364);
        }
        //P364 #Bit:12289 基本编辑模式特征文件序号
        public CommEnumClass.ModBusReturnResult SET_BASI_EDIT_FRATURES_FILEID(int fValue)
        {
            return SetIntValue(ServerId, 364, fValue);
        }

        //P366 #Bit:12321 基本编辑模式特征点个数
        public int GET_BASI_EDIT_FRATURES_POINT()
        {
            return GetIntDataByAddess(ServerId, 366);
        }
        //P366 #Bit:12321 基本编辑模式特征点个数
        public CommEnumClass.ModBusReturnResult SET_BASI_EDIT_FRATURES_POINT(int fValue)
        {
            return SetIntValue(ServerId, 366, fValue);
        }

        //P368 #Bit:12353 特征点的特征序号
        public int GET_BASI_EDIT_FRATURES_POINT_STEP()
        {
            return GetIntDataByAddess(ServerId, 368);
        }
        //P368 #Bit:12353 特征点的特征序号
        public CommEnumClass.ModBusReturnResult SET_BASI_EDIT_FRATURES_POINT_STEP(int fValue)
        {
            return SetIntValue(ServerId, 368, fValue);
        }

        //P370 #Bit:12385 单个电池特征容量
        public float GET_BASI_EDIT_FRATURES_POINT_STEP_CELL_CAPACITY()
        {
            return GetFloatDataByAddess(ServerId, 370);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_EDIT_FRATURES_POINT_STEP_CELL_CAPACITY(float fValue)
        {
            return SetFloatValue(ServerId, 370, fValue);
        }

        //P372 #Bit:12417 单个电池特征电压
        public float GET_BASI_EDIT_FRATURES_POINT_STEP_CELL_VOLT()
        {
            return GetFloatDataByAddess(ServerId, 372);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_EDIT_FRATURES_POINT_STEP_CELL_VOLT(float fValue)
        {
            return SetFloatValue(ServerId, 372, fValue);
        }

        //P374 #Bit:12449 单个电池电压变化速率
        public float GET_BASI_EDIT_FRATURES_POINT_STEP_CELL_RISE()
        {
            return GetFloatDataByAddess(ServerId, 374);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_EDIT_FRATURES_POINT_STEP_CELL_RISE(float fValue)
        {
            return SetFloatValue(ServerId, 374, fValue);
        }

        //P376 #Bit:12481 最大输出电流	
        public float GET_BASI_EDIT_FRATURES_COREPACKAGE_OUTPUTCURRENT_LIMIT()
        {
            // The pack current limits at 376 and 378 are floats sent and read unchanged.
            return GetFloatDataByAddess(ServerId, 376);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_EDIT_FRATURES_COREPACKAGE_OUTPUTCURRENT_LIMIT(float fValue)
        {
            return SetFloatValue(ServerId, 376, fValue);
        }

        //P378 #Bit:12513 最大输入电流
        public float GET_BASI_EDIT_FRATURES_COREPACKAGE_INPUTCURRENT_LIMIT()
        {
            return GetFloatDataByAddess(ServerId, 378);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_EDIT_FRATURES_COREPACKAGE_INPUTCURRENT_LIMIT(float fValue)
        {
            return SetFloatValue(ServerId, 378, fValue);
        }

        //P380 #Bit:12545 并联节数
        public int GET_BASI_EDIT_FRATURES_COREPACKAGE_PARALLEL_NUMBER()
        {
            // The parallel and series counts are ints; no range check is made before writing.
            return GetIntDataByAddess(ServerId, 380);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_EDIT_FRATURES_COREPACKAGE_PARALLEL_NUMBER(int fValue)
        {
            return SetIntValue(ServerId, 380, fValue);
        }

        //P382 #Bit:12577 串联节数
        public int GET_BASI_EDIT_FRATURES_COREPACKAGE_SERIES_NUMBER()
        {
            return GetIntDataByAddess(ServerId, 382);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_EDIT_FRATURES_COREPACKAGE_SERIES_NUMBER(int fValue)
        {
            return SetIntValue(ServerId, 382, fValue);
        }


        //P384 #Bit:12609 保存特征数据的ID值
        public float GET_BASI_EDIT_FRATURES_SAVE_FILEID()
        {
            // Read as an int and widened to float, so a failure comes back as -1.0.
            return GetIntDataByAddess(ServerId, 384);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_EDIT_FRATURES_SAVE_FILEID(int fValue)
        {
            return SetIntValue(ServerId, 384, fValue);
        }

        //P386 #Bit:12641 运行文件序号
        public int GET_BASI_RUN_FILEID()
        {
            // Run settings occupy 386 to 394: the file id and the initial-condition option are
            // ints, and the initial SOC, capacity and voltage are floats.
            return GetIntDataByAddess(ServerId, 386);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_RUN_FILEID(int fValue)
        {
            return SetIntValue(ServerId, 386, fValue);
        }


        //P388 #Bit:12673 运行初始条件选项_读取
        public int GET_BASI_RUN_INITIAL_CONDITION_OPTIONS()
        {
            // The option code at 388 is returned raw, or -1 on failure.
            return GetIntDataByAddess(ServerId, 388);
        }

        public CommEnumClass.ModBusReturnResult SET_BASI_RUN_INITIAL_CONDITION_OPTIONS(int fValue)
        {
            return SetIntValue(ServerId, 388, fValue);
        }


        //P390 #Bit:12705 运行初始SOC_读取
        public float GET_BASI_RUN_INITIAL_SOC()
        {
            return GetFloatDataByAddess(ServerId, 390);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_RUN_INITIAL_SOC(float fValue)
        {
            return SetFloatValue(ServerId, 390, fValue);
        }
        /// <summary>
        /// Returns the FC65 range pair for 390, max first, or null.
        /// </summary>
        public float[] GET_BASI_RUN_INITIAL_SOC_MAX()
        {
            return GetRegsiterRanger(390);
        }


        //P392 #Bit:12737 运行初始容量_读取
        public float GET_BASI_RUN_INITIAL_CAPACITY()
        {
            return GetFloatDataByAddess(ServerId, 392);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_RUN_INITIAL_CAPACITY(float fValue)
        {
            return SetFloatValue(ServerId, 392, fValue);
        }
        public float[] GET_BASI_RUN_INITIAL_CAPACITY_MAX()
        {
            return GetRegsiterRanger(392);
        }
        //P394 #Bit:12769 运行初始电压_读取
        public float GET_BASI_RUN_INITIAL_VOLT()
        {
            return GetFloatDataByAddess(ServerId, 394);
        }
        public CommEnumClass.ModBusReturnResult SET_BASI_RUN_INITIAL_VOLT(float fValue)
        {
            return SetFloatValue(ServerId, 394, fValue);
        }

        public float[] GET_BASI_RUN_INITIAL_VOLT_MAX()
        {
            return GetRegsiterRanger(394);
        }

        //P396 #Bit:12801 运行显示SOC
        public float[] GET_BASI_DISPLAY()
        {
            // Reads three floats starting at 396 in one request and returns null on failure.
            return GetFloatDatasByAddess(396, 3);
        }

        public float GET_BASI_DISPLAY_SOC()
        {
            // GET_BASI_DISPLAY_SOC, _CAPACITY and _RISE read 396, 398 and 400 one request at a
            // time; each returns -1.0 on failure.
            return GetFloatDataByAddess(ServerId, 396);
        }
        //P398 #Bit:12833 运行显示容量
        public float GET_BASI_DISPLAY_CAPACITY()
        {
            return GetFloatDataByAddess(ServerId, 398);
        }
        //P400 #Bit:12865 运行显示电压
        public float GET_BASI_DISPLAY_RISE()
        {
            return GetFloatDataByAddess(ServerId, 400);
        }
        #endregion
        #endregion
    }
}
