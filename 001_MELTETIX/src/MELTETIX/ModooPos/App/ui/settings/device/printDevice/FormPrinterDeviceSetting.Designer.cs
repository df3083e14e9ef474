namespace MELTETIX.ModooPos.App.ui.settings.device.printDevice
{
    partial class FormPrinterDeviceSetting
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
            this.labelPrinterIndex = new System.Windows.Forms.Label();
            this.comboBoxPrinterIndex = new System.Windows.Forms.ComboBox();
            this.labelDisplayName = new System.Windows.Forms.Label();
            this.textBoxDisplayName = new System.Windows.Forms.TextBox();
            this.labelPrinter = new System.Windows.Forms.Label();
            this.comboBoxPrinter = new System.Windows.Forms.ComboBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.labelNetworkServer = new System.Windows.Forms.Label();
            this.textBoxNetworkServer = new System.Windows.Forms.TextBox();
            this.labelNetworkPort = new System.Windows.Forms.Label();
            this.textBoxNetworkPort = new System.Windows.Forms.TextBox();
            this.labelOptions = new System.Windows.Forms.Label();
            this.checkedListBoxOptions = new System.Windows.Forms.CheckedListBox();
            this.buttonTestPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonSave = new MELTETIX.Library.UIControls.control.ColorButton();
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
            this.labelTitle.Text = "프린터 설정";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPrinterIndex
            // 
            this.labelPrinterIndex.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelPrinterIndex.Location = new System.Drawing.Point(20, 64);
            this.labelPrinterIndex.Name = "labelPrinterIndex";
            this.labelPrinterIndex.Size = new System.Drawing.Size(150, 30);
            this.labelPrinterIndex.TabIndex = 1;
            this.labelPrinterIndex.Text = "프린터 번호";
            this.labelPrinterIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxPrinterIndex
            // 
            this.comboBoxPrinterIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrinterIndex.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.comboBoxPrinterIndex.Location = new System.Drawing.Point(170, 64);
            this.comboBoxPrinterIndex.Name = "comboBoxPrinterIndex";
            this.comboBoxPrinterIndex.Size = new System.Drawing.Size(260, 30);
            this.comboBoxPrinterIndex.TabIndex = 2;
            this.comboBoxPrinterIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrinterIndex_SelectedIndexChanged);
            // 
            // labelDisplayName
            // 
            this.labelDisplayName.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelDisplayName.Location = new System.Drawing.Point(20, 108);
            this.labelDisplayName.Name = "labelDisplayName";
            this.labelDisplayName.Size = new System.Drawing.Size(150, 30);
            this.labelDisplayName.TabIndex = 3;
            this.labelDisplayName.Text = "표시 이름";
            this.labelDisplayName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDisplayName
            // 
            this.textBoxDisplayName.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.textBoxDisplayName.Location = new System.Drawing.Point(170, 108);
            this.textBoxDisplayName.MaxLength = 30;
            this.textBoxDisplayName.Name = "textBoxDisplayName";
            this.textBoxDisplayName.Size = new System.Drawing.Size(260, 30);
            this.textBoxDisplayName.TabIndex = 4;
            // 
            // labelPrinter
            // 
            this.labelPrinter.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelPrinter.Location = new System.Drawing.Point(20, 152);
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.Size = new System.Drawing.Size(150, 30);
            this.labelPrinter.TabIndex = 5;
            this.labelPrinter.Text = "프린터";
            this.labelPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxPrinter
            // 
            this.comboBoxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrinter.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.comboBoxPrinter.Location = new System.Drawing.Point(170, 152);
            this.comboBoxPrinter.Name = "comboBoxPrinter";
            this.comboBoxPrinter.Size = new System.Drawing.Size(260, 30);
            this.comboBoxPrinter.TabIndex = 6;
            this.comboBoxPrinter.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrinter_SelectedIndexChanged);
            // 
            // labelPort
            // 
            this.labelPort.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelPort.Location = new System.Drawing.Point(20, 196);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(150, 30);
            this.labelPort.TabIndex = 7;
            this.labelPort.Text = "포트";
            this.labelPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.comboBoxPort.Location = new System.Drawing.Point(170, 196);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(260, 30);
            this.comboBoxPort.TabIndex = 8;
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelBaudRate.Location = new System.Drawing.Point(20, 240);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(150, 30);
            this.labelBaudRate.TabIndex = 9;
            this.labelBaudRate.Text = "통신 속도";
            this.labelBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.comboBoxBaudRate.Location = new System.Drawing.Point(170, 240);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(260, 30);
            this.comboBoxBaudRate.TabIndex = 10;
            // 
            // labelNetworkServer
            // 
            this.labelNetworkServer.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelNetworkServer.Location = new System.Drawing.Point(20, 284);
            this.labelNetworkServer.Name = "labelNetworkServer";
            this.labelNetworkServer.Size = new System.Drawing.Size(150, 30);
            this.labelNetworkServer.TabIndex = 11;
            this.labelNetworkServer.Text = "네트워크 주소";
            this.labelNetworkServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNetworkServer
            // 
            this.textBoxNetworkServer.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.textBoxNetworkServer.Location = new System.Drawing.Point(170, 284);
            this.textBoxNetworkServer.MaxLength = 64;
            this.textBoxNetworkServer.Name = "textBoxNetworkServer";
            this.textBoxNetworkServer.Size = new System.Drawing.Size(260, 30);
            this.textBoxNetworkServer.TabIndex = 12;
            // 
            // labelNetworkPort
            // 
            this.labelNetworkPort.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelNetworkPort.Location = new System.Drawing.Point(20, 328);
            this.labelNetworkPort.Name = "labelNetworkPort";
            this.labelNetworkPort.Size = new System.Drawing.Size(150, 30);
            this.labelNetworkPort.TabIndex = 13;
            this.labelNetworkPort.Text = "네트워크 포트";
            this.labelNetworkPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNetworkPort
            // 
            this.textBoxNetworkPort.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.textBoxNetworkPort.Location = new System.Drawing.Point(170, 328);
            this.textBoxNetworkPort.MaxLength = 5;
            this.textBoxNetworkPort.Name = "textBoxNetworkPort";
            this.textBoxNetworkPort.Size = new System.Drawing.Size(260, 30);
            this.textBoxNetworkPort.TabIndex = 14;
            // 
            // labelOptions
            // 
            this.labelOptions.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelOptions.Location = new System.Drawing.Point(470, 64);
            this.labelOptions.Name = "labelOptions";
            this.labelOptions.Size = new System.Drawing.Size(400, 30);
            this.labelOptions.TabIndex = 15;
            this.labelOptions.Text = "출력물";
            this.labelOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkedListBoxOptions
            // 
            this.checkedListBoxOptions.CheckOnClick = true;
            this.checkedListBoxOptions.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.checkedListBoxOptions.IntegralHeight = false;
            this.checkedListBoxOptions.Location = new System.Drawing.Point(470, 98);
            this.checkedListBoxOptions.Name = "checkedListBoxOptions";
            this.checkedListBoxOptions.Size = new System.Drawing.Size(400, 260);
            this.checkedListBoxOptions.TabIndex = 16;
            // 
            // buttonTestPrint
            // 
            this.buttonTestPrint.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonTestPrint.Location = new System.Drawing.Point(470, 380);
            this.buttonTestPrint.Name = "buttonTestPrint";
            this.buttonTestPrint.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonTestPrint.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonTestPrint.Size = new System.Drawing.Size(190, 56);
            this.buttonTestPrint.TabIndex = 17;
            this.buttonTestPrint.Text = "테스트 인쇄";
            this.buttonTestPrint.UseVisualStyleBackColor = false;
            this.buttonTestPrint.Click += new System.EventHandler(this.buttonTestPrint_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSave.Location = new System.Drawing.Point(680, 380);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonSave.NormalTextColor = System.Drawing.Color.White;
            this.buttonSave.Size = new System.Drawing.Size(190, 56);
            this.buttonSave.TabIndex = 18;
            this.buttonSave.Text = "저장";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // FormPrinterDeviceSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonTestPrint);
            this.Controls.Add(this.checkedListBoxOptions);
            this.Controls.Add(this.labelOptions);
            this.Controls.Add(this.textBoxNetworkPort);
            this.Controls.Add(this.labelNetworkPort);
            this.Controls.Add(this.textBoxNetworkServer);
            this.Controls.Add(this.labelNetworkServer);
            this.Controls.Add(this.comboBoxBaudRate);
            this.Controls.Add(this.labelBaudRate);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.comboBoxPrinter);
            this.Controls.Add(this.labelPrinter);
            this.Controls.Add(this.textBoxDisplayName);
            this.Controls.Add(this.labelDisplayName);
            this.Controls.Add(this.comboBoxPrinterIndex);
            this.Controls.Add(this.labelPrinterIndex);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPrinterDeviceSetting";
            this.Text = "프린터 설정";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPrinterIndex;
        private System.Windows.Forms.ComboBox comboBoxPrinterIndex;
        private System.Windows.Forms.Label labelDisplayName;
        private System.Windows.Forms.TextBox textBoxDisplayName;
        private System.Windows.Forms.Label labelPrinter;
        private System.Windows.Forms.ComboBox comboBoxPrinter;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Label labelBaudRate;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.Label labelNetworkServer;
        private System.Windows.Forms.TextBox textBoxNetworkServer;
        private System.Windows.Forms.Label labelNetworkPort;
        private System.Windows.Forms.TextBox textBoxNetworkPort;
        private System.Windows.Forms.Label labelOptions;
        private System.Windows.Forms.CheckedListBox checkedListBoxOptions;
        private MELTETIX.Library.UIControls.control.ColorButton buttonTestPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonSave;
    }
}
