namespace MELTETIX.ModooPos.App.ui.myinfo
{
    partial class FormManagerStoreInformation
    {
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelIdTitle = new System.Windows.Forms.Label();
            this.labelId = new System.Windows.Forms.Label();
            this.labelStoreNameTitle = new System.Windows.Forms.Label();
            this.labelStoreName = new System.Windows.Forms.Label();
            this.labelCeoNameTitle = new System.Windows.Forms.Label();
            this.labelCeoName = new System.Windows.Forms.Label();
            this.labelRegNumTitle = new System.Windows.Forms.Label();
            this.labelRegNum = new System.Windows.Forms.Label();
            this.labelCategoryTitle = new System.Windows.Forms.Label();
            this.labelCategory = new System.Windows.Forms.Label();
            this.labelPhoneTitle = new System.Windows.Forms.Label();
            this.labelPhone = new System.Windows.Forms.Label();
            this.labelEmailTitle = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelZipCodeTitle = new System.Windows.Forms.Label();
            this.labelZipCode = new System.Windows.Forms.Label();
            this.labelAddressTitle = new System.Windows.Forms.Label();
            this.labelAddress = new System.Windows.Forms.Label();
            this.labelOpenTimeTitle = new System.Windows.Forms.Label();
            this.labelOpenTime = new System.Windows.Forms.Label();
            this.labelSubscriptionTitle = new System.Windows.Forms.Label();
            this.labelSubscription = new System.Windows.Forms.Label();
            this.labelVirtualAccountTitle = new System.Windows.Forms.Label();
            this.labelVirtualAccount = new System.Windows.Forms.Label();
            this.labelNotice = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 16F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelTitle.Location = new System.Drawing.Point(20, 10);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(600, 40);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "매장 정보";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelIdTitle
            // 
            this.labelIdTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelIdTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelIdTitle.Location = new System.Drawing.Point(20, 64);
            this.labelIdTitle.Name = "labelIdTitle";
            this.labelIdTitle.Size = new System.Drawing.Size(150, 32);
            this.labelIdTitle.TabIndex = 1;
            this.labelIdTitle.Text = "아이디";
            this.labelIdTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelId
            // 
            this.labelId.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelId.Location = new System.Drawing.Point(170, 64);
            this.labelId.Name = "labelId";
            this.labelId.Size = new System.Drawing.Size(700, 32);
            this.labelId.TabIndex = 2;
            this.labelId.Text = "";
            this.labelId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStoreNameTitle
            // 
            this.labelStoreNameTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelStoreNameTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelStoreNameTitle.Location = new System.Drawing.Point(20, 102);
            this.labelStoreNameTitle.Name = "labelStoreNameTitle";
            this.labelStoreNameTitle.Size = new System.Drawing.Size(150, 32);
            this.labelStoreNameTitle.TabIndex = 3;
            this.labelStoreNameTitle.Text = "매장 이름";
            this.labelStoreNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStoreName
            // 
            this.labelStoreName.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelStoreName.Location = new System.Drawing.Point(170, 102);
            this.labelStoreName.Name = "labelStoreName";
            this.labelStoreName.Size = new System.Drawing.Size(700, 32);
            this.labelStoreName.TabIndex = 4;
            this.labelStoreName.Text = "";
            this.labelStoreName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCeoNameTitle
            // 
            this.labelCeoNameTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelCeoNameTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelCeoNameTitle.Location = new System.Drawing.Point(20, 140);
            this.labelCeoNameTitle.Name = "labelCeoNameTitle";
            this.labelCeoNameTitle.Size = new System.Drawing.Size(150, 32);
            this.labelCeoNameTitle.TabIndex = 5;
            this.labelCeoNameTitle.Text = "대표자";
            this.labelCeoNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCeoName
            // 
            this.labelCeoName.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelCeoName.Location = new System.Drawing.Point(170, 140);
            this.labelCeoName.Name = "labelCeoName";
            this.labelCeoName.Size = new System.Drawing.Size(700, 32);
            this.labelCeoName.TabIndex = 6;
            this.labelCeoName.Text = "";
            this.labelCeoName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRegNumTitle
            // 
            this.labelRegNumTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelRegNumTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelRegNumTitle.Location = new System.Drawing.Point(20, 178);
            this.labelRegNumTitle.Name = "labelRegNumTitle";
            this.labelRegNumTitle.Size = new System.Drawing.Size(150, 32);
            this.labelRegNumTitle.TabIndex = 7;
            this.labelRegNumTitle.Text = "사업자 번호";
            this.labelRegNumTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRegNum
            // 
            this.labelRegNum.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelRegNum.Location = new System.Drawing.Point(170, 178);
            this.labelRegNum.Name = "labelRegNum";
            this.labelRegNum.Size = new System.Drawing.Size(700, 32);
            this.labelRegNum.TabIndex = 8;
            this.labelRegNum.Text = "";
            this.labelRegNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCategoryTitle
            // 
            this.labelCategoryTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelCategoryTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelCategoryTitle.Location = new System.Drawing.Point(20, 216);
            this.labelCategoryTitle.Name = "labelCategoryTitle";
            this.labelCategoryTitle.Size = new System.Drawing.Size(150, 32);
            this.labelCategoryTitle.TabIndex = 9;
            this.labelCategoryTitle.Text = "업종";
            this.labelCategoryTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCategory
            // 
            this.labelCategory.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelCategory.Location = new System.Drawing.Point(170, 216);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(700, 32);
            this.labelCategory.TabIndex = 10;
            this.labelCategory.Text = "";
            this.labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPhoneTitle
            // 
            this.labelPhoneTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelPhoneTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelPhoneTitle.Location = new System.Drawing.Point(20, 254);
            this.labelPhoneTitle.Name = "labelPhoneTitle";
            this.labelPhoneTitle.Size = new System.Drawing.Size(150, 32);
            this.labelPhoneTitle.TabIndex = 11;
            this.labelPhoneTitle.Text = "전화번호";
            this.labelPhoneTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPhone
            // 
            this.labelPhone.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelPhone.Location = new System.Drawing.Point(170, 254);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(700, 32);
            this.labelPhone.TabIndex = 12;
            this.labelPhone.Text = "";
            this.labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmailTitle
            // 
            this.labelEmailTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelEmailTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelEmailTitle.Location = new System.Drawing.Point(20, 292);
            this.labelEmailTitle.Name = "labelEmailTitle";
            this.labelEmailTitle.Size = new System.Drawing.Size(150, 32);
            this.labelEmailTitle.TabIndex = 13;
            this.labelEmailTitle.Text = "이메일";
            this.labelEmailTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmail
            // 
            this.labelEmail.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelEmail.Location = new System.Drawing.Point(170, 292);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(700, 32);
            this.labelEmail.TabIndex = 14;
            this.labelEmail.Text = "";
            this.labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZipCodeTitle
            // 
            this.labelZipCodeTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelZipCodeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelZipCodeTitle.Location = new System.Drawing.Point(20, 330);
            this.labelZipCodeTitle.Name = "labelZipCodeTitle";
            this.labelZipCodeTitle.Size = new System.Drawing.Size(150, 32);
            this.labelZipCodeTitle.TabIndex = 15;
            this.labelZipCodeTitle.Text = "우편번호";
            this.labelZipCodeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZipCode
            // 
            this.labelZipCode.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelZipCode.Location = new System.Drawing.Point(170, 330);
            this.labelZipCode.Name = "labelZipCode";
            this.labelZipCode.Size = new System.Drawing.Size(700, 32);
            this.labelZipCode.TabIndex = 16;
            this.labelZipCode.Text = "";
            this.labelZipCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddressTitle
            // 
            this.labelAddressTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelAddressTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelAddressTitle.Location = new System.Drawing.Point(20, 368);
            this.labelAddressTitle.Name = "labelAddressTitle";
            this.labelAddressTitle.Size = new System.Drawing.Size(150, 32);
            this.labelAddressTitle.TabIndex = 17;
            this.labelAddressTitle.Text = "주소";
            this.labelAddressTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddress
            // 
            this.labelAddress.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelAddress.Location = new System.Drawing.Point(170, 368);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(700, 32);
            this.labelAddress.TabIndex = 18;
            this.labelAddress.Text = "";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOpenTimeTitle
            // 
            this.labelOpenTimeTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelOpenTimeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelOpenTimeTitle.Location = new System.Drawing.Point(20, 406);
            this.labelOpenTimeTitle.Name = "labelOpenTimeTitle";
            this.labelOpenTimeTitle.Size = new System.Drawing.Size(150, 32);
            this.labelOpenTimeTitle.TabIndex = 19;
            this.labelOpenTimeTitle.Text = "영업 시간";
            this.labelOpenTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOpenTime
            // 
            this.labelOpenTime.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelOpenTime.Location = new System.Drawing.Point(170, 406);
            this.labelOpenTime.Name = "labelOpenTime";
            this.labelOpenTime.Size = new System.Drawing.Size(700, 32);
            this.labelOpenTime.TabIndex = 20;
            this.labelOpenTime.Text = "";
            this.labelOpenTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSubscriptionTitle
            // 
            this.labelSubscriptionTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelSubscriptionTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelSubscriptionTitle.Location = new System.Drawing.Point(20, 444);
            this.labelSubscriptionTitle.Name = "labelSubscriptionTitle";
            this.labelSubscriptionTitle.Size = new System.Drawing.Size(150, 32);
            this.labelSubscriptionTitle.TabIndex = 21;
            this.labelSubscriptionTitle.Text = "이용 서비스";
            this.labelSubscriptionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSubscription
            // 
            this.labelSubscription.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelSubscription.Location = new System.Drawing.Point(170, 444);
            this.labelSubscription.Name = "labelSubscription";
            this.labelSubscription.Size = new System.Drawing.Size(700, 32);
            this.labelSubscription.TabIndex = 22;
            this.labelSubscription.Text = "";
            this.labelSubscription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVirtualAccountTitle
            // 
            this.labelVirtualAccountTitle.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelVirtualAccountTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelVirtualAccountTitle.Location = new System.Drawing.Point(20, 482);
            this.labelVirtualAccountTitle.Name = "labelVirtualAccountTitle";
            this.labelVirtualAccountTitle.Size = new System.Drawing.Size(150, 32);
            this.labelVirtualAccountTitle.TabIndex = 23;
            this.labelVirtualAccountTitle.Text = "가상 계좌";
            this.labelVirtualAccountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVirtualAccount
            // 
            this.labelVirtualAccount.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.labelVirtualAccount.Location = new System.Drawing.Point(170, 482);
            this.labelVirtualAccount.Name = "labelVirtualAccount";
            this.labelVirtualAccount.Size = new System.Drawing.Size(700, 32);
            this.labelVirtualAccount.TabIndex = 24;
            this.labelVirtualAccount.Text = "";
            this.labelVirtualAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNotice
            // 
            this.labelNotice.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelNotice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelNotice.Location = new System.Drawing.Point(20, 530);
            this.labelNotice.Name = "labelNotice";
            this.labelNotice.Size = new System.Drawing.Size(850, 30);
            this.labelNotice.TabIndex = 25;
            this.labelNotice.Text = "매장 정보 변경은 고객센터로 문의 하십시오.";
            this.labelNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormManagerStoreInformation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.ClientSize = new System.Drawing.Size(900, 580);
            this.Controls.Add(this.labelNotice);
            this.Controls.Add(this.labelVirtualAccount);
            this.Controls.Add(this.labelVirtualAccountTitle);
            this.Controls.Add(this.labelSubscription);
            this.Controls.Add(this.labelSubscriptionTitle);
            this.Controls.Add(this.labelOpenTime);
            this.Controls.Add(this.labelOpenTimeTitle);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.labelAddressTitle);
            this.Controls.Add(this.labelZipCode);
            this.Controls.Add(this.labelZipCodeTitle);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.labelEmailTitle);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.labelPhoneTitle);
            this.Controls.Add(this.labelCategory);
            this.Controls.Add(this.labelCategoryTitle);
            this.Controls.Add(this.labelRegNum);
            this.Controls.Add(this.labelRegNumTitle);
            this.Controls.Add(this.labelCeoName);
            this.Controls.Add(this.labelCeoNameTitle);
            this.Controls.Add(this.labelStoreName);
            this.Controls.Add(this.labelStoreNameTitle);
            this.Controls.Add(this.labelId);
            this.Controls.Add(this.labelIdTitle);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormManagerStoreInformation";
            this.Text = "매장 정보";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelIdTitle;
        private System.Windows.Forms.Label labelId;
        private System.Windows.Forms.Label labelStoreNameTitle;
        private System.Windows.Forms.Label labelStoreName;
        private System.Windows.Forms.Label labelCeoNameTitle;
        private System.Windows.Forms.Label labelCeoName;
        private System.Windows.Forms.Label labelRegNumTitle;
        private System.Windows.Forms.Label labelRegNum;
        private System.Windows.Forms.Label labelCategoryTitle;
        private System.Windows.Forms.Label labelCategory;
        private System.Windows.Forms.Label labelPhoneTitle;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.Label labelEmailTitle;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label labelZipCodeTitle;
        private System.Windows.Forms.Label labelZipCode;
        private System.Windows.Forms.Label labelAddressTitle;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Label labelOpenTimeTitle;
        private System.Windows.Forms.Label labelOpenTime;
        private System.Windows.Forms.Label labelSubscriptionTitle;
        private System.Windows.Forms.Label labelSubscription;
        private System.Windows.Forms.Label labelVirtualAccountTitle;
        private System.Windows.Forms.Label labelVirtualAccount;
        private System.Windows.Forms.Label labelNotice;
    }
}
