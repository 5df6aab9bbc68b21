/*
 * Controls an instrument over Modbus through one helper object that is chosen at runtime, with
 * each device setting exposed as a get or set method tied to a fixed register address. Callers
 * pick the transport with SetConnType, set EnableDebugLog and ServerId, and then call OpenConn or
 * OpenConn2. Every later call goes through the single helper field and addresses the unit named by
 * ServerId. Most scalar reads and writes pass through a few private helpers. Each of these pauses
 * 10 ms, sends one function-code request, and turns a failure into -1, -1f, null or a result code
 * instead of throwing. The bulk paths upload wave data in 250-byte chunks and decode a FIFO block
 * of status fields followed by voltage/current sample pairs.
 */
using System;
using System.Threading;

namespace Zalterel.Power.ProductManagementPlatform.MELRIRO
{
    /// <summary>
    /// Most public members report failure through a sentinel instead of an exception.
    /// EXEC_SCPI_COMMAND, GetRadioData, WriteWaveData and Write_PV_WaveData are the exceptions:
    /// they call the helper outside any try block, so errors there, including a null helper, reach
    /// the caller.
    /// </summary>
    public class JALVODEXWapper
    {
        /// <summary>
        /// This field is null until SetConnType runs and becomes null again after FreeObject.
        /// OpenConn and OpenConn2 return false while it is null. The register helpers only cope
        /// with a null here because their catch blocks absorb the NullReferenceException and return
        /// their failure value.
        /// </summary>
        private Zalterel.Power.ProductManagementPlatform.MELRIRO.IModbusHelper _modbusObj;
        /// <summary>
        /// This flag is copied into the helper's EnableLog only inside OpenConn and OpenConn2.
        /// Changing it after opening therefore affects only the logging in SetIntValue and
        /// SetFloatValue, which read it at call time, and not the helper's own setting.
        /// </summary>
        public bool EnableDebugLog;
        /// <summary>
        /// This is the Modbus unit id placed in every request. It is read at each call, so changing
        /// it sends later calls to another unit without reopening. OpenConn's verification read
        /// already uses it, so it must be set before OpenConn.
        /// </summary>
        public byte ServerId;

