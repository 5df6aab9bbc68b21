using CommEnumClass;

namespace Zalterel.Power.ProductManagementPlatform.MELRIRO
{
    /// <summary>
    /// 用类来定义寄存器地址，名称改为符合规则，方便点击跳转 v1.01
    /// </summary>
    public class RegDefine
    {
        //51
        //FT6802B
        public const int 状态寄存器1 = 8;            //只读
        /// <summary>
        /// Readback addresses step by 2, which suggests each value spans two 16-bit registers.
        /// </summary>
        public const int 回显电压 = 10;            //只读
        public const int 回显电流 = 12;           //只读
        public const int 回显功率 = 14;           //只读
        /// <summary>
        /// Address 16 is skipped between power and this value.
        /// </summary>
        public const int 回显电量 = 18;       //只读
        public const int 回显能量 = 20;       //只读
        public const int 带载时间 = 22;     //只读
        public const int 回显温度 = 24;
        /// <summary>
        /// Only bits 4 to 7 of this 8-bit register hold the test function.
        /// </summary>
        public const int 测试功能 = 28;          //51  8位  .4~.7
        public const int 测试开关 = 32;    //51
        /// <summary>
        /// Write-only, so reading these command addresses is not expected to return the last
        /// written value.
        /// </summary>
        public const int 触发信号 = 36;     //51 16位 只写
        public const int 恢复出厂设定 = 40;  //51  //8位
        public const int 保护清除 = 42;  //51  //16位   只写
        public const int 保存测试参数 = 44;  //51  //16位   只写
        public const int 调用测试参数 = 46;  //51  //16位   只写

        //51
        //FT6802B
        public const int 校准开关 = 50;  //8位
        public const int 校准项目 = 52;  //8位
        public const int 校准点 = 54;  //16位
        public const int 校准点调整 = 56;  //16位
        /// <summary>
        /// Double-word registers occupy this address and the next one, so the next used address is
        /// at least 2 higher.
        /// </summary>
        public const int 校准输入1 = 58;  //32位  双字
        public const int 校准输入2 = 60;  //32位  双字
        /// <summary>
        /// Addresses 62 to 72 are not defined here between the calibration inputs and save.
        /// </summary>
        public const int 校准保存 = 74;  //16位 只写

        //51
        //FT6802B
        public const int VI电压设定 = 82; //32位 双字
        public const int VI电流设定 = 84; //32位 双字
        public const int VI电压上升斜率 = 88; //32位 双字
        public const int VI电压下降斜率 = 90; //32位 双字
        public const int VI电流上升斜率 = 92; //32位 双字
        public const int VI电流下降斜率 = 94; //32位 双字
        public const int 电压电流优先选 = 96; //8位 
        public const int APG编程选项 = 98;       //8位
        public const int 采样FIFO速率 = 100;   //8位
        public const int 主从机选择 = 102; //8位 
        public const int 从机个数 = 106;  //8位
        public const int 级联使能 = 108;   //8位

        //下限
        public const int CV操作上限 = 110; //电压带载测试上限值
        public const int CV操作下限 = 112; //电压带载测试下限值
        public const int CC操作上限 = 114; //电流带载测试上限值
        public const int CC操作下限 = 116; //电流带载测试下限值
        public const int 过压保护 = 122;  //电子负载过压电压保护值
        public const int 过流保护 = 124;  //电子负载过流电流保护值
        public const int 过功率保护 = 126; //电子负载过功率保护值
        public const int 低压保护 = 128;  //电子负载的低压输入保护值
        public const int 反接检测开关 = 130;  //反接检测开关控制寄存器
        public const int 模式改变保护 = 132;  //模式改变保护开关控制寄存器
        /// <summary>
        /// Value is counted in 100 ms steps, so 5 means 0.5 s.
        /// </summary>
        public const int 模式改变保护时间 = 134;  //单位：100ms 

        //主页面对话框500
        public const int 持续带载时间 = 170;  //实际带载时间
        public const int 掉电保存 = 172;      //掉电保存
        public const int 开机输出 = 174;      //开机输出使能控制寄存器
        //通讯
        public const int IP地址 = 176;         //IP地址指数显示
        public const int 子网掩码 = 178;      //子网掩码指数显示
        public const int 串口速率 = 182;      //设置串口速率控制寄存器
        public const int 串口校验 = 184;      //设置串口校验位控制寄存器
        public const int GPIB地址 = 186;      //GPIB地址显示控制寄存器
        public const int 通讯协议 = 188;      //通讯协议
        public const int Modbus地址 = 190;      //Modbus地址显示控制寄存器
        public const int 通讯看门狗 = 192;      //通讯看门狗

        /// <summary>
        /// Addresses 194 to 198 are not defined here.
        /// </summary>
        public const int 外部控制 = 200;      //外部控制设置


        //uMD200
        public const int DC_ON上升电压 = 210;   //产测开机按键高于此值点亮开机按键灯
        public const int DC_ON下降电压 = 212;   //产测开机按键低于此值关闭开机打键灯

