/*
 * Provides a window whose messages feed CKSNet. Every message this form receives is first handled
 * by the normal Form processing and then passed by reference to CKSNet.CallBack_WndProc.
 */
using System.Windows.Forms;

using System.Drawing;
using System.IO.Ports;

using QUADARIO.CydeNia.App.Payment;

namespace QUADARIO.CydeNia.App
{
    public class FormKSNetCallBack : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;

        public FormKSNetCallBack()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {

            // The base handler runs before CKSNet sees the message.
            base.WndProc(ref m);

            CKSNet.CallBack_WndProc(ref m);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(242, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "결제기 KSNet용 콜백용 폼 - 삭제 하지 말것";
            // 
            // FormKSNetCallBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(347, 49);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "FormKSNetCallBack";
            this.Text = "FormKSNetCallBack";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
