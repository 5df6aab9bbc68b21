/*
 * Three click handlers each read numbers from text boxes and rebuild a curve in list1, one point
 * per integer x, shown in zedGraphControl1. button1 and button2 draw the same sequence of flat
 * holds and straight ramps between the entered levels. button16 draws a flat hold, a logarithmic
 * rise, a second hold and an exponential decay. Every point is passed to LineAutoFromSystem, then
 * added to list1 with the tag "V", and the graph is rescaled and repainted. The X-axis maximum
 * starts at 10 and doubles each time x passes it. Any exception is caught and its message shown in
 * a message box.
 */
using System;
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using System.Data.SqlClient;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;
using ZedGraph;

#pragma warning disable 1591

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class VWCar8000_300From : System.Windows.Forms.Form
    {

        /// <summary>
        /// Draws eleven segments, each starting at the x where the previous one ended, so every
        /// boundary x gets two points with the same value. The segments are: a hold at V1 for fsf
        /// points, a ramp to V2 over nbsj1 points, a hold at V2, a ramp to V5, a hold at V5, a ramp
        /// back to V2, a hold at V2, a ramp to V3 over nbsj2 points, a hold at V3, a ramp to V1
        /// over nbsj3 points, and a final hold at V1. Each unlabelled segment is xjpl (10) points
        /// long.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {

            try
            {
                // The maximum is reset before any text is parsed, so a bad entry still leaves the
                // axis at 10 while the old points remain.
                zedGraphControl1.GraphPane.XAxis.Scale.Max = 10;
                float V1 = float.Parse(textBox11.Text);
                float V2 = float.Parse(textBox4.Text);
                float V4 = float.Parse(textBox8.Text);
                float V5 = float.Parse(textBox3.Text);
                // V3 is the midpoint of V2 and V5. For example, V2 = 10 and V5 = 20 give V3 = 15.
                float V3 = V2 + (V5 - V2) / 2;
                // Integer division truncates: 2500 gives 5, wait, 2500 gives 2. Any value under
                // 1000 gives 0, and then the first hold loop adds no points.
                int fsf = int.Parse(textBox78.Text) / 1000;
                // Fixed length of every segment whose size is not taken from a text box.
                int xjpl = 10;
                int nbsj1 = 1;
                int nbsj2 = 1;
                int nbsj3 = 1;
    
                
                // Each count stays 1 unless its own duration box parses to 1000 or more. A decimal such
                // as 1500.5 passes float.Parse here, but int.Parse then throws into the catch.
                if (float.Parse(textBox9.Text) >= 1000)
                {
                nbsj1 = int.Parse(textBox9.Text) / 1000;
                }
                if (float.Parse(textBox2.Text) >= 1000)
                {
                nbsj2 = int.Parse(textBox2.Text) / 1000;
                }
                if (float.Parse(textBox7.Text) >= 1000)
                {
                    nbsj3 = int.Parse(textBox7.Text) / 1000;
                }

                // Clearing happens only after every text box has parsed, so invalid input leaves
                // the previous curve in list1.
                list1.Clear();


                // The starting point at x = 0 goes through the same LineAutoFromSystem, Add,
                // AxisChange, Invalidate sequence as every loop point.
                LineAutoFromSystem(V1);
                list1.Add(0, V1, "V");
                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();




                // Each slope is the level change divided by the segment's point count. For
                // example, V1 = 0, V2 = 10 and nbsj1 = 2 give a = 5, so the ramp yields 0, 5 and
                // 10.
                float  a=(V2 - V1) / nbsj1;
                float  b = (V5 - V2) / xjpl;
                float  c = (V3 - V2) / nbsj2;
                float  d = (V3 - V1) / nbsj3;






                // The axis grows by doubling only once x exceeds it. With Max at 10, x = 11 sets
                // it to 20, and x = 21 sets it to 40.
                for (int i = 1; i <= (fsf); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                     zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    LineAutoFromSystem(V1);
                    list1.Add(i, V1, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                // The ramp starts at x = fsf, repeating the last hold point. At k = fsf + nbsj1 it
                // reaches exactly V2. With fsf = 5 and nbsj1 = 2, the points are x = 5, 6 and 7.
                for (int k = (fsf); k <= (fsf  + nbsj1); k++)
                {
                    if (k >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    LineAutoFromSystem(V1 + a * (k - fsf));
                    list1.Add(k, V1 + a * (k - fsf), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();

                }
                for (int i = (fsf + nbsj1); i <= (fsf + xjpl + nbsj1); i++)
                {
                    if (i >=zedGraphControl1.GraphPane.XAxis.Scale.Max +1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max *2;


                    LineAutoFromSystem(V2);
                    list1.Add(i, V2, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                // The offset from the segment start runs from 0 to 10, so the value goes from V2
                // to V2 + 10b, which is V5.
                for (int i = (fsf + xjpl + nbsj1); i <= (fsf + 2 * xjpl + nbsj1); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    LineAutoFromSystem(V2+b*(i-fsf-xjpl-nbsj1));
                    list1.Add(i,V2+b*(i-fsf-xjpl-nbsj1), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();


                }
                
                for (int i = (fsf + 2 * xjpl + nbsj1); i <= (fsf + 3 * xjpl+nbsj1); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;


                    LineAutoFromSystem(V5);
                    list1.Add(i, V5, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                // Uses the same slope b as the rise, so it descends from V5 back to V2 in 10
                // steps.
                for (int i = (fsf + xjpl * 3 + nbsj1); i <= (fsf + 4 * xjpl + nbsj1); i++)
                {

                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    LineAutoFromSystem(V5-b*(i-fsf-3*xjpl-nbsj1));
                    list1.Add(i, V5-b*(i-fsf-3*xjpl-nbsj1), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();

                }

                for (int i = (fsf +4* xjpl + nbsj1); i <= (fsf + 5 * xjpl + nbsj1); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    

                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    LineAutoFromSystem(V2);
                    list1.Add(i, V2, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                // The offset subtracts fsf, 5*xjpl and nbsj1 to restart at 0. The ramp ends at V2
                // + c*nbsj2, which is V3.
                for (int i = (fsf + 5 * xjpl + nbsj1); i <= (fsf + 5 * xjpl + nbsj1 + nbsj2); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    LineAutoFromSystem(V2 +c * (i-fsf-5*xjpl-nbsj1));
                    list1.Add(i, V2 +c *(i-fsf-5*xjpl-nbsj1), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                for (int i = (fsf + 5 * xjpl+ nbsj1 + nbsj2); i <= (fsf + 6 * xjpl + nbsj1 + nbsj2); i++)
                {

                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    LineAutoFromSystem(V3);
                    list1.Add(i, V3, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();


                }
                // Subtracting both nbsj1 and nbsj2 makes the offset start at 0. At offset nbsj3
                // the value is V3 - (V3 - V1), which is V1.
                for (int i = (fsf + 6 * xjpl + nbsj1 + nbsj2); i <= (fsf + 6 * xjpl + nbsj1 + nbsj2 + nbsj3); i++)
                {

                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    LineAutoFromSystem(V3-d*(i-fsf-6*xjpl-nbsj2-nbsj1));
                    list1.Add(i,V3 -d*(i-fsf-6*xjpl-nbsj2-nbsj1), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();


                }
                // The final x is fsf + 70 + nbsj1 + nbsj2 + nbsj3. For example, fsf = 5 and three
                // counts of 1 end at x = 78.
                for (int i = (fsf + 6 * xjpl + nbsj1 + nbsj2 + nbsj3); i <= (fsf + 7 * xjpl + nbsj1 + nbsj2 + nbsj3); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    LineAutoFromSystem(V1);
                    list1.Add(i, V1, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

            }
            catch (Exception exmss)
            {
                // The handler ends here on any parse failure. Points already appended stay in
                // list1.
                MessageBox.Show(exmss.Message);

            }





        }



        /// <summary>
        /// Builds the same eleven-segment shape as button1 from different text boxes, dividing
        /// entries by 100 instead of 1000. The slopes are written as differences the other way
        /// round (for example, V1 - a*offset with a = (V1 - V2)/nbsj1), which is algebraically the
        /// same straight line from V1 to V2.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {

            try
            {
                zedGraphControl1.GraphPane.XAxis.Scale.Max = 10;

                float V1 = float.Parse(textBox17.Text);
                float V2 = float.Parse(textBox15.Text);

                float V5 = float.Parse(textBox14.Text);
                // Again the midpoint: V2 = 20 and V5 = 10 give V3 = 15.
                float V3 = V2 - (V2 - V5) / 2;
                // Truncating division by 100: 250 gives 2, and anything under 100 gives 0.
                int fsf = int.Parse(textBox16.Text) / 100;
                int xjpl = 10;
                // These counts have no minimum of 1. An entry under 100 gives 0, and the float
                // division below then yields infinity or NaN instead of throwing, so no message
                // appears.
                int nbsj1 = int.Parse(textBox79.Text) / 100;
                int nbsj2 = int.Parse(textBox12.Text) / 100;
                int nbsj3 = int.Parse(textBox10.Text) / 100;

                list1.Clear();
                LineAutoFromSystem(V1);
                list1.Add(0, V1, "V");
                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();
                // a, c and d are the per-point drops along the three variable-length ramps; b is
                // the drop per point over the fixed 10-point ramp.
                float a = (V1 - V2) / nbsj1;
                float b = (V2 - V5) / xjpl;
                float c = (V2 - V3) / nbsj2;
                float d = (V1 - V3) / nbsj3;



                for (int i = 1; i <= (fsf); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                     zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    LineAutoFromSystem(V1);
                    list1.Add(i, V1, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                for (int k = (fsf); k <= (fsf + nbsj1); k++)
                {
                    if (k >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    // At k = fsf the value is V1. At k = fsf + nbsj1 it is V1 - (V1 - V2), which
                    // is V2.
                    LineAutoFromSystem(V1-a*(k-fsf));
                    list1.Add(k, V1-a*(k-fsf), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();

                }
                for (int i = (fsf + nbsj1); i <= (fsf + xjpl + nbsj1); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;


                    LineAutoFromSystem(V2);
                    list1.Add(i, V2, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                for (int i = (fsf + xjpl + nbsj1); i <= (fsf + 2 * xjpl + nbsj1); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                        zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    // The offset runs from 0 to 10, taking the value from V2 to V2 - (V2 - V5),
                    // which is V5.
                    LineAutoFromSystem(V2 - b * (i - fsf -xjpl - nbsj1));
                    list1.Add(i, V2 - b * (i - fsf - xjpl - nbsj1), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();


                }
                
                for (int i = (fsf + 2 * xjpl + nbsj1); i <= (fsf + 3 * xjpl+nbsj1); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;


                    LineAutoFromSystem(V5);
                    list1.Add(i, V5, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                for (int i = (fsf + xjpl * 3 + nbsj1); i <= (fsf + 4 * xjpl + nbsj1); i++)
                {

                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    // Mirrors the previous ramp, going from V5 back up to V2 with the same b.
                    LineAutoFromSystem(V5+b*(i-fsf-3*xjpl-nbsj1));
                    list1.Add(i, V5+b*(i-fsf-3*xjpl-nbsj1), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();

                }

                for (int i = (fsf +4* xjpl + nbsj1); i <= (fsf + 5 * xjpl + nbsj1); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    

                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    LineAutoFromSystem(V2);
                    list1.Add(i, V2, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                for (int i = (fsf + 5 * xjpl + nbsj1); i <= (fsf + 5 * xjpl + nbsj1 + nbsj2); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    // The ramp ends at V2 - c*nbsj2, which is V3.
                    LineAutoFromSystem(V2 -c * (i-fsf-5*xjpl-nbsj1));
                    list1.Add(i, V2 -c *(i-fsf-5*xjpl-nbsj1), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                for (int i = (fsf + 5 * xjpl+ nbsj1 + nbsj2); i <= (fsf + 6 * xjpl + nbsj1 + nbsj2); i++)
                {

                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                    LineAutoFromSystem(V3);
                    list1.Add(i, V3, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();


                }
                for (int i = (fsf + 6 * xjpl + nbsj1 + nbsj2); i <= (fsf + 6 * xjpl + nbsj1 + nbsj2 + nbsj3); i++)
                {

                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    // Starts at V3 and ends at V3 + (V1 - V3), which is V1, after nbsj3 steps.
                    LineAutoFromSystem(V3+d*(i-fsf-6*xjpl-nbsj2-nbsj1));
                    list1.Add(i,V3+d*(i-fsf-6*xjpl-nbsj2-nbsj1), "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();


                }
                for (int i = (fsf + 6 * xjpl + nbsj1 + nbsj2 + nbsj3); i <= (fsf + 7 * xjpl + nbsj1 + nbsj2 + nbsj3); i++)
                {
                    if (i >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    LineAutoFromSystem(V1);
                    list1.Add(i, V1, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

            }
            catch (Exception exmss)
            {
                // Shows the parse or arithmetic error message. list1 keeps whatever points were
                // added before the failure.
                MessageBox.Show(exmss.Message);

            }





        }





        /// <summary>
        /// Draws four parts: a hold at V1 for x = 0 to 1000, a logarithmic rise of j points from x
        /// = 1010 ending at V3, a hold at V3 of k + 1 points, and an exponential decay of 2j
        /// points. There are no points for x = 1001 to 1009, and none between the end of the rise
        /// and the start of the second hold.
        /// </summary>
        private void button16_Click(object sender, System.EventArgs e)
        {
            try
            {


                zedGraphControl1.GraphPane.XAxis.Scale.Max = 10;

                float V1 = float.Parse(textBox27.Text);
                // i marks the end of the first hold, which gives 1001 points. While it is drawn,
                // the axis maximum doubles from 10 up to 1280, reaching 1280 at x = 641.
                int i = 1000;
                int j = int.Parse(textBox67.Text);
                int k = int.Parse(textBox25.Text);
                // The list is cleared before textBox26 and the curve's later values are parsed.
                list1.Clear();
                for (int i1 = 0; i1 <= i; i1++)
                {
                    if (i1 >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;
                  
                    LineAutoFromSystem(V1);
                    list1.Add(i1, V1, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();

                }

                // Parsed after the first hold has been drawn, so an invalid entry leaves those
                // 1001 V1 points in list1.
                float V3 = float.Parse(textBox26.Text);
                // The rise starts at x = 1010, after the hold at V1.
                i = 1010;
                // Runs j points, with x from 1010 to 1009 + j. If j is 0 or negative, the rise
                // adds nothing.
                for (int i2 = i; i2 < (j + i); i2++)
                {
                    if (i2 >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    // When V3 is nonzero, V3/(V3/5) is 5, so this reduces to V3 + (V3/5)*ln(n/j)
                    // with n = i2 - 1009. The last point (n = j) equals V3. For example, j = 100
                    // and V3 = 10 give about 0.79 at n = 1. If V3 is 0, the ratio is NaN.
                    double V2 = V3 / 5 * Math.Log((i2 - i + 1) / (j / Math.Exp(V3 / (V3 / 5))), Math.E);
                    LineAutoFromSystem(V2);
                    list1.Add(i2, V2, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }
                // textBox25 is parsed again instead of reusing k. The hold starts at x = j + k +
                // 1020.
                i = int.Parse(textBox25.Text) + 1020;
                // The hold runs inclusively from x = j + k + 1020 to j + 2k + 1020, which is k + 1
                // points.
                for (int i3 = (j + i); i3 <= (j + i + k); i3++)
                {
                    if (i3 >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;


                    LineAutoFromSystem(V3);
                    list1.Add(i3, V3, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();
                }

                // This runs 2*j points starting at x = j + 2k + 1020.
                for (int zdk = (j + i + k); zdk < j * 3 + i + k; zdk++)
                {

                    // The last hold point's x is repeated here as the first decay point.
                    if (zdk >= zedGraphControl1.GraphPane.XAxis.Scale.Max + 1)
                    
                    zedGraphControl1.GraphPane.XAxis.Scale.Max = zedGraphControl1.GraphPane.XAxis.Scale.Max * 2;

                    // The exponent counts n = 1 at the first point up to 2j at the last, so the
                    // value is V3 times e^(-0.002n). For example, j = 500 ends at V3 times e^-2,
                    // about 0.135 times V3.
                    double V4 = V3 * Math.Exp(-0.002 * (zdk - i - j - k + 1));
                    LineAutoFromSystem(V4);
                    list1.Add(zdk, V4, "V");
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Invalidate();

                }
            }
            catch (Exception exmss)
            {
                // Any parse failure in the three sections shows its message here. Points drawn
                // before it remain in list1.
                MessageBox.Show(exmss.Message);

            }
        }
    }
}
