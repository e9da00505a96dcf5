using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydanix
{
    partial class Form_dimad
    {
        private System.Windows.Forms.Button btm_ok;
        private System.Windows.Forms.Button btm_cancel;
        private System.Windows.Forms.GroupBox pre_suf_grbx1;
        private System.Windows.Forms.CheckBox chb_circle;
        private System.Windows.Forms.CheckBox chb_arc;
        private System.Windows.Forms.CheckBox chb_number;
        private System.Windows.Forms.TextBox tebx_use1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chb_angle;
        private System.Windows.Forms.TextBox tebx_dtol_down;
        private System.Windows.Forms.TextBox tebx_dtol_top;
        private System.Windows.Forms.CheckBox chb_dtol_down;
        private System.Windows.Forms.CheckBox chb_dtol_top;
        private System.Windows.Forms.TextBox tebx_use4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tebx_use3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tebx_use2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox pre_suf_grbx3;
        private System.Windows.Forms.CheckBox chb_dtol_f;
        private System.Windows.Forms.CheckBox chb_dtol_z;
        private System.Windows.Forms.GroupBox pre_suf_grbx2;
        private System.Windows.Forms.RadioButton rab_suf;
        private System.Windows.Forms.RadioButton rab_pre;
        private System.Windows.Forms.Button btm_defau;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tebx_number;
        private System.Windows.Forms.Label txt_dtol_change;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
           
            this.btm_ok = new System.Windows.Forms.Button();
            this.btm_cancel = new System.Windows.Forms.Button();
            this.pre_suf_grbx1 = new System.Windows.Forms.GroupBox();
            this.btm_defau = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rab_suf = new System.Windows.Forms.RadioButton();
            this.rab_pre = new System.Windows.Forms.RadioButton();
            this.pre_suf_grbx2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tebx_use1 = new System.Windows.Forms.TextBox();
            this.chb_number = new System.Windows.Forms.CheckBox();
            this.chb_arc = new System.Windows.Forms.CheckBox();
            this.chb_circle = new System.Windows.Forms.CheckBox();
            this.tebx_use4 = new System.Windows.Forms.TextBox();
            this.chb_angle = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tebx_number = new System.Windows.Forms.TextBox();
            this.tebx_use3 = new System.Windows.Forms.TextBox();
            this.tebx_use2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pre_suf_grbx3 = new System.Windows.Forms.GroupBox();
            this.txt_dtol_change = new System.Windows.Forms.Label();
            this.chb_dtol_f = new System.Windows.Forms.CheckBox();
            this.chb_dtol_z = new System.Windows.Forms.CheckBox();
            this.tebx_dtol_down = new System.Windows.Forms.TextBox();
            this.chb_dtol_top = new System.Windows.Forms.CheckBox();
            this.chb_dtol_down = new System.Windows.Forms.CheckBox();
            this.tebx_dtol_top = new System.Windows.Forms.TextBox();
            this.pre_suf_grbx1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pre_suf_grbx2.SuspendLayout();
            this.pre_suf_grbx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btm_ok
            // 
            this.btm_ok.Location = new System.Drawing.Point(329, 197);
            this.btm_ok.Name = "btm_ok";
            this.btm_ok.Size = new System.Drawing.Size(50, 25);
            this.btm_ok.TabIndex = 0;
            this.btm_ok.Text = "确 定";
            this.btm_ok.UseVisualStyleBackColor = true;
            this.btm_ok.Click += new System.EventHandler(this.btok_Click);
            // 
            // btm_cancel
            // 
            this.btm_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btm_cancel.Location = new System.Drawing.Point(328, 123);
            this.btm_cancel.Name = "btm_cancel";
            this.btm_cancel.Size = new System.Drawing.Size(50, 25);
            this.btm_cancel.TabIndex = 1;
            this.btm_cancel.Text = "取 消";
            this.btm_cancel.UseVisualStyleBackColor = true;
            this.btm_cancel.Click += new System.EventHandler(this.btcancel_Click);
            // 
            // pre_suf_grbx1
            // 
            this.pre_suf_grbx1.Controls.Add(this.btm_defau);
            this.pre_suf_grbx1.Controls.Add(this.btm_ok);
            this.pre_suf_grbx1.Controls.Add(this.groupBox1);
            this.pre_suf_grbx1.Controls.Add(this.pre_suf_grbx2);
            this.pre_suf_grbx1.Controls.Add(this.btm_cancel);
            this.pre_suf_grbx1.Controls.Add(this.pre_suf_grbx3);
            this.pre_suf_grbx1.Location = new System.Drawing.Point(1, 2);
            this.pre_suf_grbx1.Name = "pre_suf_grbx1";
            this.pre_suf_grbx1.Size = new System.Drawing.Size(396, 236);
            this.pre_suf_grbx1.TabIndex = 2;
            this.pre_suf_grbx1.TabStop = false;
            this.pre_suf_grbx1.Text = "前后缀选项";
            this.pre_suf_grbx1.Enter += new System.EventHandler(this.pre_suf_grbx1_Enter);
            // 
            // btm_defau
            // 
            this.btm_defau.Location = new System.Drawing.Point(329, 160);
            this.btm_defau.Name = "btm_defau";
            this.btm_defau.Size = new System.Drawing.Size(50, 25);
            this.btm_defau.TabIndex = 3;
            this.btm_defau.Text = "默 认";
            this.btm_defau.UseVisualStyleBackColor = true;
            this.btm_defau.Click += new System.EventHandler(this.btm_defau_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rab_suf);
            this.groupBox1.Controls.Add(this.rab_pre);
            this.groupBox1.Location = new System.Drawing.Point(325, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(60, 69);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // rab_suf
            // 
            this.rab_suf.AutoSize = true;
            this.rab_suf.Location = new System.Drawing.Point(5, 44);
            this.rab_suf.Name = "rab_suf";
            this.rab_suf.Size = new System.Drawing.Size(47, 16);
            this.rab_suf.TabIndex = 26;
            this.rab_suf.TabStop = true;
            this.rab_suf.Text = "后缀";
            this.rab_suf.UseVisualStyleBackColor = true;
            this.rab_suf.CheckedChanged += new System.EventHandler(this.rab_suf_CheckedChanged);
            // 
            // rab_pre
            // 
            this.rab_pre.AutoSize = true;
            this.rab_pre.Location = new System.Drawing.Point(5, 16);
            this.rab_pre.Name = "rab_pre";
            this.rab_pre.Size = new System.Drawing.Size(47, 16);
            this.rab_pre.TabIndex = 25;
            this.rab_pre.TabStop = true;
            this.rab_pre.Text = "前缀";
            this.rab_pre.UseVisualStyleBackColor = true;
            this.rab_pre.CheckedChanged += new System.EventHandler(this.rab_pre_CheckedChanged);
            // 
            // pre_suf_grbx2
            // 
            this.pre_suf_grbx2.Controls.Add(this.label1);
            this.pre_suf_grbx2.Controls.Add(this.tebx_use1);
            this.pre_suf_grbx2.Controls.Add(this.chb_number);
            this.pre_suf_grbx2.Controls.Add(this.chb_arc);
            this.pre_suf_grbx2.Controls.Add(this.chb_circle);
            this.pre_suf_grbx2.Controls.Add(this.tebx_use4);
            this.pre_suf_grbx2.Controls.Add(this.chb_angle);
            this.pre_suf_grbx2.Controls.Add(this.label4);
            this.pre_suf_grbx2.Controls.Add(this.label2);
            this.pre_suf_grbx2.Controls.Add(this.tebx_number);
            this.pre_suf_grbx2.Controls.Add(this.tebx_use3);
            this.pre_suf_grbx2.Controls.Add(this.tebx_use2);
            this.pre_suf_grbx2.Controls.Add(this.label3);
            this.pre_suf_grbx2.Location = new System.Drawing.Point(12, 16);
            this.pre_suf_grbx2.Name = "pre_suf_grbx2";
            this.pre_suf_grbx2.Size = new System.Drawing.Size(301, 127);
            this.pre_suf_grbx2.TabIndex = 24;
            this.pre_suf_grbx2.TabStop = false;
            this.pre_suf_grbx2.Text = "前后缀值设定";
            this.pre_suf_grbx2.Enter += new System.EventHandler(this.pre_suf_grbx2_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(159, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 4;
            this.label1.Tag = "   ";
            this.label1.Text = "自定义1";
            // 
            // tebx_use1
            // 
            this.tebx_use1.Location = new System.Drawing.Point(212, 14);
            this.tebx_use1.Name = "tebx_use1";
            this.tebx_use1.Size = new System.Drawing.Size(81, 21);
            this.tebx_use1.TabIndex = 3;
            // 
            // chb_number
            // 
            this.chb_number.AutoSize = true;
            this.chb_number.Location = new System.Drawing.Point(12, 102);
            this.chb_number.Name = "chb_number";
            this.chb_number.Size = new System.Drawing.Size(72, 16);
            this.chb_number.TabIndex = 2;
            this.chb_number.Text = "数量(X-)";
            this.chb_number.UseVisualStyleBackColor = true;
            this.chb_number.CheckedChanged += new System.EventHandler(this.chb_number_CheckedChanged);
            // 
            // chb_arc
            // 
            this.chb_arc.AutoSize = true;
            this.chb_arc.Location = new System.Drawing.Point(12, 48);
            this.chb_arc.Name = "chb_arc";
            this.chb_arc.Size = new System.Drawing.Size(66, 16);
            this.chb_arc.TabIndex = 1;
            this.chb_arc.Text = "半径(R)";
            this.chb_arc.UseVisualStyleBackColor = true;
            this.chb_arc.CheckedChanged += new System.EventHandler(this.chb_arc_CheckedChanged);
            // 
            // chb_circle
            // 
            this.chb_circle.AutoSize = true;
            this.chb_circle.Location = new System.Drawing.Point(12, 20);
            this.chb_circle.Name = "chb_circle";
            this.chb_circle.Size = new System.Drawing.Size(78, 16);
            this.chb_circle.TabIndex = 0;
            this.chb_circle.Text = "直径(%%c)";
            this.chb_circle.UseVisualStyleBackColor = true;
            this.chb_circle.CheckedChanged += new System.EventHandler(this.chb_circle_CheckedChanged);
            // 
            // tebx_use4
            // 
            this.tebx_use4.AcceptsTab = true;
            this.tebx_use4.Location = new System.Drawing.Point(212, 98);
            this.tebx_use4.Name = "tebx_use4";
            this.tebx_use4.Size = new System.Drawing.Size(81, 21);
            this.tebx_use4.TabIndex = 16;
            // 
            // chb_angle
            // 
            this.chb_angle.AutoSize = true;
            this.chb_angle.Location = new System.Drawing.Point(12, 76);
            this.chb_angle.Name = "chb_angle";
            this.chb_angle.Size = new System.Drawing.Size(78, 16);
            this.chb_angle.TabIndex = 6;
            this.chb_angle.Text = "角度(%%d)";
            this.chb_angle.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(159, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 17;
            this.label4.Tag = "   ";
            this.label4.Text = "自定义4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(159, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 13;
            this.label2.Tag = "   ";
            this.label2.Text = "自定义2";
            // 
            // tebx_number
            // 
            this.tebx_number.AcceptsTab = true;
            this.tebx_number.Location = new System.Drawing.Point(86, 97);
            this.tebx_number.Name = "tebx_number";
            this.tebx_number.Size = new System.Drawing.Size(45, 21);
            this.tebx_number.TabIndex = 14;
            this.tebx_number.TextChanged += new System.EventHandler(this.tebx_number_TextChanged);
            // 
            // tebx_use3
            // 
            this.tebx_use3.AcceptsTab = true;
            this.tebx_use3.Location = new System.Drawing.Point(212, 70);
            this.tebx_use3.Name = "tebx_use3";
            this.tebx_use3.Size = new System.Drawing.Size(81, 21);
            this.tebx_use3.TabIndex = 14;
            // 
            // tebx_use2
            // 
            this.tebx_use2.Location = new System.Drawing.Point(212, 42);
            this.tebx_use2.Name = "tebx_use2";
            this.tebx_use2.Size = new System.Drawing.Size(81, 21);
            this.tebx_use2.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(159, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 15;
            this.label3.Tag = "   ";
            this.label3.Text = "自定义3";
            // 
            // pre_suf_grbx3
            // 
            this.pre_suf_grbx3.Controls.Add(this.txt_dtol_change);
            this.pre_suf_grbx3.Controls.Add(this.chb_dtol_f);
            this.pre_suf_grbx3.Controls.Add(this.chb_dtol_z);
            this.pre_suf_grbx3.Controls.Add(this.tebx_dtol_down);
            this.pre_suf_grbx3.Controls.Add(this.chb_dtol_top);
            this.pre_suf_grbx3.Controls.Add(this.chb_dtol_down);
            this.pre_suf_grbx3.Controls.Add(this.tebx_dtol_top);
            this.pre_suf_grbx3.Location = new System.Drawing.Point(12, 151);
            this.pre_suf_grbx3.Name = "pre_suf_grbx3";
            this.pre_suf_grbx3.Size = new System.Drawing.Size(301, 74);
            this.pre_suf_grbx3.TabIndex = 23;
            this.pre_suf_grbx3.TabStop = false;
            this.pre_suf_grbx3.Text = "公差";
            // 
            // txt_dtol_change
            // 
            this.txt_dtol_change.AutoSize = true;
            this.txt_dtol_change.Location = new System.Drawing.Point(151, 50);
            this.txt_dtol_change.Name = "txt_dtol_change";
            this.txt_dtol_change.Size = new System.Drawing.Size(131, 12);
            this.txt_dtol_change.TabIndex = 8;
            this.txt_dtol_change.Text = "注:(空格)公差上下互换";
            // 
            // chb_dtol_f
            // 
            this.chb_dtol_f.AutoSize = true;
            this.chb_dtol_f.Location = new System.Drawing.Point(218, 21);
            this.chb_dtol_f.Name = "chb_dtol_f";
            this.chb_dtol_f.Size = new System.Drawing.Size(60, 16);
            this.chb_dtol_f.TabIndex = 7;
            this.chb_dtol_f.Text = "同为负";
            this.chb_dtol_f.UseVisualStyleBackColor = true;
            this.chb_dtol_f.CheckedChanged += new System.EventHandler(this.chb_dtol_f_CheckedChanged);
            // 
            // chb_dtol_z
            // 
            this.chb_dtol_z.AutoSize = true;
            this.chb_dtol_z.Location = new System.Drawing.Point(150, 21);
            this.chb_dtol_z.Name = "chb_dtol_z";
            this.chb_dtol_z.Size = new System.Drawing.Size(60, 16);
            this.chb_dtol_z.TabIndex = 6;
            this.chb_dtol_z.Text = "同为正";
            this.chb_dtol_z.UseVisualStyleBackColor = true;
            this.chb_dtol_z.CheckedChanged += new System.EventHandler(this.chb_dtol_z_CheckedChanged);
            // 
            // tebx_dtol_down
            // 
            this.tebx_dtol_down.Location = new System.Drawing.Point(86, 47);
            this.tebx_dtol_down.Name = "tebx_dtol_down";
            this.tebx_dtol_down.Size = new System.Drawing.Size(43, 21);
            this.tebx_dtol_down.TabIndex = 5;
            this.tebx_dtol_down.TextChanged += new System.EventHandler(this.tebx_dtol_down_TextChanged);
            // 
            // chb_dtol_top
            // 
            this.chb_dtol_top.AutoSize = true;
            this.chb_dtol_top.Location = new System.Drawing.Point(13, 21);
            this.chb_dtol_top.Name = "chb_dtol_top";
            this.chb_dtol_top.Size = new System.Drawing.Size(60, 16);
            this.chb_dtol_top.TabIndex = 1;
            this.chb_dtol_top.Text = "上公差";
            this.chb_dtol_top.UseVisualStyleBackColor = true;
            this.chb_dtol_top.CheckedChanged += new System.EventHandler(this.chb_dtol_top_CheckedChanged);
            // 
            // chb_dtol_down
            // 
            this.chb_dtol_down.AutoSize = true;
            this.chb_dtol_down.Location = new System.Drawing.Point(13, 49);
            this.chb_dtol_down.Name = "chb_dtol_down";
            this.chb_dtol_down.Size = new System.Drawing.Size(60, 16);
            this.chb_dtol_down.TabIndex = 2;
            this.chb_dtol_down.Text = "下公差";
            this.chb_dtol_down.UseVisualStyleBackColor = true;
            this.chb_dtol_down.CheckedChanged += new System.EventHandler(this.chb_dtol_down_CheckedChanged);
            // 
            // tebx_dtol_top
            // 
            this.tebx_dtol_top.Location = new System.Drawing.Point(86, 19);
            this.tebx_dtol_top.Name = "tebx_dtol_top";
            this.tebx_dtol_top.Size = new System.Drawing.Size(43, 21);
            this.tebx_dtol_top.TabIndex = 4;
            this.tebx_dtol_top.TextChanged += new System.EventHandler(this.tebx_dtol_top_TextChanged);
            // 
            // Form_dimad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CancelButton = this.btm_cancel;
            this.ClientSize = new System.Drawing.Size(402, 244);
            this.Controls.Add(this.pre_suf_grbx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_dimad";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ztools外挂-标注加前后缀(作者:someone; qq:10000000)";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.pre_suf_grbx1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pre_suf_grbx2.ResumeLayout(false);
            this.pre_suf_grbx2.PerformLayout();
            this.pre_suf_grbx3.ResumeLayout(false);
            this.pre_suf_grbx3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
