/*
 * Builds a sampled photovoltaic current–voltage curve from a nominal maximum-power point,
 * corrected for cell temperature and irradiance. FillFctor selects a set of shape constants. Vmp
 * and Pmp then give open-circuit voltage and short-circuit current. An exponential curve is
 * sampled at evenly spaced voltages from zero to that voltage, and the highest-power sample is
 * recorded. Results come back in a new PV_ParamObject, and a static smoothed-irradiance value is
 * carried from one call to the next.
 */
using System;

namespace PV_TestingLibrary
{
    public class EN50530Regulation
    {
        //用于存储拟合常数Yn的值,也就是第n个值
        private static double Last_Yn = 0;

        /// <summary>
        /// Returns null if anything throws, for example when a negative PV_Line_Point fails the
        /// array allocation. PV_Line_Point should be at least 2, because the voltage step divides
        /// by PV_Line_Point - 1.
        /// </summary>
        public static PV_ParamObject EN50530_SENIOR_REGULATION(int PV_Line_Point, double Pmp, double Vmp, int FillFctor, double G, double Gstc, double T, double Tstc, int sec)
        {
            try
            {
                //参数说明
                //PV_Line_Point PV曲线 需要模拟的 点的数量
                //Pmp    标称 最大功率点
                //Vmp    标称 最大功率点的电压
                //FillFctor  填充因子，受组件厂影响 [0:预计 [0.694-0.749] ;1:预计[0.785-0.857]]
                //G  当前辐照强度
                //Gstc  额定 辐照强度
                //T  当前温度
                //Tstc  额定 温度
                //sec  采样时间间隔
                PV_ParamObject pp = new PV_ParamObject();
                int iLIMIT_NUM = PV_Line_Point;                //IV曲线微步进数目上限

                double gama = 0;
                double k1 = 0;
                double Ns = 0;                 //IV曲线指数形状因子
                double k3 = 0;
                double k4 = 0;
                double k5 = 0;
                double k6 = 0;
                double k7 = 0;

                //parameters with a dependence on FF
                if (FillFctor == 0)
                {
                    gama = 0.715;
                    k1 = 0.808;
                    k3 = 0.001252;
                    k4 = 0.08419;
                    k5 = 0.0001476;
                    k6 = 0.02;
                    k7 = -0.2;
                }
                else if (FillFctor == 1)
                {
                    gama = 0.8;
                    k1 = 0.905;
                    k3 = 0.002514;
                    k4 = 0.08593;
                    k5 = 0.0001088;
                    k6 = 0.04;
                    k7 = -0.4;
                }

                //EN50530：严格版公式化简量
                double Alfa = 0.00332;
                double Beta = 0.99668;
                double Yn = Alfa * G + Beta * Last_Yn;
                //当前温度
                double T_Cell = T;
                // k7 is a percent per degree. With FillFctor 0 (k7 = -0.2) and a cell 25 degrees
                // above Tstc, Pmp is multiplied by 0.95 before Imp_def is derived from it.
                Pmp = Pmp * (1 + k7 / 100 * (T_Cell - Tstc));

                // Dividing by gama and by k1 makes the curve meet the nominal point. At G = Gstc
                // and T = Tstc, with I0 and Ns below, the current at V = gama * Voc is k1 * Isc +
                // I0, which is about Imp.
                double Voc_def = Vmp / gama;            //IV曲线开路电压默认设定值
                double Imp_def = Pmp / Vmp;             //IV曲线最大功率点电流默认设定值
                double Isc_def = Imp_def / k1;          //IV曲线短路电流默认设定值
                Ns = (gama - 1) / Math.Log(1 - k1);
                //短路电流辐照与温度补偿
                Isc_def = Isc_def * (G / Gstc) * (1 + k6 / 100 * (T_Cell - Tstc));
                // I0 is chosen so that I0 * exp(1 / Ns) equals Isc with the temperature factor
                // removed. At T = Tstc the current at V = Voc is therefore exactly I0, which is
                // close to zero.
                double I0 = Isc_def * Math.Pow(1 - k1, 1 / (1 - gama)) / (1 + k6 / 100 * (T_Cell - Tstc));
                //开路电压辐照与温度补偿
                Voc_def = Voc_def * (1 + k7 / 100 * (T_Cell - Tstc)) * (Math.Log(G / k3 + 1) * k4 - k5 * G);

                pp.Volt_point = new double[iLIMIT_NUM];              //IV曲线的电压坐标点集合
                pp.Current_point = new double[iLIMIT_NUM];              //IV曲线的电流坐标点集合
                pp.Power_point = new double[iLIMIT_NUM];              //IV曲线的电功率坐标点集合

                for (int n = 0; n < iLIMIT_NUM; n++)
                {
                    // Evenly spaced from 0 up to Voc_def.
                    pp.Volt_point[n] = n * (Voc_def / (iLIMIT_NUM - 1));
                    pp.Current_point[n] = Voc_def == 0 ? 0 : Isc_def - I0 * (Math.Exp(pp.Volt_point[n] / (Voc_def * Ns)) - 1);
                    // If Voc_def comes out negative, the voltages do too. Negative voltages and
                    // negative currents are floored at zero before power is computed.
                    if (pp.Volt_point[n] < 0)
                    {
                        pp.Volt_point[n] = 0;
                    }
                    if (pp.Current_point[n] < 0)
                    {
                        pp.Current_point[n] = 0;
                    }
                    pp.Power_point[n] = pp.Volt_point[n] * pp.Current_point[n];
                    // pp.PMP starts at 0, so the first sample with the largest positive power
                    // wins. If no sample has positive power, VMP, IMP and PMP stay 0.
                    if (pp.Power_point[n] > pp.PMP)
                    {
                        pp.PMP = pp.Power_point[n];
                        pp.VMP = pp.Volt_point[n];
                        pp.IMP = pp.Current_point[n];
                    }
                }

                // Updated only after the curve is built, so a call that throws leaves the stored
                // value unchanged.
                Last_Yn = Yn;
                // VOC and ISC report the compensated values themselves, not samples read back from
                // the arrays.
                pp.VOC = Voc_def;
                pp.ISC = Isc_def;
                return pp;
            }
            catch
            {
                return null;
            }
        }
    }
}
