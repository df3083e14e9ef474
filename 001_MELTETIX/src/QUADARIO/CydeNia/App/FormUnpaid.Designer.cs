using System.Windows.Forms;
using QUADARIO.CydeNia.App;

namespace QUADARIO.CydeNia.App
{
    partial class FormUnpaid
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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridUnpaid = new System.Windows.Forms.DataGridView();
            this.cOrderDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPaid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnpaid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAfterPay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnMod = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUnpaid)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gridUnpaid);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.btnMod);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 238);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "미수금 내역 조회";
            // 
            // gridUnpaid
            // 
            this.gridUnpaid.AllowUserToAddRows = false;
            this.gridUnpaid.AllowUserToDeleteRows = false;
            this.gridUnpaid.AllowUserToResizeRows = false;
            this.gridUnpaid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridUnpaid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gridUnpaid.ColumnHeadersHeight = 28;
            this.gridUnpaid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridUnpaid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cOrderDate,
            this.cAmount,
            this.cPaid,
            this.cUnpaid,
            this.cAfterPay,
            this.cOrderNo});
            this.gridUnpaid.GridColor = System.Drawing.Color.Silver;
            this.gridUnpaid.Location = new System.Drawing.Point(6, 20);
            this.gridUnpaid.Name = "gridUnpaid";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridUnpaid.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gridUnpaid.RowHeadersVisible = false;
            this.gridUnpaid.RowTemplate.Height = 26;
            this.gridUnpaid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridUnpaid.Size = new System.Drawing.Size(443, 171);
            this.gridUnpaid.TabIndex = 76;
            // 
            // cOrderDate
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cOrderDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.cOrderDate.Frozen = true;
            this.cOrderDate.HeaderText = "주문일";
            this.cOrderDate.MaxInputLength = 50;
            this.cOrderDate.Name = "cOrderDate";
            this.cOrderDate.ReadOnly = true;
            this.cOrderDate.Width = 120;
            // 
            // cAmount
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cAmount.DefaultCellStyle = dataGridViewCellStyle3;
            this.cAmount.Frozen = true;
            this.cAmount.HeaderText = "금액";
            this.cAmount.MaxInputLength = 30;
            this.cAmount.Name = "cAmount";
            this.cAmount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cAmount.Width = 85;
            // 
            // cPaid
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cPaid.DefaultCellStyle = dataGridViewCellStyle4;
            this.cPaid.Frozen = true;
            this.cPaid.HeaderText = "결제금액";
            this.cPaid.MaxInputLength = 30;
            this.cPaid.Name = "cPaid";
            this.cPaid.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cPaid.Width = 75;
            // 
            // cUnpaid
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cUnpaid.DefaultCellStyle = dataGridViewCellStyle5;
            this.cUnpaid.Frozen = true;
            this.cUnpaid.HeaderText = "미수금";
            this.cUnpaid.MaxInputLength = 30;
            this.cUnpaid.Name = "cUnpaid";
            this.cUnpaid.ReadOnly = true;
            this.cUnpaid.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cUnpaid.Width = 75;
            // 
            // cAfterPay
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cAfterPay.DefaultCellStyle = dataGridViewCellStyle6;
            this.cAfterPay.Frozen = true;
            this.cAfterPay.HeaderText = "추가결제";
            this.cAfterPay.MaxInputLength = 30;
            this.cAfterPay.Name = "cAfterPay";
            this.cAfterPay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cAfterPay.Width = 75;
            // 
            // cOrderNo
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cOrderNo.DefaultCellStyle = dataGridViewCellStyle9;
            this.cOrderNo.Frozen = true;
            this.cOrderNo.HeaderText = "주문번호";
            this.cOrderNo.MaxInputLength = 50;
            this.cOrderNo.Name = "cOrderNo";
            this.cOrderNo.ReadOnly = true;
            this.cOrderNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cOrderNo.Visible = false;
            this.cOrderNo.Width = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCancel.Location = new System.Drawing.Point(288, 198);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 33);
            this.btnCancel.TabIndex = 75;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnMod
            // 
            this.btnMod.Font = new System.Drawing.Font("NanumBarunGothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMod.Location = new System.Drawing.Point(374, 198);
            this.btnMod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnMod.Name = "btnMod";
            this.btnMod.Size = new System.Drawing.Size(75, 33);
            this.btnMod.TabIndex = 74;
            this.btnMod.Text = "수정";
            this.btnMod.UseVisualStyleBackColor = true;
            this.btnMod.Click += new System.EventHandler(this.btnMod_Click);
            // 
            // FormUnpaid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.MaximumSize = new System.Drawing.Size(500, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "FormUnpaid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "미수금 내역 조회";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUnpaid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MELTETIX.ModooPos.App.db.DaoBaseCRM mDaoPaid;
        private GroupBox groupBox1;
        private Button btnCancel;
        private Button btnMod;
        private DataGridView gridUnpaid;
        private DataGridViewTextBoxColumn cOrderDate;
        private DataGridViewTextBoxColumn cAmount;
        private DataGridViewTextBoxColumn cPaid;
        private DataGridViewTextBoxColumn cUnpaid;
        private DataGridViewTextBoxColumn cAfterPay;
        private DataGridViewTextBoxColumn cOrderNo;
    }
}
