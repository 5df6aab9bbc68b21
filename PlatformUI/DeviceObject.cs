/*
 * Plain data holders for device channels. DeviceObject bundles a channel's connection settings,
 * its FTG and FTB control wrappers, runtime flags and its test record file. FTEngineeringType
 * names the two PowerDeviceType values.
 */
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 一个设备通道：连接参数、控制对象与运行状态
    /// </summary>
    public class DeviceObject
    {
        public int DeviceNumber;
        public byte ServerId;
        public string PowerDeviceIp;
        public string LocalIp;
        /// <summary>
        /// 连接类型 0：串口连接  1：网口连接
        /// </summary>
        public int ConnType;
        /// <summary>
        /// 设备类型 0：FTG  1：FTB
        /// </summary>
        public int PowerDeviceType;
        /// <summary>
        /// The wrapper driven by the FTG configuration form; the FTB charge and constant-resistance
        /// forms use FTBObject instead.
        /// </summary>
        public JALVODEXWapper FTGObject;
        public FTBWapper FTBObject;
        public bool OnlineState;
        public bool OnOffState;
        public bool Allow_WriteData;
        public bool IS_SHOW_CHANGE_ERROR;
        public int TestMode;
        public int ProctedState;
        public int RetryTime;
        /// <summary>
        /// 测试数据记录文件
        /// </summary>
        public PVFILE_IO_BaseClass TestFilefFfoObject = new PVFILE_IO_BaseClass();
    }

    /// <summary>
    /// Carries only a server id and IP pair, without the wrappers or state of DeviceObject.
    /// </summary>
    public class TmpDevice
    {
        public byte ServerId;
        public string PowerDeviceIp;
    }

    /// <summary>
    /// 设备工程类型，取值同 DeviceObject.PowerDeviceType
    /// </summary>
    public static class FTEngineeringType
    {
        public const int FTG = 0;
        public const int FTB = 1;
    }
}
