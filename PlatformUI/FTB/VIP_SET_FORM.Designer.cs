using System.Drawing;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    partial class VIP_SET_FORM
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.textBox3 = new TextBox();
            this.label4 = new Label();
            this.textBox4 = new TextBox();
            this.label5 = new Label();
            this.textBox5 = new TextBox();
            this.label6 = new Label();
            this.textBox6 = new TextBox();
            this.label7 = new Label();
            this.textBox7 = new TextBox();
            this.label8 = new Label();
            this.textBox8 = new TextBox();
            this.label9 = new Label();
            this.textBox9 = new TextBox();
            this.label10 = new Label();
            this.textBox10 = new TextBox();
            this.label11 = new Label();
            this.textBox11 = new TextBox();
            this.button1 = new Button();
            this.richTextBox1 = new RichTextBox();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 20);
            this.label1.Text = "电压(V):";
            this.textBox1.Location = new Point(170, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(120, 21);
            this.label2.Location = new Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(150, 20);
            this.label2.Text = "源电流(A):";
            this.textBox2.Location = new Point(170, 45);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(120, 21);
            this.label3.Location = new Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new Size(150, 20);
            this.label3.Text = "载电流(A):";
            this.textBox3.Location = new Point(170, 75);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(120, 21);
            this.label4.Location = new Point(12, 108);
            this.label4.Name = "label4";
            this.label4.Size = new Size(150, 20);
            this.label4.Text = "源功率(W):";
            this.textBox4.Location = new Point(170, 105);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(120, 21);
            this.label5.Location = new Point(12, 138);
            this.label5.Name = "label5";
            this.label5.Size = new Size(150, 20);
            this.label5.Text = "载功率(W):";
            this.textBox5.Location = new Point(170, 135);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(120, 21);
            this.label6.Location = new Point(12, 168);
            this.label6.Name = "label6";
            this.label6.Size = new Size(150, 20);
            this.label6.Text = "电压上升斜率:";
            this.textBox6.Location = new Point(170, 165);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(120, 21);
            this.label7.Location = new Point(12, 198);
            this.label7.Name = "label7";
            this.label7.Size = new Size(150, 20);
            this.label7.Text = "电压下降斜率:";
            this.textBox7.Location = new Point(170, 195);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(120, 21);
            this.label8.Location = new Point(12, 228);
            this.label8.Name = "label8";
            this.label8.Size = new Size(150, 20);
            this.label8.Text = "源电流上升斜率:";
            this.textBox8.Location = new Point(170, 225);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new Size(120, 21);
            this.label9.Location = new Point(12, 258);
            this.label9.Name = "label9";
            this.label9.Size = new Size(150, 20);
            this.label9.Text = "源电流下降斜率:";
            this.textBox9.Location = new Point(170, 255);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new Size(120, 21);
            this.label10.Location = new Point(12, 288);
            this.label10.Name = "label10";
            this.label10.Size = new Size(150, 20);
            this.label10.Text = "载电流上升斜率:";
            this.textBox10.Location = new Point(170, 285);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Size(120, 21);
            this.label11.Location = new Point(12, 318);
            this.label11.Name = "label11";
            this.label11.Size = new Size(150, 20);
            this.label11.Text = "载电流下降斜率:";
            this.textBox11.Location = new Point(170, 315);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new Size(120, 21);
            this.button1.Location = new Point(170, 345);
            this.button1.Name = "button1";
            this.button1.Size = new Size(120, 27);
            this.button1.Text = "设置";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.richTextBox1.Location = new Point(12, 382);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(278, 90);
            this.richTextBox1.Text = "";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(302, 484);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBox9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBox11);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VIP_SET_FORM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "恒压恒流设置";
            this.Load += new System.EventHandler(this.VIP_SET_FORM_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private TextBox textBox2;
        private Label label3;
        private TextBox textBox3;
        private Label label4;
        private TextBox textBox4;
        private Label label5;
        private TextBox textBox5;
        private Label label6;
        private TextBox textBox6;
        private Label label7;
        private TextBox textBox7;
        private Label label8;
        private TextBox textBox8;
        private Label label9;
        private TextBox textBox9;
        private Label label10;
        private TextBox textBox10;
        private Label label11;
        private TextBox textBox11;
        private Button button1;
        private RichTextBox richTextBox1;
    }
}
