/*
 * Defines the shared Modbus result codes and the device-type constants. Eleven success names all
 * equal 0, so comparing a result against any one of them gives the same answer. Each failure has
 * its own value from 1 to 14.
 */
namespace CommEnumClass
{
    /// <summary>
    /// Modbus 通信返回结果。各模块对“成功”的不同叫法是同一个值 0，每种失败各有其值。
    /// </summary>
    public enum ModBusReturnResult
    {
        /// <summary>
        /// The shared 0 means ToString on a successful result may print any of these eleven names.
        /// A switch may also use only one of them as a case label, since duplicate labels do not
        /// compile.
        /// </summary>
        Nothing = 0,
        ACK_OK = 0,
        MBS_ACK = 0,
        ModbusReceiveAnalysisSuccess = 0,
        OPC_MODBUS_SUCCESS = 0,
        RESPONS_CORRECT = 0,
        UPDATE_COMPLETED = 0,
        ReturnOK = 0,
        RT_SUCCESS = 0,
        ControlSucceed = 0,
        SUCCESS = 0,

        ServerAddrNotExist = 1,
        RegNotExist = 2,
        Crc = 3,
        NetOpenFail = 4,
        TimeOut = 5,
        ACK_RECE_ID_ERROR = 6,
        ACK_RECE_FUNC_ERROR = 7,
        ACK_RECE_VERIFY_ERROR = 8,
        ACK_RECE_TIMEOUT = 9,
        SEND_ERROR = 10,
        MBS_EXCEPTION = 11,
        MBS_ACCESS_ERROR = 12,
        ModbusExceptionCodeIllegalDataValue = 13,
        ModbusProtocolSendMessageFilure = 14
    }

    /// <summary>
    /// 设备类型：0 FTG，1 FTB（DeviceObject.PowerDeviceType 的取值）
    /// </summary>
    public static class PowerDeviceType
    {
        public const int G = 0;
        public const int B = 1;
    }
}
