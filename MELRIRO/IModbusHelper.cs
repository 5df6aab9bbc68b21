using CommEnumClass;

namespace Zalterel.Power.ProductManagementPlatform.MELRIRO
{
    interface IModbusHelper
    {
        #region 服务端设备
        /// <summary>
        /// 是否启用 LOG
        /// </summary>
        bool EnableLog { get; set; }

        /// <summary>
        /// Modbus状态
        /// </summary>
        string ModbusStatus { get; set; }

        /// <summary>
        /// Modbus的Server地址
        /// </summary>
        int ServerId { get; set; }

        /// <summary>
        /// 开启
        /// </summary>
        bool Open(string portName, int localPort, string romotIp, int romotPort);

        /// <summary>
        /// 关闭
        /// </summary>
        bool Close();
        #endregion

        #region Modbus 写入指令
        /// <summary>
        /// Modbus 写入指令Function16
        /// </summary>
        ModBusReturnResult SendFc16(byte address, int start, int registers, int[] values);

        /// <summary>
        /// Modbus 写入指令Function16
        /// </summary>
        ModBusReturnResult SendFc16(byte address, int start, int registers, float[] values);
        #endregion

        #region Modbus 读取指令
        /// <summary>
        /// Modbus 读取指令Function3
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="registers"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        ModBusReturnResult SendFc3(byte address, int start, int registers, ref int[] values);

        /// <summary>
        /// 读取响应类型 回写为Float
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="registers"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        ModBusReturnResult SendFc3(byte address, int start, int registers, ref float[] values);

        /// <summary>
        /// Modbus 读取指令Function3
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="registers"></param>
        /// <param name="values">读取响应类型 直接传byte[]</param>
        /// <returns></returns>
        ModBusReturnResult SendFc3(byte address, int start, int registers, ref byte[] values);
        /// <summary>
        /// Modbus 读取指令Function65
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        bool SendFc65(byte address, int start, ref int[] values);

        /// <summary>
        /// 读取响应类型 回写为Float
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        bool SendFc65(byte address, int start, ref float[] values);

        /// <summary>
        /// 读取响应类型 回写为字符串
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        bool SendFc66(byte address, int start, ref string values);

        /// <summary>
        /// 读取响应类型 直接传byte[]
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        bool SendFc66(byte address, int start, ref byte[] values);
        #endregion

        #region Modbus 写入字符指令
        /// <summary>
        /// Modbus 字符写入指令 Function100
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="strLen"></param>
        /// <param name="strValues"></param>
        /// <returns></returns>
        ModBusReturnResult SendFc64(byte address, int start, int strLen, string strValues);

        /// <summary>
        /// Modbus 字符写入指令 Function100
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="strLen"></param>
        /// <param name="setBuffer"></param>
        /// <returns></returns>
        ModBusReturnResult SendFc64(byte address, int start, int strLen, byte[] setBuffer);
        #endregion

        #region Modbus 读取指令 扩展 Function67 Function68 Function69
        /// <summary>
        /// 基于 Function67 Function68 Function69 （这个以66为基础）
        /// 修改输出为浮点数指令 FC69
        /// </summary>
        /// <param name="ServerId"></param>
        /// <param name="start"></param>
        /// <param name="registers"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        bool SendFc67(byte ServerId, byte[] start, int registers, int values);

        /// <summary>
        /// 基于 Function67 Function68 Function69 （这个以66为基础）
        /// 修改输出为浮点数指令 FC69
        /// </summary>
        /// <param name="ServerId"></param>
        /// <param name="start"></param>
        /// <param name="data">
        /// 针对数据 data[0]:1：发送指示码﻿ 02：执行 FFT ﻿，
        /// 03：发送当前波形，04：发送 FFT 谐波，05：保留
        /// </param>
        /// <param name="values"></param>
        /// <returns></returns>
        bool SendFc67(byte ServerId, byte[] start, int registers, float values);

        /// <summary>
        /// FC69主机发送, 从机响应 用于模块交流、谐波分析的主机的读取指令,返回波形数据和FFT
        /// 响应0（3字节）FIFO数据
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="fifoData"></param>
        /// <returns></returns>
        bool SendFc68(byte address, int start, ref byte[] fifoData);

        /// <summary>
        /// FC69主机发送, 从机响应否 用于模块交流、谐波分析的主机的读取指令,返回波形数据和FFT
        /// 响应1（浮点数组）
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="dataLen">有效波形数据长度 dataLen</param>
        /// <param name="voltDataPoint">电压波形数据 voltDataPoint []</param>
        /// <param name="currentDataPoint">电流波形数据 currentDataPoint []</param>
        /// <returns></returns>
        bool SendFc68(byte address, int start, ref int dataLen, ref float[] voltDataPoint, ref float[] currentDataPoint);

        /// <summary>
        /// FC69主机发送, 从机响应 用于模块交流、谐波分析的主机的读取指令,返回波形数据和FFT
        /// 响应2 (浮点数组和字符串)
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="voltDataPoint">电压波形数据voltDataPoint[]</param>
        /// <param name="currentDataPoint">电流波形数据 currentDataPoint[]</param>
        /// <param name="regData">FFT解析的状态寄存器数组 regData[]</param>
        /// <returns></returns>
        bool SendFc68(byte address, int start, ref float[] voltDataPoint, ref float[] currentDataPoint, ref int[] regData);
        #endregion

        #region 短距离
        /// <summary>
        /// 读取短距离模块信息
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        bool SendFcReadIpAddress(byte address, int start, ushort registers, ref int[] values);


        /// <summary>
        /// 设置短距离模块信息
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        bool SendFcWriteAddress(byte address, int start, ushort registers, int[] values);

        #endregion

        #region 无线模块
        /// <summary>
        /// 读取无线模块数据 
        /// </summary>
        /// <param name="address"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        byte[] SendRadioData(byte address, int start, int registers);

        #endregion

        #region Scpi
        bool SendScpiCommand(string commnad);
        #endregion
    }
}
