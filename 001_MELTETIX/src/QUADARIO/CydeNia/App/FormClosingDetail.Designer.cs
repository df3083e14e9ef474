namespace QUADARIO.CydeNia.App
{
    partial class FormClosingDetail
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.listView_DeliverySum = new System.Windows.Forms.ListView();
            this.listView_TotalSum = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(415, 456);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(89, 43);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // listView_DeliverySum
            // 
            this.listView_DeliverySum.FullRowSelect = true;
            this.listView_DeliverySum.Location = new System.Drawing.Point(9, 146);
            this.listView_DeliverySum.MultiSelect = false;
            this.listView_DeliverySum.Name = "listView_DeliverySum";
            this.listView_DeliverySum.Size = new System.Drawing.Size(901, 301);
            this.listView_DeliverySum.TabIndex = 1;
            this.listView_DeliverySum.UseCompatibleStateImageBehavior = false;
            this.listView_DeliverySum.View = System.Windows.Forms.View.Details;
            // 
            // listView_TotalSum
            // 
            this.listView_TotalSum.FullRowSelect = true;
            this.listView_TotalSum.Location = new System.Drawing.Point(9, 32);
            this.listView_TotalSum.MultiSelect = false;
            this.listView_TotalSum.Name = "listView_TotalSum";
            this.listView_TotalSum.Size = new System.Drawing.Size(898, 82);
            this.listView_TotalSum.TabIndex = 0;
            this.listView_TotalSum.TabStop = false;
            this.listView_TotalSum.UseCompatibleStateImageBehavior = false;
            this.listView_TotalSum.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "정산 요약";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 130);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "배달원 별 정산";
            // 
            // FormClosingDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(922, 511);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView_DeliverySum);
            this.Controls.Add(this.listView_TotalSum);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormClosingDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "일별 정산 보기 (일별 상세)";
            this.Load += new System.EventHandler(this.FormClosingDetail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ListView listView_TotalSum;
        private System.Windows.Forms.ListView listView_DeliverySum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
