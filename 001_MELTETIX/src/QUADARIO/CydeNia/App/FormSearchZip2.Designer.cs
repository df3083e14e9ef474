using System.Windows.Forms;
using MELTETIX.Module.DeliveryAppOrderAnalysis;

namespace QUADARIO.CydeNia.App
{
    partial class FormSearchZip2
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

        #region 자동 생성된 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewZipcode = new System.Windows.Forms.ListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.chZipcode = new System.Windows.Forms.ColumnHeader();
            this.chAddr = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSel = new System.Windows.Forms.Button();
            this.btnSrh = new System.Windows.Forms.Button();
            this.txtSrhWord = new System.Windows.Forms.TextBox();
            this.cboSrhCondition = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // listViewZipcode
            // 
            this.listViewZipcode.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.chZipcode,
            this.chAddr});
            this.listViewZipcode.FullRowSelect = true;
            this.listViewZipcode.HideSelection = false;
            this.listViewZipcode.Location = new System.Drawing.Point(22, 59);
            this.listViewZipcode.MultiSelect = false;
            this.listViewZipcode.Name = "listViewZipcode";
            this.listViewZipcode.Size = new System.Drawing.Size(540, 350);
            this.listViewZipcode.TabIndex = 68;
            this.listViewZipcode.UseCompatibleStateImageBehavior = false;
            this.listViewZipcode.View = System.Windows.Forms.View.Details;
            this.listViewZipcode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewZipcode_MouseDoubleClick);
            // 
            // chNo
            // 
            this.chNo.Text = "No";
            this.chNo.Width = 40;
            // 
            // chZipcode
            // 
            this.chZipcode.Text = "우편번호";
            this.chZipcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chZipcode.Width = 100;
            // 
            // chAddr
            // 
            this.chAddr.Text = "주소";
            this.chAddr.Width = 400;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("나눔바른고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCancel.Location = new System.Drawing.Point(485, 428);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 67;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSel
            // 
            this.btnSel.Font = new System.Drawing.Font("나눔바른고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSel.Location = new System.Drawing.Point(404, 428);
            this.btnSel.Name = "btnSel";
            this.btnSel.Size = new System.Drawing.Size(75, 22);
            this.btnSel.TabIndex = 66;
            this.btnSel.Text = "선택";
            this.btnSel.UseVisualStyleBackColor = true;
            this.btnSel.Click += new System.EventHandler(this.btnSel_Click);
            // 
            // btnSrh
            // 
            this.btnSrh.Font = new System.Drawing.Font("나눔바른고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSrh.Location = new System.Drawing.Point(485, 23);
            this.btnSrh.Name = "btnSrh";
            this.btnSrh.Size = new System.Drawing.Size(75, 22);
            this.btnSrh.TabIndex = 65;
            this.btnSrh.Text = "검색";
            this.btnSrh.UseVisualStyleBackColor = true;
            this.btnSrh.Click += new System.EventHandler(this.btnSrh_Click);
            // 
            // txtSrhWord
            // 
            this.txtSrhWord.Font = new System.Drawing.Font("나눔바른고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtSrhWord.Location = new System.Drawing.Point(122, 24);
            this.txtSrhWord.MaxLength = 15;
            this.txtSrhWord.Name = "txtSrhWord";
            this.txtSrhWord.Size = new System.Drawing.Size(357, 21);
            this.txtSrhWord.TabIndex = 64;
            this.txtSrhWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSrhWord_KeyPress);
            // 
            // cboSrhCondition
            // 
            this.cboSrhCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSrhCondition.Font = new System.Drawing.Font("나눔바른고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboSrhCondition.FormattingEnabled = true;
            this.cboSrhCondition.Items.AddRange(new object[] {
            "지번",
            "도로명",
            "우편번호"});
            this.cboSrhCondition.Location = new System.Drawing.Point(22, 24);
            this.cboSrhCondition.Name = "cboSrhCondition";
            this.cboSrhCondition.Size = new System.Drawing.Size(90, 22);
            this.cboSrhCondition.TabIndex = 63;
            // 
            // FormSearchZip2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(584, 462);
            this.Controls.Add(this.listViewZipcode);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSel);
            this.Controls.Add(this.btnSrh);
            this.Controls.Add(this.txtSrhWord);
            this.Controls.Add(this.cboSrhCondition);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "FormSearchZip2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "우편번호 검색";
            this.Load += new System.EventHandler(this.FormSearchZip2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DAO.DaoBaseZipcode mDao;
        private ListView listViewZipcode;
        private ColumnHeader chNo;
        private ColumnHeader chAddr;
        private ColumnHeader chZipcode;
        private Button btnCancel;
        private Button btnSel;
        private Button btnSrh;
        private TextBox txtSrhWord;
        private ComboBox cboSrhCondition;
    }
}
