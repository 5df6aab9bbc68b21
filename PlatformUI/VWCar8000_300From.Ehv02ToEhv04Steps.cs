/*
 * Turns numbers typed into the form into three stored step programs, named EHV02, EHV03 and EHV04,
 * and writes them through TestProjectDBHelper. Each click handler first parses its text boxes. It
 * then picks its wording by Language and finds or creates a project row named WM80300_ plus a
 * label. It clears that project's old steps and appends new ones one call at a time. Step type 2
 * holds the setCurrent value, type 1 a voltage with a hold time in ms, and type 3 a slope in V/s.
 * Any exception thrown on the way is caught and handed to FormSysMessage.ShowException.
 */
namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
	using System;
	using System.Windows.Forms;

	public partial class VWCar8000_300From : Form
	{
		/// <summary>
		/// Writes the EHV02 program: a current step, then voltages held at the end, equ and las
		/// levels, back to equ, a mid level, and finally the end level again. A slope step sits
		/// between each pair of voltage steps.
		/// </summary>
		private void button13_Click(object sender, EventArgs e)
		{
			try
			{
				// Every float.Parse runs before any database call, so non-numeric text throws here
				// and the catch shows it before an existing project's steps are deleted. Parsing
				// follows the current culture's number format.
				float UendVal = float.Parse(textBox11.Text);
				float UequVal = float.Parse(textBox4.Text);
				float.Parse(textBox8.Text);
				float UlasEquVal = float.Parse(textBox3.Text);
				// UmidEquVal is halfway between UequVal and UlasEquVal, e.g. UequVal 14 and
				// UlasEquVal 16 give 14 + 2/2 = 15.
				float UmidEquVal = UequVal + (UlasEquVal - UequVal) / 2;
				// The parsed value is discarded; textBox78's raw text is later written as the
				// first hold time, so this parse only makes sure that text is a number.
				float.Parse(textBox78.Text);
				float UlasEquVal_Delayed = float.Parse(textBox9.Text);
				float UmidEquVal_Delayed = float.Parse(textBox2.Text);
				float UmidEquVal_Delayed2 = float.Parse(textBox7.Text);
				// Language picks wording only; the steps and numbers are the same in every branch.
				// A Language value other than these three writes nothing and shows no message,
				// though the parsing above still runs.
				if(Language=="zh-CN")
				{
				
					// The zh-CN and zh-CHT branches build the same project name, so they overwrite
					// each other's steps rather than keeping separate projects.
					string projectname = string.Format("WM80300_{0}", "EHV02过电压操作");
					int projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
					// A positive id is taken to mean the project already exists; its step list is
					// emptied so the inserts below replace it instead of appending to old steps.
					if (projectid > 0)
					{
						TestProjectDBHelper.DeleteTestListByProjectId(projectid);
					}
					else
					{
						// The insert's own result is not used, so the id is fetched again by name
						// before any step is written against it.
						TestProjectDBHelper.InertTestProjectName(projectname);
						projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
						// Only newly created projects are added to listBox2, at index 0 so the
						// newest appears first; an existing name is already listed.
						listBox2.Items.Insert(0, projectname);
					}
					string cmdname = "设置电流";
					// The current step uses a fixed 100 ms delay, whatever the inputs are.
					string cmdvalue = string.Format("设置电流={0}A;延时=100ms", (setCurrent)); ;
					
					int cmdtype = 2;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					// This first voltage step writes the text boxes' raw strings, not the parsed
					// floats, so the stored value keeps exactly what the user typed.
					cmdvalue = string.Format("设置电压={0}V;延时={1}ms", textBox11.Text, textBox78.Text); ;
					
					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压斜率";
				    // The delay box is in ms, so it is divided by 1000 to get seconds, e.g.
				    // UequVal 14, UendVal 12 and 1000 ms give (14 − 12) / 1 = 2 V/s. A 0 ms delay
				    // makes float division yield Infinity or NaN instead of throwing, and that
				    // text is stored.
				    cmdvalue = string.Format("电压斜率={0}V/s", (UequVal - UendVal) / (UlasEquVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    // Every hold after the first is fixed at 60000 ms; only the first hold time
				    // comes from a text box.
				    cmdvalue = string.Format("设置电压={0}V;延时={1}ms", textBox4.Text, 60000); ;
				    
				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压斜率";
					// This slope divides by a fixed 60 seconds, e.g. UequVal 14 and UlasEquVal 16
					// give 2 / 60 ≈ 0.0333 V/s.
					cmdvalue = string.Format("电压斜率={0}V/s", (UlasEquVal - UequVal) / 60); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					cmdvalue = string.Format("设置电压={0}V;延时={1}ms", textBox3.Text, 60000); ;
					
					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压斜率";
				    cmdvalue = string.Format("电压斜率={0}V/s", (UlasEquVal - UequVal) / 60); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    cmdvalue = string.Format("设置电压={0}V;延时={1}ms", textBox4.Text, 60000); ;
				    
				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
				    cmdname = "设置电压斜率";
				    // The mid slope uses textBox2's delay, e.g. mid 15, equ 14 and 500 ms give 1 /
				    // 0.5 = 2 V/s.
				    cmdvalue = string.Format("电压斜率={0}V/s", (UmidEquVal - UequVal) / (UmidEquVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    // UmidEquVal is computed rather than typed, so it is formatted from the float
				    // with the current culture, unlike the other voltage steps that write text box
				    // strings.
				    cmdvalue = string.Format("设置电压={0}V;延时={1}ms", UmidEquVal, 60000); ;
				    
				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					cmdname = "设置电压斜率";
					// The last slope spans from the mid level to the end level over textBox7's
					// delay, converted from ms to seconds.
					cmdvalue = string.Format("电压斜率={0}V/s", (UmidEquVal - UendVal) / (UmidEquVal_Delayed2/ 1000)); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					cmdvalue = string.Format("设置电压={0}V;延时={1}ms", textBox11.Text, 60000); ;
					
					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					// LoadTestListByPid is called only after the final step has been inserted,
					// followed by the success message.
					LoadTestListByPid(projectid);
					MessageBox.Show("写入成功！");
				}
				else if(Language=="zh-CHT")
				{
					// The zh-CHT branch repeats the zh-CN project name and step names.
					string projectname = string.Format("WM80300_{0}", "EHV02过电压操作");
					int projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
					if (projectid > 0)
					{
						TestProjectDBHelper.DeleteTestListByProjectId(projectid);
					}
					else
					{
						TestProjectDBHelper.InertTestProjectName(projectname);
						projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
						listBox2.Items.Insert(0, projectname);
					}
					string cmdname = "设置电流";
					// The only difference from zh-CN is 延時 instead of 延时 in each delay field of
					// the step text.
					string cmdvalue = string.Format("设置电流={0}A;延時=100ms", (setCurrent)); ;

					int cmdtype = 2;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					cmdvalue = string.Format("设置电压={0}V;延時={1}ms", textBox11.Text, textBox78.Text); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压斜率";
				    // The slopes here are computed by the same formulas as in the zh-CN branch, so
				    // the stored numbers match.
				    cmdvalue = string.Format("电压斜率={0}V/s", (UequVal - UendVal) / (UlasEquVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    cmdvalue = string.Format("设置电压={0}V;延時={1}ms", textBox4.Text, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压斜率";
					cmdvalue = string.Format("电压斜率={0}V/s", (UlasEquVal - UequVal) / 60); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					cmdvalue = string.Format("设置电压={0}V;延時={1}ms", textBox3.Text, 60000); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压斜率";
				    cmdvalue = string.Format("电压斜率={0}V/s", (UlasEquVal - UequVal) / 60); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    cmdvalue = string.Format("设置电压={0}V;延時={1}ms", textBox4.Text, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
				    cmdname = "设置电压斜率";
				    cmdvalue = string.Format("电压斜率={0}V/s", (UmidEquVal - UequVal) / (UmidEquVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    cmdvalue = string.Format("设置电压={0}V;延時={1}ms", UmidEquVal, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					cmdname = "设置电压斜率";
					cmdvalue = string.Format("电压斜率={0}V/s", (UmidEquVal - UendVal) / (UmidEquVal_Delayed2/ 1000)); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					cmdvalue = string.Format("设置电压={0}V;延時={1}ms", textBox11.Text, 60000); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					LoadTestListByPid(projectid);
					// This branch shows the same success message text as zh-CN.
					MessageBox.Show("写入成功！");
				}
				else if(Language=="en-US")
				{
					// The English label differs from the Chinese one and ends with a space, so
					// en-US steps are stored under a separate project whose name includes that
					// trailing space.
					string projectname = string.Format("WM80300_{0}", "EHV02 Overvoltage operation ");
					int projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
					if (projectid > 0)
					{
						TestProjectDBHelper.DeleteTestListByProjectId(projectid);
					}
					else
					{
						TestProjectDBHelper.InertTestProjectName(projectname);
						projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
						listBox2.Items.Insert(0, projectname);
					}
					string cmdname = "Current";
					// English step text uses Current, Volt and Delayed as keys in place of the
					// Chinese ones, with the same units and numbers.
					string cmdvalue = string.Format("Current={0}A;Delayed=100ms", (setCurrent)); ;

					int cmdtype = 2;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "Volt";
					cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", textBox11.Text, textBox78.Text); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "Voltage slope";
				    // English slope steps use the key Voltage slope and the same formulas as the
				    // Chinese branches.
				    cmdvalue = string.Format("Voltage slope={0}V/s", (UequVal - UendVal) / (UlasEquVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "Volt";
				    cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", textBox4.Text, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "Voltage slope";
					cmdvalue = string.Format("Voltage slope={0}V/s", (UlasEquVal - UequVal) / 60); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "Volt";
					cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", textBox3.Text, 60000); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "Voltage slope";
				    cmdvalue = string.Format("Voltage slope={0}V/s", (UlasEquVal - UequVal) / 60); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "Volt";
				    cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", textBox4.Text, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
				    cmdname = "Voltage slope";
				    cmdvalue = string.Format("Voltage slope={0}V/s", (UmidEquVal - UequVal) / (UmidEquVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "Volt";
				    cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", UmidEquVal, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					cmdname = "Voltage slope";
					cmdvalue = string.Format("Voltage slope={0}V/s", (UmidEquVal - UendVal) / (UmidEquVal_Delayed2/ 1000)); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "Volt";
					cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", textBox11.Text, 60000); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					LoadTestListByPid(projectid);
					// This success text has a leading space and a full-width exclamation mark.
					MessageBox.Show(" Write successful ！");
				}
			}
			catch (Exception exc)
			{ 
				// Inserts that finished before an exception are not undone here, so a failure
				// partway through can leave a project with only some of its steps.
				FormSysMessage.ShowException(exc);
			}
		}

		/// <summary>
		/// Writes the EHV03 program: voltages go to the end level, equ, mid, equ again, a computed
		/// las level, and finally the end level, with a slope step between each pair.
		/// </summary>
		private void button14_Click(object sender, EventArgs e)
		{
			try
			{
				float UendVal = float.Parse(textBox17.Text);
				float UequVal = float.Parse(textBox15.Text);
				float UmidEquVal = float.Parse(textBox14.Text);
				// UlasEquVal lies halfway between UequVal and UmidEquVal, e.g. equ 14 and mid 10
				// give 14 − (4 / 2) = 12.
				float UlasEquVal = UequVal - (UequVal - UmidEquVal) / 2;
				// The value is dropped, but textBox16's raw text becomes the first hold time, so
				// parsing here only rejects non-numeric text before anything is deleted.
				float.Parse(textBox16.Text);
				// This is a fixed 60000 ms, not an input, so slopes that use it divide by 60
				// seconds.
				float UendVal_Delayed = 60000;
				float UendVal_Delayed2 = float.Parse(textBox79.Text);
				float UlasEquVal_Delayed = float.Parse(textBox12.Text);
				float UmidEquVal_Delayed = float.Parse(textBox10.Text);
				if(Language=="zh-CN")
				{
					// The zh-CN and zh-CHT branches share this project name; the English branch
					// uses its own.
					string projectname = string.Format("WM80300_{0}", "EHV03欠电压操作");
					int projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
					if (projectid > 0)
					{
						TestProjectDBHelper.DeleteTestListByProjectId(projectid);
					}
					else
					{
						TestProjectDBHelper.InertTestProjectName(projectname);
						projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
						listBox2.Items.Insert(0, projectname);
					}
					string cmdname = "设置电流";
					string cmdvalue = string.Format("设置电流={0}A;延时=100ms", (setCurrent)); ;
					
					int cmdtype = 2;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					// The first hold time comes from textBox16; later holds are fixed at 60000 ms.
					cmdvalue = string.Format("设置电压={0}V;延时={1}ms", textBox17.Text, textBox16.Text);;
					
					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
				    cmdname = "设置电压斜率";
				    // e.g. end 12 and equ 14 give (12 − 14) / 60 ≈ −0.0333 V/s, a negative value
				    // written as typed.
				    cmdvalue = string.Format("电压斜率={0}V/s", (UendVal - UequVal) / (UendVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    cmdvalue = string.Format("设置电压={0}V;延时={1}ms", textBox15.Text, 60000); ;
				    
				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压斜率";
					// The slope toward the mid level uses textBox10's delay in ms, e.g. equ 14,
					// mid 10 and 2000 ms give 4 / 2 = 2 V/s.
					cmdvalue = string.Format("电压斜率={0}V/s", (UequVal - UmidEquVal) / (UmidEquVal_Delayed / 1000)); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					cmdvalue = string.Format("设置电压={0}V;延时={1}ms", textBox14.Text, 60000); ;
					
					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压斜率";
				    // The return from mid to equ has the same voltage difference as the previous
				    // slope but uses textBox79's delay.
				    cmdvalue = string.Format("电压斜率={0}V/s", (UequVal - UmidEquVal) / (UendVal_Delayed2 / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    cmdvalue = string.Format("设置电压={0}V;延时={1}ms", textBox15.Text, 60000); ;
				    
				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压斜率";
				    // With equ 14, las 12 and textBox12 at 1000 ms this gives 2 / 1 = 2 V/s.
				    cmdvalue = string.Format("电压斜率={0}V/s", (UequVal - UlasEquVal) / (UlasEquVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    // UlasEquVal is computed, so it is written as a formatted float rather than
				    // text box text.
				    cmdvalue = string.Format("设置电压={0}V;延时={1}ms", UlasEquVal, 60000); ;
				    
				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					cmdname = "设置电压斜率";
					// The final slope also divides by the fixed 60-second span.
					cmdvalue = string.Format("电压斜率={0}V/s", (UendVal - UlasEquVal) / (UendVal_Delayed/ 1000)); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					cmdvalue = string.Format("设置电压={0}V;延时={1}ms", textBox17.Text, 60000); ;
					
					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					// Reloading happens after the last step, as in the other handlers.
					LoadTestListByPid(projectid);
					MessageBox.Show("写入成功！");
				}
				else if(Language=="zh-CHT")
				{
					// The zh-CHT branch writes the same steps with 延時 in the delay text.
					string projectname = string.Format("WM80300_{0}", "EHV03欠电压操作");
					int projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
					if (projectid > 0)
					{
						TestProjectDBHelper.DeleteTestListByProjectId(projectid);
					}
					else
					{
						TestProjectDBHelper.InertTestProjectName(projectname);
						projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
						listBox2.Items.Insert(0, projectname);
					}
					string cmdname = "设置电流";
					string cmdvalue = string.Format("设置电流={0}A;延時=100ms", (setCurrent)); ;

					int cmdtype = 2;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					cmdvalue = string.Format("设置电压={0}V;延時={1}ms", textBox17.Text, textBox16.Text); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压斜率";
				    cmdvalue = string.Format("电压斜率={0}V/s", (UendVal - UequVal) / (UendVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    cmdvalue = string.Format("设置电压={0}V;延時={1}ms", textBox15.Text, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压斜率";
					cmdvalue = string.Format("电压斜率={0}V/s", (UequVal - UmidEquVal) / (UmidEquVal_Delayed / 1000)); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					cmdvalue = string.Format("设置电压={0}V;延時={1}ms", textBox14.Text, 60000); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压斜率";
				    // The formulas match the zh-CN branch, so switching between these two
				    // languages rewrites identical numbers into the shared project.
				    cmdvalue = string.Format("电压斜率={0}V/s", (UequVal - UmidEquVal) / (UendVal_Delayed2 / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    cmdvalue = string.Format("设置电压={0}V;延時={1}ms", textBox15.Text, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压斜率";
				    cmdvalue = string.Format("电压斜率={0}V/s", (UequVal - UlasEquVal) / (UlasEquVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "设置电压";
				    cmdvalue = string.Format("设置电压={0}V;延時={1}ms", UlasEquVal, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					cmdname = "设置电压斜率";
					cmdvalue = string.Format("电压斜率={0}V/s", (UendVal - UlasEquVal) / (UendVal_Delayed/ 1000)); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "设置电压";
					cmdvalue = string.Format("设置电压={0}V;延時={1}ms", textBox17.Text, 60000); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					LoadTestListByPid(projectid);
					MessageBox.Show("写入成功！");
				}
				else if(Language=="en-US")
				{
					// The English project name keeps its trailing space, so it must match exactly
					// for the lookup to find the existing row.
					string projectname = string.Format("WM80300_{0}", "EHV03 Undervoltage operation ");
					int projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
					if (projectid > 0)
					{
						TestProjectDBHelper.DeleteTestListByProjectId(projectid);
					}
					else
					{
						TestProjectDBHelper.InertTestProjectName(projectname);
						projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
						listBox2.Items.Insert(0, projectname);
					}
					string cmdname = "Current";
					string cmdvalue = string.Format("Current={0}A;Delayed=100ms", (setCurrent)); ;

					int cmdtype = 2;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "Volt";
					cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", textBox17.Text, textBox16.Text); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "Voltage slope";
				    // The English steps use the same four delays and formulas as the Chinese
				    // branches.
				    cmdvalue = string.Format("Voltage slope={0}V/s", (UendVal - UequVal) / (UendVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "Volt";
				    cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", textBox15.Text, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "Voltage slope";
					cmdvalue = string.Format("Voltage slope={0}V/s", (UequVal - UmidEquVal) / (UmidEquVal_Delayed / 1000)); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "Volt";
					cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", textBox14.Text, 60000); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "Voltage slope";
				    cmdvalue = string.Format("Voltage slope={0}V/s", (UequVal - UmidEquVal) / (UendVal_Delayed2 / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "Volt";
				    cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", textBox15.Text, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "Voltage slope";
				    cmdvalue = string.Format("Voltage slope={0}V/s", (UequVal - UlasEquVal) / (UlasEquVal_Delayed / 1000)); ;
				    cmdtype = 3;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
				    cmdname = "Volt";
				    cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", UlasEquVal, 60000); ;

				    cmdtype = 1;
				    TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					cmdname = "Voltage slope";
					cmdvalue = string.Format("Voltage slope={0}V/s", (UendVal - UlasEquVal) / (UendVal_Delayed/ 1000)); ;
					cmdtype = 3;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					cmdname = "Volt";
					cmdvalue = string.Format("Volt={0}V;Delayed={1}ms", textBox17.Text, 60000); ;

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype); 
					LoadTestListByPid(projectid);
					MessageBox.Show(" Write successful ！");
				}
			}
			catch (Exception exc)
			{
				// Parse errors and helper failures both end here, after any steps already
				// inserted.
				FormSysMessage.ShowException(exc);
			}
		}

		/// <summary>
		/// Writes the EHV04 program: a current step, 49 rising voltage steps on a log curve, one
		/// typed hold step, then 50 voltage steps decaying exponentially.
		/// </summary>
		private void button5_Click(object sender, EventArgs e)
		{
			try
			{
				float UendVal = float.Parse(textBox26.Text);
				// Only U_nextVal divided by 50 is used, as every rising step's delay, e.g. 1000
				// gives 20 ms per step, about 980 ms over 49 steps.
				float U_nextVal = float.Parse(textBox67.Text);
				if(Language=="zh-CN")
				{
					string projectname = string.Format("WM80300_{0}", "EHV04预充电操作");
					int projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
					if (projectid > 0)
					{
						TestProjectDBHelper.DeleteTestListByProjectId(projectid);
					}
					else
					{
						TestProjectDBHelper.InertTestProjectName(projectname);
						projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
						listBox2.Items.Insert(0, projectname);
					}
					string cmdname = "设置电流";
					string cmdvalue = string.Format("设置电流={0}A;延时=100ms", (setCurrent)); ;
					
					int cmdtype = 2;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					// i runs from 2 to 50, giving 49 steps. UendVal/(UendVal/5) is 5, so the value
					// is UendVal·(1 + ln((i+1)/50)/5), which reaches exactly UendVal at i = 49 and
					// again passes it slightly at i = 50. A UendVal of 0 makes that ratio 0/0, so
					// every value becomes NaN without throwing.
					for (int i = 2; i <= 50; i++)
					{
						cmdname = "设置电压";
						// Math.Log with base Math.E is the natural log. For example UendVal 12
						// gives about 12·(1 − 2.813/5) ≈ 5.25 V at i = 2 and 12 V at i = 49.
						cmdvalue = string.Format("设置电压={0}V;延时={1}ms",(UendVal/5*Math.Log((i+1)/(50/Math.Exp(UendVal/(UendVal/5))),Math.E)).ToString(), ((U_nextVal / 50)).ToString());
						
						cmdtype = 1;
						TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					}
					cmdname = "设置电压";
					// This step writes textBox26 and textBox25 as raw text. textBox25 is never
					// parsed, so any string in it is stored as the hold time.
					cmdvalue = string.Format("设置电压={0}V;延时={1}ms",textBox26.Text , textBox25.Text );
					
					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					// J runs from 52 to 101, giving 50 steps, and the exponent factor J − 52 + 1
					// runs from 1 to 50.
					for (int J = 52; J <= 101; J++)
					{
						cmdname = "设置电压";
						// Each level is UendVal·e^(−0.02·k) held for 5 ms. For UendVal 12 it goes
						// from about 11.76 V at k = 1 down to about 4.41 V at k = 50, i.e. e^(−1)
						// of the start.
						cmdvalue = string.Format("设置电压={0}V;延时={1}ms",( UendVal * Math.Exp(-0.02 * (J-52+1))).ToString(), 5);
						cmdtype = 1;
						TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					}
					// The list is reloaded only after all 101 steps have been inserted.
					LoadTestListByPid(projectid);
					MessageBox.Show("写入成功！");
				}
				else if(Language=="zh-CHT")
				{
					string projectname = string.Format("WM80300_{0}", "EHV04预充电操作");
					int projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
					if (projectid > 0)
					{
						TestProjectDBHelper.DeleteTestListByProjectId(projectid);
					}
					else
					{
						TestProjectDBHelper.InertTestProjectName(projectname);
						projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
						listBox2.Items.Insert(0, projectname);
					}
					string cmdname = "设置电流";
					string cmdvalue = string.Format("设置电流={0}A;延時=100ms", (setCurrent)); ;

					int cmdtype = 2;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					// The zh-CHT branch builds the same rising curve; only the delay key 延時
					// differs.
					for (int i = 2; i <= 50; i++)
					{
						cmdname = "设置电压";
						cmdvalue = string.Format("设置电压={0}V;延時={1}ms",(UendVal/5*Math.Log((i+1)/(50/Math.Exp(UendVal/(UendVal/5))),Math.E)).ToString(), ((U_nextVal / 50)).ToString());

						cmdtype = 1;
						TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					}
					cmdname = "设置电压";
					cmdvalue = string.Format("设置电压={0}V;延時={1}ms",textBox26.Text , textBox25.Text );

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					// The decay tail is identical to the zh-CN branch: 50 steps of 5 ms each.
					for (int J = 52; J <= 101; J++)
					{
						cmdname = "设置电压";
						cmdvalue = string.Format("设置电压={0}V;延時={1}ms",( UendVal * Math.Exp(-0.02 * (J-52+1))).ToString(), 5);
						cmdtype = 1;
						TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					}
					LoadTestListByPid(projectid);
					MessageBox.Show("写入成功！");
				}
				else if(Language=="en-US")
				{
					// The English label has two spaces after EHV04 and a trailing space, all of
					// which are part of the stored name.
					string projectname = string.Format("WM80300_{0}", "EHV04  Pre charging operation ");
					int projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
					if (projectid > 0)
					{
						TestProjectDBHelper.DeleteTestListByProjectId(projectid);
					}
					else
					{
						TestProjectDBHelper.InertTestProjectName(projectname);
						projectid = TestProjectDBHelper.GetProjectIdByProjectName(projectname);
						listBox2.Items.Insert(0, projectname);
					}
					string cmdname = "Current";
					string cmdvalue = string.Format("Current={0}A;Delayed=100ms", (setCurrent)); ;

					int cmdtype = 2;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					// The English branch uses the same curve and step counts, with Volt and
					// Delayed as the step text keys.
					for (int i = 2; i <= 50; i++)
					{
						cmdname = "Volt";
						cmdvalue = string.Format("Volt={0}V;Delayed={1}ms",(UendVal/5*Math.Log((i+1)/(50/Math.Exp(UendVal/(UendVal/5))),Math.E)).ToString(), ((U_nextVal / 50)).ToString());

						cmdtype = 1;
						TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					}
					cmdname = "Volt";
					cmdvalue = string.Format("Volt={0}V;Delayed={1}ms",textBox26.Text , textBox25.Text );

					cmdtype = 1;
					TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					// The English decay tail also has 50 steps of 5 ms.
					for (int J = 52; J <= 101; J++)
					{
						cmdname = "Volt";
						cmdvalue = string.Format("Volt={0}V;Delayed={1}ms",( UendVal * Math.Exp(-0.02 * (J-52+1))).ToString(), 5);
						cmdtype = 1;
						TestProjectDBHelper.InertTestList(projectid, cmdname, cmdvalue, cmdtype);
					}
					LoadTestListByPid(projectid);
					MessageBox.Show(" Write successful ！");
				}
			}
			catch (Exception exc)
			{ 
				// Exceptions from any branch, including parse errors from the two text boxes read
				// at the top, are shown here.
				FormSysMessage.ShowException(exc);
			}
		}
	}
}
