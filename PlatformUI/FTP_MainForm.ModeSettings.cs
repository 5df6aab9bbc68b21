/*
 * Sends the values typed into seven settings panels of the form (CP, CR, RAMP, Dynamic, CHARGE,
 * Protection and VI) to the device through devObject.FTGObject, with one button handler per panel.
 * Each handler parses all of its text boxes first, then calls one FTGObject setter per value in a
 * fixed order and compares each result with OPC_MODBUS_SUCCESS. On a non-success result it puts
 * element [1] of the matching range getter's array back into that text box and passes a red
 * message in the current Language to SetrichTextBox and SetTextLighColor. The batch then carries
 * on, and a completion message follows the last write. The handlers share the Language and infoMsg
 * fields, and an exception anywhere ends the batch in that handler's catch block.
 */
using System;
using CommEnumClass;

using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
     public partial class FTP_MainForm : Form 
    {
        #region 防过载设置点击事件
         /// <summary>
         /// 防过载设置点击事件  
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         void button8_Click(object sender, EventArgs e)
         {
             // Parsing sits inside the try and runs before the first setter call. A box that is
             // empty, holds letters, or uses a decimal separator the current culture does not
             // accept throws here, so nothing is sent to the device and the catch shows the
             // message.
             try
             {
                 // Inputs map one to one onto the setters below: textBox19 to SET_CP_MAX_VOLT,
                 // textBox18 to SET_CP_MAX_CURRENT, textBox17 to SET_CP_POWER, and textBox16 to
                 // SET_CP_SPEED. textBox16 is parsed with Int32.Parse, so "5.5" there throws a
                 // FormatException and the whole CP batch is abandoned before any write.
                 float a = Single.Parse(textBox19.Text);
                 //for CP
                 float b = Single.Parse(textBox18.Text);
                 //for CP 
                 float c = Single.Parse(textBox17.Text);
                 //for CP 
                 int d = Int32.Parse(textBox16.Text);
                 // The four writes run one after another. A non-success result is reported and the
                 // code moves on to the next write, so one click can leave some CP values applied
                 // on the device and others not.
                 CommEnumClass.ModBusReturnResult c3 = (devObject.FTGObject.SET_CP_MAX_VOLT(a));
                 //for CP 
                 if (c3 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // On failure the box is overwritten with the second element of the array from
                     // GET_CP_MAX_VOLT_RANGER, formatted with ToString. If the getter returned {0,
                     // 150}, textBox19 would then read "150". This getter call is also inside the
                     // try, so if it throws, the remaining CP writes are skipped and the catch
                     // runs.
                     textBox19.Text = (devObject.FTGObject.GET_CP_MAX_VOLT_RANGER()[1]).ToString();
                     // Only the three exact strings "zh-CN", "zh-CHT" and "en-US" produce a
                     // message. With any other Language value a failed write is shown only by the
                     // restored text box.
                     if (Language == "zh-CN")
                     {
                        // This handler passes literal strings to SetrichTextBox and
                        // SetTextLighColor separately, so changing a message's wording means
                        // editing both calls in each language branch.
                        SetrichTextBox("设置CP最大电压失败");
                        SetTextLighColor("设置CP最大电压失败", Color.Red);
                     
                     }
                     else if (Language == "zh-CHT")
                     {
                         SetrichTextBox(" 設定CP最大電壓失敗 ");
                         SetTextLighColor("設定CP最大電壓失敗", Color.Red);
                     }
                     else if (Language == "en-US")
                     {
                         SetrichTextBox(" Failed to set CP maximum voltage");
                         SetTextLighColor("Failed to set CP maximum voltage", Color.Red);
                     }
                 }
                 // c3 is reused for every write, so each check sees only the result of the setter
                 // call just before it; earlier failures are not remembered.
                 c3 = (devObject.FTGObject.SET_CP_MAX_CURRENT(b));
                 //for CP 
                 if (c3 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // Same restore rule as the voltage write: element [1] of
                     // GET_CP_MAX_CURRENT_RANGER replaces the text in textBox18.
                     textBox18.Text = (devObject.FTGObject.GET_CP_MAX_CURRENT_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                        SetrichTextBox("设置CP最大电流失败");
                        SetTextLighColor("设置CP最大电流失败", Color.Red);
                     }
                     else if (Language == "zh-CHT")
                     {
                        SetrichTextBox(" 設定CP最大電流失敗 ");
                        SetTextLighColor(" 設定CP最大電流失敗 ", Color.Red);
                     }
                     else if (Language == "en-US")
                     {
                         SetrichTextBox(" Failed to set CP maximum current ");
                         SetTextLighColor("Failed to set CP maximum current", Color.Red);
                     }
                 }
                 // Sends the value parsed from textBox17. On failure textBox17 is reset from
                 // GET_CP_POWER_RANGER in the same way.
                 c3 = (devObject.FTGObject.SET_CP_POWER(c));
                 //for CP 
                 if (c3 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox17.Text = (devObject.FTGObject.GET_CP_POWER_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                        SetrichTextBox("设置CP功率失败");
                        SetTextLighColor("设置CP功率失败", Color.Red);
                     }
                     else if (Language == "zh-CHT")
                     {
                        SetrichTextBox(" 設定CP功率失敗 ");
                        SetTextLighColor("设置CP功率失败", Color.Red);
                     }
                     else if (Language == "en-US")
                     {
                         SetrichTextBox(" Failed to set CP power ");
                         SetTextLighColor("设置CP功率失败", Color.Red);
                     }
                 }
                 // d is the Int32 parsed from textBox16, which makes SET_CP_SPEED the only CP
                 // setter here that receives an integer. On failure textBox16 takes element [1] of
                 // GET_CP_SPEED_RANGER.
                 c3 = (devObject.FTGObject.SET_CP_SPEED(d));
                 //for CP 
                 if (c3 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox16.Text = (devObject.FTGObject.GET_CP_SPEED_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                        SetrichTextBox("设置CP响应速度失败");
                        SetTextLighColor("设置CP响应速度失败", Color.Red);
                     }
                     else if (Language == "zh-CHT")
                     {
                        SetrichTextBox(" 設定CP響應速度失敗 ");
                        SetTextLighColor(" 設定CP響應速度失敗 ", Color.Red);
                     }
                     else if (Language == "en-US")
                     {
                         SetrichTextBox(" Failed to set CP response speed ");
                         SetTextLighColor(" Failed to set CP response speed ", Color.Red);
                     }
                 }
                 // The completion message is sent after all four writes, whether or not any of
                 // them failed. It goes only to SetrichTextBox, with no SetTextLighColor call, so
                 // it is not given the red colour used for failures.
                 if (Language == "zh-CN")
                 {
                     SetrichTextBox("设置完成");
                  
                 }
                 else if (Language == "zh-CHT")
                 {
                     SetrichTextBox("設定完成");
             
                 }
                 else if (Language == "en-US")
                 {
                     SetrichTextBox(" Setup complete ");
                  
                 }
             }
             catch (Exception ex)
             {
                 // Parse errors and any exception thrown by a setter or range getter end up here,
                 // and only ex.Message is shown in a MessageBox. Writes after the throwing call
                 // are not attempted, and nothing is sent to SetrichTextBox.
                 MessageBox.Show(ex.Message);
             }
         }
        #endregion

        #region 恒阻设置点击事件
         /// <summary>
         /// 恒阻写入点击事件 
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         void button3_Click(object sender, EventArgs e)
         {
             // Follows the same pattern as the CP handler: every box is parsed before the first
             // write, so a bad entry sends nothing to the device.
             try
             {
                 // textBox20, textBox4 and textBox3 feed SET_CR_MAX_VOLT, SET_CR_MAX_CURRENT and
                 // SET_CR_RISE, in that order. All three are parsed as Single, so decimal input is
                 // accepted in each.
                 float a = Single.Parse(textBox20.Text);
                 //for CR
                 float b = Single.Parse(textBox4.Text);
                 //for CR 
                 float c = Single.Parse(textBox3.Text);
                 //for CR 
                 CommEnumClass.ModBusReturnResult c3 = (devObject.FTGObject.SET_CR_MAX_VOLT(a));
                 //for CR 
                 if (c3 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // Element [1] of GET_CR_MAX_VOLT_RANGER replaces textBox20's text when the
                     // voltage write does not return OPC_MODBUS_SUCCESS.
                     textBox20.Text = (devObject.FTGObject.GET_CR_MAX_VOLT_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                        SetrichTextBox("设置CR最大电压失败");
                        SetTextLighColor("设置CR最大电压失败", Color.Red);
                     }
                     else if (Language == "zh-CHT")
                     {
                         SetrichTextBox(" 設定CR最大電壓失敗 ");
                         SetTextLighColor(" 設定CR最大電壓失敗 ", Color.Red);
                     }
                     else if (Language == "en-US")
                     {
                         SetrichTextBox(" Failed to set CR maximum voltage ");
                         SetTextLighColor(" Failed to set CR maximum voltage ", Color.Red);
                     }
                 }
                 // The current write is attempted even when the voltage write has just failed.
                 c3 = (devObject.FTGObject.SET_CR_MAX_CURRENT(b));
                 //for CR 
                 if (c3 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // textBox4 is reset from GET_CR_MAX_CURRENT_RANGER; a throw from this getter
                     // jumps straight to the catch and skips SET_CR_RISE.
                     textBox4.Text = (devObject.FTGObject.GET_CR_MAX_CURRENT_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                        SetrichTextBox("设置CR最大电流失败");
                        SetTextLighColor("设置CR最大电流失败 ", Color.Red);
                     }
                     else if (Language == "zh-CHT")
                     {
                         SetrichTextBox(" 設定CR最大電流失敗 ");
                         SetTextLighColor("設定CR最大電流失敗 ", Color.Red);
                     }
                     else if (Language == "en-US")
                     {
                         SetrichTextBox(" Failed to set CR maximum current ");
                         SetTextLighColor("Failed to set CR maximum current ", Color.Red);
                     }
                 }
                 // Sends textBox3's value. The messages for this write speak of resistance, and on
                 // failure textBox3 is reset from GET_CR_RISE_RANGER.
                 c3 = (devObject.FTGObject.SET_CR_RISE(c));
                 //for CR 
                 if (c3 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox3.Text = (devObject.FTGObject.GET_CR_RISE_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                        SetrichTextBox("设置CR电阻失败");
                        SetTextLighColor("设置CR电阻失败 ", Color.Red);
                     }
                     else if (Language == "zh-CHT")
                     {
                         SetrichTextBox(" 設定CR電阻失敗 ");
                         SetTextLighColor("設定CR電阻失敗 ", Color.Red);
                     }
                     else if (Language == "en-US")
                     {
                         SetrichTextBox("  Failed to set CR resistance  ");
                         SetTextLighColor("Failed to set CR resistance  ", Color.Red);
                     }
                 }
                 // Sent after all three CR writes, including when some of them failed, and only
                 // when Language is one of the three recognised values.
                 if (Language == "zh-CN")
                 {
                     SetrichTextBox("设置完成");

                 }
                 else if (Language == "zh-CHT")
                 {
                     SetrichTextBox("設定完成");
             
                 }
                 else if (Language == "en-US")
                 {
                     SetrichTextBox(" Setup complete ");
                  
                 }
             }
             catch (Exception ex)
             {
                 // Exceptions are shown in a MessageBox with ex.Message only, as in the CP
                 // handler.
                 MessageBox.Show(ex.Message);
             }

         }
        #endregion

        #region 斜坡设置点击事件
         /// <summary>
         /// 斜坡写入按钮点击事件
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         void button4_Click(object sender, EventArgs e)
         {
             // Parses six Single fields, textBox26 down to textBox21, before any write. The
             // setters then run in the order voltage A, voltage B, voltage C, slope AB, slope BC,
             // current.
             try
             {
                 //for RAMP
                 float a = Single.Parse(textBox26.Text);
                 //for RAMP 
                 float b = Single.Parse(textBox25.Text);
                 //for RAMP 
                 float c = Single.Parse(textBox24.Text);
                 //for RAMP 
                 float d = Single.Parse(textBox23.Text);
                 //for RAMP 
                 float e1 = Single.Parse(textBox22.Text);
                 //for RAMP 
                 float f1 = Single.Parse(textBox21.Text);
                 //for RAMP 
                 CommEnumClass.ModBusReturnResult f2 = 0;
                 // f2 is declared with 0 and overwritten here before it is ever read.
                 f2 = (devObject.FTGObject.SET_RAMP_VOLT_A(a));
                 //for RAMP 
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // The getter name GET_RAMP_VOLT_A__RANGE is used exactly as spelled, with a
                     // double underscore. Element [1] of its array replaces textBox26's text.
                     textBox26.Text = (devObject.FTGObject.GET_RAMP_VOLT_A__RANGE()[1]).ToString();
                     // From here on the handlers build the text in the infoMsg field and send that
                     // one string to both output calls. infoMsg is not cleared first, so if
                     // Language matches none of the three values it keeps the text from the last
                     // message built, and that older text is what gets sent.
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置电压A失败";
                        
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = " 設定電壓A失敗 ";

                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = "  Failed to set voltage A  ";
                      
                     }
                     // Both calls receive the same string, so the red highlight is applied to
                     // exactly the text that SetrichTextBox received.
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // Voltage B comes from textBox25. On failure textBox25 is reset from
                 // GET_RAMP_VOLT_B_RANGE.
                 f2 = (devObject.FTGObject.SET_RAMP_VOLT_B(b));
                 //for RAMP 
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox25.Text = (devObject.FTGObject.GET_RAMP_VOLT_B_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置电压B失败";
                       
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = " 設定電壓B失敗 ";
                     
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set voltage B ";
                     
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // Voltage C comes from textBox24. On failure textBox24 is reset from
                 // GET_RAMP_VOLT_C_RANGE.
                 f2 = (devObject.FTGObject.SET_RAMP_VOLT_C(c));
                 //for RAMP 
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox24.Text = (devObject.FTGObject.GET_RAMP_VOLT_C_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置电压C失败";
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = " 設定電壓C失敗 ";
                      
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set voltage C";
                       
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // Slope AB comes from textBox23 and is written after all three voltages.
                 f2 = (devObject.FTGObject.SET_RAMP_SLOPE_AB(d));
                 //for RAMP 
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // Element [1] of GET_RAMP_SLOPE_AB_RANGE replaces textBox23's text.
                     textBox23.Text = (devObject.FTGObject.GET_RAMP_SLOPE_AB_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置电压斜率AB失败";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = " 設定電壓斜率AB失敗 ";
                        
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set voltage slope AB ";
                        
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // Slope BC comes from textBox22. On failure textBox22 is reset from
                 // GET_RAMP_SLOPE_BC_RANGE.
                 f2 = (devObject.FTGObject.SET_RAMP_SLOPE_BC(e1));
                 //for RAMP 
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox22.Text = (devObject.FTGObject.GET_RAMP_SLOPE_BC_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置电压斜率BC失败";
                        
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = " 設定電壓斜率BC失敗 ";
                        
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set voltage slope BC ";

                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The ramp current, from textBox21, is the last ramp value written.
                 f2 = (devObject.FTGObject.SET_RAMP_CURRENT(f1));
                 //for RAMP 
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // Element [1] of GET_RAMP_CURRENT_RANGE replaces textBox21's text.
                     textBox21.Text = (devObject.FTGObject.GET_RAMP_CURRENT_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置电流失败";
                      
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "設定電流失敗";
                       
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set current";
                       
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The completion text overwrites infoMsg, so after this handler finishes
                 // normally, infoMsg holds the completion text rather than the last failure
                 // message.
                 if (Language == "zh-CN")
                 {
                     infoMsg = "设置完成";
                 }
                 else if (Language == "zh-CHT")
                 {
                     infoMsg = "設定完成";

                 }
                 else if (Language == "en-US")
                 {
                     infoMsg = " Setup complete ";

                 }
                 // Sent only to SetrichTextBox, without the red highlight, whatever the results of
                 // the six writes were.
                 SetrichTextBox(infoMsg);
             }
             catch (Exception ex)
             {
                 // Any exception from parsing, a setter or a range getter stops the ramp batch
                 // here and is shown with ex.Message in a MessageBox.
                 MessageBox.Show(ex.Message);
             }
         }
        #endregion

        #region 动态设置点击事件
         /// <summary>
         /// 动态写入按钮点击事件
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         void button5_Click(object sender, EventArgs e)
         {
             // Parses seven Single fields, textBox33 down to textBox27, before writing. They feed
             // voltage 1, voltage 2, rising slope, descent slope, pulse width 1, pulse width 2 and
             // current, in that order, after the run mode.
             try
             {
                 //Dynamic     
                 float a = Single.Parse(textBox33.Text);
                 //Dynamic 
                 float b = Single.Parse(textBox32.Text);
                 //Dynamic 
                 float c = Single.Parse(textBox31.Text);
                 //Dynamic 
                 float d = Single.Parse(textBox30.Text);
                 //Dynamic 
                 float e1 = Single.Parse(textBox29.Text);
                 //Dynamic 
                 float f1 = Single.Parse(textBox28.Text);
                 //Dynamic 
                 float g = Single.Parse(textBox27.Text);
                 //Dynamic 
                 CommEnumClass.ModBusReturnResult h = 0;
                 // The run mode is the first write and takes comboBox4.SelectedIndex unchanged.
                 // With no item selected this index is -1, and that value is what gets sent.
                 h = (devObject.FTGObject.SET_DYNA_RUN_MODE(comboBox4.SelectedIndex));
                 //Dynamic 
                 if (h != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // No text box backs the run mode, so a failed write only produces the
                     // message; the combo box selection is left as it is.
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置运行方式失败";
                        
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "設定運行管道失敗";
                        
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set operation mode ";
                      
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // Voltage 1 comes from textBox33 and is written even if the run-mode write
                 // failed.
                 h = (devObject.FTGObject.SET_DYNA_VOLT1(a));
                 //Dynamic 
                 if (h != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // Element [1] of GET_DYNA_VOLT1_RANGE replaces textBox33's text.
                     textBox33.Text = (devObject.FTGObject.GET_DYNA_VOLT1_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置电压-1失败";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = " 設定電壓-1失敗 ";
                  
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set voltage - 1 ";
                      
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // Voltage 2 comes from textBox32. On failure textBox32 is reset from
                 // GET_DYNA_VOLT2_RANGE.
                 h = (devObject.FTGObject.SET_DYNA_VOLT2(b));
                 //Dynamic 
                 if (h != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox32.Text = (devObject.FTGObject.GET_DYNA_VOLT2_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置电压-2失败";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = " 設定電壓-2失敗 ";
                     
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set voltage - 2 ";
                     
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The rising slope comes from textBox31. On failure textBox31 is reset from
                 // GET_DYNA_RISINGSLOPE_RANGE.
                 h = (devObject.FTGObject.SET_DYNA_RISINGSLOPE(c));
                 //Dynamic 
                 if (h != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox31.Text = (devObject.FTGObject.GET_DYNA_RISINGSLOPE_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置上升斜率失败";
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "設定上升斜率失敗";
                      
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set rising slope ";
                       
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The descent slope comes from textBox30. On failure textBox30 is reset from
                 // GET_DYNA_DESCENTSLOPE_RANGE.
                 h = (devObject.FTGObject.SET_DYNA_DESCENTSLOPE(d));
                 //Dynamic 
                 if (h != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox30.Text = (devObject.FTGObject.GET_DYNA_DESCENTSLOPE_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置下降斜率失败";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "設定下降斜率失敗";
                       
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set descent slope ";
                     
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // Pulse width 1 comes from textBox29 (e1). On failure textBox29 is reset from
                 // GET_DYNA_PULSEWIDTH1_RANGE.
                 h = (devObject.FTGObject.SET_DYNA_PULSEWIDTH1(e1));
                 //Dynamic 
                 if (h != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox29.Text = (devObject.FTGObject.GET_DYNA_PULSEWIDTH1_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置脉宽1失败";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = " 設定脈寬1失敗 ";
                      
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set pulse width 1";
                       
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // Pulse width 2 comes from textBox28 (f1). On failure textBox28 is reset from
                 // GET_DYNA_PULSEWIDTH2_RANGE.
                 h = (devObject.FTGObject.SET_DYNA_PULSEWIDTH2(f1));
                 //Dynamic 
                 if (h != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox28.Text = (devObject.FTGObject.GET_DYNA_PULSEWIDTH2_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置脉宽2失败";
                       
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = " 設定脈寬2失敗 ";
                       
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = "Failed to set pulse width 2";
                        
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The current, from textBox27, is the last dynamic value written.
                 h = (devObject.FTGObject.SET_DYNA_CURRENT(g));
                 //Dynamic 
                 if (h != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // Element [1] of GET_DYNA_CURRENT_RANGE replaces textBox27's text.
                     textBox27.Text = (devObject.FTGObject.GET_DYNA_CURRENT_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置电流失败";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "設定電流失敗";
                       
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set current ";
                     
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // Reached after all eight dynamic writes, whatever their results, as long as
                 // nothing threw.
                 if (Language == "zh-CN")
                 {
                     infoMsg = "设置完成";
                   
                 }
                 else if (Language == "zh-CHT")
                 {
                     infoMsg = "設定完成";
                    
                 }
                 else if (Language == "en-US")
                 {
                     infoMsg = " Setup complete ";
                  
                 }
                 SetrichTextBox(infoMsg);
             }
             catch (Exception ex)
             {
                 // Exceptions are shown in a MessageBox, as in the CP, CR and ramp handlers.
                 MessageBox.Show(ex.Message);
             }
         }
        #endregion

        #region 充电功能设置
         /// <summary>
         /// 充电功能写入按钮点击事件
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         void button6_Click(object sender, EventArgs e)
         {
             // Parses five Single fields, textBox39 down to textBox35, and one Int32 from
             // textBox34 before any write. They feed charge voltage, charge current, stop voltage,
             // stop current, stop quantity and stop times, in that order.
             try
             {
                 //for CHARGE     
                 float a = Single.Parse(textBox39.Text);
                 //for CHARGE    
                 float b = Single.Parse(textBox38.Text);
                 //for CHARGE    
                 float c = Single.Parse(textBox37.Text);
                 //for CHARGE    
                 float d = Single.Parse(textBox36.Text);
                 //for CHARGE    
                 float e1 = Single.Parse(textBox35.Text);
                 //for CHARGE    
                 int f1 = Int32.Parse(textBox34.Text);
                 //for CHARGE    
                 CommEnumClass.ModBusReturnResult f2 = 0;
                 // The charge voltage from textBox39 is written first. A non-success result leaves
                 // the following five writes unaffected.
                 f2 = (devObject.FTGObject.SET_CHARGE_CHAR_VOLT(a));
                 //for CHARGE    
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // Element [1] of GET_CHARGE_CHAR_VOLT_RANGE replaces textBox39's text.
                     textBox39.Text = (devObject.FTGObject.GET_CHARGE_CHAR_VOLT_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置充电电压失败";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "設定充電電壓失敗";
                       
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set charging voltage";
                       
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The charge current comes from textBox38. On failure textBox38 is reset from
                 // GET_CHARGE_CHAR_CURRENT_RANGE.
                 f2 = (devObject.FTGObject.SET_CHARGE_CHAR_CURRENT(b));
                 //for CHARGE    
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox38.Text = (devObject.FTGObject.GET_CHARGE_CHAR_CURRENT_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置充电电流失败";
                      
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "設定充電電流失敗";
                        
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set charging current ";

                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The stop voltage comes from textBox37. On failure textBox37 is reset from
                 // GET_CHARGE_STOP_VOLT_RANGE.
                 f2 = (devObject.FTGObject.SET_CHARGE_STOP_VOLT(c));
                 //for CHARGE    
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox37.Text = (devObject.FTGObject.GET_CHARGE_STOP_VOLT_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置终止电压失败";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "設定終止電壓失敗";
                      
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set termination voltage ";
                     
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The stop current comes from textBox36. On failure textBox36 is reset from
                 // GET_CHARGE_STOP_CURRENT_RANGE.
                 f2 = (devObject.FTGObject.SET_CHARGE_STOP_CURRENT(d));
                 //for CHARGE    
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox36.Text = (devObject.FTGObject.GET_CHARGE_STOP_CURRENT_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置终止电流失败";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "設定終止電流失敗";
                     
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set termination current ";
                      
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The stop quantity comes from textBox35 as a Single. On failure textBox35 is
                 // reset from GET_CHARGE_STOP_QUANTITY_RANGE.
                 f2 = (devObject.FTGObject.SET_CHARGE_STOP_QUANTITY(e1));
                 //for CHARGE    
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox35.Text = (devObject.FTGObject.GET_CHARGE_STOP_QUANTITY_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置终止电量失败";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "設定終止電量失敗";
                   
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set termination power ";
                      
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // f1 is the Int32 parsed from textBox34, so input such as "2.5" is rejected at
                 // parse time and none of the six charge writes is attempted.
                 f2 = (devObject.FTGObject.SET_CHARGE_STOP_TIMES(f1));
                 //for CHARGE    
                 if (f2 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // Element [1] of GET_CHARGE_STOP_TIMES_RANGE replaces textBox34's text.
                     textBox34.Text = (devObject.FTGObject.GET_CHARGE_STOP_TIMES_RANGE()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "设置终止时间失败";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "設定終止時間失敗";
                      
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Failed to set end time ";
                       
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 if (Language == "zh-CN")
                 {
                     infoMsg = "设置完成";
                   
                 }
                 else if (Language == "zh-CHT")
                 {
                     infoMsg = "設定完成";
                  
                 }
                 else if (Language == "en-US")
                 {
                     infoMsg = " Setup complete ";
                  
                 }
                 // The completion text is sent after the sixth write, including when some writes
                 // failed.
                 SetrichTextBox(infoMsg);
             }
             //建立异常处理
             catch (Exception ex)
             {
                 // This handler passes ex.Message to SetrichTextBox instead of showing a
                 // MessageBox. SetTextLighColor receives infoMsg, which holds the last message
                 // built in this handler or in an earlier click, not the exception text.
                 SetrichTextBox(ex.Message);
                 SetTextLighColor(infoMsg, Color.Red);
             }
         }
        #endregion

        #region 保护点击事件
         /// <summary>
         /// 保护设置按钮点击事件 
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         void button11_Click(object sender, EventArgs e)
         {
             // Parses five Single fields before any write: textBox40, textBox41, textBox7,
             // textBox42 and textBox6. Two further values come straight from combo box indexes.
             try
             {
                 //for  Protection
                 float a = Single.Parse(textBox40.Text);
                 //for  Protection
                 float b = Single.Parse(textBox41.Text);
                 //for  Protection
                 float c = Single.Parse(textBox7.Text);
                 //for  Protection
                 float d = Single.Parse(textBox42.Text);
                 //for  Protection
                 float f1 = Single.Parse(textBox6.Text);
                 //for  Protection
                 CommEnumClass.ModBusReturnResult e1 = 0;
                 // The overvoltage value from textBox40 is written first. The write order is
                 // overvoltage, overcurrent, overpower, low voltage, reverse-connection switch,
                 // mode-change protection and mode-change time.
                 e1 = (devObject.FTGObject.SET_OVERVOLTAGE_PROTECTION(a));
                 //for  Protection

                 if (e1 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // Element [1] of GET_OVERVOLTAGE_PROTECTION_RANGER replaces textBox40's text.
                     textBox40.Text = (devObject.FTGObject.GET_OVERVOLTAGE_PROTECTION_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "写入保护电压失败!";
                       
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "寫入保護電壓失敗";
                      
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = "  Write protection voltage failed ";
                      
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The overcurrent value comes from textBox41. On failure textBox41 is reset from
                 // GET_OVERCURRENT_PROTECTION_RANGER.
                 e1 = (devObject.FTGObject.SET_OVERCURRENT_PROTECTION(b));
                 //for  Protection

                 if (e1 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox41.Text = (devObject.FTGObject.GET_OVERCURRENT_PROTECTION_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "写入保护电流失败!";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "寫入保護電流失敗!";
                     
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Write protection current failed !";
                   
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The overpower value comes from textBox7, a box outside the numbered run of this
                 // panel's other fields. On failure textBox7 is reset from
                 // GET_OVERPOWER_PROTECTION_RANGER.
                 e1 = (devObject.FTGObject.SET_OVERPOWER_PROTECTION(c));
                 //for  Protection

                 if (e1 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox7.Text = (devObject.FTGObject.GET_OVERPOWER_PROTECTION_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "写入保护功率失败!";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "寫入保護功率失敗!";
                      
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Write protection power failure !";
                     
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The low-voltage value comes from textBox42. On failure textBox42 is reset from
                 // GET_LOWVOLTAGE_PROTECTION_RANGER.
                 e1 = (devObject.FTGObject.SET_LOWVOLTAGE_PROTECTION(d));
                 //for  Protection

                 if (e1 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox42.Text = (devObject.FTGObject.GET_LOWVOLTAGE_PROTECTION_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "写入低压保护失败!";
                      
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "寫入低壓保護失敗!";
                        
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Write low voltage protection failed !";
                       
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // comboBox1.SelectedIndex is sent as is, and is -1 when nothing is selected. No
                 // range getter is read and no control is reset on failure.
                 e1 = (devObject.FTGObject.SET_REVERSE_CONNECTION_DETECTION_SWITCH(comboBox1.SelectedIndex));
                 //for  Protection

                 if (e1 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     if (Language == "zh-CN")
                     {
                         infoMsg = "写入反接检测失败!";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "寫入反接檢測失敗!";
                         
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Write reverse connection detection failed !";
                      
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // comboBox5.SelectedIndex is handled in the same way: it is sent unchanged, and a
                 // failure only produces the message.
                 e1 = (devObject.FTGObject.SET_MODE_CHANGE_PROTECTION(comboBox5.SelectedIndex));
                 //for  Protection

                 if (e1 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     if (Language == "zh-CN")
                     {
                         infoMsg = "写入模式改变保护失败!";
                      
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "寫入模式改變保護失敗!";
                   
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Write mode change protection failed !";
                   
                     }

                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // f1 comes from textBox6 as a Single. On failure textBox6 is reset from
                 // GET_MODE_CHANGE_PROTECTION_TIMES_RANGER.
                 e1 = (devObject.FTGObject.SET_MODE_CHANGE_PROTECTION_TIMES(f1));
                 //for  Protection

                 if (e1 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox6.Text = (devObject.FTGObject.GET_MODE_CHANGE_PROTECTION_TIMES_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "写入模式改变保护时间失败!";
                    
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = " 寫入模式改變保護時間失敗 !";
                       
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Write mode change protection time failed !";
                     
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // Sent after all seven protection writes, through SetrichTextBox only.
                 if (Language == "zh-CN")
                 {
                     SetrichTextBox("设置完成");

                 }
                 else if (Language == "zh-CHT")
                 {
                     SetrichTextBox("設定完成");
                   
                 }
                 else if (Language == "en-US")
                 {
                     SetrichTextBox(" Setup complete ");

                 }
             }
             //建立异常处理
             catch (Exception ex)
             {
                 // The catch message uses a fixed Chinese prefix whatever the Language setting,
                 // with ex.Message appended. The same combined string goes to both output calls.
                 SetrichTextBox("写入时候出现错误，错误提示:" + ex.Message);
                 SetTextLighColor("写入时候出现错误，错误提示:" + ex.Message, Color.Red);
             }
         }
        #endregion

        #region 压流设置
         /// <summary>
         /// 压流写入点击事件 
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         void button12_Click(object sender, EventArgs e)
         {
             try
             {
                 // Parses four Single fields before any write: textBox43 and textBox44 for the
                 // voltage rising and descent slopes, and textBox45 and textBox46 for the current
                 // rising and descent slopes.
                 float a = Single.Parse(textBox43.Text);
                 //for VI 
                 float b = Single.Parse(textBox44.Text);
                 //for VI 
                 float c = Single.Parse(textBox45.Text);
                 //for VI 
                 float d = Single.Parse(textBox46.Text);
                 //for VI 
                 CommEnumClass.ModBusReturnResult e1 = 0;
                 // Each setter is named RISING or DESCENT, but its range getter is named UPSLOPE
                 // or DOWNSLOPE. Keep each pair matched to the same text box when editing.
                 e1 = (devObject.FTGObject.SET_VI_VOLT_RISING_SLOPE(a));
                 //for VI 
                 if (e1 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // Element [1] of GET_VI_VOLT_UPSLOPE_RANGER replaces textBox43's text.
                     textBox43.Text = (devObject.FTGObject.GET_VI_VOLT_UPSLOPE_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "写入电压上升斜率失败!";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "寫入電壓上升斜率失敗";
                
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = "  Failed to write voltage rise slope  ";

                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The voltage descent slope comes from textBox44. On failure textBox44 is reset
                 // from GET_VI_VOLT_DOWNSLOPE_RANGER.
                 e1 = (devObject.FTGObject.SET_VI_VOLT_DESCENT_SLOPE(b));
                 //for VI 
                 if (e1 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox44.Text = (devObject.FTGObject.GET_VI_VOLT_DOWNSLOPE_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "写入电压下降斜率失败";
                      
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "寫入電壓下降斜率失敗!";
                   
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = "  Write voltage drop slope failed  !";
                    
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The current rising slope comes from textBox45. On failure textBox45 is reset
                 // from GET_VI_CURRENT_UPSLOPE_RANGER.
                 e1 = (devObject.FTGObject.SET_VI_CURRENT_RISING_SLOPE(c));
                 //for VI 
                 if (e1 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     textBox45.Text = (devObject.FTGObject.GET_VI_CURRENT_UPSLOPE_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "写入电流上升斜率失败!";
                       
                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = " 寫入電流上升斜率失敗 !";
                       
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = "   Failed to write current rising slope ";

                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The current descent slope, from textBox46, is the last VI write.
                 e1 = (devObject.FTGObject.SET_VI_CURRENT_DESCENT_SLOPE(d));
                 //for VI 
                 if (e1 != CommEnumClass.ModBusReturnResult.OPC_MODBUS_SUCCESS)
                 {
                     // Element [1] of GET_VI_CURRENT_DOWNSLOPE_RANGER replaces textBox46's text.
                     textBox46.Text = (devObject.FTGObject.GET_VI_CURRENT_DOWNSLOPE_RANGER()[1]).ToString();
                     if (Language == "zh-CN")
                     {
                         infoMsg = "写入电流下降斜率失败!";

                     }
                     else if (Language == "zh-CHT")
                     {
                         infoMsg = "寫入電流下降斜率失敗!";
                        
                     }
                     else if (Language == "en-US")
                     {
                         infoMsg = " Write current descent slope failed !";
                      
                     }
                     SetrichTextBox(infoMsg);
                     SetTextLighColor(infoMsg, Color.Red);
                 }
                 // The completion message follows the four VI writes whatever their results,
                 // through SetrichTextBox only.
                 if (Language == "zh-CN")
                 {
                     SetrichTextBox("设置完成");

                 }
                 else if (Language == "zh-CHT")
                 {
                     SetrichTextBox("設定完成");
                   
                 }
                 else if (Language == "en-US")
                 {
                     SetrichTextBox(" Setup complete ");

                 }
             }
             //建立异常处理
             catch (Exception ex)
             {
                 // Handled as in the protection handler: a fixed Chinese prefix plus ex.Message
                 // goes to both output calls. Writes after the throwing call are not attempted.
                 SetrichTextBox("写入时候出现错误，错误提示:" + ex.Message);
                 SetTextLighColor("写入时候出现错误，错误提示:" + ex.Message, Color.Red);
             }
         }
        #endregion
    }
}