        /// <summary>
        /// A cType of 0 selects ModbusSPHelper; any other value, negatives included, selects
        /// ModbusUDPHelper. An existing helper is overwritten without Close being called on it, so
        /// DisConnection should come first when switching transport. The method returns false only
        /// when a constructor throws.
        /// </summary>
        public bool SetConnType(int cType)
        {
            try
            {
               if(cType==0)
               {
                   this._modbusObj = new ModbusSPHelper();
               }
               else
               {
                   this._modbusObj = new ModbusUDPHelper();
               }
               return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Success needs two things: Open must succeed, and the state register at address 8 must
        /// then be readable. A device whose register 8 really holds -1 is reported as a failure,
        /// because -1 is also the read-failure sentinel. When that verification read fails, the
        /// helper is left open and this method does not close it.
        /// </summary>
        public bool OpenConn(string localIp, int localPort, string remoteIp, int remotePort)
        {
            try
            {
                if (this._modbusObj == null)
                {
                    return false;
                }
                // The flag is pushed to the helper before Open is called. This and the matching
                // line in OpenConn2 are the only places where the two values are kept in step.
                this._modbusObj.EnableLog = this.EnableDebugLog;
                if (this._modbusObj.Open(localIp, localPort, remoteIp, remotePort))
                {
                    return this.GET_STATE_REGSITER1() != -1;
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
        /// This works like OpenConn but does not verify through a register read. It sends the SCPI
        /// identification query "*IDN? " and discards that result, so true means only that Open
        /// succeeded. Unlike OpenConn, an exception from the query ends in the catch and gives
        /// false.
        /// </summary>
        public bool OpenConn2(string localIp, int localPort, string remoteIp, int remotePort)
        {
            try
            {
                if (this._modbusObj == null)
                {
                    return false;
                }
                this._modbusObj.EnableLog = this.EnableDebugLog;
                if (this._modbusObj.Open(localIp, localPort, remoteIp, remotePort))
                {
                    this.EXEC_SCPI_COMMAND("*IDN? ");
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
        /// The helper is closed but the reference is kept, so OpenConn can reopen the same helper
        /// later without calling SetConnType again. Any exception from Close is swallowed, so this
        /// method never reports failure.
        /// </summary>
        public void DisConnection()
        {
            try
            {
                if (this._modbusObj != null)
                {
                    this._modbusObj.Close();
                }
            }
            catch
            {
 
            }
        }
        /// <summary>
        /// The reference is dropped without calling Close; call DisConnection first if the
        /// connection may still be open. Afterwards, SetConnType must run again before OpenConn can
        /// return true.
        /// </summary>
        public void FreeObject()
        {
            this._modbusObj = null;
        }
        /// <summary>
        /// The command goes straight to the helper, with no null check, no pause and no try block.
        /// With no helper set, this throws NullReferenceException to the caller.
        /// </summary>
        public bool EXEC_SCPI_COMMAND(string cmd)
        {
            return this._modbusObj.SendScpiCommand(cmd);
        }
        //private methods==================================================================================
        
        #region set values

        private CommEnumClass.ModBusReturnResult SetIntValue(byte sid,int add, int value)
        {
            // This writes one value through function code 16 using a one-element buffer. The
            // starting value MBS_EXCEPTION is overwritten on every path: by the helper's return
            // value, or by MBS_ACCESS_ERROR when an exception is caught, for example when the
            // helper is null.
            CommEnumClass.ModBusReturnResult result = CommEnumClass.ModBusReturnResult.MBS_EXCEPTION;
            try
            {
                int[] buffer = new int[1];
                buffer[0] = value;
                // The 10 ms pause runs before each scalar request here and in the read helpers. A
                // batch of such calls therefore costs at least 10 ms each plus the round trip; for
                // example, 30 settings written one after another take at least 300 ms.
                System.Threading.Thread.Sleep(10);
                result = this._modbusObj.SendFc16(sid, add, 1, buffer);
            }
            catch (System.Exception ex)
            {
                result = CommEnumClass.ModBusReturnResult.MBS_ACCESS_ERROR;
                // Logging here depends on this class's own EnableDebugLog, read at call time, and
                // not on the value copied into the helper when the connection was opened.
                if (this.EnableDebugLog)
                {
                    Logger.WriteLog(string.Format("写整型寄存器,异常信息:{0}", ex.Message));
                }
            }
            return result;
        }
        /// <summary>
        /// This mirrors SetIntValue, but the float[] buffer makes the helper's float overload of
        /// SendFc16 handle the encoding. Despite its name, arrayVlues is a single value.
        /// </summary>
        private CommEnumClass.ModBusReturnResult SetFloatValue(byte sid,int add, float arrayVlues)
        {
            CommEnumClass.ModBusReturnResult result = CommEnumClass.ModBusReturnResult.MBS_EXCEPTION;
            try
            {
                float[] buffer = new float[1];
                buffer[0] = arrayVlues;
                System.Threading.Thread.Sleep(10);
                result = this._modbusObj.SendFc16(sid, add, 1, buffer);
            }
            catch (System.Exception ex)
            {
                result = CommEnumClass.ModBusReturnResult.MBS_ACCESS_ERROR;
                if (this.EnableDebugLog)
                {
                    Logger.WriteLog(string.Format("写浮点型寄存器,异常信息:{0}", ex.Message));
                }
            }
            return result;
        }
        #endregion

        #region
        /// <summary>
        /// One value is read with function code 3. Both a non-ACK result and any exception give -1,
        /// so a caller cannot tell a failed read from a register that holds -1. Exception messages
        /// go to the console rather than Logger, whatever EnableDebugLog is set to.
        /// </summary>
        private int GetIntDataByAddess(byte sid, int  regAddress)
        {
            try
            {
                int[] intFormat = new int[1];
                System.Threading.Thread.Sleep(10);
                if (this._modbusObj.SendFc3(sid, regAddress, 1, ref intFormat) == CommEnumClass.ModBusReturnResult.MBS_ACK)
                {
                    return intFormat[0];
                }
                else
                {
                    return -1;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// This is the float counterpart of GetIntDataByAddess. Failure gives -1f, which cannot be
        /// told apart from a setting that really reads -1.0, and exceptions are written to the
        /// console.
        /// </summary>
        private float GetFloatDataByAddess(byte sid,int regAddress)
        {
            try
            {
                float[] datas = new float[1];
                System.Threading.Thread.Sleep(10);
                if (this._modbusObj.SendFc3(sid, regAddress, 1, ref datas) == CommEnumClass.ModBusReturnResult.MBS_ACK)
                {
                    return datas[0];
                }
                else
                {
                    return -1f;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return -1f;
            }
        }
        /// <summary>
        /// Unlike the single reads, this uses ServerId instead of taking a unit id. The number
        /// argument sets both the array length and the count sent to SendFc3; for example, 5
        /// allocates float[5]. Failure returns null instead of -1f, so callers must check for null.
        /// </summary>
        private float[] GetFloatDatasByAddess(int regAddress, int number)
        {
            try
            {
                float[] datas = new float[number];
                System.Threading.Thread.Sleep(10);
                CommEnumClass.ModBusReturnResult reuslt = this._modbusObj.SendFc3(this.ServerId, regAddress, number, ref datas);
                if (reuslt == CommEnumClass.ModBusReturnResult.MBS_ACK)
                {
                    return datas;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Function code 65 fills a two-float buffer for the given address on the ServerId unit.
        /// The result is null on a negative reply or an exception. The ranger getters further down
        /// pass the same addresses their get/set pairs use.
        /// </summary>
        public float[] GetRegsiterRanger(int regAddress)
        {
            try
            {
                float[] rangerBuffer = new float[2];
                System.Threading.Thread.Sleep(10);
                if (this._modbusObj.SendFc65(this.ServerId, regAddress, ref rangerBuffer))
                {
                    return rangerBuffer;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// This is the integer form of GetRegsiterRanger. The class uses it only for addresses it
        /// reads as integers elsewhere, namely 222 and 332.
        /// </summary>
        public int[] GetIntRegsiterRanger(int regAddress)
        {
            try
            {
                int[] rangerBuffer = new int[2];
                System.Threading.Thread.Sleep(10);
                if (this._modbusObj.SendFc65(this.ServerId, regAddress, ref rangerBuffer))
                {
                    return rangerBuffer;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Function code 66 returns a text block for a block index. get_data starts as string.Empty
        /// and is filled by the helper. Failure returns null, so null, not an empty string, signals
        /// a failed read.
        /// </summary>
        private string Get_Block_Data(byte sid, int regAddress)
        {
            try
            {
                string get_data = string.Empty;
                System.Threading.Thread.Sleep(10);
                if (this._modbusObj.SendFc66(sid, regAddress, ref get_data))
                {
                    return get_data;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// The buffer holds number*4 bytes, for example 12 bytes for number 3, while the count
        /// passed to SendFc3 is number itself. Failure returns null.
        /// </summary>
        private byte[] GetByteDatasByAddess(int regAddress, int number)
        {
            try
            {
                byte[] datas = new byte[number * 4];
                System.Threading.Thread.Sleep(10);
                CommEnumClass.ModBusReturnResult reuslt = this._modbusObj.SendFc3(this.ServerId, regAddress, number, ref datas);
                if (reuslt == CommEnumClass.ModBusReturnResult.MBS_ACK)
                {
                    return datas;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// This turns dotted text into four integers, stores them in reverse order, and writes them
        /// with SendFcWriteAddress without the 10 ms pause. All parse and index errors end in the
        /// catch and return false.
        /// </summary>
        private bool SET_DEVICE_IP_FORMAT(int regAddress, string ipAddress)
        {
            try
            {
                // Only the empty string is rejected here. A null ipAddress passes this check,
                // throws in Split, and is caught, so the method still returns false.
                if (string.Empty == ipAddress)
                {
                    return false;
                }
                int[] ipFormat = new int[4];
                string[] array = ipAddress.Split(new char[]
				{
					'.'
				});
                // For input a.b.c.d the loop stores ipFormat[3]=a, ipFormat[2]=b, ipFormat[1]=c
                // and ipFormat[0]=d. Fewer than four parts throw IndexOutOfRangeException and
                // return false. Parts after the fourth are ignored. int.Parse rejects non-numeric
                // text but does not limit values to 255.
                for (int i = 0; i < 4; i++)
                {
                    ipFormat[3 - i] = int.Parse(array[i]);
                }
                return this._modbusObj.SendFcWriteAddress(this.ServerId, regAddress, 1, ipFormat);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// This reads the four integers with SendFcReadIpAddress and prints them from index 3 down
        /// to 0. It undoes the reversal in SET_DEVICE_IP_FORMAT, so a value written as a.b.c.d
        /// reads back as a.b.c.d. Failure returns null.
        /// </summary>
        private string GET_DEVICE_IP_FORMAT(int regAddress)
        {
            try
            {
                int[] ipFormat = new int[4];
                
                if (this._modbusObj.SendFcReadIpAddress(this.ServerId, regAddress, 1, ref ipFormat))
                {
                    string strIp = string.Format("{0}.{1}.{2}.{3}", new object[]
					{
						ipFormat[3],
						ipFormat[2],
						ipFormat[1],
						ipFormat[0]
					});
                    return strIp;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        #endregion
        //==========================================================================public methods

        #region get values
        
        public int GET_STATE_REGSITER1()
        {
            // State register 8 is also the register OpenConn reads to confirm a new connection, so
            // it is read once on every successful OpenConn.
            return this.GetIntDataByAddess(this.ServerId, 8);
        }
        public string GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS()
        {
            // Block indices 0 to 6 are fetched through function code 66 by the getters that
            // follow. Each is a separate request with its own 10 ms pause.
            return this.Get_Block_Data(this.ServerId, 0);
        }
        public string GET_MACHINE_MAINBORD_VERSION()
        {
            return this.Get_Block_Data(this.ServerId, 1);
        }
        public string GET_MACHINE_COMMBORD_VERSION()
        {
            return this.Get_Block_Data(this.ServerId, 2);
        }
        public string GET_MACHINE_COMPANY_NAME()
        {
            return this.Get_Block_Data(this.ServerId, 3);
        }
        public string GET_MACHINE_VERSION()
        {
            return this.Get_Block_Data(this.ServerId, 4);
        }
        public string GET_MACHINE_SERIAL_NUMBER()
        {
            return this.Get_Block_Data(this.ServerId, 5);
        }
        public string GET_MACHINE_MADE_DATA()
        {
            return this.Get_Block_Data(this.ServerId, 6);
        }

        public byte[] GetRadioData()
        {            
            // This sends SendRadioData to ServerId with address 8 and count 1, the same address as
            // the state register. There is no pause and no try block, so a null helper throws to
            // the caller.
            return this._modbusObj.SendRadioData(this.ServerId, 8, 1);
        }
        public float GET_DISPLAY_VOLT()
        {
            // The display readings sit at addresses 10, 12, 14, 18, 20 and 24. Of these, only 18
            // and 20 have matching writes in this class, and those writes are the clear methods
            // below.
            return this.GetFloatDataByAddess(this.ServerId, 10);
        }
        public float GET_DISPLAY_CURRENT()
        {
            return this.GetFloatDataByAddess(this.ServerId, 12);
        }
        public float GET_DISPLAY_POWER()
        {
            return this.GetFloatDataByAddess(this.ServerId, 14);
        }
        /// <summary>
        /// 电荷量-Ah
        /// </summary>
        /// <returns></returns>
        public float GET_DISPLAY_QUANTITY()
        {
            return this.GetFloatDataByAddess(this.ServerId, 18);
        }
        /// <summary>
        /// 清除电荷量
        /// </summary>
        public CommEnumClass.ModBusReturnResult SET_DISPLAY_QUANTITY_CLEAR()
        {
            // This writes 0.0f to address 18, the same address GET_DISPLAY_QUANTITY reads.
            // Clearing is therefore a plain float write, not a separate command.
            return this.SetFloatValue(this.ServerId, 18,0.0f);
        }
        /// <summary>
        /// 能量 -Wh
        /// </summary>
        /// <returns></returns>
        public float GET_DISPLAY_ENERGY()
        {
            return this.GetFloatDataByAddess(this.ServerId, 20);
        }
        /// <summary>
        /// 清除能量
        /// </summary>
        public CommEnumClass.ModBusReturnResult SET_DISPLAY_ENERGY_CLEAR()
        {
            // Like the quantity clear, this writes 0.0f to address 20, which GET_DISPLAY_ENERGY
            // reads.
            return this.SetFloatValue(this.ServerId, 20,0.0f);
        }
        /// <summary>
        /// 温度
        /// </summary>
        /// <returns></returns>
        public float GET_DISPLAY_TEMPERATURE()
        {
            return this.GetFloatDataByAddess(this.ServerId, 24);
        }
        public float[] GET_DISPLAY_DATA()
        {
            // Five floats are read from address 10 in one request on the ServerId unit, the same
            // start address as GET_DISPLAY_VOLT. Failure returns null, not the -1f of the single
            // reads.
            return this.GetFloatDatasByAddess(10,5);
        }
        public int GET_TEST_FUNCTION()
        {
            return this.GetIntDataByAddess(this.ServerId, 28);
        }
        public CommEnumClass.ModBusReturnResult SET_TEST_FUNCTION(int testCode)
        {
            // testCode is written unchanged; no range check is made here, so any value the device
            // rejects comes back only as the result code.
            return this.SetIntValue(this.ServerId,28,testCode);
        }
        public int GET_TEST_ON_OFF()
        {
            return this.GetIntDataByAddess(this.ServerId, 32);
        }
        public CommEnumClass.ModBusReturnResult SET_TEST_ON_OFF(int testSwitch)
        {
            return this.SetIntValue(this.ServerId,32,testSwitch);
        }
        public int GET_TRIGGER_SIGNAL()
        {
            return this.GetIntDataByAddess(this.ServerId, 36);
        }
        public CommEnumClass.ModBusReturnResult SET_TRIGGER_SIGNAL()
        {
            // This always writes the constant 1. The class has no way to write any other value to
            // address 36, although GET_TRIGGER_SIGNAL can read it.
            return this.SetIntValue(this.ServerId,36,1);
        }
        //恢复出厂设置
        public CommEnumClass.ModBusReturnResult SET_FACTORY_RESET()
        {
            // A single write of 1 to address 40, with no confirmation step. Settings read before
            // this call may no longer match the device afterwards.
            return this.SetIntValue(this.ServerId,40,1);
        }
        //保护解除
        public CommEnumClass.ModBusReturnResult SET_PROTECTION_CLEAR()
        {
            // Like the trigger and reset, this writes a fixed 1, here to address 42.
            return this.SetIntValue(this.ServerId,42,1);
        }
        //恒压电压->82
        public float GET_VI_VOLT()
        {
            return this.GetFloatDataByAddess(this.ServerId,82);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_VOLT(float fValue)
        {
            // Setters pass the value unchecked. The allowed range for this address can be fetched
            // beforehand with GET_VI_VOLT_RANGER, which queries the same address 82 through
            // function code 65.
            return this.SetFloatValue(this.ServerId,82,fValue);
        }
        //恒压模式电流保护限值->84
        public float GET_VI_CURRENT()
        {
            return this.GetFloatDataByAddess(this.ServerId,84);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_CURRENT(float fValue)
        {
            return this.SetFloatValue(this.ServerId,84,fValue);
        }
        //上升斜率电压变化量->88
        public float GET_VI_VOLT_RISING_SLOPE()
        {
            return this.GetFloatDataByAddess(this.ServerId,88);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_VOLT_RISING_SLOPE(float fValue)
        {
            return this.SetFloatValue(this.ServerId,88,fValue);
        }
        //下降斜率电压变化量---90
        public float GET_VI_VOLT_DESCENT_SLOPE()
        {
            return this.GetFloatDataByAddess(this.ServerId,90);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_VOLT_DESCENT_SLOPE(float fValue)
        {
            return this.SetFloatValue(this.ServerId,90,fValue);
        }
        //上升斜率电流变化量---92
        public float GET_VI_CURRENT_RISING_SLOPE()
        {
            return this.GetFloatDataByAddess(this.ServerId,92);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_CURRENT_RISING_SLOPE(float fValue)
        {
            return this.SetFloatValue(this.ServerId,92,fValue);
        }
        //下降斜率电流变化量--94
        public float GET_VI_CURRENT_DESCENT_SLOPE()
        {
            return this.GetFloatDataByAddess(this.ServerId,94);
        }
        public CommEnumClass.ModBusReturnResult SET_VI_CURRENT_DESCENT_SLOPE(float fValue)
        {
            return this.SetFloatValue(this.ServerId,94,fValue);
        }
        //恒压恒功率电压设置值-216   
        public float GET_CP_MAX_VOLT()
        {
            return this.GetFloatDataByAddess(this.ServerId,216);
        }
        public CommEnumClass.ModBusReturnResult SET_CP_MAX_VOLT(float fValue)
        {
            return this.SetFloatValue(this.ServerId,216,fValue);
        }
        //恒压恒功率电流设置值-----218
        public float GET_CP_MAX_CURRENT()
        {
            return this.GetFloatDataByAddess(this.ServerId,218);
        }
        public CommEnumClass.ModBusReturnResult SET_CP_MAX_CURRENT(float fValue)
        {
            return this.SetFloatValue(this.ServerId,218,fValue);
        }
        //恒压恒功率功率设置值---220
        public float GET_CP_POWER()
        {
            return this.GetFloatDataByAddess(this.ServerId,220);
        }
        public CommEnumClass.ModBusReturnResult SET_CP_POWER(float fValue)
        {
            return this.SetFloatValue(this.ServerId,220,fValue);
        }
        //恒压恒功率功率速度设置值---222
        public int GET_CP_SPEED()
        {
            // Address 222 is handled as an integer, although its neighbours 216 to 220 are floats.
            // Its range therefore comes from GET_CP_SPEED_RANGER, which uses the int form.
            return this.GetIntDataByAddess(this.ServerId,222);
        }
        public CommEnumClass.ModBusReturnResult SET_CP_SPEED(int fValue)
        {
            // The value is written as an integer through SetIntValue even though the parameter is
            // named fValue.
            return this.SetIntValue(this.ServerId,222,fValue);
        }
        //恒阻恒功率电压设置值---248
        public float GET_CR_MAX_VOLT()
        {
            return this.GetFloatDataByAddess(this.ServerId,248);
        }
        public CommEnumClass.ModBusReturnResult SET_CR_MAX_VOLT(float fValue)
        {
            return this.SetFloatValue(this.ServerId,248,fValue);
        }
        //恒阻恒功率电流设置值----250
        public float GET_CR_MAX_CURRENT()
        {
            return this.GetFloatDataByAddess(this.ServerId,250);
        }
        public CommEnumClass.ModBusReturnResult SET_CR_MAX_CURRENT(float fValue)
        {
            return this.SetFloatValue(this.ServerId,250,fValue);
        }
        //恒阻恒功率速度设置值----254
        public float GET_CR_RISE()
        {
            return this.GetFloatDataByAddess(this.ServerId,254);
        }
        public CommEnumClass.ModBusReturnResult SET_CR_RISE(float fValue)
        {
            return this.SetFloatValue(this.ServerId,254,fValue);
        }
        //恒阻恒功率上升速度
        public float GET_CR_DISPLAY_RISE()
        {
            // Address 256 is only read; the class has no setter for it.
            return this.GetFloatDataByAddess(this.ServerId,256);
        }
        //动态A->258
        public float GET_RAMP_VOLT_A()
        {
            return this.GetFloatDataByAddess(this.ServerId,258);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_VOLT_A(float fValue)
        {
            return this.SetFloatValue(this.ServerId,258,fValue);
        }
        //动态B
        public float GET_RAMP_VOLT_B()
        {
            return this.GetFloatDataByAddess(this.ServerId,260);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_VOLT_B(float fValue)
        {
            return this.SetFloatValue(this.ServerId,260,fValue);
        }
        //动态C---262
        public float GET_RAMP_VOLT_C()
        {
            return this.GetFloatDataByAddess(this.ServerId,262);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_VOLT_C(float fValue)
        {
            return this.SetFloatValue(this.ServerId,262,fValue);
        }
        //动态上升斜率----264
        public float GET_RAMP_SLOPE_AB()
        {
            return this.GetFloatDataByAddess(this.ServerId,264);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_SLOPE_AB(float fValue)
        {
            return this.SetFloatValue(this.ServerId,264,fValue);
        }
        //动态下降斜率---266
        public float GET_RAMP_SLOPE_BC()
        {
            return this.GetFloatDataByAddess(this.ServerId,266);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_SLOPE_BC(float fValue)
        {
            return this.SetFloatValue(this.ServerId,266,fValue);
        }
        //动态电流---268
        public float GET_RAMP_CURRENT()
        {
            return this.GetFloatDataByAddess(this.ServerId,268);
        }
        public CommEnumClass.ModBusReturnResult SET_RAMP_CURRENT(float fValue)
        {
            return this.SetFloatValue(this.ServerId,268,fValue);
        }
        //波形文件ID--304
        public int GET_WAVE_RUN_FILEID()
        {
            return this.GetIntDataByAddess(this.ServerId,304);
        }
        public CommEnumClass.ModBusReturnResult SET_WAVE_RUN_FILEID(int fValue)
        {
            // The file id is written as an integer with no check against the ids the device holds.
            return this.SetIntValue(this.ServerId,304,fValue);
        }
        //动态模式---306
        public int GET_DYNA_RUN_MODE()
        {
            return this.GetIntDataByAddess(this.ServerId,306);
        }
        public CommEnumClass.ModBusReturnResult SET_DYNA_RUN_MODE(int fValue)
        {
            return this.SetIntValue(this.ServerId,306,fValue);
        }
        //电压一
        public CommEnumClass.ModBusReturnResult SET_DYNA_VOLT1(float fValue)
        {
            return this.SetFloatValue(this.ServerId,310,fValue);
        }
        public float GET_DYNA_VOLT1()
        {
            return this.GetFloatDataByAddess(this.ServerId,310);
        }
        //电压2
        public CommEnumClass.ModBusReturnResult SET_DYNA_VOLT2(float fValue)
        {
            return this.SetFloatValue(this.ServerId,312,fValue);
        }
        public float GET_DYNA_VOLT2()
        {
            return this.GetFloatDataByAddess(this.ServerId,312);
        }
        //脉宽1
        public CommEnumClass.ModBusReturnResult SET_DYNA_PULSEWIDTH1(float fValue)
        {
            return this.SetFloatValue(this.ServerId,314,fValue);
        }
        public float GET_DYNA_PULSEWIDTH1()
        {
            return this.GetFloatDataByAddess(this.ServerId,314);
        }
        //脉宽2
        public CommEnumClass.ModBusReturnResult SET_DYNA_PULSEWIDTH2(float fValue)
        {
            return this.SetFloatValue(this.ServerId,316,fValue);
        }
        public float GET_DYNA_PULSEWIDTH2()
        {
            return this.GetFloatDataByAddess(this.ServerId,316);
        }
        //上升斜率
        public CommEnumClass.ModBusReturnResult SET_DYNA_RISINGSLOPE(float fValue)
        {
            return this.SetFloatValue(this.ServerId,318,fValue);
        }
        public float GET_DYNA_RISINGSLOPE()
        {
            return this.GetFloatDataByAddess(this.ServerId,318);
        }
        //下降斜率
        public CommEnumClass.ModBusReturnResult SET_DYNA_DESCENTSLOPE(float fValue)
        {
            return this.SetFloatValue(this.ServerId,320,fValue);
        }
        public float GET_DYNA_DESCENTSLOPE()
        {
            return this.GetFloatDataByAddess(this.ServerId,320);
        }
        public CommEnumClass.ModBusReturnResult SET_DYNA_CURRENT(float fValue)
        {
            // The dynamic current at address 308 is the lowest address of the dynamic block, which
            // runs from 308 to 320 in steps of 2.
            return this.SetFloatValue(this.ServerId,308,fValue);
        }
        public float GET_DYNA_CURRENT()
        {
            return this.GetFloatDataByAddess(this.ServerId,308);
        }
        //充放电阶段-------------
        //charge截至电压
        public float GET_CHARGE_CHAR_VOLT()
        {
            return this.GetFloatDataByAddess(this.ServerId,322);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_CHAR_VOLT(float fValue)
        {
            return this.SetFloatValue(this.ServerId,322,fValue);
        }
        //charge截至电流
        public float GET_CHARGE_CHAR_CURRENT()
        {
            return this.GetFloatDataByAddess(this.ServerId,324);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_CHAR_CURRENT(float fValue)
        {
            return this.SetFloatValue(this.ServerId,324,fValue);
        }
        //Stop截至电压
        public float GET_CHARGE_STOP_VOLT()
        {
            return this.GetFloatDataByAddess(this.ServerId,326);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_STOP_VOLT(float fValue)
        {
            return this.SetFloatValue(this.ServerId,326,fValue);
        }
        //Stop截至电流
        public float GET_CHARGE_STOP_CURRENT()
        {
            return this.GetFloatDataByAddess(this.ServerId,328);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_STOP_CURRENT(float fValue)
        {
            return this.SetFloatValue(this.ServerId,328,fValue);
        }
        //Stop截至电荷量
        public float GET_CHARGE_STOP_QUANTITY()
        {
            return this.GetFloatDataByAddess(this.ServerId,330);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_STOP_QUANTITY(float fValue)
        {
            return this.SetFloatValue(this.ServerId,330,fValue);
        }
        //Stop放电转储次数----
        public int GET_CHARGE_STOP_TIMES()
        {
            return this.GetIntDataByAddess(this.ServerId,332);
        }
        public CommEnumClass.ModBusReturnResult SET_CHARGE_STOP_TIMES(int fValue)
        {
            // Address 332 is an integer count. Its range comes through
            // GET_CHARGE_STOP_TIMES_RANGE, which uses the int form of the range read.
            return this.SetIntValue(this.ServerId,332,fValue);
        }
        //快速模式参数设置
        //FIFO采样频率
        public int GET_FIFO_FREQUENCY()
        {
            return this.GetIntDataByAddess(this.ServerId, 100);
        }
        public CommEnumClass.ModBusReturnResult SET_FIFO_FREQUENCY(int intValue)
        {
            // The sampling frequency is written as a raw integer. Its unit or coding is whatever
            // the device expects, because no conversion is done here.
            return this.SetIntValue(this.ServerId,100, intValue);
        }
        //过压保护
        public float GET_OVERVOLTAGE_PROTECTION()
        {
            return this.GetFloatDataByAddess(this.ServerId,122);
        }
        public CommEnumClass.ModBusReturnResult SET_OVERVOLTAGE_PROTECTION(float fValue)
        {
            return this.SetFloatValue(this.ServerId,122,fValue);
        }
        //过流保护
        public float GET_OVERCURRENT_PROTECTION()
        {
            return this.GetFloatDataByAddess(this.ServerId,124);
        }
        public CommEnumClass.ModBusReturnResult SET_OVERCURRENT_PROTECTION(float fValue)
        {
            return this.SetFloatValue(this.ServerId,124,fValue);
        }
        //过功率
        public float GET_OVERPOWER_PROTECTION()
        {
            return this.GetFloatDataByAddess(this.ServerId,126);
        }
        public CommEnumClass.ModBusReturnResult SET_OVERPOWER_PROTECTION(float fValue)
        {
            return this.SetFloatValue(this.ServerId,126,fValue);
        }
        //低压保护
        public float GET_LOWVOLTAGE_PROTECTION()
        {
            return this.GetFloatDataByAddess(this.ServerId,128);
        }
        public CommEnumClass.ModBusReturnResult SET_LOWVOLTAGE_PROTECTION(float fValue)
        {
            return this.SetFloatValue(this.ServerId,128,fValue);
        }
        //输出模式：电流 或 电压       
        public int GET_OUT_VOLT_CURRENT_FIRST()
        {
            return this.GetIntDataByAddess(this.ServerId, 96);
        }
        public CommEnumClass.ModBusReturnResult SET_OUT_VOLT_CURRENT_FIRST(int intValue)
        {
            // The output mode is a raw integer code written as given.
            return this.SetIntValue(this.ServerId,96, intValue);
        }
        //反接检测开关
        public int GET_REVERSE_CONNECTION_DETECTION_SWITCH()
        {
            return this.GetIntDataByAddess(this.ServerId, 130);
        }
        public CommEnumClass.ModBusReturnResult SET_REVERSE_CONNECTION_DETECTION_SWITCH(int intValue)
        {
            return this.SetIntValue(this.ServerId,130, intValue);
        }
        //切换保护
        public int GET_MODE_CHANGE_PROTECTION()
        {
            return this.GetIntDataByAddess(this.ServerId, 132);
        }
        public CommEnumClass.ModBusReturnResult SET_MODE_CHANGE_PROTECTION(int intValue)
        {
            return this.SetIntValue(this.ServerId,132, intValue);
        }
        //切换次数
        public float GET_MODE_CHANGE_PROTECTION_TIMES()
        {
            // This count is read as a float, and its setter and its range getter use float as
            // well.
            return this.GetFloatDataByAddess(this.ServerId, 134);
        }
        public CommEnumClass.ModBusReturnResult SET_MODE_CHANGE_PROTECTION_TIMES(float fValue)
        {
            // The value goes out through the float form of function code 16 even though it is a
            // count.
            return this.SetFloatValue(this.ServerId,134, fValue);
        }
        //通讯参数配置
        //设备IP地址
        public string GET_DEVICE_IPADDRESS()
        { 
            // The address at 176 is read through SendFcReadIpAddress, not function code 3, so it
            // returns dotted text or null instead of -1.
            return this.GET_DEVICE_IP_FORMAT(176);
        }
        public bool SET_DEVICE_IPADDRESS(string ipAddress)
        {
            return this.SET_DEVICE_IP_FORMAT(176, ipAddress);
        }
        //设备子网掩码
        public string GET_DEVICE_SUBNETMASK()
        {
            return this.GET_DEVICE_IP_FORMAT(178);
        }
        public bool SET_DEVICE_SUBNETMASK(string ipAddress)
        {
            // The subnet mask at 178 uses the same reversed four-integer layout as the device
            // address at 176.
            return this.SET_DEVICE_IP_FORMAT(178, ipAddress);
        }
        //设备串口波特率
        public int GET_DEVICE_SERIALBAUDRATE()
        {
            return this.GetIntDataByAddess(this.ServerId, 182);
        }
        public CommEnumClass.ModBusReturnResult SET_DEVICE_SERIALBAUDRATE(int intValue)
        {
            // The baud rate is written as a plain integer. The value must be one the device
            // accepts, since no list of valid rates is checked here.
            return this.SetIntValue(this.ServerId,182, intValue);
        }
        //设备串口校验
        public int GET_DEVICE_SERIAL_VERIFICATION()
        {
            return this.GetIntDataByAddess(this.ServerId, 184);
        }
        public CommEnumClass.ModBusReturnResult SET_DEVICE_SERIAL_VERIFICATION(int intValue)
        {
            return this.SetIntValue(this.ServerId,184, intValue);
        }
        //设备GPIB地址
        public int GET_DEVICE_GPIB_ADDRESS()
        {
            return this.GetIntDataByAddess(this.ServerId, 186);
        }
        public CommEnumClass.ModBusReturnResult SET_DEVICE_GPIB_ADDRESS(int intValue)
        {
            return this.SetIntValue(this.ServerId,186, intValue);
        }
        //设备通讯协议
        public int GET_DEVICE_COMMUNICATION_PROTOCOL()
        {
            return this.GetIntDataByAddess(this.ServerId, 188);
        }
        public CommEnumClass.ModBusReturnResult SET_DEVICE_COMMUNICATION_PROTOCOL(int intValue)
        {
            return this.SetIntValue(this.ServerId,188, intValue);
        }
        //设备MODBUS-TCP地址
        public int GET_DEVICE_MODBUS_ADDRESS()
        {
            return this.GetIntDataByAddess(this.ServerId, 190);
        }
        public CommEnumClass.ModBusReturnResult SET_DEVICE_MODBUS_ADDRESS(int intValue)
        {
            return this.SetIntValue(this.ServerId,190, intValue);
        }
        #endregion

        #region 序列模块功能
        //编辑序列文件
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_FILE(int fileId)
        {
            int reg_add = 224;
            // This selects, at address 224, the sequence file that the following edit calls work
            // on. The class itself does not enforce any particular order of calls.
            return this.SetIntValue(this.ServerId,reg_add,fileId);
        }
        //编辑文件---序列循环
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_LOOPS(int loopTimes)
        {
            int reg_add = 228;
            return this.SetIntValue(this.ServerId,reg_add,loopTimes);
        }
        public int GET_SEQ_EDIT_LOOPS()
        {
            int reg_add = 228;
            return this.GetIntDataByAddess(this.ServerId,reg_add);
        }
        //编辑文件---序列链接
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_LINKFILE(int fileLen)
        {
            int reg_add = 230;
            return this.SetIntValue(this.ServerId,reg_add,fileLen);
        }
        public int GET_SEQ_EDIT_LINKFILE()
        {
            int reg_add = 230;
            return this.GetIntDataByAddess(this.ServerId,reg_add);
        }
        //编辑文件--序列长度
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_FILELEN(int fileLen)
        {
            int reg_add = 226;
            return this.SetIntValue(this.ServerId,reg_add,fileLen);
        }
        public int GET_SEQ_EDIT_FILELEN()
        {
            int reg_add = 226;
            return this.GetIntDataByAddess(this.ServerId,reg_add);
        }
        //编辑文件--步号
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_STEP(int stepValue)
        {
            int reg_add = 232;
            // The step number at 232 is write-only here. The step voltage, current and time
            // methods take no step argument, so the only step selection this class offers is
            // through this call.
            return this.SetIntValue(this.ServerId,reg_add,stepValue);
        }
        //编辑文件--电压
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_STEP_VOLT(float fValue)
        {
            int reg_add = 234;
            return this.SetFloatValue(this.ServerId,reg_add,fValue);
        }
        public float GET_SEQ_EDIT_STEP_VOLT()
        {
            int reg_add = 234;
            return this.GetFloatDataByAddess(this.ServerId,reg_add);
        }
        //编辑文件--电流
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_STEP_CURRENT(float fValue)
        {
            int reg_add = 236;
            return this.SetFloatValue(this.ServerId,reg_add,fValue);
        }
        public float GET_SEQ_EDIT_STEP_CURRENT()
        {
            int reg_add = 236;
            return this.GetFloatDataByAddess(this.ServerId,reg_add);
        }
        //编辑文件---运行时间
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_STEP_RUNTIMES(float fValue)
        {
            int reg_add = 240;
            return this.SetFloatValue(this.ServerId,reg_add,fValue);
        }
        public float GET_SEQ_EDIT_STEP_RUNTIMES()
        {
            int reg_add = 240;
            return this.GetFloatDataByAddess(this.ServerId,reg_add);
        }
        //保存序列文件----
        public CommEnumClass.ModBusReturnResult SET_SEQ_EDIT_FILE_SAVE()
        {
            int reg_add = 242;
            // The save writes a fixed 1 to address 242, separate from the edit writes before it.
            return this.SetIntValue(this.ServerId,reg_add,1);
        }
        //序列运行选择---
        public CommEnumClass.ModBusReturnResult SET_SEQ_RUN_FILE(int fileLen)
        {
            int reg_add = 244;
            // The run selection at 244 is a different address from the edit selection at 224.
            return this.SetIntValue(this.ServerId,reg_add,fileLen);
        }
        public int GET_SEQ_RUN_FILE()
        {
            int reg_add = 244;
            return this.GetIntDataByAddess(this.ServerId,reg_add);
        }
        //序列运行步号
        public int GET_SEQ_RUN_STATE()
        {
            int reg_add = 246;
            // Address 246 is read-only here; a failed read gives -1.
            return this.GetIntDataByAddess(this.ServerId,reg_add);
        }
         
        #endregion

        #region 全局波形功能

        //上传波形文件
        public bool WriteWaveData(byte[] waveBuffer)
        {
            // The buffer is sent in 250-byte chunks, one address per chunk, starting at 101. For
            // example, 600 bytes gives two full chunks at 101 and 102 plus 100 remaining bytes at
            // 103. An empty buffer sends nothing and returns true. A null buffer throws here,
            // because no try block surrounds it.
            int loopTimes = waveBuffer.Length/250;
           
            byte sid = this.ServerId;
            int reg_add = 101;
            // One 250-byte array is reused for every full chunk and overwritten each pass, so its
            // contents are only valid for the send that follows.
            byte[] sendBuffer = new byte[250];
            if (loopTimes > 0)
            {
               for (int i = 0; i < loopTimes; i++)
                {
                    for (int j = 0; j < 250; j++)
                    {
                        sendBuffer[j] = waveBuffer[j + 250 * i];
                    }
                    // Any chunk that is not acknowledged makes the method return false.
                    if (this._modbusObj.SendFc64(sid, reg_add, sendBuffer.Length, sendBuffer) != CommEnumClass.ModBusReturnResult.MBS_ACK)
                    {
                        return false;
                    }
                    // The address advances only after an acknowledged chunk, so chunk i goes to
                    // 101+i.
                    reg_add++;
                }
            }
            // The leftover bytes are copied into an array sized exactly to what remains. For
            // example, 520 bytes leaves 20 bytes, taken from offset 500.
            int remainValue = waveBuffer.Length%250;
            if (remainValue > 0)
            {
                sendBuffer = new byte[remainValue];
                for (int i = 0; i < remainValue; i++)
                {
                    sendBuffer[i] = waveBuffer[i + 250 * loopTimes];
                }
                CommEnumClass.ModBusReturnResult result = this._modbusObj.SendFc64(sid,reg_add,sendBuffer.Length,sendBuffer);
                if (result != CommEnumClass.ModBusReturnResult.MBS_ACK)
                {
                    return false;
                }
                reg_add++;
            }
            return true;
        }

        /// <summary>
        /// This computes the Modbus CRC-16 (reflected polynomial 0xA001, initial value 0xFFFF) over
        /// all bytes except the last two, which are left for the CRC itself. A message shorter than
        /// three bytes gives FF FF. The CRC array must have at least two elements.
        /// </summary>
        private void GetCRC(byte[] message, ref byte[] CRC)
        {
            ushort CRCFull = 0xFFFF;      char CRCLSB;      
            for (int i = 0; i < (message.Length) - 2; i++)    
            {          
                CRCFull = (ushort)(CRCFull ^ message[i]);                for (int j = 0; j < 8; j++)           
                {               CRCLSB = (char)(CRCFull & 0x0001);              
                    // Each bit step shifts right and XORs 0xA001 when the bit shifted out was 1,
                    // which is the standard bitwise Modbus CRC loop.
                    CRCFull = (ushort)((CRCFull >> 1) & 0x7FFF);               if (CRCLSB == 1)                     
                        CRCFull = (ushort)(CRCFull ^ 0xA001);           
                } 
            }          
            // The low byte goes in CRC[0] and the high byte in CRC[1], the order Modbus sends them
            // on the wire.
            CRC[1] = (byte)((CRCFull >> 8) & 0xFF);           CRC[0] = (byte)(CRCFull & 0xFF); 
        }

        public CommEnumClass.ModBusReturnResult Set_Save_WaveFile()
        {
            try
            {
                int reg_add = 300;
                // A fixed 1 is written to address 300. SetIntValue already turns exceptions into
                // MBS_ACCESS_ERROR, so that is also the value returned on failure.
                return this.SetIntValue(ServerId,reg_add, 1);
            }
            catch
            {
                return CommEnumClass.ModBusReturnResult.MBS_ACCESS_ERROR;
            }
        }
        #endregion

        #region PV功能

        //上传波形文件
        public bool Write_PV_WaveData(byte[] waveBuffer)
        {
            // This uses the same chunking as WriteWaveData but starts at address 1001. For
            // example, 260 bytes gives one chunk at 1001 and 10 bytes at 1002. It has no try block
            // either.
            int loopTimes = waveBuffer.Length / 250;

            byte sid = this.ServerId;
            int reg_add = 1001;
            byte[] sendBuffer = new byte[250];
            if (loopTimes > 0)
            {
                for (int i = 0; i < loopTimes; i++)
                {
                    for (int j = 0; j < 250; j++)
                    {
                        sendBuffer[j] = waveBuffer[j + 250 * i];
                    }
                    if (this._modbusObj.SendFc64(sid, reg_add, sendBuffer.Length, sendBuffer) != CommEnumClass.ModBusReturnResult.MBS_ACK)
                    {
                        return false;
                    }
                    reg_add++;
                }
            }
            int remainValue = waveBuffer.Length % 250;
            if (remainValue > 0)
            {
                sendBuffer = new byte[remainValue];
                for (int i = 0; i < remainValue; i++)
                {
                    sendBuffer[i] = waveBuffer[i + 250 * loopTimes];
                }
                CommEnumClass.ModBusReturnResult result = this._modbusObj.SendFc64(sid, reg_add, sendBuffer.Length, sendBuffer);
                if (result != CommEnumClass.ModBusReturnResult.MBS_ACK)
                {
                    return false;
                }
                reg_add++;
            }
            return true;
        }
        #endregion
        
        #region FIFO方法
        /// <summary>
        /// Function code 68 fetches one block from address 0. Ten header fields start at byte 4,
        /// test results sit at bytes 52 to 59, a length at 84 to 87, and 8-byte sample pairs follow
        /// from byte 88. voltData and currentData must be allocated by the caller.
        /// </summary>
        public bool GET_FIFO_DATA(ref int dataLen,ref float[] voltData,ref float[] currentData, ref string[] dispData,ref string[] testResult)
        {
            try
            {
                int reg_addr = 0;
                byte[] dataBuffer = null;
                // dispData gets 12 slots, but only indices 0 to 9 are filled, so slots 10 and 11
                // stay null.
                dispData = new string[12];
                if (this._modbusObj.SendFc68(ServerId,reg_addr, ref dataBuffer))
                {
                    for (int i = 0;i < 10;i++)
                    {
                        // Fields 0, 1, 8 and 9 are decoded as integers; the other six are decoded
                        // as floats. Field i occupies bytes 4i+4 to 4i+7.
                        if (i == 0 || i == 1 || i ==8 || i == 9)
                        {
                            int tempInt = 0;
                            // The four bytes are combined big-endian; for example, 00 00 01 2C
                            // gives 300. A first byte of 0x80 or more makes the result negative,
                            // so 80 00 00 00 gives -2147483648.
                            tempInt = dataBuffer[i * 4 + 4];
                            tempInt = tempInt << 8;
                            tempInt = tempInt + dataBuffer[i * 4 + 5];
                            tempInt = tempInt << 8;
                            tempInt = tempInt + dataBuffer[i * 4 + 6];
                            tempInt = tempInt << 8;
                            tempInt = tempInt + dataBuffer[i * 4 + 7];
                            dispData[i] = tempInt.ToString();
                        }
                        else 
                        {
                            float tempFloat = 0;
                            byte[] floatBuffer = new byte[4];
                            floatBuffer[0] = dataBuffer[i * 4 + 4];
                            floatBuffer[1] = dataBuffer[i * 4 + 5];
                            floatBuffer[2] = dataBuffer[i * 4 + 6];
                            floatBuffer[3] = dataBuffer[i * 4 + 7];
                            // Float fields go through DataConvert.ByteToFloatFIFO in buffer order,
                            // and the same conversion is used for the samples below.
                            tempFloat = DataConvert.ByteToFloatFIFO(floatBuffer);
                            dispData[i] = tempFloat.ToString();
                        }
                    }
                    // The test mode is taken from the decimal text of field 1, so field 1 must
                    // decode as an integer string for GetTestMode to parse it.
                    int testMode = GetTestMode(dispData[1]);
                    // Modes 2 and 3 decode the same two big-endian integers from bytes 52 to 59.
                    // For any other mode, testResult is not assigned and keeps whatever the caller
                    // passed in.
                    if (testMode == 2)
                    {
                        testResult = new string[2];
                        int tmpV = 0;
                        tmpV = dataBuffer[52];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[53];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[54];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[55];
                        testResult[0] = tmpV.ToString();

                        tmpV = dataBuffer[56];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[57];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[58];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[59];
                        testResult[1] = tmpV.ToString();
                    }
                    else if (testMode == 3)
                    {
                        testResult = new string[2];
                        int tmpV = 0;
                        tmpV = dataBuffer[52];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[53];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[54];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[55];
                        testResult[0] = tmpV.ToString();

                        tmpV = dataBuffer[56];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[57];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[58];
                        tmpV = tmpV << 8;
                        tmpV = tmpV + dataBuffer[59];
                        testResult[1] = tmpV.ToString();
                    }
                    // dataLen is a big-endian integer from bytes 84 to 87. The sample loop does
                    // not use it; the number of samples comes from the buffer length.
                    dataLen = dataBuffer[84];
                    dataLen = dataLen << 8;
                    dataLen = dataLen + dataBuffer[85];
                    dataLen = dataLen << 8;
                    dataLen = dataLen + dataBuffer[86];
                    dataLen = dataLen << 8;
                    dataLen = dataLen + dataBuffer[87];
                    // The number of samples is (Length-88)/8, so a 168-byte block gives 10 pairs.
                    // Trailing bytes that do not make a full 8-byte pair are ignored.
                    for (int i = 0;i < (dataBuffer.Length - 88)/8;i++)
                    {
                        byte[] volt = new byte[4];
                        byte[] current = new byte[4];
                        volt[0] = dataBuffer[i * 8 + 88];
                        volt[1] = dataBuffer[i * 8 + 89];
                        volt[2] = dataBuffer[i * 8 + 90];
                        volt[3] = dataBuffer[i * 8 + 91];
                        // If voltData or currentData is shorter than the sample count, the
                        // exception ends in the catch. The method then returns false, with the
                        // earlier outputs already written.
                        voltData[i] = DataConvert.ByteToFloatFIFO(volt);

                        current[0] = dataBuffer[i * 8 + 92];
                        current[1] = dataBuffer[i * 8 + 93];
                        current[2] = dataBuffer[i * 8 + 94];
                        current[3] = dataBuffer[i * 8 + 95];
                        currentData[i] = DataConvert.ByteToFloatFIFO(current);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any exception gives false, including a block shorter than 88 bytes. By then,
                // dispData, and possibly testResult and dataLen, may already have been changed.
                return false;
            }
        }
        private int GetTestMode(string regData)
        {
            // The decimal text is converted to a base-2 string before the mode bits are cut out.
            string stateData = DataConvert.ConvertString(regData, 10, 2);
            // A binary string longer than 32 characters is cut down to its last 16 characters
            // before padding.
            if (stateData.Length > 32)
                stateData = stateData.Substring(stateData.Length - 16, 16);
            stateData = DataConvert.PatingStr(stateData, 32);
            int strLen = stateData.Length;
            // With a 32-character string the slice is Substring(23, 5), which covers bits 8 down
            // to 4 when the last character is bit 0. For example, if those five characters are
            // 00011, the mode is 3.
            int modeV = int.Parse(DataConvert.ConvertString(stateData.Substring(strLen - 9, 5), 2, 10));
            return modeV;
        }
        #endregion

        #region
        public float[] GET_VI_VOLT_RANGER()
        {
            // Each ranger method queries, through function code 65, the same address as its
            // get/set pair and returns null on failure.
            return this.GetRegsiterRanger(82);
        }
        public float[] GET_VI_CURRENT_RANGER()
        {
            return this.GetRegsiterRanger(84);
        }
        public float[] GET_VI_VOLT_UPSLOPE_RANGER()
        {
            return this.GetRegsiterRanger(88);
        }
        public float[] GET_VI_VOLT_DOWNSLOPE_RANGER()
        {
            return this.GetRegsiterRanger(90);
        }
        public float[] GET_VI_CURRENT_UPSLOPE_RANGER()
        {
            return this.GetRegsiterRanger(92);
        }
        public float[] GET_VI_CURRENT_DOWNSLOPE_RANGER()
        {
            return this.GetRegsiterRanger(94);
        }
        //过压保护
        public float[] GET_OVERVOLTAGE_PROTECTION_RANGER()
        {
            return this.GetRegsiterRanger(122);
        }
        //过流保护
        public float[] GET_OVERCURRENT_PROTECTION_RANGER()
        {
            return this.GetRegsiterRanger(124);
        }
        //过功率
        public float[] GET_OVERPOWER_PROTECTION_RANGER()
        {
            return this.GetRegsiterRanger(126);
        }
        //低压保护
        public float[] GET_LOWVOLTAGE_PROTECTION_RANGER()
        {
            return this.GetRegsiterRanger(128);
        }
        //切换次数
        public float[] GET_MODE_CHANGE_PROTECTION_TIMES_RANGER()
        {
            return this.GetRegsiterRanger(134);
        }
        //恒压恒功率电压设置值-216   
        public float[] GET_CP_MAX_VOLT_RANGER()
        {
            return this.GetRegsiterRanger(216);
        }
        //恒压恒功率电流设置值-----218
        public float[] GET_CP_MAX_CURRENT_RANGER()
        {
            return this.GetRegsiterRanger(218);
        }
        //恒压恒功率功率设置值---220
        public float[] GET_CP_POWER_RANGER()
        {
            return this.GetRegsiterRanger(220);
        }
        //恒压恒功率功率速度设置值---222
        public int[] GET_CP_SPEED_RANGER()
        {
            // Address 222 uses the integer range read, in line with GET_CP_SPEED reading it as an
            // int.
            return this.GetIntRegsiterRanger(222);
        }
        //恒阻恒功率电压设置值---248
        public float[] GET_CR_MAX_VOLT_RANGER()
        {
            return this.GetRegsiterRanger(248);
        }
        //恒阻恒功率电流设置值----250
        public float[] GET_CR_MAX_CURRENT_RANGER()
        {
            return this.GetRegsiterRanger(250);
        }
        //恒阻恒功率速度设置值----254
        public float[] GET_CR_RISE_RANGER()
        {
            return this.GetRegsiterRanger(254);
        }
        //动态A->258
        public float[] GET_RAMP_VOLT_A__RANGE()
        {
            return this.GetRegsiterRanger(258);
        }
        //动态B
        public float[] GET_RAMP_VOLT_B_RANGE()
        {
            return this.GetRegsiterRanger(260);
        }
        //动态C---262
        public float[] GET_RAMP_VOLT_C_RANGE()
        {
            return this.GetRegsiterRanger(262);
        }
        //动态上升斜率----264
        public float[] GET_RAMP_SLOPE_AB_RANGE()
        {
            return this.GetRegsiterRanger(264);
        }
        //动态下降斜率---266
        public float[] GET_RAMP_SLOPE_BC_RANGE()
        {
            return this.GetRegsiterRanger(266);
        }
        //动态电流---268
        public float[] GET_RAMP_CURRENT_RANGE()
        {
            return this.GetRegsiterRanger(268);
        }
        //电压一
        public float[] GET_DYNA_VOLT1_RANGE()
        {
            return this.GetRegsiterRanger(310);
        }
        //电压2
        public float[] GET_DYNA_VOLT2_RANGE()
        {
            return this.GetRegsiterRanger(312);
        }
        //脉宽1
        public float[] GET_DYNA_PULSEWIDTH1_RANGE()
        {
            return this.GetRegsiterRanger(314);
        }
        //脉宽2
        public float[] GET_DYNA_PULSEWIDTH2_RANGE()
        {
            return this.GetRegsiterRanger(316);
        }
        //上升斜率
        public float[] GET_DYNA_RISINGSLOPE_RANGE()
        {
            return this.GetRegsiterRanger(318);
        }
        //下降斜率
        public float[] GET_DYNA_DESCENTSLOPE_RANGE()
        {
            return this.GetRegsiterRanger(320);
        }
        public float[] GET_DYNA_CURRENT_RANGE()
        {
            return this.GetRegsiterRanger(308);
        }
        //charge截至电压
        public float[] GET_CHARGE_CHAR_VOLT_RANGE()
        {
            return this.GetRegsiterRanger(322);
        }
        //charge截至电流
        public float[] GET_CHARGE_CHAR_CURRENT_RANGE()
        {
            return this.GetRegsiterRanger(324);
        }
        //Stop截至电压
        public float[] GET_CHARGE_STOP_VOLT_RANGE()
        {
            return this.GetRegsiterRanger(326);
        }
        //Stop截至电流
        public float[] GET_CHARGE_STOP_CURRENT_RANGE()
        {
            return this.GetRegsiterRanger(328);
        }
        //Stop截至电荷量
        public float[] GET_CHARGE_STOP_QUANTITY_RANGE()
        {
            return this.GetRegsiterRanger(330);
        }
        //Stop放电转储次数----
        public int[] GET_CHARGE_STOP_TIMES_RANGE()
        {
            // Address 332 uses the integer range read, in line with GET_CHARGE_STOP_TIMES.
            return this.GetIntRegsiterRanger(332);
        }
        #endregion

        #region
        //编辑PV文件选择
        public int GET_PV_EDIT_FILEID()
        {
            // Address 260 here is read as an integer. GET_RAMP_VOLT_B reads the same address as a
            // float, so which meaning applies depends on the device's current mode and not on this
            // class.
            return this.GetIntDataByAddess(this.ServerId, 260);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_EDIT_FILEID(int fValue)
        {
            return this.SetIntValue(this.ServerId, 260, fValue);
        }
        //最大功率
        public float GET_PV_MAX_POWER()
        {
            // Address 262 is shared with GET_RAMP_VOLT_C, and 264 to 268 likewise overlap the ramp
            // slope and current addresses.
            return this.GetFloatDataByAddess(this.ServerId, 262);
        }
        public float[] GET_PV_MAX_POWER_RANGER()
        {
            return this.GetRegsiterRanger(262);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_MAX_POWER(float fValue)
        {
            return this.SetFloatValue(this.ServerId, 262, fValue);
        }
        //最大功率对应电压
        public float GET_PV_MAX_POWER_VOLT()
        {
            return this.GetFloatDataByAddess(this.ServerId, 264);
        }
        public float[] GET_PV_MAX_POWER_VOLT_RANGER()
        {
            return this.GetRegsiterRanger(264);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_MAX_POWER_VOLT(float fValue)
        {
            return this.SetFloatValue(this.ServerId, 264, fValue);
        }
        //曲线特征
        public int GET_PV_CURVE_STATUTE()
        {
            return this.GetIntDataByAddess(this.ServerId, 266);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_CURVE_STATUTE(int fValue)
        {
            return this.SetIntValue(this.ServerId, 266, fValue);
        }
        //填充因子
        public int GET_PV_FILL_FACTOR()
        {
            return this.GetIntDataByAddess(this.ServerId, 268);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_FILL_FACTOR(int fValue)
        {
            return this.SetIntValue(this.ServerId, 268, fValue);
        }
        //PV文件保存
        public CommEnumClass.ModBusReturnResult SET_PV_FILE_SAVE()
        {
            // The save writes a fixed 1 to address 270.
            return this.SetIntValue(this.ServerId, 270,1);
        }
        //PV选择
        public CommEnumClass.ModBusReturnResult SET_PV_RUN_FILE(int fValue)
        {
            // The run selection goes to address 272, separate from the edit file id at 260.
            return this.SetIntValue(this.ServerId, 272,fValue);
        }
        //开路电压
        public float GET_PV_CUSTOM_OPENCIRCUIT_VOLEAGE()
        {
            return this.GetFloatDataByAddess(this.ServerId, 274);
        }
        public float[] GET_PV_CUSTOM_OPENCIRCUIT_VOLEAGE_RANGE()
        {
            return this.GetRegsiterRanger(274);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_CUSTOM_OPENCIRCUIT_VOLEAGE(float fValue)
        {
            return this.SetFloatValue(this.ServerId, 274, fValue);
        }
        //最大功率点电流
        public float GET_PV_CUSTOM_MAX_POWER_CURRENT()
        {
            return this.GetFloatDataByAddess(this.ServerId, 276);
        }
        public float[] GET_PV_CUSTOM_MAX_POWER_CURRENT_RANGE()
        {
            return this.GetRegsiterRanger(276);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_CUSTOM_MAX_POWER_CURRENT(float fValue)
        {
            return this.SetFloatValue(this.ServerId, 276, fValue);
        }
        //最大功率点电压
        public float GET_PV_CUSTOM_MAX_POWER_VOLEAGE()
        {
            return this.GetFloatDataByAddess(this.ServerId, 278);
        }
        public float[] GET_PV_CUSTOM_MAX_POWER_VOLEAGE_RANGE()
        {
            return this.GetRegsiterRanger(278);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_CUSTOM_MAX_POWER_VOLEAGE(float fValue)
        {
            return this.SetFloatValue(this.ServerId, 278, fValue);
        }
        //短路电流
        public float GET_PV_CUSTOM_SHORT_CURRENT()
        {
            return this.GetFloatDataByAddess(this.ServerId, 280);
        }
        public float[] GET_PV_CUSTOM_SHORT_CURRENT_RANGE()
        {
            return this.GetRegsiterRanger(280);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_CUSTOM_SHORT_CURRENT(float fValue)
        {
            return this.SetFloatValue(this.ServerId, 280, fValue);
        }
        public int GET_PV_RUN_MODE()
        {
            // The run mode at 284 is a raw integer code.
            return this.GetIntDataByAddess(this.ServerId, 284);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_RUN_MODE(int fValue)
        {
            return this.SetIntValue(this.ServerId, 284, fValue);
        }
        //最大电压V
        public float GET_PV_RUN_MAX_VOLTAGE()
        {
            return this.GetFloatDataByAddess(this.ServerId, 286);
        }
        public float[] GET_PV_RUN_MAX_VOLTAGE_RANGE()
        {
            return this.GetRegsiterRanger(286);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_RUN_MAX_VOLTAGE(float fValue)
        {
            return this.SetFloatValue(this.ServerId, 286, fValue);
        }
        //滤波选择
        public int GET_PV_FITERING_SPEED()
        {
            // The filter selection at 288 is read as an integer; a failed read gives -1.
            return this.GetIntDataByAddess(this.ServerId, 288);
        }
        public CommEnumClass.ModBusReturnResult SET_PV_FITERING_SPEED(int fValue)
        {
            return this.SetIntValue(this.ServerId, 288,fValue);
        }
        #endregion
    }
}
