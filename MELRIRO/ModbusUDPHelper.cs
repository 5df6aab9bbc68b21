/*
 * Talks Modbus-style request and reply frames over UDP. Open binds an IPv4 datagram socket to a
 * given local address, stepping the local port upward past any port that already has a UDP
 * listener, and stores the remote endpoint that requests are sent to. Each SendFc method builds a
 * frame of address byte, function code, big-endian fields and payload, and appends a CRC-16 low
 * byte first through BuildMessage and GetCRC. It then sends the frame, blocks on a receive bounded
 * by the 300 ms timeout set in Open, checks the reply's CRC with CheckResponse and, for reads,
 * unpacks the data bytes into caller arrays. The socket, the endpoint and the modbusStatus text
 * are shared by all calls, so the request methods serialize on a lock on this instance and
 * overwrite modbusStatus with their outcome. Open must run before any request or Close, and 32-bit
 * values are counted as two 16-bit registers on the wire.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CommEnumClass;

namespace Zalterel.Power.ProductManagementPlatform.MELRIRO
{
    /// <summary>
    /// One instance owns one socket and one remote endpoint, and each request blocks until a reply
    /// datagram arrives or the receive timeout fires. Replies are read from the same socket that
    /// sent the request, so only one request may be in flight; the lock(this) in the request
    /// methods enforces that, while Open and Close take no lock.
    /// </summary>
    internal class ModbusUDPHelper : IModbusHelper
    {
        /// <summary>
        /// Text of the last outcome, written by the SendFc methods on most of their exit paths:
        /// success, CRC mismatch, exception or unbound socket. It is never cleared between calls,
        /// so it only describes the most recent call, and Open and Close leave it unchanged.
        /// </summary>
        public string modbusStatus;
        /// <summary>
        /// Set to true by a successful Open. Nothing in this class sets it back to false, Close
        /// included, so it records that Open once succeeded rather than the socket's current state.
        /// </summary>
        public bool connState;
        /// <summary>
        /// While false, most request methods skip turning frames into hex text, so the TX/RX parts
        /// of their failure log lines stay empty; it also gates every Logger call in this class.
        /// </summary>
        private bool _enableLog;
        /// <summary>
        /// Only stored and returned through ServerId. The frames built here take their slave
        /// address from each method's address argument, not from this field.
        /// </summary>
        private int _ServerId = 0;

        /// <summary>
        /// Null until Open creates it, and null again after a successful Close. The SendFc methods
        /// read IsBound on it outside their try blocks, so they need Open to have run first.
        /// </summary>
        private Socket server;
        /// <summary>
        /// Destination of every SendTo. Replies are read with an any-address endpoint and the
        /// sender is not compared with this one, so any datagram arriving on the bound port is
        /// taken as the reply.
        /// </summary>
        private IPEndPoint point;

        public bool EnableLog { get => _enableLog; set => _enableLog = value; }

        public string ModbusStatus { get => modbusStatus; set => modbusStatus = value; }

        public int ServerId { get => _ServerId; set => _ServerId = value; }

        public ModbusUDPHelper()
        {
        }
        ~ModbusUDPHelper()
        {

        }

        /// <summary>
        /// Scans the system-wide table of active UDP listeners and reports whether any of them, on
        /// any local address, uses this port number. TCP listeners are not consulted, and the scan
        /// stops at the first match.
        /// </summary>
        private bool PortInUse(int port)
        {
            bool inUse = false;
            IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] ipEndPoints = ipProperties.GetActiveUdpListeners();
            foreach (IPEndPoint endPoint in ipEndPoints)
            {
                if (endPoint.Port == port)
                {
                    inUse = true;
                    break;
                }
            }
            return inUse;
        }

        /// <summary>
        /// portName is parsed as the local IPv4 address to bind, localPort is the first port tried,
        /// and romotIp and romotPort become the device endpoint. Any exception is logged when
        /// enabled and yields false. If parsing the local address or the Bind fails, server keeps a
        /// created but unbound socket, so later requests see IsBound false and return their
        /// not-open result.
        /// </summary>
        public bool Open(string portName, int localPort, string romotIp, int romotPort)
        {
            bool flag = false;

            try
            {
                // A repeated Open first closes and drops the previous socket, so its port is freed
                // before the port scan below.
                if (server != null)
                {
                    if (server.Connected) server.Shutdown(SocketShutdown.Both);
                    server.Close();
                    server = null;
                }
                while (PortInUse(localPort)) localPort++;
                server = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                server.Bind(new IPEndPoint(IPAddress.Parse(portName), localPort));
                // Only recorded here, with no Connect made, so each request names the endpoint
                // explicitly through SendTo.
                point = new IPEndPoint(IPAddress.Parse(romotIp), romotPort); //测试仪IP
                // Every ReceiveFrom on this socket waits at most 300 ms and then throws a
                // SocketException. The request methods catch it and turn it into their timeout or
                // error result, and GetStructRespone turns it into null.
                server.ReceiveTimeout = 300;//毫秒 连接超时
                connState = true;
                flag = true;
                return flag;
            }
            catch (Exception ex)
            {
                if (_enableLog) Logger.WriteLog("打开网络失败，异常信息：" + ex.Message);
                flag = false;
                return flag;
            }
        }
        /// <summary>
        /// Releases the socket only if it is bound, and then returns true; an unbound socket is
        /// left as it is and the result is false. After a successful call server is null, so
        /// another Close or any request needs a new Open first.
        /// </summary>
        public bool Close()
        {
            if (server.IsBound == true)
            {
                try
                {
                    // Connected only turns true after a Connect call, which this class never
                    // makes, so for these sockets this normally goes straight to Close.
                    if (server.Connected) server.Shutdown(SocketShutdown.Both);
                    server.Close();
                    server = null;
                }
                catch (Exception ex)
                {
                    if (_enableLog) Logger.WriteLog("关闭网络失败,异常信息:" + ex.Message);
                    return false;
                }
                return true;
            }
            return false;
        }

        //*****************************************************************************************
        // CRC Check
        //*****************************************************************************************
        private void GetCRC(byte[] message, ref byte[] CRC)
        {
            //Function expects a modbus message of any length as well as a 2 byte CRC array in which to 
            //return the CRC values:

            UInt16 CRCFull = Convert.ToUInt16(0xFFFF);
            char CRCLSB;

            // Computes CRC-16 with start value 0xFFFF and the reflected polynomial 0xA001, as
            // Modbus RTU frames use. The last two bytes are skipped because they are the slots the
            // CRC is written into or, for a received frame, the CRC being checked. A 2-byte
            // message therefore yields 0xFFFF, and CRC must have room for 2 bytes.
            for (int i = 0; i < (message.Length - 2); i++)
            {
                // Each byte is folded into the low 8 bits and then shifted out least significant
                // bit first. For a first byte 0x01: 0xFFFF ^ 0x01 = 0xFFFE; step 1 shifts out a 0
                // and gives 0x7FFF; step 2 shifts out a 1 and gives 0x3FFF ^ 0xA001 = 0x9FFE.
                CRCFull = (UInt16)(CRCFull ^ message[i]);

                for (int j = 0; j < 8; j++)
                {
                    CRCLSB = (char)(CRCFull & 0x0001);
                    // The mask clears bit 15. A right shift of an unsigned 16-bit value already
                    // leaves that bit zero, so the result equals a plain logical shift.
                    CRCFull = (UInt16)((CRCFull >> 1) & 0x7FFF);

                    if (CRCLSB == 1)
                        CRCFull = (UInt16)(CRCFull ^ 0xA001);
                }
            }
            // Splits the result into low byte in CRC[0] and high byte in CRC[1]. The BuildMessage
            // overloads and CheckResponse both treat CRC[0] as the first byte on the wire, so a
            // CRC of 0x1234 travels as 0x34 then 0x12.
            CRC[1] = (byte)((CRCFull >> 8) & 0xFF);
            CRC[0] = (byte)(CRCFull & 0xFF);
        }

        //*****************************************************************************************
        // Build Message
        //*****************************************************************************************
        private void BuildMessage(byte address, byte type, int start, int registers, ref byte[] message)
        {
            //Array to receive CRC bytes:
            byte[] CRC = new byte[2];

            // Fixed header for the function 3 and function 16 requests: slave address, function
            // code, start high then low, quantity high then low. The caller sizes message and
            // fills every byte from 6 up to the CRC slots before calling, because the CRC computed
            // below covers all of them. For example, start 300 gives 0x01 and 0x2C in bytes 2 and
            // 3.
            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            // Only the low 16 bits of registers fit. Callers pass the count already doubled to
            // 16-bit registers, so 3 values arrive here as 6 and go out as 0x00, 0x06.
            message[4] = (byte)(registers >> 8);
            message[5] = (byte)registers;

            //Add modbus crc
            GetCRC(message, ref CRC);
            // The CRC always lands in the last two slots of the array, so the frame length is
            // whatever the caller allocated: 8 for a read request, that is 6 header bytes plus
            // CRC.
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }

        /// <summary>
        /// Short header for the functions without a quantity field (64, 65, 66, 68): address,
        /// function code and big-endian start in bytes 0 to 3, and CRC in the last two. Bytes
        /// between them are left untouched, which lets SendFc64 put its length byte and data there
        /// first; with a 6-byte array the request is just the header plus CRC.
        /// </summary>
        private void BuildMessage(byte address, byte type, int start, ref byte[] message)
        {
            //Array to receive CRC bytes:
            byte[] CRC = new byte[2];

            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;

            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }

        /// <summary>
        /// Header for function 67. Instead of a 2-byte start address, 32 bytes of start are copied
        /// into bytes 2 to 33, and the big-endian count goes into 34 and 35. start needs at least
        /// 32 bytes and message at least 38; SendFc67 passes 42, so its 4-byte value sits in 36 to
        /// 39 ahead of the CRC at 40 and 41.
        /// </summary>
        private void BuildMessage(byte address, byte type, byte[] start, int registers, ref byte[] message)
        {
            //Array to receive CRC bytes:
            byte[] CRC = new byte[2];

            message[0] = address;
            message[1] = type;
            for (int i = 0; i < 32; i++)
            {
                message[i + 2] = start[i];
            }
            message[34] = (byte)(registers >> 8);
            message[35] = (byte)registers;

            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }

        //*****************************************************************************************
        // Check Response
        //*****************************************************************************************
        private bool CheckResponse(byte[] rsp)
        {
            //Perform a basic CRC check:
            byte[] CRC = new byte[2];
            // Rejects null, which GetStructRespone returns on failure, and frames of 0 or 1 bytes,
            // for which the CRC slots at Length - 2 would not exist.
            if (rsp == null || rsp.Length < 3)
                return false;
            GetCRC(rsp, ref CRC);
            // The whole datagram as received is treated as the frame, so an extra byte after the
            // real CRC shifts the comparison and fails the check.
            if (CRC[0] == rsp[rsp.Length - 2] && CRC[1] == rsp[rsp.Length - 1])
                return true;
            else
                return false;
        }

        //*****************************************************************************************
        // Get Response
        //*****************************************************************************************
        private void GetResponse(ref byte[] response)
        {
            //Bytes Received:
            int BytesReceived = 0;
            // Receives one datagram into a 200-byte buffer and hands back an array sized to
            // exactly the bytes received. That array replaces whatever the caller passed, so the
            // caller's pre-sizing has no effect on the result, and replies must fit within the 200
            // bytes.
            byte[] rtnBuffer = new Byte[200];

            //Wait 10 ms:
            Thread.Sleep(10);

            // IPAddress.Any with port 0 lets ReceiveFrom accept a datagram from any sender. On
            // return endPoint holds the sender, which is not used.
            EndPoint endPoint = new IPEndPoint(IPAddress.Any, 0);
            // Blocks up to the 300 ms receive timeout set in Open and throws a SocketException
            // when it expires. Every caller runs this inside its try block.
            BytesReceived = server.ReceiveFrom(rtnBuffer, ref endPoint);

            // Trims the reply to the received length: 8 bytes received gives an 8-element reply
            // even when 17 were expected. A 0-byte datagram gives an empty array, and the callers'
            // response[0] test then throws inside their try.
            response = new byte[BytesReceived];

            for (int i = 0; i < BytesReceived; ++i) response[i] = rtnBuffer[i];
        }

        //*****************************************************************************************
        // Send Function 16 – Write to registers
        //*****************************************************************************************
        //Registers - number of values to write, start - address to write to, values – the array of

        public ModBusReturnResult SendFc16(byte address, int start, int registers, int[] values)
        {
            // Writes values as 32-bit big-endian integers with function 16; registers is the
            // number of 32-bit values, not 16-bit registers. The results are ACK_OK,
            // ACK_RECE_FUNC_ERROR for an exception reply, ACK_RECE_VERIFY_ERROR for a CRC
            // mismatch, ACK_RECE_ID_ERROR for a wrong address byte or any send or receive
            // exception, and SEND_ERROR when the socket is unbound.
            string strTx = string.Empty;
            string strRx = string.Empty;
            // Serializes the send-and-receive pair on the shared socket so that another thread's
            // request cannot read this call's reply. The lock is taken on this instance, so other
            // code locking the same object also waits here.
            lock (this)
            {
                if (server.IsBound == true)
                {
                    // Frame layout: 7 header bytes (address, function, start, quantity, byte
                    // count), 4 bytes per value and 2 CRC bytes, so registers = 2 gives 17 bytes.
                    // The byte count in message[6] is registers * 4 cut to a byte, which makes it
                    // exact only up to 63 values.
                    byte[] message = new byte[9 + 4 * registers];
                    // Placeholder only: GetResponse replaces it with an array of the received
                    // length.
                    byte[] response = new byte[8];

                    //Function 16 response is fixed at 8 bytes
                    message[6] = (byte)(registers * 4);
                    //Build message

                    //值得注意的是，对于16bit或者32bit的在modbus数据包和sm100互传的时候需要进行进位表示。
                    for (int i = 0; i < registers; i++)//若定义的值域中储存的是整数，不需要进行
                    {
                        // Each value is split most significant byte first from byte 7 on:
                        // 0x01020304 becomes 01 02 03 04, and -1 becomes FF FF FF FF. values must
                        // hold at least registers elements.
                        message[4 * i + 7] = (byte)(values[i] >> 24);
                        message[4 * i + 8] = (byte)(values[i] >> 16);
                        message[4 * i + 9] = (byte)(values[i] >> 8);
                        message[4 * i + 10] = (byte)(values[i]);
                    }

                    // The quantity field counts 16-bit registers, two per 32-bit value, so 2
                    // values become 4. Convert.ToUInt16 throws OverflowException for results
                    // outside 0 to 65535, and that exception would leave this method before the
                    // try below.
                    registers = Convert.ToUInt16(registers * 2);

                    // Runs after the payload is in place, because the CRC covers every byte up to
                    // the two final slots.
                    BuildMessage(address, 16, start, registers, ref message);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        // The hex log text is built from the frame after it is sent, and only
                        // while logging is on.
                        server.SendTo(message, point);
                        if (_enableLog)
                        {
                            strTx = DataConvert.bytesToHexString(message);
                            strTx = DataConvert.FormatHaxString(strTx);
                        }
                        // A timeout or socket error here jumps to the catch, which for this write
                        // reports ACK_RECE_ID_ERROR, the same code as a wrong address.
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            strRx = DataConvert.bytesToHexString(response);
                            strRx = DataConvert.FormatHaxString(strRx);
                        }
                        // Checks only the echoed slave address; the echoed start and quantity are
                        // not compared. This test runs before the CRC check, so an empty reply
                        // throws here and is caught below.
                        if (response[0] != message[0])// 
                        {
                            return ModBusReturnResult.ACK_RECE_ID_ERROR;
                        }
                    }
                    catch (Exception err)
                    {
                        // Keeps the exception message in modbusStatus. The log line carries
                        // whatever TX/RX text was built before the failure.
                        modbusStatus = "Error in write event: " + err.Message;
                        if (_enableLog) Logger.WriteLog(string.Format("写整型寄存器出错，TX={0};RX={1}", strTx, strRx));
                        return ModBusReturnResult.ACK_RECE_ID_ERROR;
                    }
                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        modbusStatus = "Write successful";

                        // 144 is 0x90, function 16 with the high bit set, which Modbus uses for an
                        // exception reply. It is only seen once the CRC has passed; any other
                        // function byte with a valid CRC counts as success.
                        if (response[1] == 144)
                        {
                            return ModBusReturnResult.ACK_RECE_FUNC_ERROR;
                        }
                        else
                        {
                            return ModBusReturnResult.ACK_OK;
                        }
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        if (_enableLog)
                            Logger.WriteLog(string.Format("写整型型寄存器CRC出错，TX={0};RX={1}", strTx, strRx));
                        return ModBusReturnResult.ACK_RECE_VERIFY_ERROR;
                    }
                }
                else
                {
                    // Reached when the socket exists but is not bound, as after an Open whose
                    // local address parse or bind failed.
                    modbusStatus = "Serial port not open";
                    return ModBusReturnResult.SEND_ERROR;
                }
            }
        }

        /// <summary>
        /// The same function 16 write as the integer overload, with each float turned into 4 bytes
        /// through DataConvert.FloatToIntString and strToToHexByte before framing. The result codes
        /// match the integer overload, and here a function-error reply is logged as well.
        /// </summary>
        public ModBusReturnResult SendFc16(byte address, int start, int registers, float[] values)
        {
            string strTx = string.Empty;
            string strRx = string.Empty;
            lock (this)
            {
                if (server.IsBound == true)
                {
                    // Same size rule as the integer overload, 9 + 4 * registers, so 3 floats give
                    // a 21-byte frame.
                    byte[] message = new byte[9 + 4 * registers];
                    byte[] response = new byte[8];

                    //Function 16 response is fixed at 8 bytes
                    message[6] = (byte)(registers * 4);

                    // The first four bytes returned by the DataConvert conversion go into bytes 7
                    // to 10 of each value's slot, in the order returned. The conversion must yield
                    // at least 4 bytes.
                    for (int i = 0; i < registers; i++)
                    {
                        byte[] by = new byte[4];
                        by = DataConvert.strToToHexByte(DataConvert.FloatToIntString(values[i]));
                        message[4 * i + 7] = by[0];
                        message[4 * i + 8] = by[1];
                        message[4 * i + 9] = by[2];
                        message[4 * i + 10] = by[3];
                    }
                    // Doubles to a 16-bit register count for the quantity field, so 3 floats go
                    // out as 6 registers.
                    registers = Convert.ToUInt16(registers * 2);
                    // BuildMessage writes only bytes 0 to 5 and the CRC, so the byte count and
                    // float bytes set above survive.
                    BuildMessage(address, 16, start, registers, ref message);

                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (_enableLog)
                        {
                            strTx = DataConvert.bytesToHexString(message);
                            strTx = DataConvert.FormatHaxString(strTx);
                        }
                        // A timeout in this receive ends in the catch below, which reports
                        // ACK_RECE_ID_ERROR.
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            strRx = DataConvert.bytesToHexString(response);
                            strRx = DataConvert.FormatHaxString(strRx);
                        }
                        // Address echo test ahead of the CRC check, as in the integer overload; an
                        // empty reply throws here and is caught.
                        if (response[0] != message[0])// 
                        {
                            return ModBusReturnResult.ACK_RECE_ID_ERROR;
                        }
                    }
                    catch (Exception err)
                    {
                        if (_enableLog) Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", strTx, strRx));
                        modbusStatus = "Error in write event: " + err.Message;
                        return ModBusReturnResult.ACK_RECE_ID_ERROR;
                    }
                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        modbusStatus = "向寄存器写入数据成功!";

                        // Function 16 exception reply code, checked only after the CRC matched.
                        if (response[1] == 144)
                        {
                            if (_enableLog) Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", strTx, strRx));
                            return ModBusReturnResult.ACK_RECE_FUNC_ERROR;
                        }
                        else
                        {
                            return ModBusReturnResult.ACK_OK;
                        }
                    }
                    else
                    {
                        if (_enableLog) Logger.WriteLog(string.Format("写浮点型寄存器CRC出错，TX={0};RX={1}", strTx, strRx));
                        modbusStatus = "CRC error";
                        return ModBusReturnResult.ACK_RECE_VERIFY_ERROR;
                    }
                }
                else
                {
                    // Unbound socket, reported as SEND_ERROR as in the integer overload.
                    modbusStatus = "打开网络端口失败";
                    return ModBusReturnResult.SEND_ERROR;
                }
            }
        }

        //*****************************************************************************************
        // Send Function 03 – Read from registers
        //*****************************************************************************************
        public ModBusReturnResult SendFc3(byte address, int start, int registers, ref int[] values)
        {
            // Reads registers 32-bit big-endian integers with function 3 into values. Any
            // exception during send or receive, timeouts included, gives ACK_RECE_TIMEOUT. A wrong
            // address byte gives ACK_RECE_ID_ERROR, a CRC mismatch gives ACK_RECE_VERIFY_ERROR,
            // and an unbound socket gives SEND_ERROR.
            string strTx = string.Empty;
            string strRx = string.Empty;
            lock (this)
            {
                if (server.IsBound == true)
                {
                    // registers counts 32-bit values on entry and 16-bit registers from here on,
                    // so 3 values become 6, and the rest of the method uses the doubled number.
                    registers = Convert.ToUInt16(registers * 2);
                    // An 8-byte request: address, function 3, start, quantity and CRC.
                    byte[] message = new byte[8];
                    // Expected reply size 5 + 2 * registers (address, function, byte count, data,
                    // CRC), which is 17 for 6 registers. GetResponse replaces this array with the
                    // reply actually received.
                    byte[] response = new byte[5 + 2 * registers];

                    //Build outgoing modbus message:
                    BuildMessage(address, 3, start, registers, ref message);


                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (_enableLog)
                        {
                            strTx = DataConvert.bytesToHexString(message);
                            strTx = DataConvert.FormatHaxString(strTx);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            strRx = DataConvert.bytesToHexString(response);
                            strRx = DataConvert.FormatHaxString(strRx);
                        }
                        // An empty reply throws at this index and lands in the catch as a timeout.
                        if (response[0] != message[0])
                        {
                            return ModBusReturnResult.ACK_RECE_ID_ERROR;
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        if (_enableLog) Logger.WriteLog(string.Format("读整型寄存器出错，TX={0};RX={1}", strTx, strRx));
                        // Read methods map every exception in this block, out-of-range indexing
                        // included, to ACK_RECE_TIMEOUT.
                        return ModBusReturnResult.ACK_RECE_TIMEOUT;
                    }
                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        //Return requested register values:
                        for (int i = 0; i < (response.Length - 5) / 4 && i < values.Length; i++)
                        {
                            // Data starts at byte 3, after address, function and byte count. Each
                            // value takes 4 bytes, most significant first: 00 00 01 2C gives 300,
                            // and FF FF FF FF gives -1 through unchecked shifting. The loop runs
                            // (Length - 5) / 4 times, so a 17-byte reply yields 3 values, and it
                            // stops early if values is shorter; entries past that keep their old
                            // contents. The byte count in response[2] is not consulted.
                            values[i] = response[4 * i + 3];
                            values[i] <<= 8;
                            values[i] += response[4 * i + 4];
                            values[i] <<= 8;
                            values[i] += response[4 * i + 5];
                            values[i] <<= 8;
                            values[i] += response[4 * i + 6];
                        }

                        modbusStatus = "Read successful";
                        return ModBusReturnResult.ACK_OK;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        if (_enableLog) Logger.WriteLog(string.Format("读整型寄存器CRC出错，TX={0};RX={1}", strTx, strRx));

                        return ModBusReturnResult.ACK_RECE_VERIFY_ERROR;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return ModBusReturnResult.SEND_ERROR;
                }
            }
        }


        public ModBusReturnResult SendFc3(byte address, int start, int registers, ref float[] values)
        {
            // A function 3 read like the integer overload, with each 4-byte group handed to
            // DataConvert.ByteToFloat. A second try around the decoding turns any exception there
            // into ACK_RECE_TIMEOUT after writing it to the console, without updating
            // modbusStatus.
            string strTx = " ";
            string strRx = " ";
            lock (this)
            {
                if (server.IsBound == true)
                {
                    // Doubled to 16-bit registers, so 2 floats are requested as 4 registers.
                    registers = Convert.ToUInt16(registers * 2);
                    byte[] message = new byte[8];
                    // Placeholder of 5 + 2 * registers bytes; GetResponse swaps in the actual
                    // reply.
                    byte[] response = new byte[5 + 2 * registers];

                    //Build outgoing modbus message:
                    BuildMessage(address, 3, start, registers, ref message);


                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (_enableLog)
                        {
                            strTx = DataConvert.bytesToHexString(message);
                            strTx = DataConvert.FormatHaxString(strTx);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            strRx = DataConvert.bytesToHexString(response);
                            strRx = DataConvert.FormatHaxString(strRx);
                        }
                        // Address echo test; an empty reply throws here and is reported as a
                        // timeout.
                        if (response[0] != message[0])
                        {

                            return ModBusReturnResult.ACK_RECE_ID_ERROR;
                        }
                    }
                    catch (Exception err)
                    {
                        // modbusStatus is set before the log line so that the exception text
                        // appears in the logged message.
                        modbusStatus = "Error in read event: " + err.Message;
                        if (_enableLog) Logger.WriteLog(string.Format("读浮点寄存器出错，TX={0};RX={1},错误信息={2}", strTx, strRx, modbusStatus));
                        return ModBusReturnResult.ACK_RECE_TIMEOUT;
                    }
                    //Evaluate message:
                    try
                    {
                        if (CheckResponse(response))
                        {
                            //Return requested register values:
                            for (int i = 0; i < (response.Length - 5) / 4 && i < values.Length; i++)
                            {
                                // The four bytes are copied in received order, starting at byte 3.
                                // by is fresh and zero-filled, so the += on its last byte gives
                                // the same value as a plain assignment. A 13-byte reply yields (13
                                // - 5) / 4 = 2 floats.
                                byte[] by = new byte[4];
                                by[0] = response[4 * i + 3];
                                by[1] = response[4 * i + 4];
                                by[2] = response[4 * i + 5];
                                by[3] += response[4 * i + 6];
                                // How the four bytes map to a float is left to
                                // DataConvert.ByteToFloat.
                                values[i] = DataConvert.ByteToFloat(by);
                            }

                            modbusStatus = "Read successful";

                            return ModBusReturnResult.ACK_OK;
                        }
                        else
                        {
                            modbusStatus = "CRC error";
                            if (_enableLog) Logger.WriteLog(string.Format("读浮点寄存器CRC出错，TX={0};RX={1}", strTx, strRx));
                            return ModBusReturnResult.ACK_RECE_VERIFY_ERROR;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only decoding failures reach here, because send and receive errors were
                        // caught above.
                        Console.WriteLine(ex.Message);
                        return ModBusReturnResult.ACK_RECE_TIMEOUT;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return ModBusReturnResult.SEND_ERROR;
                }
            }
        }


        public ModBusReturnResult SendFc3(byte address, int start, int registers, ref byte[] values)
        {
            // A function 3 read that returns the data bytes untouched, copying each 4-byte group
            // to values[4i] to values[4i+3]. registers still counts 32-bit values, so values
            // should hold 4 * registers bytes.
            string strTx = string.Empty;
            string strRx = string.Empty;
            lock (this)
            {
                if (server.IsBound == true)
                {
                    registers = Convert.ToUInt16(registers * 2);
                    byte[] message = new byte[8];
                    // Placeholder replaced by GetResponse; 2 values expect 5 + 2 * 4 = 13 bytes.
                    byte[] response = new byte[5 + 2 * registers];

                    //Build outgoing modbus message:
                    BuildMessage(address, 3, start, registers, ref message);


                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (_enableLog)
                        {
                            strTx = DataConvert.bytesToHexString(message);
                            strTx = DataConvert.FormatHaxString(strTx);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            strRx = DataConvert.bytesToHexString(response);
                            strRx = DataConvert.FormatHaxString(strRx);
                        }
                        // Address echo test; an empty reply throws here and ends as
                        // ACK_RECE_TIMEOUT.
                        if (response[0] != message[0])
                        {

                            return ModBusReturnResult.ACK_RECE_ID_ERROR;
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        if (_enableLog) Logger.WriteLog(string.Format("读浮点寄存器出错，TX={0};RX={1},错误信息={2}", strTx, strRx, modbusStatus));
                        return ModBusReturnResult.ACK_RECE_TIMEOUT;
                    }
                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        //Return requested register values:
                        for (int i = 0; i < (response.Length - 5) / 4 && 4 * i + 3 < values.Length; i++)
                        {
                            // Copies group by group while a whole group fits. A 10-byte values
                            // array takes two groups (indices 0 to 7) and its last two bytes stay
                            // unchanged, even when the reply holds more.
                            values[4 * i] = response[4 * i + 3];
                            values[4 * i + 1] = response[4 * i + 4];
                            values[4 * i + 2] = response[4 * i + 5];
                            values[4 * i + 3] = response[4 * i + 6];
                        }

                        modbusStatus = "Read successful";

                        return ModBusReturnResult.ACK_OK;
                    }
                    else
                    {
                        // CRC mismatch; values is left unchanged on this path.
                        modbusStatus = "CRC error";
                        if (_enableLog) Logger.WriteLog(string.Format("读浮点寄存器CRC出错，TX={0};RX={1}", strTx, strRx));

                        return ModBusReturnResult.ACK_RECE_VERIFY_ERROR;
                    }
                }
                else
                {
                    modbusStatus = "Serial port not open";
                    return ModBusReturnResult.SEND_ERROR;
                }
            }
        }

        public bool SendFc65(byte address, int start, ref int[] values)
        {
            // A function 65 request holds only address, function and start. Its reply has no byte
            // count field, so data starts at byte 2. It returns a bool instead of a result code,
            // checks only the reply's CRC (not its address byte), and writes nothing to the log.
            lock (this)
            {
                if (server.IsBound == true)
                {
                    // Only sets the pre-sized reply length of 12 bytes. GetResponse replaces that
                    // array, so the number of values decoded depends on the datagram actually
                    // received.
                    int registers = 4;
                    // 6 bytes: the 4 header bytes from the short BuildMessage overload plus the
                    // CRC.
                    byte[] message = new byte[6];
                    byte[] response = new byte[4 + 2 * registers];
                    //Build outgoing modbus message:
                    BuildMessage(address, 65, start, ref message);

                    //Send Modbus message to Serial Port:
                    try
                    {
                        // Send and receive share one try; any exception gives false with the
                        // message in modbusStatus.
                        server.SendTo(message, point);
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
                        for (int i = 0; i < (response.Length - 4) / 4 && i < values.Length; i++)
                        {
                            // With data from byte 2 and a 2-byte CRC, (Length - 4) / 4 values fit,
                            // so a 12-byte reply gives 2. Each value is assembled most significant
                            // byte first, as in SendFc3.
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
                        // CRC mismatch; values keeps its earlier contents.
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


        public bool SendFc65(byte address, int start, ref float[] values)
        {
            // A function 65 read decoded as floats: the same request and reply layout as the
            // integer overload, with each 4-byte group from byte 2 going through
            // DataConvert.ByteToFloat.
            lock (this)
            {
                if (server.IsBound == true)
                {
                    int registers = 4;
                    byte[] message = new byte[6];
                    // Placeholder only, replaced by GetResponse.
                    byte[] response = new byte[4 + 2 * registers];

                    //Build outgoing modbus message:
                    BuildMessage(address, 65, start, ref message);


                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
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
                        for (int i = 0; i < (response.Length - 4) / 4 && i < values.Length; i++)
                        {
                            // Group i starts at byte 4i + 2. Its last byte is written with += into
                            // a zero-filled array, which equals a plain assignment.
                            byte[] by = new byte[4];
                            by[0] = response[4 * i + 2];
                            by[1] = response[4 * i + 3];
                            by[2] = response[4 * i + 4];
                            by[3] += response[4 * i + 5];
                            values[i] = DataConvert.ByteToFloat(by);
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
        /// Receive helper for function 66. It trusts the byte count in byte 2 and returns exactly
        /// count + 5 bytes (address, function, count, data, CRC), so a count of 10 returns 15
        /// bytes. Bytes after that length are dropped. If the datagram is shorter, the copy runs
        /// into the buffer's zero fill, and CheckResponse then compares those zeros as the CRC. No
        /// sleep comes before this read, unlike GetResponse.
        /// </summary>
        private byte[] GetRespone()
        {
            // 1024 bytes covers the longest reply this can return, 255 + 5 = 260.
            byte[] bytes = new byte[1024];
            EndPoint endPoint = new IPEndPoint(IPAddress.Any, 0);
            server.ReceiveFrom(bytes, ref endPoint);

            int Len = bytes[2] + 5;
            byte[] response = new byte[Len];
            for (int i = 0; i < Len; i++)
            {
                response[i] = bytes[i];
            }

            return response;
        }

        public bool SendFc66(byte address, int start, ref string values)
        {
            // A function 66 read of a length-prefixed byte block, returned as text. GetRespone
            // frames the reply from its byte count, then the CRC is checked and the data bytes
            // from byte 3 are decoded.
            lock (this)
            {
                if (server.IsBound)
                {
                    byte[] message = new byte[6];
                    byte[] response;
                    //Build outgoing modbus message:
                    BuildMessage(address, 66, start, ref message);

                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        string str_message = DataConvert.bytesToHexString(message);
                        str_message = DataConvert.FormatHaxString(str_message);
                        // Any exception from the receive, the 300 ms timeout included, goes to the
                        // catch and gives false.
                        response = GetRespone();
                        string str_response = DataConvert.bytesToHexString(response);
                        str_response = DataConvert.FormatHaxString(str_response);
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
                        int Len = int.Parse(response[2].ToString());
                        // Len comes from byte 2, the same count GetRespone used to size the array,
                        // so bytes 3 to Len + 2 are always present. A count of 0 gives an empty
                        // string.
                        byte[] Str = new byte[Len];
                        for (int i = 0; i < Len; i++)
                        {
                            Str[i] = response[i + 3];
                        }

                        // Encoding.Default depends on the runtime: it is the system's active ANSI
                        // code page on .NET Framework and UTF-8 on .NET Core and later.
                        values = Encoding.Default.GetString(Str);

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

        public bool SendFc66(byte address, int start, ref byte[] values)
        {
            // The same function 66 exchange as the string overload, returning the data bytes
            // themselves.
            lock (this)
            {
                if (server.IsBound)
                {
                    byte[] message = new byte[6];
                    byte[] response;
                    //Build outgoing modbus message:
                    BuildMessage(address, 66, start, ref message);

                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        string str_message = DataConvert.bytesToHexString(message);
                        str_message = DataConvert.FormatHaxString(str_message);
                        response = GetRespone();
                        string str_response = DataConvert.bytesToHexString(response);
                        str_response = DataConvert.FormatHaxString(str_response);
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
                        int Len = int.Parse(response[2].ToString());
                        byte[] Str = new byte[Len];
                        for (int i = 0; i < Len; i++)
                        {
                            Str[i] = response[i + 3];
                        }

                        // values is replaced by a new array whose length is the reply's byte
                        // count. The array the caller passed in is neither filled nor resized.
                        values = Str;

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

        public ModBusReturnResult SendFc64(byte address, int start, int strLen, string strValues)
        {
            // A function 64 write of strLen bytes taken from the ASCII encoding of strValues. The
            // frame is address, function, start, a length byte at index 4, the data from byte 5,
            // then the CRC. Result codes follow SendFc16, except that a function error is judged
            // from the reply's last two bytes.
            string strTx = string.Empty;
            string strRx = string.Empty;
            lock (this)
            {
                if (server.IsBound == true)
                {
                    // 7 + strLen bytes: 5 header bytes, the data and 2 CRC bytes, so strLen 10
                    // gives 17.
                    byte[] message = new byte[7 + strLen];
                    byte[] response = new byte[6];

                    // The length byte keeps only the low 8 bits of strLen, so it matches the data
                    // only for lengths up to 255.
                    message[4] = (byte)strLen;

                    //Build message
                    byte[] bStr = Encoding.ASCII.GetBytes(strValues);

                    // strLen must not exceed the encoded length, or the copy throws
                    // IndexOutOfRangeException before the try; a smaller strLen sends only the
                    // first strLen bytes. ASCII encoding turns characters outside 0 to 127 into
                    // '?'.
                    for (int i = 0; i < strLen; i++)
                    {
                        message[5 + i] = bStr[i];
                    }


                    // The short overload writes only bytes 0 to 3 and the CRC, so the length byte
                    // and data set above stay in place.
                    BuildMessage(address, 64, start, ref message);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (_enableLog)
                        {
                            strTx = DataConvert.bytesToHexString(message);
                            strTx = DataConvert.FormatHaxString(strTx);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            strRx = DataConvert.bytesToHexString(response);
                            strRx = DataConvert.FormatHaxString(strRx);
                        }
                        // Address echo test; an empty reply throws here and is reported as
                        // ACK_RECE_ID_ERROR.
                        if (response[0] != message[0])// 
                        {
                            return ModBusReturnResult.ACK_RECE_ID_ERROR;
                        }

                    }
                    catch (Exception err)
                    {
                        if (_enableLog) Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", strTx, strRx));
                        modbusStatus = "Error in write event: " + err.Message;
                        return ModBusReturnResult.ACK_RECE_ID_ERROR;
                    }
                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        modbusStatus = "向寄存器写入数据成功!";

                        // The last two bytes of the reply are the CRC that CheckResponse has just
                        // matched, so this branch is taken only for a reply whose CRC bytes are
                        // both zero.
                        if (response[response.Length - 2] == 0 && response[response.Length - 1] == 0)
                        {
                            if (_enableLog) Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", strTx, strRx));
                            return ModBusReturnResult.ACK_RECE_FUNC_ERROR;
                        }
                        else
                        {
                            return ModBusReturnResult.ACK_OK;
                        }
                    }
                    else
                    {
                        if (_enableLog) Logger.WriteLog(string.Format("写浮点型寄存器CRC出错，TX={0};RX={1}", strTx, strRx));
                        modbusStatus = "CRC error";
                        return ModBusReturnResult.ACK_RECE_VERIFY_ERROR;
                    }
                }
                else
                {
                    // Unbound socket, reported as SEND_ERROR.
                    modbusStatus = "打开网络端口失败";
                    return ModBusReturnResult.SEND_ERROR;
                }
            }
        }
        public ModBusReturnResult SendFc64(byte address, int start, int strLen, byte[] setBuffer)
        {
            // The same function 64 write as the string overload, with the data bytes taken
            // directly from setBuffer, which must hold at least strLen bytes. When logging is on,
            // the sent frame is also echoed to the console.
            string strTx = string.Empty;
            string strRx = string.Empty;
            lock (this)
            {
                if (server.IsBound == true)
                {
                    // 5 header bytes, strLen data bytes and 2 CRC bytes.
                    byte[] message = new byte[7 + strLen];
                    byte[] response = new byte[6];

                    message[4] = (byte)strLen;

                    for (int i = 0; i < strLen; i++)
                    {
                        message[5 + i] = setBuffer[i];
                    }

                    // Called after the data copy, because the CRC covers the length byte and data.
                    BuildMessage(address, 64, start, ref message);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (_enableLog)
                        {
                            strTx = DataConvert.bytesToHexString(message);
                            strTx = DataConvert.FormatHaxString(strTx);
                            Console.WriteLine(strTx);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            strRx = DataConvert.bytesToHexString(response);
                            strRx = DataConvert.FormatHaxString(strRx);
                        }
                        if (response[0] != message[0])// 
                        {
                            return ModBusReturnResult.ACK_RECE_ID_ERROR;
                        }

                    }
                    catch (Exception err)
                    {
                        if (_enableLog) Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", strTx, strRx));
                        modbusStatus = "Error in write event: " + err.Message;
                        return ModBusReturnResult.ACK_RECE_ID_ERROR;
                    }
                    //Evaluate message:
                    if (CheckResponse(response))
                    {
                        modbusStatus = "向寄存器写入数据成功!";

                        // Same test as the string overload: the reply's matched CRC bytes both
                        // being zero.
                        if (response[response.Length - 2] == 0 && response[response.Length - 1] == 0)
                        {
                            if (_enableLog) Logger.WriteLog(string.Format("写浮点型寄存器出错，TX={0};RX={1}", strTx, strRx));
                            return ModBusReturnResult.ACK_RECE_FUNC_ERROR;
                        }
                        else
                        {
                            return ModBusReturnResult.ACK_OK;
                        }
                    }
                    else
                    {
                        if (_enableLog) Logger.WriteLog(string.Format("写浮点型寄存器CRC出错，TX={0};RX={1}", strTx, strRx));
                        modbusStatus = "CRC error";
                        return ModBusReturnResult.ACK_RECE_VERIFY_ERROR;
                    }
                }
                else
                {
                    modbusStatus = "打开网络端口失败";
                    return ModBusReturnResult.SEND_ERROR;
                }
            }
        }

        //FIFO
        //Send Function 67 – Write to FIFO
        public bool SendFc67(byte address, byte[] start, int registers, int intValue)
        {
            // A function 67 write of a 32-byte block from start, a 16-bit count and one 32-bit
            // big-endian value. Success means a reply with a valid CRC; neither the address nor
            // the function byte is compared. Exceptions and CRC errors return false with
            // modbusStatus set, and nothing is written to the log.
            lock (this)
            {
                string sendstr = string.Empty;
                string RecStr = string.Empty;
                if (server.IsBound == true)
                {
                    // 42 = 2 header bytes + 32 block bytes + 2 count bytes + 4 value bytes + 2 CRC
                    // bytes.
                    byte[] message = new byte[6 + 36];
                    byte[] response = new byte[8];

                    // The value goes in before BuildMessage so that the CRC covers it; 0x0000012C
                    // is written as 00 00 01 2C.
                    message[36] = (byte)(intValue >> 24);
                    message[37] = (byte)(intValue >> 16);
                    message[38] = (byte)(intValue >> 8);
                    message[39] = (byte)intValue;

                    // start must have at least 32 bytes. registers is written to bytes 34 and 35
                    // as given, without the doubling the function 3 and 16 methods apply.
                    BuildMessage(address, 67, start, registers, ref message);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (_enableLog)
                        {
                            sendstr = DataConvert.bytesToHexString(message);
                            sendstr = DataConvert.FormatHaxString(sendstr);
                        }
                        // Any reply length is accepted here; only the CRC test below decides the
                        // result.
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            RecStr = DataConvert.bytesToHexString(response);
                            RecStr = DataConvert.FormatHaxString(RecStr);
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

        public bool SendFc67(byte address, byte[] start, int registers, float floatValue)
        {
            // The same function 67 frame as the integer overload, with the value's 4 bytes
            // produced by DataConvert.FloatToIntString and strToToHexByte.
            lock (this)
            {
                string sendstr = string.Empty;
                string RecStr = string.Empty;
                if (server.IsBound == true)
                {
                    byte[] message = new byte[6 + 36];
                    // Placeholder only; GetResponse swaps in an array of the received length.
                    byte[] response = new byte[4 + 32];
                    byte[] by = new byte[4];
                    by = DataConvert.strToToHexByte(DataConvert.FloatToIntString(floatValue));
                    // The first four converted bytes fill bytes 36 to 39 in the order returned,
                    // ahead of the CRC.
                    message[36] = by[0];
                    message[37] = by[1];
                    message[38] = by[2];
                    message[39] = by[3];
                    BuildMessage(address, 67, start, registers, ref message);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (_enableLog)
                        {
                            sendstr = DataConvert.bytesToHexString(message);
                            sendstr = DataConvert.FormatHaxString(sendstr);
                        }
                        GetResponse(ref response);
                        if (_enableLog)
                        {
                            RecStr = DataConvert.bytesToHexString(response);
                            RecStr = DataConvert.FormatHaxString(RecStr);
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

        public bool SendFc68(byte address, int start, ref byte[] fifoData)
        {
            // A function 68 read that returns the whole reply frame, header and CRC included,
            // after a CRC check. The reply may span two datagrams, which GetStructRespone joins.
            string sendstr = string.Empty;
            string RecStr = string.Empty;
            lock (this)
            {
                if (server.IsBound == true)
                {
                    byte[] message = new byte[6];
                    byte[] response;
                    BuildMessage(address, 68, start, ref message);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (EnableLog)
                        {
                            sendstr = DataConvert.bytesToHexString(message);
                            sendstr = DataConvert.FormatHaxString(sendstr);
                        }
                        // GetStructRespone catches its own receive errors and returns null, so a
                        // timeout does not reach the catch below. It shows up in the null test
                        // after it and is reported as a CRC error.
                        response = GetStructRespone();
                        if (EnableLog)
                        {
                            RecStr = DataConvert.bytesToHexString(response);
                            RecStr = DataConvert.FormatHaxString(RecStr);
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        if (_enableLog)
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", sendstr, RecStr, modbusStatus));
                        return false;
                    }
                    //Evaluate message:
                    if (response != null && CheckResponse(response))
                    {
                        // fifoData is replaced by the received array itself.
                        fifoData = response;
                        modbusStatus = "Read successful";
                        return true;
                    }
                    else
                    {
                        // Covers both a null reply and a CRC mismatch, so the status text does not
                        // tell them apart.
                        modbusStatus = "CRC error";
                        if (_enableLog)
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", sendstr, RecStr, modbusStatus));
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

        public bool SendFc68(byte address, int start, ref int dataLen, ref float[] voltDataPoint, ref float[] currentDataPoint)
        {
            // A function 68 read decoded as a 32-bit length followed by pairs of floats.
            string sendstr = string.Empty;
            string RecStr = string.Empty;
            lock (this)
            {
                if (server.IsBound == true)
                {
                    byte[] message = new byte[6];
                    byte[] response;
                    BuildMessage(address, 68, start, ref message);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (EnableLog)
                        {
                            sendstr = DataConvert.bytesToHexString(message);
                            sendstr = DataConvert.FormatHaxString(sendstr);
                        }
                        response = GetStructRespone();
                        if (EnableLog)
                        {
                            RecStr = DataConvert.bytesToHexString(response);
                            RecStr = DataConvert.FormatHaxString(RecStr);
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        if (_enableLog)
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", sendstr, RecStr, modbusStatus));
                        return false;
                    }
                    //Evaluate message:
                    if (response != null && response.Length >= 8 && CheckResponse(response))
                    {
                        // Bytes 4 to 7 hold a big-endian 32-bit count, so 00 00 01 00 gives 256.
                        // It is returned as read and does not limit the decoding loop below.
                        dataLen = response[4];
                        dataLen = (dataLen << 8);
                        dataLen = dataLen + response[5];
                        dataLen = (dataLen << 8);
                        dataLen = dataLen + response[6];
                        dataLen = (dataLen << 8);
                        dataLen = dataLen + response[7];
                        // Records of 8 bytes start at byte 8: a voltage float, then a current
                        // float. (Length - 8) / 8 records are read, so for a 34-byte frame the 2
                        // CRC bytes fall away in the division and 3 records remain. The loop also
                        // stops at the shorter of the two output arrays.
                        for (int i = 0; i < (response.Length - 8) / 8 && i < voltDataPoint.Length && i < currentDataPoint.Length; i++)
                        {
                            byte[] voltdata = new byte[4];
                            byte[] currentdata = new byte[4];
                            voltdata[0] = response[8 * i + 8];
                            voltdata[1] = response[8 * i + 9];
                            voltdata[2] = response[8 * i + 10];
                            voltdata[3] += response[8 * i + 11];
                            // The last byte goes into a zero-filled array through +=, which equals
                            // assignment, before ByteToFloat decodes the group.
                            voltDataPoint[i] = DataConvert.ByteToFloat(voltdata);
                            currentdata[0] = response[8 * i + 12];
                            currentdata[1] = response[8 * i + 13];
                            currentdata[2] = response[8 * i + 14];
                            currentdata[3] += response[8 * i + 15];
                            currentDataPoint[i] = DataConvert.ByteToFloat(currentdata);
                        }
                        modbusStatus = "Read successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        if (_enableLog)
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", sendstr, RecStr, modbusStatus));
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

        public bool SendFc68(byte address, int start, ref float[] voltDataPoint, ref float[] currentDataPoint, ref int[] regData)
        {
            // A function 68 read decoded as 20-byte records, each holding an integer and two
            // floats.
            string sendstr = string.Empty;
            string RecStr = string.Empty;
            lock (this)
            {
                if (server.IsBound == true)
                {
                    byte[] message = new byte[6];
                    byte[] response;
                    BuildMessage(address, 68, start, ref message);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (EnableLog)
                        {
                            sendstr = DataConvert.bytesToHexString(message);
                            sendstr = DataConvert.FormatHaxString(sendstr);
                        }
                        response = GetStructRespone();
                        if (EnableLog)
                        {
                            RecStr = DataConvert.bytesToHexString(response);
                            RecStr = DataConvert.FormatHaxString(RecStr);
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        if (_enableLog)
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", sendstr, RecStr, modbusStatus));
                        return false;
                    }
                    //Evaluate message:
                    if (response != null && CheckResponse(response))
                    {

                        // Records start at byte 8 and are 20 bytes apart. Within a record, bytes 0
                        // to 3 form a big-endian integer, 4 to 7 the voltage float and 8 to 11 the
                        // current float, and the last 8 bytes are not read. A 50-byte frame gives
                        // (50 - 8) / 20 = 2 records, while frames shorter than 28 bytes give none
                        // and the method still returns true.
                        for (int i = 0; i < (response.Length - 8) / 20 && i < regData.Length && i < voltDataPoint.Length && i < currentDataPoint.Length; i++)
                        {
                            regData[i] = response[20 * i + 8];
                            regData[i] <<= 8;
                            regData[i] += response[20 * i + 9];
                            regData[i] <<= 8;
                            regData[i] += response[20 * i + 10];
                            regData[i] <<= 8;
                            regData[i] += response[20 * i + 11];
                            byte[] voltdata = new byte[4];
                            byte[] currentdata = new byte[4];
                            voltdata[0] = response[20 * i + 12];
                            voltdata[1] = response[20 * i + 13];
                            voltdata[2] = response[20 * i + 14];
                            voltdata[3] += response[20 * i + 15];
                            voltDataPoint[i] = DataConvert.ByteToFloat(voltdata);
                            currentdata[0] = response[20 * i + 16];
                            currentdata[1] = response[20 * i + 17];
                            currentdata[2] = response[20 * i + 18];
                            currentdata[3] += response[20 * i + 19];
                            currentDataPoint[i] = DataConvert.ByteToFloat(currentdata);
                        }
                        modbusStatus = "Read successful";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC error";
                        if (_enableLog)
                            Logger.WriteLog(string.Format("读FIFO出现异常,异常信息={2}，TX={0};RX={1}", sendstr, RecStr, modbusStatus));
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

        private byte[] GetStructRespone()
        {
            // Reads a reply that can arrive as two datagrams and returns them joined, or null on
            // any exception, including the receive timeout.
            int bufferSize = server.ReceiveBufferSize;
            try
            {
                byte[] bytes = new byte[2048];
                // The receive buffer size is set to 0 for the duration of the read. The finally
                // block below restores the value saved above whatever the outcome.
                server.ReceiveBufferSize = 0;//防止buffer溢出
                EndPoint endPoint = new IPEndPoint(IPAddress.Any, 0);
                // The first datagram is read into a 2048-byte buffer.
                int firstLen = server.ReceiveFrom(bytes, ref endPoint);
                byte[] bToByte = new byte[512];
                int endLen = 0;
                // A first datagram of 1472 bytes or more triggers a second receive, after 10 ms,
                // into a 512-byte buffer. If that receive times out, the whole read returns null.
                if (firstLen >= 1472)
                {
                    Thread.Sleep(10);
                    endLen = server.ReceiveFrom(bToByte, ref endPoint);
                }

                // Joined reply: 1472 bytes plus a 300-byte second datagram give 1772 bytes. When
                // the first datagram is shorter, endLen stays 0 and only the first datagram is
                // returned.
                byte[] response = new byte[firstLen + endLen];
                for (int i = 0; i < firstLen; i++)
                {
                    response[i] = bytes[i];
                }
                if (firstLen >= 1472)
                {
                    for (int i = firstLen; i < (firstLen + endLen); i++)
                    {
                        response[i] = bToByte[i - firstLen];
                    }
                }
                return response;
            }
            catch
            {
                return null;
            }
            finally
            {
                server.ReceiveBufferSize = bufferSize;
            }
        }

        /// <summary>
        /// 获得FTCell的IP地址
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="registers"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool SendFcReadIpAddress(byte address, int start, ushort registers, ref int[] values)
        {
            // A function 3 read whose data bytes are handed back one per int, 4 per requested
            // value. The results are a bool and modbusStatus, and the reply's address byte is not
            // checked.
            lock (this)
            {
                // Doubles the count to 16-bit registers in a ushort, so 2 becomes 4. Above 32767
                // the product leaves the ushort range and Convert.ToUInt16 throws.
                registers = Convert.ToUInt16(registers * 2);
                // Placeholder of 5 + 2 * registers bytes; GetResponse replaces it.
                byte[] receiveBytes = new byte[5 + 2 * registers];
                string strTx = string.Empty;
                string strRx = string.Empty;
                if (server.IsBound == true)
                {
                    byte[] message = new byte[8];

                    //Build outgoing modbus message:
                    BuildMessage(address, 3, start, registers, ref message);

                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        if (_enableLog)
                        {
                            strTx = DataConvert.bytesToHexString(message);
                            strTx = DataConvert.FormatHaxString(strTx);
                        }
                        GetResponse(ref receiveBytes);
                        if (_enableLog)
                        {
                            strRx = DataConvert.bytesToHexString(receiveBytes);
                            strRx = DataConvert.FormatHaxString(strRx);
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in read event: " + err.Message;
                        String d_ip = DataConvert.bytesToHexString(receiveBytes);
                        d_ip = DataConvert.FormatHaxString(d_ip);
                        d_ip.Substring(0, 14);
                        return false;
                    }
                    //Evaluate message:
                    if (CheckResponse(receiveBytes))
                    {
                        //Return requested register values:
                        for (int i = 0; i < (receiveBytes.Length - 5) / 4 && i * 4 + 3 < values.Length; i++)
                        {
                            // Each received byte becomes one int from 0 to 255, so data bytes 01
                            // 02 03 04 become 1, 2, 3, 4. Groups are copied while all four slots
                            // fit in values.
                            values[i * 4] = receiveBytes[i * 4 + 3];
                            values[i * 4 + 1] = receiveBytes[i * 4 + 4];
                            values[i * 4 + 2] = receiveBytes[i * 4 + 5];
                            values[i * 4 + 3] = receiveBytes[i * 4 + 6];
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


        public byte[] SendRadioData(byte address, int start, int registers)
        {
            // Builds the same 8-byte function 3 request as SendFc3 and returns it without touching
            // the socket, so it needs neither Open nor the lock. registers counts 32-bit values
            // and is doubled as there, so 2 gives a quantity field of 4.
            registers = Convert.ToUInt16(registers * 2);
            byte[] message = new byte[8];
            //Build outgoing modbus message:
            BuildMessage(address, 3, start, registers, ref message);
            return message;
        }
        /// <summary>
        /// 修改FTCell的ip地址
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="registers"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool SendFcWriteAddress(byte address, int start, ushort registers, int[] values)
        {
            // A function 16 write that sends one byte per int: values holds 4 ints for each of the
            // registers groups, and each int is cut to its low byte, so 300 goes out as 44.
            // Success means a valid CRC on the reply; the reply's address and function bytes are
            // not checked.
            lock (this)
            {
                if (server.IsBound == true)
                {
                    // 9 + 4 * registers bytes as in SendFc16, so 2 groups give 17.
                    byte[] message = new byte[9 + 4 * registers];
                    byte[] response = new byte[9];

                    //Function 16 response is fixed at 8 bytes
                    message[6] = (byte)(registers * 4);

                    for (int i = 0; i < registers; i++)
                    {
                        message[7 + 4 * i] = (byte)values[4 * i];
                        message[8 + 4 * i] = (byte)values[1 + 4 * i];
                        message[9 + 4 * i] = (byte)values[2 + 4 * i];
                        message[10 + 4 * i] = (byte)values[3 + 4 * i];
                    }
                    // Quantity field in 16-bit registers, two per group.
                    registers = Convert.ToUInt16(registers * 2);
                    BuildMessage(address, 16, start, registers, ref message);
                    string sendstr;
                    string RecStr;
                    sendstr = DataConvert.bytesToHexString(message);
                    sendstr = DataConvert.FormatHaxString(sendstr);
                    //Send Modbus message to Serial Port:
                    try
                    {
                        server.SendTo(message, point);
                        // Any exception from the send or the receive gives false with the message
                        // in modbusStatus.
                        GetResponse(ref response);
                        RecStr = DataConvert.bytesToHexString(response);
                        RecStr = DataConvert.FormatHaxString(RecStr);
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error in write event: " + err.Message;
                        string rec = DataConvert.bytesToHexString(response);
                        rec = DataConvert.FormatHaxString(rec);
                        rec.Substring(0, 14);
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


        public bool SendScpiCommand(string commnad)
        {
            // Sends a text command rather than a Modbus frame over the same socket: the command
            // plus Environment.NewLine (CRLF on Windows, LF elsewhere) as UTF-8. It then waits 100
            // ms and reads one datagram. The reply is decoded into rtn, which is not returned, so
            // the result only tells whether a reply arrived and decoded.
            string rtn = string.Empty;
            lock (this)
            {
                try
                {
                    // Unlike the SendFc methods, this test sits inside the try, so a null socket
                    // is caught and gives false.
                    if (server.IsBound == true)
                    {
                        // Writes the socket's Blocking flag to the console on every call.
                        Console.WriteLine(server.Blocking);
                        server.SendTo(Encoding.UTF8.GetBytes(commnad + Environment.NewLine), point);
                        EndPoint endPoint = new IPEndPoint(IPAddress.Any, 0);

                        byte[] receiveBytes = new byte[1024];
                        Thread.Sleep(100);
                        int rtnLength = server.ReceiveFrom(receiveBytes, ref endPoint);

                        // Decodes all but the last received byte. An empty datagram makes the
                        // count -1, which throws and is caught as false.
                        rtn = Encoding.UTF8.GetString(receiveBytes, 0, rtnLength - 1);
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    if (_enableLog) Logger.WriteLog(ex.Message + "读取GetCommandReturn出错");
                    return false;
                }
            }
        }
    }
}
