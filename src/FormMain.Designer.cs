using System.Drawing;
using System.Windows.Forms;
using System;

namespace WinSendMms
{
    partial class FormMain
    {
        private Button btnNetSend;
        private TextBox txtUserName;
        private TextBox txtPwd;    
        private Label label1;
        private Label label2;
        private RadioButton rbPwdHidden;
        private RadioButton rbPwdPlain;
        private Label label3;
        private TextBox txtTitle;
        private Label label4;
        private TextBox txtUserNumber;
        private Button btnCardSend;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.btnNetSend = new System.Windows.Forms.Button();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbPwdHidden = new System.Windows.Forms.RadioButton();
            this.rbPwdPlain = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUserNumber = new System.Windows.Forms.TextBox();
            this.btnCardSend = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnNetSend
            // 
            this.btnNetSend.Location = new System.Drawing.Point(123, 235);
            this.btnNetSend.Name = "btnNetSend";
            this.btnNetSend.Size = new System.Drawing.Size(75, 23);
            this.btnNetSend.TabIndex = 0;
            this.btnNetSend.Text = "网关提交";
            this.btnNetSend.UseVisualStyleBackColor = true;
            this.btnNetSend.Click += new System.EventHandler(this.btnNetSend_Click);
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(103, 26);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(183, 21);
            this.txtUserName.TabIndex = 1;
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(103, 68);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(183, 21);
            this.txtPwd.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "用户名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "密  码：";
            // 
            // rbPwdHidden
            // 
            this.rbPwdHidden.AutoSize = true;
            this.rbPwdHidden.Checked = true;
            this.rbPwdHidden.Location = new System.Drawing.Point(103, 95);
            this.rbPwdHidden.Name = "rbPwdHidden";
            this.rbPwdHidden.Size = new System.Drawing.Size(47, 16);
            this.rbPwdHidden.TabIndex = 6;
            this.rbPwdHidden.TabStop = true;
            this.rbPwdHidden.Text = "暗码";
            this.rbPwdHidden.UseVisualStyleBackColor = true;
            this.rbPwdHidden.CheckedChanged += new System.EventHandler(this.rbPwdHidden_CheckedChanged);
            // 
            // rbPwdPlain
            // 
            this.rbPwdPlain.AutoSize = true;
            this.rbPwdPlain.Location = new System.Drawing.Point(159, 95);
            this.rbPwdPlain.Name = "rbPwdPlain";
            this.rbPwdPlain.Size = new System.Drawing.Size(47, 16);
            this.rbPwdPlain.TabIndex = 7;
            this.rbPwdPlain.Text = "明码";
            this.rbPwdPlain.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "标  题：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(103, 126);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(183, 21);
            this.txtTitle.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "手机号：";
            // 
            // txtUserNumber
            // 
            this.txtUserNumber.Location = new System.Drawing.Point(103, 167);
            this.txtUserNumber.Name = "txtUserNumber";
            this.txtUserNumber.Size = new System.Drawing.Size(183, 21);
            this.txtUserNumber.TabIndex = 10;
            // 
            // btnCardSend
            // 
            this.btnCardSend.Location = new System.Drawing.Point(211, 235);
            this.btnCardSend.Name = "btnCardSend";
            this.btnCardSend.Size = new System.Drawing.Size(75, 23);
            this.btnCardSend.TabIndex = 12;
            this.btnCardSend.Text = "点卡提交";
            this.btnCardSend.UseVisualStyleBackColor = true;
            this.btnCardSend.Click += new System.EventHandler(this.btnCardSend_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(101, 191);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(173, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "多个手机号码间用英文逗号分隔";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(101, 203);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(167, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "如：13500000000,13600000000";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 280);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCardSend);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUserNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.rbPwdPlain);
            this.Controls.Add(this.rbPwdHidden);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.btnNetSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例科技 - 彩信提交示例程序(C#)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
