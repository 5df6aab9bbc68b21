/*
 * Builds sampled photovoltaic current–voltage curves from a normalized shape scaled to a given
 * maximum-power point. Each method first computes a dimensionless curve whose maximum-power point
 * is near (1, 1) and whose open-circuit voltage and short-circuit current both equal 1 / sqrt of a
 * fill factor. It records that curve's sampled maximum, then rescales voltages and currents so the
 * sampled maximum lands exactly on the requested VMP and IMP. The basic method derives the fill
 * factor from measured values, while the other two choose it from FillFctor, and the senior method
 * also corrects for irradiance and temperature. Any exception makes a method return null.
 */
using System;

namespace PV_TestingLibrary
{
    public class SandiaRegulation
    {

        /// <summary>
        /// With PV_Line_Point 0 the loops do not run, and the object comes back with empty arrays
        /// and the input ISC and VOC.
        /// </summary>
        public static PV_ParamObject SANDIA_BASIC_REGULATION(int PV_Line_Point, double VMP, double IMP, double VOC, double ISC)
        {
            try
            {
                //PV_Line_Point  数组长度，V-P函数曲线方程计算判定停止的边界值
                //VMP ：最大功率点的电压
                //IMP：最大功率点的电流
                //VOC：开路电压值
                //ISC：短路电流值
                PV_ParamObject _PV_ParamObject = new PV_ParamObject();
                double Pmax = 0; double Vmax = 0; double Imax = 0;
                //自变量   输出 曲线构成数组
                double Vphy = 1; double Iphy = 1;

                //常数化简自变量
                double Vm = VMP;
                double Im = IMP;
                double V_oc = VOC;
                double I_sc = ISC;
                //原变量的已知值变形计算得到常数平衡化简式子
                double C1 = Vm * Im / (V_oc * I_sc);

                //下边界值判定
                double Voc_norm = Vphy / Math.Sqrt(C1);
                //上边界值判定
                double Iau = Iphy / Math.Sqrt(C1);
                // N_s and C_m fix the exponential so that the current at Vphy is Iphy + Iau * C_m
                // and the current at Voc_norm is Iau * C_m. With C1 = 0.64, N_s = (0.8 - 1) /
                // ln(0.2) ≈ 0.124 and C_m ≈ 0.2 * e^-6.44 ≈ 0.00032. That gives a current of 1.25
                // at V = 0, about 1.0004 at V = 1, and about 0.0004 at V = 1.25.
                double N_s = (Vphy / Voc_norm - 1) / Math.Log(1 - Iphy / Iau);

                double C_m = (1 - Iphy / Iau) * Math.Exp(-Vphy / (N_s * Voc_norm));

                _PV_ParamObject.Volt_point = new double[PV_Line_Point];
                _PV_ParamObject.Current_point = new double[PV_Line_Point];
                _PV_ParamObject.Power_point = new double[PV_Line_Point];
                for (int i = 0; i < PV_Line_Point; i++)
                {
                    //电压最大下界设置（电流为0时的电压坐标）
                    _PV_ParamObject.Volt_point[i] = i * (Voc_norm / (PV_Line_Point - 1));

                    //横轴自变量（电压）->纵轴 因变量（电流）
                    _PV_ParamObject.Current_point[i] = Iau * (1 - C_m * (Math.Exp(_PV_ParamObject.Volt_point[i] / (N_s * Voc_norm)) - 1));

                    //输出数组构成  计数数组
                    _PV_ParamObject.Power_point[i] = _PV_ParamObject.Volt_point[i] * _PV_ParamObject.Current_point[i];
                    //原始横轴寻找最值部分
                    if (_PV_ParamObject.Power_point[i] > Pmax)
                    {
                        Pmax = _PV_ParamObject.Power_point[i];
                        Vmax = _PV_ParamObject.Volt_point[i];
                        Imax = _PV_ParamObject.Current_point[i];
                    }
                }
                for (int i = 0; i < PV_Line_Point; i++)
                {
                    // Scaling by Vm / Vmax and Im / Imax maps the sampled maximum exactly onto
                    // (VMP, IMP). The last voltage becomes about VMP / sqrt(C1), which equals VOC
                    // only when VOC / VMP equals ISC / IMP.
                    _PV_ParamObject.Volt_point[i] = (_PV_ParamObject.Volt_point[i]) * Vm / Vmax;
                    _PV_ParamObject.Current_point[i] = _PV_ParamObject.Current_point[i] * Im / Imax; //纵轴计算得到的电流Current值
                    _PV_ParamObject.Power_point[i] = _PV_ParamObject.Volt_point[i] * _PV_ParamObject.Current_point[i];
                    // Finds the maximum again on the scaled curve. When VMP and IMP are positive
                    // it is the same index as before, since every power is multiplied by the same
                    // positive factor.
                    if (_PV_ParamObject.Power_point[i] > _PV_ParamObject.PMP) //纵轴计算得到的实际功率值
                    {
                        _PV_ParamObject.PMP = _PV_ParamObject.Power_point[i];
                        _PV_ParamObject.VMP = _PV_ParamObject.Volt_point[i];
                        _PV_ParamObject.IMP = _PV_ParamObject.Current_point[i];
                    }
                }
                // The reported ISC and VOC are the inputs, not the end points of the sampled
                // curve.
                _PV_ParamObject.ISC = ISC;
                _PV_ParamObject.VOC = VOC;
                return _PV_ParamObject;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same normalized curve as the basic method. Here the fill factor comes from
        /// FillFctor (0, 1 or 2) instead of measured values, and the current at maximum power is
        /// derived as PMP / VMP.
        /// </summary>
        public static PV_ParamObject SANDIA_STANDARD_REGULATION(int PV_Line_Point, double PMP, double VMP, double FillFctor)
        {
            try
            {
                PV_ParamObject _PV_ParamObject = new PV_ParamObject();
                //PV曲线 需要模拟的 点的数量
                double Pmax = 0; double Vmax = 0; double Imax = 0;
                //自变量   输出 曲线构成数组
                double Vphy = 1; double Iphy = 1;

                //标称最大功率点对太阳板功率与电压
                double Pm = PMP;
                double Vm = VMP;
                double Im = Pm / Vm; //最大功率点电流计算

                double a_c2 = 0;

                // With FillFctor 2 the fill factor is 0.8, so Voc_norm and Iau are both 1 /
                // sqrt(0.8) ≈ 1.118.
                if (FillFctor == 0)
                {
                    a_c2 = 0.55;
                }
                else if (FillFctor == 1)
                {
                    a_c2 = 0.68;
                }
                else if (FillFctor == 2)
                {
                    a_c2 = 0.8;
                }

                double Voc_norm = Vphy / Math.Sqrt(a_c2);
                double Iau = Iphy / Math.Sqrt(a_c2);
                double N_s = (Vphy / Voc_norm - 1) / Math.Log(1 - Iphy / Iau);
                double C_m = (1 - Iphy / Iau) * Math.Exp(-Vphy / (N_s * Voc_norm));

                _PV_ParamObject.Volt_point = new double[PV_Line_Point];
                _PV_ParamObject.Current_point = new double[PV_Line_Point];
                _PV_ParamObject.Power_point = new double[PV_Line_Point];

                for (int i = 0; i < PV_Line_Point; i++)
                {
                    _PV_ParamObject.Volt_point[i] = i * (Voc_norm / (PV_Line_Point - 1));
                    _PV_ParamObject.Current_point[i] = Iau * (1 - C_m * (Math.Exp(_PV_ParamObject.Volt_point[i] / (N_s * Voc_norm)) - 1));
                    _PV_ParamObject.Power_point[i] = _PV_ParamObject.Volt_point[i] * _PV_ParamObject.Current_point[i];
                    if (_PV_ParamObject.Power_point[i] > Pmax)
                    {
                        Pmax = _PV_ParamObject.Power_point[i];
                        Vmax = _PV_ParamObject.Volt_point[i];
                        Imax = _PV_ParamObject.Current_point[i];
                    }
                }
                for (int i = 0; i < PV_Line_Point; i++)
                {
                    _PV_ParamObject.Volt_point[i] = (_PV_ParamObject.Volt_point[i]) * Vm / Vmax;

                    _PV_ParamObject.Current_point[i] = _PV_ParamObject.Current_point[i] * Im / Imax; //纵轴计算得到的电流Current值
                    _PV_ParamObject.Power_point[i] = _PV_ParamObject.Volt_point[i] * _PV_ParamObject.Current_point[i];
                    if (_PV_ParamObject.Power_point[i] > _PV_ParamObject.PMP) //纵轴计算得到的实际功率值
                    {
                        _PV_ParamObject.PMP = _PV_ParamObject.Power_point[i];
                        _PV_ParamObject.VMP = _PV_ParamObject.Volt_point[i];
                        _PV_ParamObject.IMP = _PV_ParamObject.Current_point[i];
                    }
                }

                // VOC and ISC are read back from the ends of the scaled curve. For PMP 250 and VMP
                // 30 with FillFctor 2, Im is 8.333, so VOC is about 33.5 and ISC about 9.32, each
                // shifted slightly by where the sampled maximum falls on the grid. With
                // PV_Line_Point 0 the index here is -1, so the access throws and the method
                // returns null.
                _PV_ParamObject.VOC = _PV_ParamObject.Volt_point[_PV_ParamObject.Volt_point.Length - 1];
                _PV_ParamObject.ISC = _PV_ParamObject.Current_point[0];
                return _PV_ParamObject;
            }
            catch
            {
                return null;
            }
        }

        public static PV_ParamObject SANDIA_SENIOR_REGULATION(int PV_Line_Point, double PMP, double VMP, int FillFctor, double G, double Gstc, double T, double Tstc, int sec)
        {
            try
            {
                PV_ParamObject _PV_ParamObject = new PV_ParamObject();

                double[] W = new double[PV_Line_Point];           //功率过程矩阵
                double[] v = new double[PV_Line_Point];           //电压过程矩阵
                double[] I = new double[PV_Line_Point];           //电流过程矩阵

                double Pmax = 0;                           //归一化曲线功率最大值
                double Vmax = 0;                           //归一化曲线最大功率点电压
                double Imax = 0;                           //归一化曲线最大功率点电流

                double a_c2 = 0;                           //填充因子相关参数
                double b_c2 = 0;                           //温度系数

                double Vphy = 1;
                double Iphy = 1;
                double Pm = PMP;                           //最大功率
                double Vm = VMP;                           //最大功率点电压
                double Im = Pm / Vm;                       //最大功率点电流

                if (FillFctor == 0)
                {
                    a_c2 = 0.55;
                    b_c2 = -0.25;
                }
                else if (FillFctor == 1)
                {
                    a_c2 = 0.68;
                    b_c2 = -0.38;
                }
                else if (FillFctor == 2)
                {
                    a_c2 = 0.8;
                    b_c2 = -0.5;
                }

                double Voc_norm = Vphy / Math.Sqrt(a_c2);
                double Iau = Iphy / Math.Sqrt(a_c2);
                double N_s = (Vphy / Voc_norm - 1) / Math.Log(1 - Iphy / Iau);
                double C_m = (1 - Iphy / Iau) * Math.Exp(-Vphy / (N_s * Voc_norm));

                _PV_ParamObject.Volt_point = new double[PV_Line_Point];
                _PV_ParamObject.Current_point = new double[PV_Line_Point];
                _PV_ParamObject.Power_point = new double[PV_Line_Point];

                int i;

                for (i = 0; i < PV_Line_Point; i++)
                {
                    v[i] = i * (Voc_norm / (PV_Line_Point - 1));
                    I[i] = Iau * (1 - C_m * (Math.Exp(v[i] / (N_s * Voc_norm)) - 1));
                    W[i] = v[i] * I[i];
                    if (W[i] > Pmax)
                    {
                        Pmax = W[i];
                        Vmax = v[i];
                        Imax = I[i];
                    }
                }

                int a;

                for (a = 0; a < PV_Line_Point; a++)
                {
                    // The maximum recorded in PMP, VMP and IMP during this loop belongs to the
                    // uncorrected curve, and it is overwritten after the correction loop.
                    v[a] = v[a] * Vm / Vmax;
                    I[a] = I[a] * Im / Imax;
                    W[a] = v[a] * I[a];
                    if (W[a] > _PV_ParamObject.PMP)
                    {
                        _PV_ParamObject.PMP = W[a];
                        _PV_ParamObject.VMP = v[a];
                        _PV_ParamObject.IMP = I[a];
                    }
                }

                _PV_ParamObject.VOC = _PV_ParamObject.Volt_point[_PV_ParamObject.Volt_point.Length - 1];
                _PV_ParamObject.ISC = _PV_ParamObject.Current_point[0];

                // The corrected maximum is tracked from zero in separate variables, because the
                // corrected values differ from the scaled ones.
                double PMP_tmp = 0;
                double VMP_tmp = 0;
                double IMP_tmp = 0;
                // Reset so it can track the largest corrected current, which becomes ISC.
                Imax = 0;

                for (int b = 0; b < v.Length; b++)
                {
                    _PV_ParamObject.Power_point[b] = v[b] * I[b];
                    // Power is scaled by G / Gstc and by the temperature factor. For G = 500, Gstc
                    // = 1000, FillFctor 1 and T 25 degrees above Tstc, this is 0.5 * (1 - 0.0038 *
                    // 25) = 0.5 * 0.905.
                    _PV_ParamObject.Power_point[b] = _PV_ParamObject.Power_point[b] * (G / Gstc) * (1 + b_c2 / 100 * (T - Tstc));
                    // Voltage is scaled by ln G / ln Gstc and current by (G / Gstc) * (ln Gstc /
                    // ln G). The logarithms cancel, so corrected voltage times corrected current
                    // equals the corrected power. With G = 500 and Gstc = 1000, voltage is
                    // multiplied by about 0.90 and current by about 0.556, before flooring.
                    _PV_ParamObject.Volt_point[b] = v[b] * (Math.Log(G) / Math.Log(Gstc)) * (1 + b_c2 / 100 * (T - Tstc));
                    _PV_ParamObject.Current_point[b] = I[b] * (G / Gstc) * (Math.Log(Gstc) / Math.Log(G));
                    // Each of the three values is floored at zero separately, after the power has
                    // already been computed.
                    if (_PV_ParamObject.Power_point[b] < 0)
                    {
                        _PV_ParamObject.Power_point[b] = 0;
                    }
                    if (_PV_ParamObject.Volt_point[b] < 0)
                    {
                        _PV_ParamObject.Volt_point[b] = 0;
                    }
                    if (_PV_ParamObject.Current_point[b] < 0)
                    {
                        _PV_ParamObject.Current_point[b] = 0;
                    }
                    // Keeps the first sample with the largest corrected power. The voltage and
                    // current stored with it are the floored values.
                    if (_PV_ParamObject.Power_point[b] > PMP_tmp)
                    {
                        PMP_tmp = _PV_ParamObject.Power_point[b];
                        VMP_tmp = _PV_ParamObject.Volt_point[b];
                        IMP_tmp = _PV_ParamObject.Current_point[b];
                    }

                    if (_PV_ParamObject.Current_point[b] > Imax)
                    {
                        Imax = _PV_ParamObject.Current_point[b];
                    }

                }

                _PV_ParamObject.VMP = VMP_tmp;
                _PV_ParamObject.IMP = IMP_tmp;
                _PV_ParamObject.PMP = PMP_tmp;
                // VOC becomes the last corrected voltage and ISC the largest corrected current,
                // replacing the values set earlier.
                _PV_ParamObject.VOC = _PV_ParamObject.Volt_point[_PV_ParamObject.Volt_point.Length - 1];
                _PV_ParamObject.ISC = Imax;

                return _PV_ParamObject;
            }
            catch
            {
                return null;
            }

        }

    }
}