        public const int CP最高电压 = 216;     //高度曲线模式电压设置上限，仅在PV产测模式有效
        public const int CP最大电流 = 218;	  //恒功率CP模式最大电流
        public const int CP输出功率 = 220;    //输出功率
        public const int CP响应速度 = 222;    //CP控制响应速度参数
        /// <summary>
        /// Accepts 48 files, numbered 11 to 58.
        /// </summary>
        public const int SEQ编辑文件 = 224;   //最大文件数48 （11~58）
        public const int SEQ编辑长度 = 226;   //表格中的有效步数
        public const int SEQ编辑循环次数 = 228;    //编辑界面中设置的循环次数
        public const int SEQ编辑链接 = 230;        //编辑界面中设置的链接下一文件的号
        public const int SEQ编辑步 = 232;         //表格中的当前列
        public const int SEQ单步电压 = 234;        //SEQ编辑界面中单步电压值设置
        public const int SEQ单步电流 = 236;        //SEQ编辑界面中单步电流值设置
        public const int SEQ单步延时 = 240;        //SEQ编辑界面中单步延时设置
        /// <summary>
        /// Written as 1 to save the edited file, then cleared back to 0.
        /// </summary>
        public const int SEQ保存 = 242;        //SEQ编辑界面中保存按钮置1，保存要编辑的文件，然后再清零
        /// <summary>
        /// The file number is written only when the run state is not already playing.
        /// </summary>
        public const int SEQ运行文件 = 244;        //运行文件序号SEQ运行文件选择号，执行结果只有“播放、暂停、停止”三种，以标志位判断，用户点击播放的时候如果判断标志位非运行状态，则将用户填写的文件号写入
        /// <summary>
        /// Run state codes are 0 for play, 1 for pause and 2 for stop.
        /// </summary>
        public const int SEQ运行状态 = 246;        //0 播放，1 暂停，2 停止
        public const int IRES之电压 = 248;             //内阻测试模式的最大电压设置值
        public const int IRES之电流 = 250;             //内阻测试模式的最大电流设置值
        public const int IRES之电阻 = 254;             //内阻测试模式计算得出的电阻值
        public const int IRES之回显内阻 = 256;         //产测界面内阻测试结果显示
        public const int RAMP之Ua = 258;            //ramp测试模式起始电压
        public const int RAMP之Ub = 260;               //ramp测试模式中断电压
        public const int RAMP之Uc = 262;               //ramp测试模式结束电压
        public const int RAMP之斜率AB = 264;               //ramp测试模式A到B的斜坡速度
        public const int RAMP之斜率BC = 266;               //ramp测试模式B到C的斜坡速度
        public const int RAMP之电流 = 268;                //ramp测试模式最大电流设置值
        public const int WAVE运行文件号 = 304;   //波形测试模式的运行文件号
        public const int DYNA运行方式 = 306;   //动态控制运行方式选择（T1<-->T2，连续运行，按钮触发）
        public const int DYNA输出电流 = 308;   //动态控制输出目标电流设置
        public const int DYNA主值电压 = 310;   //动态控制主值目标电压设置
        public const int DYNA瞬态电压 = 312;   //动态控制瞬态目标电压设置
        public const int DYNA主值时间 = 314;   //动态控制主值时间设置
        public const int DYNA瞬态时间 = 316;   //动态控制瞬态时间设置
        public const int DYNA上升斜率 = 318;   //动态控制上升斜坡速度
        public const int DYNA下降斜率 = 320;   //动态控制下降斜坡速度
        public const int CHARGE充电电压 = 322;  //电池测试电池恒流充电电压设置
        public const int CHARGE充电电流 = 324; //电池测试电池恒流充电电压电流设置
        public const int CHARGE终止电压 = 326;     //电池测试终止电压
        public const int CHARGE终止电流 = 328; //电池测试终止电流
        public const int CHARGE终止电量 = 330;     //电池测试终止电量
        public const int CHARGE终止时间 = 332; //电池测试终止时间
        public const int 控制板温度 = 356;      //ADC转换得到的当前温度
        public const int 控制板温度ADC = 358;     //热敏电阻ADC采样值

        //uMB200
        public const int PV曲线编辑文件号 = 260;    //PV曲线编辑
        public const int PV曲线最大功率 = 262;            //最大功率        
        public const int PV曲线最大功率电压 = 264;        //最大功率电压
        public const int PV曲线法规 = 266;                //标准规范
        public const int PV曲线填充因子 = 268;            //填充因子
        public const int PV曲线文件保存 = 270;            //文件选择
        public const int PV运行文件号 = 272;              //PV模拟器运行文件选择
        public const int PV自定义开路电压 = 274;           //自定义开路电压
        public const int PV自定义最大功率电流 = 276;        //自定义最大功率电流
        public const int PV自定义最大功率电压 = 278;        //自定义最大功率电压
        public const int PV自定义短路电流 = 280;            //自定义短路电流
        public const int PV运行模式 = 284;
        public const int PV运行最高电压 = 286;
        public const int PV运行滤波速度 = 288;
    }
}
