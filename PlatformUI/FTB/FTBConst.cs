namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    /// <summary>
    /// FTB 状态寄存器中的模式码与保护码
    /// </summary>
    public static class FTBConst
    {
        // 模式码：状态寄存器 bit11-7；BATINIT 取其他模式未用的 8
        public enum FTB_testMode { Static = 0, CR = 1, SEQ = 2, CHAR = 3, DISC = 4, RAMP = 5, Wave = 6, PVINIT = 7, BATINIT = 8 }

        // 保护码：状态寄存器 bit21-16
        public enum FTB_protected { None = 0, PMF = 1, TSD = 2, OTP2 = 3, OTP1 = 4, OC = 6, OV, OP, OCP, OVP, OPP, LVP, ALT, CMF, SLA1, SLA2, SLA3, SLA4, SLA5, SLA6, SLA7, SLA8, SLA9 }
    }
}
