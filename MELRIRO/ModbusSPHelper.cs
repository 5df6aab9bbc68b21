/*
 * Implements a Modbus-RTU style master over one static SerialPort, covering function 3 reads,
 * function 16 writes, function codes 64 to 68, and a line-based text command. Each exchange
 * follows the same path: discard stale port buffers, build a frame with a BuildMessage overload,
 * write it, read a reply of fixed or self-declared length, then validate it with CheckResponse
 * before decoding values. Each BuildMessage overload fills the header fields and puts a CRC over
 * every byte except the last two into those last two. Open must succeed first, and each Send
 * method reports failure when the port is closed. Results come back as a bool or a
 * ModBusReturnResult, with detail left in modbusStatus. EnableLog adds hex traces of the TX and RX
 * frames to Logger entries.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace Zalterel.Power.ProductManagementPlatform.MELRIRO
{
    class ModbusSPHelper : IModbusHelper
    {
        /// <summary>
        /// A single port object shared by every instance of the class; Open configures it, and
        /// every exchange writes and reads through it, so settings and buffered bytes left by one
        /// caller are seen by the next.
        /// </summary>
        private static System.IO.Ports.SerialPort sp = new SerialPort();

        /// <summary>
        /// When true, the methods that log format their TX and RX frames as hex strings and pass
        /// them to Logger.WriteLog on failure paths; when false those strings are not built from
        /// the frames and no log line is written.
        /// </summary>
        public Boolean EnableLog
        {
            set { _enableLog = value; }
            get { return _enableLog; }
        }
        /// <summary>
        /// Holds the text outcome of the most recent call; Open, Close and most Send paths
        /// overwrite it, so read it right after the call it describes.
        /// </summary>
        public string modbusStatus = null;


        public String ModbusStatus
        {
            set { this.modbusStatus = value; }
            get { return this.modbusStatus; ; }
        }

        public bool connState = false;
        private int _ServerId;

        public int ServerId
        {
            set { this._ServerId = value; }
            get { return _ServerId; }
        }

        private bool _enableLog = false;
        public ModbusSPHelper()
        {
        }
        ~ModbusSPHelper()
        {

        }

        /// <summary>
        /// Sets 8 data bits, no parity, one stop bit and 200 ms read and write timeouts, then opens
        /// the port. Returns true only when this call opened it; if the port is already open it
        /// returns false and leaves the current name and baud rate in place. A failing
        /// SerialPort.Open is caught and its message is stored in modbusStatus.
        /// </summary>
        public bool Open(String portName, int baudRate, String romotIp, int romotPort)
        {

            if (!sp.IsOpen)
            {
                sp.PortName = portName;
                sp.BaudRate = baudRate;
                sp.DataBits = 8;
                sp.Parity = Parity.None;
                sp.StopBits = StopBits.One;
                // This 200 ms limit bounds each ReadByte, ReadChar and Write call; every reply
                // loop in this class relies on it to give up on a silent device.
                sp.ReadTimeout = 200;   // 0.2S
                sp.WriteTimeout = 200;

                try
                {
                    sp.Open();
                }
                catch (Exception e)
                {
                    modbusStatus = "打开串口错误 " + portName + ": " + e.Message;
                    return false;
                }

                modbusStatus = portName + " 打开串口成功";
                return true;
            }
            else
            {
                modbusStatus = portName + " 已经打开";
                return false;
            }
        }




        /// <summary>
        /// Closes and disposes the shared port. Returns true only when an open port closed without
        /// an exception; the not-open and failing paths still dispose it and return false.
        /// </summary>
        public bool Close()
        {
            if (sp.IsOpen)
            {
                try
                {
                    sp.Close();
                    sp.Dispose();   
                }
                catch (Exception e)
                {
                    modbusStatus = "Error closing " + sp.PortName + ": " + e.Message;
                    sp.Dispose();
                    return false;
                }

                modbusStatus = sp.PortName + " closed successfully";
                return true;
            }
            else
            {
                modbusStatus = sp.PortName + " is not open";
                sp.Dispose();
                return false;
            }
        }





        /// <summary>
        /// Computes the Modbus CRC-16 (start value 0xFFFF, reflected polynomial 0xA001) over every
        /// byte except the last two, which form the frame's CRC slot, so the same call builds
        /// outgoing frames and checks received ones. Trace for a first byte 0x01: 0xFFFF ^ 0x01 =
        /// 0xFFFE; its low bit is 0, so it shifts to 0x7FFF; the next low bit is 1, so it shifts to
        /// 0x3FFF and the XOR gives 0x9FFE.
        /// </summary>
        private void GetCRC(byte[] message, ref byte[] CRC)
        {
            //Function expects a modbus message of any length as well as a 2 byte CRC array in which to 
            //return the CRC values:

            UInt16 CRCFull = 0xFFFF;
            Char CRCLSB;

            // Stopping at Length - 2 keeps the CRC slot out of the sum; a message of two bytes or
            // fewer leaves CRCFull at 0xFFFF.
            for (int i = 0; i < (message.Length) - 2; i++)
            {
                CRCFull = (UInt16)(CRCFull ^ message[i]);

                for (int j = 0; j < 8; j++)
                {
                    CRCLSB = (Char)(CRCFull & 0x0001);
                    // The shift brings the next bit into position; masking with 0x7FFF keeps bit
                    // 15 clear before the conditional XOR.
                    CRCFull = (UInt16)((CRCFull >> 1) & 0x7FFF);

                    if (CRCLSB == 1)
                        CRCFull = (UInt16)(CRCFull ^ 0xA001);
                }
            }
            CRC[1] = (Byte)((CRCFull >> 8) & 0xFF);
            CRC[0] = (Byte)(CRCFull & 0xFF);
        }


        /// <summary>
        /// Writes the six-byte header: slave address, function code, then start and registers as
        /// big-endian 16-bit values, keeping only their low 16 bits (start 0x1234 gives 0x12,
        /// 0x34). Bytes from index 6 up to the CRC slot are left as the caller filled them. Any
        /// payload must therefore be in place before this call, because the CRC computed here
        /// covers it.
        /// </summary>
        private void BuildMessage(Byte address, Byte type, int start, int registers, ref Byte[] message)
        {
            //Array to receive CRC bytes:
            Byte[] CRC = new Byte[2];

            message[0] = address;
            message[1] = type;
            message[2] = (Byte)(start >> 8);
            message[3] = (Byte)start;
            message[4] = (Byte)(registers >> 8);
            message[5] = (Byte)registers;

            GetCRC(message, ref CRC);
            // The low CRC byte goes second-to-last and the high byte last, the same order
            // CheckResponse compares.
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }

        /// <summary>
        /// Four-byte header variant with no count field, used by function codes 64, 65, 66 and 68:
        /// address, function code and big-endian start. Payload from index 4 onward must already be
        /// written, since the CRC placed at the end covers it.
        /// </summary>
        private void BuildMessage(Byte address, Byte type, int start, ref Byte[] message)
        {
            //Array to receive CRC bytes:
            Byte[] CRC = new Byte[2];

            message[0] = address;
            message[1] = type;
            message[2] = (Byte)(start >> 8);
            message[3] = (Byte)start;

            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }

        /// <summary>
        /// Builds the fixed layout used by function 67: address, function code, 32 bytes copied
        /// from start into indices 2 to 33, and registers big-endian at 34 and 35. start must hold
        /// at least 32 bytes. In the 42-byte frames of SendFc67 this leaves indices 36 to 39 for
        /// the value and 40 to 41 for the CRC.
        /// </summary>
        private void BuildMessage(Byte address, Byte type, Byte[] start, int registers, ref Byte[] message)
        {
            //Array to receive CRC bytes:
            Byte[] CRC = new Byte[2];

            message[0] = address;
            message[1] = type;

            for (int i = 0; i < 32; i++)
            {
                message[i + 2] = start[i];
            }

            message[34] = (Byte)(registers >> 8);
            message[35] = (Byte)registers;

            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }

        /// <summary>
        /// Recomputes the CRC over all but the final two bytes and accepts the frame only if both
        /// computed bytes match the received trailing bytes. A reply cut short by a timeout still
        /// reaches this check, with its unread tail left at zero.
        /// </summary>
        private bool CheckResponse(Byte[] rsp)
        {
            Byte[] CRC = new Byte[2];
            GetCRC(rsp, ref CRC);
            //Compare calculated and actual CRC byte values:
            if (CRC[0] == rsp[rsp.Length - 2] && CRC[1] == rsp[rsp.Length - 1])
                return true;
            else
                return false;
        }

        /// <summary>
        /// Fills the whole buffer one byte at a time, so callers size it to the exact reply length
        /// they expect. Any exception, such as the TimeoutException raised after the 200 ms read
        /// timeout, ends the loop silently. Bytes already read stay in place, and the rest keep the
        /// zeros of the freshly allocated array.
        /// </summary>
        private void GetResponse(ref Byte[] response)
        {
            try
            {
                for (int i = 0; i < response.Length; i++)
                {
                    response[i] = (byte)sp.ReadByte();
                }
            }
            catch { };
        }


        /// <summary>
        /// Writes 32-bit integers with function 16: registers counts Int32 values, each sent as
        /// four big-endian bytes, and the register count in the frame is doubled to 16-bit
        /// registers. The frame holds 7 header bytes, 4 per value and 2 CRC bytes. For registers =
        /// 2 and values {1, 0x01020304} it is 17 bytes, with byte count 8 at index 6, data 00 00 00
        /// 01 01 02 03 04, and count field 00 04. values must hold at least registers entries.
        /// </summary>
        public CommEnumClass.ModBusReturnResult SendFc16(Byte address, int start, int registers, Int32[] values)
        {
            string txstr = string.Empty;
            string rxstr = string.Empty;

            // The lock keeps calls on this instance from interleaving their write and read on the
            // port.
            lock (this)
            {

                if (sp.IsOpen)
                {
                    // Dropping stale input and output first means the fixed-length read below
                    // starts at this command's reply rather than at leftovers from an earlier
                    // exchange.
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    Byte[] message = new Byte[9 + 4 * registers];

                    //Array to receive Responses
                    Byte[] response = new Byte[8];

                    //Add bytecount to message:
                    message[6] = (Byte)(registers * 4);
                    //Put write values into message prior to sending:

                    for (int i = 0; i < registers; i++)
                    {
                        // Shifting then casting keeps one byte at a time, most significant first;
                        // -1 is sent as FF FF FF FF.
                        message[7 + 4 * i] = (Byte)(values[i] >> 24);
                        message[8 + 4 * i] = (Byte)(values[i] >> 16);
                        message[9 + 4 * i] = (Byte)(values[i] >> 8);
                        message[10 + 4 * i] = (Byte)(values[i]);
                    }

                    // This runs after the byte count was written, since index 6 needs four bytes
                    // per value while the count field needs two registers per value.
                    // Convert.ToUInt16 throws OverflowException, outside the try below, for a
                    // result that is negative or above 65535.
                    registers = Convert.ToUInt16(registers * 2);

                    //Build outgoing modbus message:
                    BuildMessage(address, 16, start, registers, ref message);

                    //Send Modbus message to Serial Port:
                    try
                    {
                        // Write can block up to the 200 ms WriteTimeout; a timeout or port error
                        // is caught below and reported as ServerAddrNotExist.
                        sp.Write(message, 0, message.Length);
                        if (_enableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }
                        // Reads exactly 8 bytes, the reply size this method expects for function
                        // 16.
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                        // Because GetResponse swallows timeouts, a silent device leaves
                        // response[0] at zero. That differs from any nonzero slave address, so the
                        // timeout is reported here as ServerAddrNotExist.
                        if (response[0] != message[0])
                            return CommEnumClass.ModBusReturnResult.ServerAddrNotExist;
                    }

                    catch (Exception err)
                    {
                        modbusStatus = "Error in write event: " + err.Message;
                        if (_enableLog)
                        {
                            // The log line carries whatever hex was captured before the exception;
                            // when Write itself fails, both strings are still empty.
                            Logger.WriteLog(string.Format("写整型寄存器出错，TX={0};RX={1}", txstr, rxstr));
                        }
                        return CommEnumClass.ModBusReturnResult.ServerAddrNotExist;

                    }

                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        modbusStatus = "Write successful";
                        // A reply whose CRC matched but whose last two bytes are both zero is
                        // reported as RegNotExist rather than success.
                        if (response[response.Length - 2] == 0 && response[response.Length - 1] == 0)
                        {
                            return CommEnumClass.ModBusReturnResult.RegNotExist;
                        }
                        return CommEnumClass.ModBusReturnResult.Nothing;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("写整型型寄存器CRC出错，TX={0};RX={1}", txstr, rxstr));
                        }
                        return CommEnumClass.ModBusReturnResult.Crc;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return CommEnumClass.ModBusReturnResult.NetOpenFail;
                }
            }
        }

        /// <summary>
        /// Float counterpart of the Int32 write with the same frame layout and reply handling. Each
        /// value's bytes come from DataConvert.strToToHexByte(DataConvert.FloatToIntString(...)),
        /// and only the first four of them are used.
        /// </summary>
        public CommEnumClass.ModBusReturnResult SendFc16(Byte address, int start, int registers, float[] values)
        {
            string txstr = string.Empty;
            string rxstr = string.Empty;


            lock (this)
            {

                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    Byte[] message = new Byte[9 + 4 * registers];

                    //Array to receive Responses
                    Byte[] response = new Byte[8];

                    //Add bytecount to message:
                    message[6] = (Byte)(registers * 4);
                    //Put write values into message prior to sending:

                    for (int i = 0; i < registers; i++)
                    {
                        Byte[] tempBuf = new Byte[4];
                        // The converter's result must have at least four bytes; a shorter one
                        // throws IndexOutOfRangeException here, outside any try.
                        tempBuf = DataConvert.strToToHexByte(DataConvert.FloatToIntString(values[i]));
                        message[7 + 4 * i] = tempBuf[0];
                        message[8 + 4 * i] = tempBuf[1];
                        message[9 + 4 * i] = tempBuf[2];
                        message[10 + 4 * i] = tempBuf[3];
                    }

                    registers = Convert.ToUInt16(registers * 2);

                    //Build outgoing modbus message:
                    BuildMessage(address, 16, start, registers, ref message);


                    //Send Modbus message to Serial Port:
                    try
                    {
                        sp.Write(message, 0, message.Length);
                        if (_enableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                        if (response[0] != message[0])
                            return CommEnumClass.ModBusReturnResult.ServerAddrNotExist;
                    }
                    catch (Exception err)
                    {
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", txstr, rxstr));
                        }
                        modbusStatus = "Error in write event: " + err.Message;
                        return CommEnumClass.ModBusReturnResult.ServerAddrNotExist;
                    }

                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        modbusStatus = "向寄存器写入数据成功!";
                        // Same zero-tail rule as the Int32 write, but this path also logs the
                        // exchange.
                        if (response[response.Length - 2] == 0 && response[response.Length - 1] == 0)
                        {
                            if (_enableLog)
                            {
                                Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", txstr, rxstr));
                            }
                            return CommEnumClass.ModBusReturnResult.RegNotExist;
                        }
                        return CommEnumClass.ModBusReturnResult.Nothing;
                    }
                    else
                    {
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("写浮点型寄存器CRC出错，TX={0};RX={1}", txstr, rxstr));
                        }
                        modbusStatus = "CRC error";
                        return CommEnumClass.ModBusReturnResult.Crc;
                    }
                }
                else
                {
                    modbusStatus = "打开网络端口失败";
                    return CommEnumClass.ModBusReturnResult.NetOpenFail;
                }
            }
        }

        /// <summary>
        /// Reads 32-bit integers with function 3: registers counts Int32 values, and the request
        /// asks for twice as many 16-bit registers. The reply is read at the fixed length 5 + 4 *
        /// registers: address, function, byte count, data and CRC. For registers = 2 the request
        /// count is 4 and the reply is 13 bytes; values[0] comes from bytes 3 to 6 and values[1]
        /// from bytes 7 to 10, each big-endian.
        /// </summary>
        public CommEnumClass.ModBusReturnResult SendFc3(Byte address, int start, int registers, ref Int32[] values)
        {
            string txstr = string.Empty;
            string rxstr = string.Empty;

            lock (this)
            {
                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    // From here registers means 16-bit registers, so the response size below
                    // already uses the doubled count.
                    registers = Convert.ToUInt16(registers * 2);
                    //Message is 1 addr + 1 fcn + 2 start + 2 reg + 2 CRC = 8 bytes
                    Byte[] message = new Byte[8];

                    //Function 3 response is 1 addr + 1 fcn + 1 count + 2 * reg vals + 2 CRC
                    Byte[] response = new Byte[5 + 2 * registers];

                    //Build outgoing message:
                    BuildMessage(address, 3, start, registers, ref message);

                    try
                    {
                        sp.Write(message, 0, message.Length);
                        if (_enableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                        // As in the writes, a silent device leaves byte 0 at zero, so a timeout
                        // shows up here as ServerAddrNotExist rather than TimeOut.
                        if (response[0] != message[0])
                            return CommEnumClass.ModBusReturnResult.ServerAddrNotExist;
                    }
                    catch (Exception err)
                    {
                        // Exceptions on the read side map to TimeOut, while the write methods
                        // report ServerAddrNotExist for the same situation.
                        modbusStatus = "Error in read event: " + err.Message;
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("读整型寄存器出错，TX={0};RX={1}", txstr, rxstr));
                        }
                        return CommEnumClass.ModBusReturnResult.TimeOut;
                    }

                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        //Return requested register values:
                        for (int i = 0; i < (response.Length - 5) / 4; i++)
                        {
                            // Accumulates the four bytes most significant first, so 00 00 01 2C
                            // gives 300. In the default unchecked context, a first byte of 0x80 or
                            // more yields a negative Int32.
                            values[i] = response[4 * i + 3];
                            values[i] <<= 8;
                            values[i] += response[4 * i + 4];
                            values[i] <<= 8;
                            values[i] += response[4 * i + 5];
                            values[i] <<= 8;
                            values[i] += response[4 * i + 6];
                        }
                        modbusStatus = "Read successful";
                        return CommEnumClass.ModBusReturnResult.Nothing;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("读整型寄存器CRC出错，TX={0};RX={1}", txstr, rxstr));
                        }
                        return CommEnumClass.ModBusReturnResult.Crc;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return CommEnumClass.ModBusReturnResult.NetOpenFail;
                }
            }
        }

        /// <summary>
        /// Same request and reply sizing as the Int32 read, but each four-byte group from index 3
        /// is passed to DataConvert.ByteToFloat. The second try catches failures while decoding,
        /// including a values array shorter than the reply needs; it prints the message to the
        /// console and returns TimeOut.
        /// </summary>
        public CommEnumClass.ModBusReturnResult SendFc3(Byte address, int start, int registers, ref float[] values)
        {
            string txstr = " ";
            string rxstr = " ";
            lock (this)
            {
                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    registers = Convert.ToUInt16(registers * 2);
                    //Message is 1 addr + 1 fcn + 2 start + 2 reg + 2 CRC = 8 bytes
                    Byte[] message = new Byte[8];

                    //Function 3 response is 1 addr + 1 fcn + 1 count + 2 * reg vals + 2 CRC
                    Byte[] response = new Byte[5 + 2 * registers];


                    //Build outgoing message:
                    BuildMessage(address, 3, start, registers, ref message);

                    try
                    {
                        sp.Write(message, 0, message.Length);
                        if (_enableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                        if (response[0] != message[0])
                            return CommEnumClass.ModBusReturnResult.ServerAddrNotExist;
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("读浮点寄存器出错，TX={0};RX={1},错误信息={2}", txstr, rxstr,modbusStatus));
                        }
                        return CommEnumClass.ModBusReturnResult.TimeOut;
                    }

                    //Evaluate message:
                    try
                    {
                        if (CheckResponse(response))
                        {
                            //Return requested register values:
                            for (int i = 0; i < (response.Length - 5) / 4; i++)
                            {
                                Byte[] TempBytes = new Byte[4];

                                TempBytes[0] = response[4 * i + 3];
                                TempBytes[1] = response[4 * i + 4];
                                TempBytes[2] = response[4 * i + 5];
                                TempBytes[3] += response[4 * i + 6];
                                values[i] = DataConvert.ByteToFloat(TempBytes);
                            }
                            modbusStatus = "Read successful";
                            return CommEnumClass.ModBusReturnResult.Nothing;
                        }
                        else
                        {
                            modbusStatus = "CRC error";
                            if (_enableLog)
                            {
                                Logger.WriteLog(string.Format("读浮点寄存器CRC出错，TX={0};RX={1}", txstr, rxstr));
                            }
                            return CommEnumClass.ModBusReturnResult.Crc;
                        }
                    }
                    catch (Exception err)
                    {
                        Console.WriteLine(err.Message);
                        return CommEnumClass.ModBusReturnResult.TimeOut;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return CommEnumClass.ModBusReturnResult.NetOpenFail;
                }
            }
        }

        /// <summary>
        /// Byte-level variant: the reply data is copied raw into values, four bytes per requested
        /// 32-bit value in wire order, with no conversion. values needs at least 4 * registers
        /// entries.
        /// </summary>
        public CommEnumClass.ModBusReturnResult SendFc3(Byte address, int start, int registers, ref Byte[] values)
        {
            string txstr = string.Empty;
            string rxstr = string.Empty;

            lock (this)
            {
                if (sp.IsOpen)
                {

                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    registers = Convert.ToUInt16(registers * 2);
                    //Message is 1 addr + 1 fcn + 2 start + 2 reg + 2 CRC = 8 bytes
                    Byte[] message = new Byte[8];

                    //Function 3 response is 1 addr + 1 fcn + 1 count + 2 * reg vals + 2 CRC
                    Byte[] response = new Byte[5 + 2 * registers];



                    //Build outgoing message:
                    BuildMessage(address, 3, start, registers, ref message);

                    try
                    {
                        sp.Write(message, 0, message.Length);
                        if (_enableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                        if (response[0] != message[0])
                            return CommEnumClass.ModBusReturnResult.ServerAddrNotExist;
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("读浮点寄存器出错，TX={0};RX={1},错误信息={2}", txstr, rxstr, modbusStatus));
                        }
                        return CommEnumClass.ModBusReturnResult.TimeOut;
                    }

                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        //Return requested register values:
                        for (int i = 0; i < (response.Length - 5) / 4; i++)
                        {
                            values[4 * i] = response[4 * i + 3];
                            values[4 * i + 1] = response[4 * i + 4];
                            values[4 * i + 2] = response[4 * i + 5];
                            // values[4i+3] is replaced by the wire byte, whatever the caller's
                            // array held at that index before.
                            values[4 * i + 3] = response[4 * i + 6];
                        }
                        modbusStatus = "Read successful";
                        return CommEnumClass.ModBusReturnResult.Nothing;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("读浮点寄存器CRC出错，TX={0};RX={1}", txstr, rxstr));
                        }
                        return CommEnumClass.ModBusReturnResult.Crc;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return CommEnumClass.ModBusReturnResult.NetOpenFail;
                }
            }
        }

        /// <summary>
        /// The function 65 request holds only address, function code, start and CRC (6 bytes). The
        /// reply is read at a fixed 12 bytes: address, function code, eight data bytes and CRC,
        /// with no byte-count field. That gives (12 - 4) / 4 = 2 big-endian Int32 values, taken
        /// from bytes 2 to 5 and 6 to 9. There is no slave-address check and no logging; any
        /// failure returns false.
        /// </summary>
        public bool SendFc65(Byte address, int start, ref Int32[] values)
        {
            lock (this)
            {
                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    // Four 16-bit registers, which is two 32-bit values, is the fixed reply
                    // payload size.
                    int registers = 4;
                    Byte[] message = new Byte[6];

                    Byte[] response = new Byte[4 + 2 * registers];


                    //Build outgoing message:
                    BuildMessage(address, 65, start, ref message);

                    try
                    {
                        sp.Write(message, 0, message.Length);
                        // GetResponse swallows timeouts, so this catch only sees Write failures; a
                        // short reply reaches the CRC check with a zero-filled tail.
                        GetResponse(ref response);

                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        return false;
                    }

                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        //Return requested register values:
                        for (int i = 0; i < (response.Length - 4) / 4; i++)
                        {
                            // Data starts at index 2 here because the function 65 reply has no
                            // byte-count field.
                            values[i] = response[4 * i + 2];
                            values[i] <<= 8;
                            values[i] += response[4 * i + 3];
                            values[i] <<= 8;
                            values[i] += response[4 * i + 4];
                            values[i] <<= 8;
                            values[i] += response[4 * i + 5];
                        }
                        modbusStatus = "Read successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return false;
                }
            }
        }

        /// <summary>
        /// Same frame and fixed 12-byte reply as the Int32 function 65 read, but the two four-byte
        /// groups are decoded with DataConvert.ByteToFloat; values needs at least two entries.
        /// </summary>
        public bool SendFc65(Byte address, int start, ref float[] values)
        {
            lock (this)
            {
                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    int registers = 4;
                    Byte[] message = new Byte[6];
                    Byte[] response = new Byte[4 + 2 * registers];

                    //Build outgoing message:
                    BuildMessage(address, 65, start, ref message);

                    try
                    {
                        sp.Write(message, 0, message.Length);
                        GetResponse(ref response);

                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        return false;
                    }

                    if (CheckResponse(response))
                    {
                        //Return requested register values:
                        for (int i = 0; i < (response.Length - 4) / 4; i++)
                        {
                            Byte[] TempBytes = new Byte[4];

                            TempBytes[0] = response[4 * i + 2];
                            TempBytes[1] = response[4 * i + 3];
                            TempBytes[2] = response[4 * i + 4];
                            TempBytes[3] += response[4 * i + 5];

                            values[i] = DataConvert.ByteToFloat(TempBytes);
                        }
                        modbusStatus = "Read successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads a reply that declares its own length: address, function code and a byte count N,
        /// then N data bytes and the 2-byte CRC, returned as an array of N + 5 bytes. For N = 10 it
        /// reads 12 more bytes and returns 15. Timeouts are not caught here, so callers wrap it in
        /// a try.
        /// </summary>
        private byte[] GetRespone()
        {
            byte[] tempBuf = new byte[3];
            tempBuf[0] = (byte)sp.ReadByte();//地址
            tempBuf[1] = (byte)sp.ReadByte();//数据类型
            tempBuf[2] = (byte)sp.ReadByte();

            // Parsing the byte's decimal text yields the same 0 to 255 value as the byte itself.
            int num = int.Parse(tempBuf[2].ToString());

            byte[] recbytes = new byte[num + 5];
            recbytes[0] = tempBuf[0];
            recbytes[1] = tempBuf[1];
            recbytes[2] = tempBuf[2];

            // N + 2 covers the data bytes plus the two CRC bytes.
            for (int i = 0; i < num + 2; i++)
            {
                recbytes[3 + i] = (byte)sp.ReadByte();
            }

            return recbytes;
        }
        /// <summary>
        /// Function 66 read of variable-length text: GetRespone sizes the reply from its own byte
        /// count. The N data bytes starting at index 3 are decoded with Encoding.Default, which
        /// depends on the runtime and the machine's settings. values is replaced with the decoded
        /// string only when the CRC matches.
        /// </summary>
        public bool SendFc66(Byte address, int start, ref string values)
        {
            lock (this)
            {
                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    Byte[] message = new Byte[6];

                    //Build outgoing message:
                    BuildMessage(address, 66, start, ref message);

                    string txstr;

                    try
                    {
                        sp.Write(message, 0, message.Length);
                        txstr = DataConvert.bytesToHexString(message);
                        txstr = DataConvert.FormatHaxString(txstr);
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        return false;
                    }

                    string rxstr;
                    Byte[] response = null;
                    try
                    {
                        // A timeout while waiting for any reply byte surfaces here and returns
                        // false, since GetRespone does not swallow it.
                        response = GetRespone();
                        rxstr = DataConvert.bytesToHexString(response);
                        rxstr = DataConvert.FormatHaxString(rxstr);
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        return false;
                    }

                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        //Return requested register values:
                        int length = int.Parse(response[2].ToString());
                        Byte[] TempBytes = new Byte[length];
                        for (int i = 0; i < length; i++)
                        {
                            TempBytes[i] = response[i + 3];
                        }

                        values = System.Text.Encoding.Default.GetString(TempBytes);
                        modbusStatus = "Read successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return false;
                }
            }
        }

        /// <summary>
        /// Same exchange as the string variant, but the caller's reference is replaced by a new
        /// array holding exactly the N data bytes, without address, function code, count or CRC.
        /// </summary>
        public bool SendFc66(Byte address, int start, ref Byte[] values)
        {
            lock (this)
            {
                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    Byte[] message = new Byte[6];

                    //Build outgoing message:
                    BuildMessage(address, 66, start, ref message);


                    string txstr;
                    try
                    {
                        sp.Write(message, 0, message.Length);

                        txstr = DataConvert.bytesToHexString(message);
                        txstr = DataConvert.FormatHaxString(txstr);
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        return false;
                    }

                    string rxstr;
                    Byte[] response = null;
                    try
                    {
                        response = GetRespone();
                        rxstr = DataConvert.bytesToHexString(response);
                        rxstr = DataConvert.FormatHaxString(rxstr);
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        return false;
                    }

                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        //Return requested register values:
                        int length = int.Parse(response[2].ToString());
                        Byte[] TempBytes = new Byte[length];
                        for (int i = 0; i < length; i++)
                        {
                            TempBytes[i] = response[i + 3];
                        }

                        values = TempBytes;
                        modbusStatus = "Read successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return false;
                }
            }
        }
        /// <summary>
        /// Function 64 write of ASCII text. The frame is address, function code, big-endian start,
        /// byte count at index 4, strLen data bytes from index 5, then CRC, for 7 + strLen bytes in
        /// all. For strLen = 4 and "ABCD" that is 11 bytes, with 41 42 43 44 at indices 5 to 8. The
        /// reply is read at a fixed 6 bytes and judged by address, CRC and the zero-tail rule, as
        /// in the function 16 writes.
        /// </summary>
        public CommEnumClass.ModBusReturnResult SendFc64(Byte address, int start, int strLen, String strValues)
        {
            string txstr = string.Empty;
            string rxstr = string.Empty;


            lock (this)
            {

                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    // BuildMessage fills indices 2 and 3 and index 4 carries the byte count, so
                    // this header is five bytes, not the seven of function 16.
                    Byte[] message = new Byte[7 + strLen];

                    //Array to receive Responses
                    Byte[] response = new Byte[6];

                    //Add bytecount to message:
                    message[4] = (Byte)strLen;
                    //Put write values into message prior to sending:
                    Byte[] TempBytes = System.Text.Encoding.ASCII.GetBytes(strValues);

                    for (int i = 0; i < strLen; i++)
                    {
                        message[5 + i] = TempBytes[i];
                    }

                    //Build outgoing modbus message:
                    BuildMessage(address, 64, start, ref message);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        sp.Write(message, 0, message.Length);
                        if (_enableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                        if (response[0] != message[0])
                            return CommEnumClass.ModBusReturnResult.ServerAddrNotExist;
                    }
                    catch (Exception err)
                    {
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", txstr, rxstr));
                        }
                        modbusStatus = "Error in write event: " + err.Message;
                        return CommEnumClass.ModBusReturnResult.ServerAddrNotExist;
                    }

                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        modbusStatus = "向寄存器写入数据成功!";
                        if (response[response.Length - 2] == 0 && response[response.Length - 1] == 0)
                        {
                            if (_enableLog)
                            {
                                Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", txstr, rxstr));
                            }
                            return CommEnumClass.ModBusReturnResult.RegNotExist;
                        }
                        return CommEnumClass.ModBusReturnResult.Nothing;
                    }
                    else
                    {
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("写浮点型寄存器CRC出错，TX={0};RX={1}", txstr, rxstr));
                        }
                        modbusStatus = "CRC error";
                        return CommEnumClass.ModBusReturnResult.Crc;
                    }
                }
                else
                {
                    modbusStatus = "打开网络端口失败";
                    return CommEnumClass.ModBusReturnResult.NetOpenFail;
                }
            }
        }



        /// <summary>
        /// Raw-byte variant of the function 64 write: the first strLen bytes of setBuffer are sent
        /// unchanged, so it must hold at least that many. With logging on, the TX hex is also
        /// printed to the console.
        /// </summary>
        public CommEnumClass.ModBusReturnResult SendFc64(Byte address, int start, int strLen, Byte[] setBuffer)
        {
            string txstr = string.Empty;
            string rxstr = string.Empty;

            lock (this)
            {

                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    Byte[] message = new Byte[7 + strLen];

                    //Array to receive Responses
                    Byte[] response = new Byte[6];

                    //Add bytecount to message:
                    message[4] = (Byte)strLen;
                    //Put write values into message prior to sending:
                    for (int i = 0; i < strLen; i++)
                    {
                        message[5 + i] = setBuffer[i];
                    }

                    //Build outgoing modbus message:
                    BuildMessage(address, 64, start, ref message);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        sp.Write(message, 0, message.Length);
                        if (_enableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                            Console.WriteLine(txstr);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                        if (response[0] != message[0])
                            return CommEnumClass.ModBusReturnResult.ServerAddrNotExist;
                    }
                    catch (Exception err)
                    {
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", txstr, rxstr));
                        }
                        modbusStatus = "Error in write event: " + err.Message;
                        return CommEnumClass.ModBusReturnResult.ServerAddrNotExist;
                    }

                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        modbusStatus = "向寄存器写入数据成功!";
                        if (response[response.Length - 2] == 0 && response[response.Length - 1] == 0)
                        {
                            if (_enableLog)
                            {
                                Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", txstr, rxstr));
                            }
                            return CommEnumClass.ModBusReturnResult.RegNotExist;
                        }
                        return CommEnumClass.ModBusReturnResult.Nothing;
                    }
                    else
                    {
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("写浮点型寄存器CRC出错，TX={0};RX={1}", txstr, rxstr));
                        }
                        modbusStatus = "CRC error";
                        return CommEnumClass.ModBusReturnResult.Crc;
                    }
                }
                else
                {
                    modbusStatus = "打开网络端口失败";
                    return CommEnumClass.ModBusReturnResult.NetOpenFail;
                }
            }
        }

        /// <summary>
        /// Function 67 write using the 42-byte frame of the 32-byte-start BuildMessage overload.
        /// The Int32 goes big-endian into indices 36 to 39 before the CRC is computed over bytes 0
        /// to 39. The reply is read at 8 bytes and success rests on the CRC alone: there is no
        /// address or zero-tail check, and nothing is logged.
        /// </summary>
        public bool SendFc67(Byte address, Byte[] start, int registers, int intValue)
        {
            string txstr, rxstr;
            txstr = string.Empty;
            rxstr = string.Empty;

            lock (this)
            {

                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    Byte[] message = new Byte[42];

                    //Array to receive Responses
                    Byte[] response = new Byte[8];


                    // These bytes must be set before BuildMessage, whose CRC covers them;
                    // BuildMessage itself fills only indices 0 to 35 and the last two.
                    message[36] = (Byte)(intValue >> 24);
                    message[37] = (Byte)(intValue >> 16);
                    message[38] = (Byte)(intValue >> 8);
                    message[39] = (Byte)(intValue);

                    //Build outgoing modbus message:
                    BuildMessage(address, 67, start, registers, ref message);

                    try
                    {
                        sp.Write(message, 0, message.Length);
                        if (_enableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in write event: " + err.Message;
                        return false;
                    }

                    //Evaluate message:
                    if (CheckResponse(response))
                    {

                        modbusStatus = "Write successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return false;
                }
            }
        }

        /// <summary>
        /// Float variant of the function 67 write: the same 42-byte frame, with the bytes from the
        /// DataConvert converters in indices 36 to 39. The reply is read at 36 bytes before the CRC
        /// check.
        /// </summary>
        public bool SendFc67(Byte address, Byte[] start, int registers, float floatValue)
        {
            string txstr, rxstr;
            txstr = string.Empty;
            rxstr = string.Empty;

            lock (this)
            {

                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    Byte[] message = new Byte[42];

                    Byte[] response = new Byte[36];

                    Byte[] TempBytes = new Byte[4];
                    // Only the first four bytes of the converter's result are used, in the order
                    // it returns them.
                    TempBytes = DataConvert.strToToHexByte(DataConvert.FloatToIntString(floatValue));
                    message[36] = (Byte)(TempBytes[0]);
                    message[37] = (Byte)(TempBytes[1]);
                    message[38] = (Byte)(TempBytes[2]);
                    message[39] = (Byte)(TempBytes[3]);

                    //Build outgoing modbus message:
                    BuildMessage(address, 67, start, registers, ref message);

                    try
                    {
                        sp.Write(message, 0, message.Length);
                        if (_enableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in write event: " + err.Message;
                        return false;
                    }
                    //Evaluate message:
                    if (CheckResponse(response))
                    {

                        modbusStatus = "Write successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return false;
                }
            }
        }

        //读FIFO
        public bool SendFc68(Byte address, int start, ref Byte[] fifoData)
        {
            string txstr, rxstr;
            txstr = string.Empty;
            rxstr = string.Empty;

            lock (this)
            {

                if (sp.IsOpen)
                {
                    // The function 68 request uses the four-byte header, so the 6-byte frame is
                    // address, function code, start and CRC.
                    Byte[] message = new Byte[6];

                    //Build outgoing message:
                    BuildMessage(address, 68, start, ref message);
                    Byte[] struResponse;
                    // Here the buffer discards sit inside the try, so a port error while
                    // discarding is reported like a read failure.
                    try
                    {
                        sp.DiscardOutBuffer();
                        sp.DiscardInBuffer();
                        sp.Write(message, 0, message.Length);
                        if (EnableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }
                        // Returns null after a timeout or an out-of-range count; the null check
                        // below sends that case down the CRC error path.
                        struResponse = GetFifoRespone();
                        if (EnableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(struResponse);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", txstr, rxstr, modbusStatus));
                        }
                        return false;
                    }


                    //Evaluate message:
                    if (struResponse != null && CheckResponse(struResponse))
                    {
                        // On success the caller receives the whole frame, header and CRC included,
                        // not just the entry data.
                        fifoData = struResponse;
                        modbusStatus = "Read successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", txstr, rxstr, modbusStatus));
                        }
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads a fixed 88-byte header whose bytes 84 to 87 hold a big-endian entry count L, then
        /// 8 * L + 2 more bytes for the entries and CRC. For L = 3 it reads 26 more bytes and
        /// returns 114. Any read exception, including a timeout partway through, yields null
        /// instead of a partial frame.
        /// </summary>
        private Byte[] GetFifoRespone()
        {
            Byte[] TempByte1 = new Byte[88];
            try
            {
                for (int i = 0; i < 88; i++)
                {
                    TempByte1[i] = (byte)sp.ReadByte();

                }
                int length = TempByte1[84];
                length <<= 8;
                length += TempByte1[85];
                length <<= 8;
                length += TempByte1[86];
                length <<= 8;
                length += TempByte1[87];

                // A count with its top bit set comes out negative and is rejected. The upper bound
                // keeps 88 + 8 * L + 2 within int range, so neither the loop bound nor the stream
                // length can overflow.
                if (length < 0 || length > (int.MaxValue - 90) / 8)
                {
                    return null;
                }

                // The MemoryStream grows as bytes arrive, so the total size need not be allocated
                // up front.
                using (System.IO.MemoryStream TempByteAll = new System.IO.MemoryStream())
                {
                    TempByteAll.Write(TempByte1, 0, 88);
                    for (int i = 0; i < (8 * length) + 2; i++)
                    {
                        TempByteAll.WriteByte((byte)sp.ReadByte());
                    }
                    return TempByteAll.ToArray();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads a function 68 reply through GetStructRespone and splits it into paired float
        /// samples. dataLen takes the big-endian count at bytes 4 to 7. The loop runs (Length - 8)
        /// / 8 times, which equals that count because integer division drops the 2 CRC bytes. For a
        /// count of 2 the reply is 26 bytes: entry 0 at bytes 8 to 15 and entry 1 at 16 to 23, each
        /// a 4-byte voltage followed by a 4-byte current.
        /// </summary>
        public bool SendFc68(Byte address, int start, ref int dataLen, ref float[] voltDataPoint,ref float[] currentDataPoint)
        {
            string txstr, rxstr;
            txstr = string.Empty;
            rxstr = string.Empty;

            lock (this)
            {

                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    Byte[] message = new Byte[6];

                    //Build outgoing message:
                    BuildMessage(address, 68, start, ref message);
                    Byte[] response;
                    try
                    {
                        sp.Write(message, 0, message.Length);
                        if (EnableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }
                        // Returns null after a timeout or a rejected count, which the null check
                        // before CheckResponse turns into a false result.
                        response = GetStructRespone();
                        if (EnableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;

                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", txstr, rxstr, modbusStatus));
                        }
                        return false;
                    }


                    //Evaluate message:
                    if (response != null && CheckResponse(response))
                    {
                        dataLen = response[4];
                        dataLen <<= 8;
                        dataLen += response[5];
                        dataLen <<= 8;
                        dataLen += response[6];
                        dataLen <<= 8;
                        dataLen += response[7];

                        for (int i = 0; i < (response.Length - 8) / 8; i++)
                        {
                            Byte[] TempBytes = new Byte[4];
                            Byte[] TempBytes1 = new Byte[4];

                            TempBytes[0] = response[8*i+8];
                            TempBytes[1] = response[8*i+9];
                            TempBytes[2] = response[8*i+10];
                            TempBytes[3] += response[8*i+11];

                            voltDataPoint[i] = DataConvert.ByteToFloat(TempBytes);

                            TempBytes1[0] = response[8 * i + 12];
                            TempBytes1[1] = response[8 * i + 13];
                            TempBytes1[2] = response[8 * i + 14];
                            TempBytes1[3] += response[8 * i + 15];

                            currentDataPoint[i] = DataConvert.ByteToFloat(TempBytes1);

                        }
                        modbusStatus = "Read successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", txstr, rxstr, modbusStatus));
                        }
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return false;
                }
            }
        }

        /// <summary>
        /// Decodes the same function 68 reply in steps of 20 bytes starting at index 8. At each
        /// step, bytes 0 to 3 give a big-endian Int32 for regData, bytes 4 to 7 a voltage float and
        /// bytes 8 to 11 a current float. The number of steps is (Length - 8) / 20, and all three
        /// arrays need at least that many entries.
        /// </summary>
        public bool SendFc68(Byte address, int start, ref float[] voltDataPoint, ref float[] currentDataPoint, ref int[] regData)
        {
            string txstr, rxstr;
            txstr = string.Empty;
            rxstr = string.Empty;

            lock (this)
            {

                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    Byte[] message = new Byte[6];

                    //Build outgoing message:
                    BuildMessage(address, 68, start, ref message);
                    Byte[] response;
                    try
                    {
                        sp.Write(message, 0, message.Length);
                        if (EnableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }
                        response = GetStructRespone();
                        if (EnableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", txstr, rxstr, modbusStatus));
                        }
                        return false;
                    }

                    //Evaluate message:
                    if (response != null && CheckResponse(response))
                    {
                        for (int i = 0; i < (response.Length - 8) / (4 + 8 + 8); i++)
                        {
                            regData[i] = response[20 * i + 8];
                            regData[i] <<= 8;
                            regData[i] += response[20 * i + 9];
                            regData[i] <<= 8;
                            regData[i] += response[20 * i + 10];
                            regData[i] <<= 8;
                            regData[i] += response[20 * i + 11];

                            Byte[] TempBytes = new Byte[4];
                            Byte[] TempBytes1 = new Byte[4];

                            TempBytes[0] = response[20 * i + 12];
                            TempBytes[1] = response[20 * i + 13];
                            TempBytes[2] = response[20 * i + 14];
                            TempBytes[3] += response[20 * i + 15];

                            voltDataPoint[i] = DataConvert.ByteToFloat(TempBytes);

                            TempBytes1[0] = response[20 * i + 16];
                            TempBytes1[1] = response[20 * i + 17];
                            TempBytes1[2] = response[20 * i + 18];
                            TempBytes1[3] += response[20 * i + 19];

                            currentDataPoint[i] = DataConvert.ByteToFloat(TempBytes1);

                        }
                        modbusStatus = "Read successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        if (_enableLog)
                        {
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", txstr, rxstr, modbusStatus));
                        }
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return false;
                }
            }
        }

        /// <summary>
        /// Same length-prefixed read as GetFifoRespone but with an 8-byte header whose bytes 4 to 7
        /// hold the count L, so the returned frame is 10 + 8 * L bytes. The bound on L is adjusted
        /// to that smaller header, keeping 8 * L + 10 within int range.
        /// </summary>
        private Byte[] GetStructRespone()
        {
            Byte[] TempByte1 = new Byte[8];
            try
            {
                for (int i = 0; i < 8; i++)
                {
                    TempByte1[i] = (byte)sp.ReadByte();

                }
                int length = TempByte1[4];
                length <<= 8;
                length += TempByte1[5];
                length <<= 8;
                length += TempByte1[6];
                length <<= 8;
                length += TempByte1[7];

                if (length < 0 || length > (int.MaxValue - 10) / 8)
                {
                    return null;
                }

                using (System.IO.MemoryStream TempByteAll = new System.IO.MemoryStream())
                {
                    TempByteAll.Write(TempByte1, 0, 8);
                    for (int i = 0; i < (8 * length) + 2; i++)
                    {
                        TempByteAll.WriteByte((byte)sp.ReadByte());
                    }
                    return TempByteAll.ToArray();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A function 3 read that returns each reply data byte in its own Int32 element, four per
        /// 32-bit value, so values needs at least 4 * registers entries. registers is doubled
        /// inside the lock before the port check; a value above 32767 makes Convert.ToUInt16 throw
        /// OverflowException to the caller. No slave-address check is made.
        /// </summary>
        public bool SendFcReadIpAddress(Byte address, int start, UInt16 registers,ref Int32[] values)
        {
            Byte[] response;
            string txstr, rxstr;
            string rxex;
            txstr = string.Empty;
            rxstr = string.Empty;
            lock (this)
            {
                registers = Convert.ToUInt16(registers * 2);

                // Sized for the doubled count: registers = 1 becomes 2 registers and a 9-byte
                // reply, with data at indices 3 to 6.
                response = new Byte[5 + 2 * registers];
                //Ensure port is open:
                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    Byte[] message = new Byte[8];
                    //Build outgoing message:
                    BuildMessage(address, 3, start, registers, ref message);

                    try
                    {
                        sp.Write(message, 0, message.Length);

                        if (_enableLog)
                        {
                            txstr = DataConvert.bytesToHexString(message);
                            txstr = DataConvert.FormatHaxString(txstr);
                        }

                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            rxstr = DataConvert.bytesToHexString(response);
                            rxstr = DataConvert.FormatHaxString(rxstr);
                        }
                    }
                    catch (Exception err)
                    {

                        modbusStatus = "Error in read event: " + err.Message;
                        rxex = DataConvert.bytesToHexString(response);
                        rxex = DataConvert.FormatHaxString(rxex);
                        rxex.Substring(0, 14);

                    return false;
                }
                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        //Return requested register values:
                        for (int i = 0; i < (response.Length - 5) / 4; i++)
                        {
                            values[4 * i] = response[4 * i + 3];
                            // These slots are assigned, so callers get the wire bytes whatever
                            // the array held before.
                            values[4 * i + 1] = response[4 * i + 4];  
                            values[4 * i + 2] = response[4 * i + 5];  
                            values[4 * i + 3] = response[4 * i + 6];
                        }
                        modbusStatus = "Read successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return false;
                }
            }
        }

        /// <summary>
        /// Builds the same 8-byte function 3 request as the reads above, with registers doubled,
        /// and returns it without touching the port or taking the lock. For address 1, start 0 and
        /// registers 1 the frame starts 01 03 00 00 00 02, followed by the CRC.
        /// </summary>
        public byte[] SendRadioData(byte address, int start, int registers)
        {
            string txstr, rxstr;
            txstr = string.Empty;
            rxstr = string.Empty;
            registers = Convert.ToUInt16(registers * 2);
            Byte[] message = new Byte[8];
            //Build outgoing message:
            BuildMessage(address, 3, start, registers, ref message);

        
            return message;
        }

        /// <summary>
        /// Function 16 write where values holds one byte per element, four per 32-bit group; each
        /// element is cast to Byte, so only its low 8 bits are sent. For registers = 1 and values
        /// {1, 2, 3, 4}, the frame is 13 bytes with byte count 4, data 01 02 03 04 and count field
        /// 00 02. The reply is read at 9 bytes, and success rests on the CRC alone.
        /// </summary>
        public bool SendFcWriteAddress(Byte address, int start, UInt16 registers, Int32[] values)
        {
            Byte[] response;
            string txstr, rxstr;
            txstr = string.Empty;
            rxstr = string.Empty;
            lock (this)
            {

                if (sp.IsOpen)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    Byte[] message = new Byte[9 + 4 * registers];
                    response = new Byte[9];
                    message[6] = (Byte)(registers * 4);
                    //Put write values into message prior to sending:

                    for (int i = 0; i < registers; i++)
                    {
                        message[7 + 4 * i] = (Byte)(values[4 * i]);
                        message[8 + 4 * i] = (Byte)(values[1 + 4 * i]);
                        message[9 + 4 * i] = (Byte)(values[2 + 4 * i]);
                        message[10 + 4 * i] = (Byte)(values[3 + 4 * i]);
                    }

                    registers = Convert.ToUInt16(registers * 2);

                    //Build outgoing modbus message:
                    BuildMessage(address, 16, start, registers, ref message);
                    txstr = DataConvert.bytesToHexString(message);
                    txstr = DataConvert.FormatHaxString(txstr);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        sp.Write(message, 0, message.Length);
                        //循环等待收到数据
                        GetResponse(ref response);
                        rxstr = DataConvert.bytesToHexString(response);
                        rxstr = DataConvert.FormatHaxString(rxstr);
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in write event: " + err.Message;
                        rxstr = DataConvert.bytesToHexString(response);
                        rxstr = DataConvert.FormatHaxString(rxstr);
                        rxstr.Substring(0, 14);

                        return false;
                    }

                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        modbusStatus = "Write successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends one text line through the same port and waits for a reply ending in '\n'.
        /// WriteLine appends the port's NewLine, which is "\n" unless changed. The return value
        /// reports only whether a full line arrived before any call failed; the reply text is not
        /// returned. A closed port makes the first discard throw, which lands in the catch and
        /// returns false.
        /// </summary>
        public bool SendScpiCommand(string commnad)
        {
            lock (this)
            {
                try
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    string ReadData = string.Empty;
                    sp.WriteLine(commnad);
                    string strNew = string.Empty;
                    int nData = 0;
                    // ReadChar decodes through the port's Encoding and each call waits up to
                    // ReadTimeout, so a reply that stops without '\n' ends in a TimeoutException
                    // and a false result.
                    while ((nData = sp.ReadChar()) != '\n')
                    {
                        strNew += (char)nData;
                        ;
                    }
                    return true;
                }
                catch (Exception e)
                {
                    if (_enableLog)
                    {
                        Logger.WriteLog(e.Message+"读取GetCommandReturn出错");
                    }
                    return false;
                }
            }
        }
    }
}
