using System.Drawing;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    partial class CHAR_SET_Form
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
            this.button1 = new Button();
            this.richTextBox1 = new RichTextBox();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 20);
            this.label1.Text = "充电电压(V):";
            this.textBox1.Location = new Point(170, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(120, 21);
            this.label2.Location = new Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(150, 20);
            this.label2.Text = "充电电流(A):";
            this.textBox2.Location = new Point(170, 45);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(120, 21);
            this.label3.Location = new Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new Size(150, 20);
            this.label3.Text = "充电功率(W):";
            this.textBox3.Location = new Point(170, 75);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(120, 21);
            this.label4.Location = new Point(12, 108);
            this.label4.Name = "label4";
            this.label4.Size = new Size(150, 20);
            this.label4.Text = "终止电压(V):";
            this.textBox4.Location = new Point(170, 105);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(120, 21);
            this.label5.Location = new Point(12, 138);
            this.label5.Name = "label5";
            this.label5.Size = new Size(150, 20);
            this.label5.Text = "终止电流(A):";
            this.textBox5.Location = new Point(170, 135);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(120, 21);
            this.label6.Location = new Point(12, 168);
            this.label6.Name = "label6";
            this.label6.Size = new Size(150, 20);
            this.label6.Text = "终止电量(Ah):";
            this.textBox6.Location = new Point(170, 165);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(120, 21);
            this.label7.Location = new Point(12, 198);
            this.label7.Name = "label7";
            this.label7.Size = new Size(150, 20);
            this.label7.Text = "终止时间:";
            this.textBox7.Location = new Point(170, 195);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(120, 21);
            this.button1.Location = new Point(170, 225);
            this.button1.Name = "button1";
            this.button1.Size = new Size(120, 27);
            this.button1.Text = "设置";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.richTextBox1.Location = new Point(12, 262);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(278, 90);
            this.richTextBox1.Text = "";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(302, 364);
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
            this.Controls.Add(this.button1);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CHAR_SET_Form";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "充电设置";
            this.Load += new System.EventHandler(this.CHAR_SET_Form_Load);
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
        private Button button1;
        private RichTextBox richTextBox1;
    }
}
