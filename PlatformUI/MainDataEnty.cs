/*
 * Plain record of one measurement: an id, voltage, current and power readings, and the time it was
 * recorded, all as public fields.
 */
using System;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 一条测试数据记录
    /// </summary>
    public class MainDataEnty
    {
        public int Id;
        public double VolData;
        public double CurrData;
        public double PwrData;
        public DateTime RecTime;
    }
}
