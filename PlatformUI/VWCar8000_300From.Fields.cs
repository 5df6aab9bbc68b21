/*
 * Declares the private fields that hold references to this WinForms form's controls, and the
 * form's disposal override. The controls include tab pages, group boxes, text boxes, labels,
 * buttons, a ZedGraph chart with one line curve, a list box and a DoubleBufferListView. The class
 * is partial, so these fields are shared state for every other part of the form class. Dispose
 * releases the components container only on an explicit dispose, then always hands off to the base
 * Form so its window handle and child controls are released as well.
 */
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using System.IO.Ports;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public partial class VWCar8000_300From : Form
    {
        /// <summary>
        /// Container for non-control components owned by the form. It can be null, which is why
        /// Dispose checks it before use. Anything registered in it is disposed together with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TextBox textBox78;
        private Label label24;
        private TextBox textBox8;
        private Label label25;
        private Label label20;
        private Label label23;
        private Button button5;
        private Label label54;
        private TextBox textBox26;
        private TextBox textBox27;
        private Label label53;
        private TextBox textBox7;
        private Button button16;
        private TextBox textBox67;
        private Label label9;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private TextBox textBox2;
        private Label label51;
        private Label label11;
        private TextBox textBox25;
        private GroupBox groupBox8;
        private GroupBox groupBox10;
        private Label label10;
        private Label label15;
        private Label label55;
        private Label label12;
        private Label label56;
        private Label label57;
        private Label label58;
        private Button button1;
        private Label label142;
        private TextBox textBox3;
        private Label label185;
        private Label label13;
        private Label label184;
        private Label label14;
        private TextBox textBox4;
        private Label label2;
        private Label label171;
        private Label label16;
        private TabPage tabPage2;
        private TextBox textBox11;
        private Label label182;
        private Button button13;
        private Label label181;
        private Label label21;
        private TextBox textBox9;
        private Label label22;
        private Label label172;
        private Label label173;
        private Label label174;
        private Label label17;
        private TabPage tabPage5;
        private TabPage tabPage7;
        private Label label50;
        private Label label83;
        private TextBox textBox39;
        private Button button8;
        private Label label85;
        private Button button9;
        private Label label87;
        private TextBox textBox42;
        private TextBox textBox43;
        private Label label88;
        private Label label89;
        private GroupBox groupBox13;
        private GroupBox groupBox14;
        private Label label104;
        private Label label105;
        private Label label194;
        private TextBox textBox87;
        private Label label195;
        private Label label192;
        private TextBox textBox86;
        private Label label18;
        private Label label193;
        private TextBox textBox6;
        private Label label19;
        private GroupBox groupBox12;
        private Label label59;
        private Label label60;
        private TextBox textBox28;
        private Label label61;
        private TextBox textBox29;
        private Label label62;
        private Label label63;
        private TextBox textBox30;
        private Label label65;
        private TabPage tabPage6;
        private Label label66;
        private Label label68;
        private Label label69;
        private TextBox textBox31;
        private TextBox textBox32;
        private Label label70;
        private TextBox textBox33;
        private Label label71;
        private Label label189;
        private Label label190;
        private TextBox textBox82;
        private Label label191;
        private Button button17;
        private Button button6;
        private GroupBox groupBox11;
        private Label label64;
        private Label label67;
        private Label label170;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private Label label39;
        private Label label35;
        private GroupBox groupBox24;
        private TextBox textBox20;
        private Label label26;
        private Label label41;
        private Label label42;
        private Button button2;
        private Label label43;
        private TextBox textBox21;
        private Label label44;
        private Label label27;
        private Label label40;
        private Label label187;
        private TextBox textBox10;
        private TextBox textBox79;
        private TextBox textBox50;
        private Label label28;
        private Label label37;
        private TextBox textBox13;
        private Label label186;
        private TextBox textBox12;
        private Label label183;
        private Label label45;
        private Label label29;
        private Button button14;
        private Label label46;
        private Label label30;
        private TextBox textBox22;
        private Label label38;
        private Label label47;
        private TextBox textBox14;
        private Label label31;
        private TextBox textBox17;
        private Label label107;
        private Label label32;
        private Label label36;
        private Label label33;
        private TextBox textBox16;
        private Label label106;
        private Label label34;
        private TextBox textBox15;
        private GroupBox groupBox9;
        private TabPage tabPage3;
        private Label label86;
        private Label label108;
        private GroupBox groupBox1;
        /// <summary>
        /// Seven TabPage fields are declared, tabPage1 through tabPage7. Nothing in this file
        /// places them in tabControl1 or sets their order.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage4;
        private Label label109;
        private TextBox textBox51;
        private TextBox textBox23;
        private Label label48;
        private Label label49;
        private TextBox textBox24;
        private Label label52;
        private Label label72;
        private Label label73;
        private Label label74;
        private TextBox textBox34;
        private TextBox textBox35;
        private Label label75;
        private TextBox textBox36;
        private TextBox textBox37;
        private Label label76;
        private Label label77;
        private Label label78;
        private Label label79;
        private TextBox textBox38;
        private Label label80;
        private Button button4;
        private Button button7;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private Label label81;
        private Label label82;
        private TabPage tabPage1;
        private Label label179;
        private TextBox textBox85;
        /// <summary>
        /// Despite its txt prefix, txtTr2 is a Label, while txtTr1 is a TextBox. Code that reads or
        /// writes its Text must treat it as a display-only label.
        /// </summary>
        private Label txtTr2;
        private Label label177;
        private TextBox textBox84;
        private Label label178;
        private Label label175;
        private TextBox textBox83;
        private Label label176;
        private Button button3;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox txtTh4;
        private Label label160;
        private TextBox txtTh3;
        private TextBox txtTf1;
        private TextBox txtTr1;
        private Label label166;
        private Label label167;
        private Label label168;
        private Button button12;
        private Label label169;
        private TextBox txtTh2;
        private TextBox textBox81;
        private TextBox txtTh1;
        private GroupBox groupBox23;
        /// <summary>
        /// Chart control from the ZedGraph library. It is a Control, so the base Form disposal path
        /// releases it, not the components container.
        /// </summary>
        private ZedGraphControl zedGraphControl1;
        /// <summary>
        /// A ZedGraph curve object rather than a control, so it is neither in the Controls tree nor
        /// in components. Keeping it in a field gives direct access to that one series without
        /// searching the chart's curve list.
        /// </summary>
        private LineItem curve1;
        private ListBox listBox2;
        private DoubleBufferListView doubleBufferListView1;

        /// <summary>
        /// disposing is true when Dispose() is called explicitly, for example when a form shown
        /// with Show is closed. It is false when the finalizer runs, and at that point other
        /// managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are required. When disposing is false, managed components may
            // already be finalized. When components is null, no container was created, and calling
            // Dispose on it would throw a NullReferenceException.
            if (disposing && components != null)
            {
                // Disposes every component registered in the container, each in turn.
                components.Dispose();
            }
            // Runs on both paths, including the finalizer path, so the Form base class always gets
            // to release its handle and, when disposing, its child controls. It runs after the
            // container is released, so components tied to the form are gone before the form's own
            // teardown.
            base.Dispose(disposing);
        }
    }
}
