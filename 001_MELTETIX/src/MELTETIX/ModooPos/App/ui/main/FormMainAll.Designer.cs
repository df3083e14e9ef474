namespace MELTETIX.ModooPos.App.ui.main
{
    partial class FormMainAll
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
            this.components = new System.ComponentModel.Container();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.buttonFilterAll = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.buttonFilterInProgress = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.buttonFilterDone = new MELTETIX.Library.UIControls.control.ImageTextButton();
            this.listViewOrder = new System.Windows.Forms.ListView();
            this.columnHeaderOrderNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTarget = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPayment = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.imageListRowHeight = new System.Windows.Forms.ImageList(this.components);
            this.panelPage = new System.Windows.Forms.Panel();
            this.buttonPageUp = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelPage = new System.Windows.Forms.Label();
            this.buttonPageDown = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelHeader.SuspendLayout();
            this.panelPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.panelHeader.Controls.Add(this.buttonFilterDone);
            this.panelHeader.Controls.Add(this.buttonFilterInProgress);
            this.panelHeader.Controls.Add(this.buttonFilterAll);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(900, 36);
            this.panelHeader.TabIndex = 0;
            // 
            // buttonFilterAll
            // 
            this.buttonFilterAll.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F);
            this.buttonFilterAll.ForeColor = System.Drawing.Color.White;
            this.buttonFilterAll.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonFilterAll.Location = new System.Drawing.Point(0, 0);
            this.buttonFilterAll.Name = "buttonFilterAll";
            this.buttonFilterAll.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonFilterAll.Size = new System.Drawing.Size(130, 36);
            this.buttonFilterAll.TabIndex = 0;
            this.buttonFilterAll.Text = "전체 : 0";
            this.buttonFilterAll.UseVisualStyleBackColor = true;
            this.buttonFilterAll.Click += new System.EventHandler(this.buttonFilterAll_Click);
            // 
            // buttonFilterInProgress
            // 
            this.buttonFilterInProgress.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F);
            this.buttonFilterInProgress.ForeColor = System.Drawing.Color.White;
            this.buttonFilterInProgress.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonFilterInProgress.Location = new System.Drawing.Point(130, 0);
            this.buttonFilterInProgress.Name = "buttonFilterInProgress";
            this.buttonFilterInProgress.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonFilterInProgress.Size = new System.Drawing.Size(130, 36);
            this.buttonFilterInProgress.TabIndex = 1;
            this.buttonFilterInProgress.Text = "진행중 : 0";
            this.buttonFilterInProgress.UseVisualStyleBackColor = true;
            this.buttonFilterInProgress.Click += new System.EventHandler(this.buttonFilterInProgress_Click);
            // 
            // buttonFilterDone
            // 
            this.buttonFilterDone.Font = new System.Drawing.Font("NanumBarunGothic", 11.25F);
            this.buttonFilterDone.ForeColor = System.Drawing.Color.White;
            this.buttonFilterDone.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonFilterDone.Location = new System.Drawing.Point(260, 0);
            this.buttonFilterDone.Name = "buttonFilterDone";
            this.buttonFilterDone.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonFilterDone.Size = new System.Drawing.Size(130, 36);
            this.buttonFilterDone.TabIndex = 2;
            this.buttonFilterDone.Text = "완료 : 0";
            this.buttonFilterDone.UseVisualStyleBackColor = true;
            this.buttonFilterDone.Click += new System.EventHandler(this.buttonFilterDone_Click);
            // 
            // listViewOrder
            // 
            this.listViewOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderOrderNo,
            this.columnHeaderType,
            this.columnHeaderTime,
            this.columnHeaderTarget,
            this.columnHeaderPayment,
            this.columnHeaderStatus});
            this.listViewOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewOrder.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.listViewOrder.FullRowSelect = true;
            this.listViewOrder.HideSelection = false;
            this.listViewOrder.Location = new System.Drawing.Point(0, 36);
            this.listViewOrder.MultiSelect = false;
            this.listViewOrder.Name = "listViewOrder";
            this.listViewOrder.Size = new System.Drawing.Size(858, 564);
            this.listViewOrder.SmallImageList = this.imageListRowHeight;
            this.listViewOrder.TabIndex = 1;
            this.listViewOrder.UseCompatibleStateImageBehavior = false;
            this.listViewOrder.View = System.Windows.Forms.View.Details;
            this.listViewOrder.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewOrder_MouseDoubleClick);
            // 
            // columnHeaderOrderNo
            // 
            this.columnHeaderOrderNo.Text = "주문번호";
            this.columnHeaderOrderNo.Width = 150;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "구분";
            this.columnHeaderType.Width = 90;
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "주문시간";
            this.columnHeaderTime.Width = 130;
            // 
            // columnHeaderTarget
            // 
            this.columnHeaderTarget.Text = "연락처/테이블";
            this.columnHeaderTarget.Width = 200;
            // 
            // columnHeaderPayment
            // 
            this.columnHeaderPayment.Text = "금액";
            this.columnHeaderPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderPayment.Width = 120;
            // 
            // columnHeaderStatus
            // 
            this.columnHeaderStatus.Text = "상태";
            this.columnHeaderStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderStatus.Width = 120;
            // 
            // imageListRowHeight
            // 
            this.imageListRowHeight.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListRowHeight.ImageSize = new System.Drawing.Size(1, 40);
            this.imageListRowHeight.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelPage
            // 
            this.panelPage.Controls.Add(this.buttonPageDown);
            this.panelPage.Controls.Add(this.labelPage);
            this.panelPage.Controls.Add(this.buttonPageUp);
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPage.Location = new System.Drawing.Point(858, 36);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(42, 564);
            this.panelPage.TabIndex = 2;
            // 
            // buttonPageUp
            // 
            this.buttonPageUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPageUp.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonPageUp.Location = new System.Drawing.Point(0, 0);
            this.buttonPageUp.Name = "buttonPageUp";
            this.buttonPageUp.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(219)))), ((int)(((byte)(227)))));
            this.buttonPageUp.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonPageUp.Size = new System.Drawing.Size(42, 120);
            this.buttonPageUp.TabIndex = 0;
            this.buttonPageUp.TabStop = false;
            this.buttonPageUp.Text = "▲";
            this.buttonPageUp.UseVisualStyleBackColor = false;
            this.buttonPageUp.Click += new System.EventHandler(this.buttonPageUp_Click);
            // 
            // labelPage
            // 
            this.labelPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPage.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.labelPage.Location = new System.Drawing.Point(0, 120);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(42, 324);
            this.labelPage.TabIndex = 1;
            this.labelPage.Text = "0/0";
            this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonPageDown
            // 
            this.buttonPageDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPageDown.Font = new System.Drawing.Font("NanumBarunGothic", 15.75F);
            this.buttonPageDown.Location = new System.Drawing.Point(0, 444);
            this.buttonPageDown.Name = "buttonPageDown";
            this.buttonPageDown.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(219)))), ((int)(((byte)(227)))));
            this.buttonPageDown.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonPageDown.Size = new System.Drawing.Size(42, 120);
            this.buttonPageDown.TabIndex = 2;
            this.buttonPageDown.TabStop = false;
            this.buttonPageDown.Text = "▼";
            this.buttonPageDown.UseVisualStyleBackColor = false;
            this.buttonPageDown.Click += new System.EventHandler(this.buttonPageDown_Click);
            // 
            // FormMainAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.listViewOrder);
            this.Controls.Add(this.panelPage);
            this.Controls.Add(this.panelHeader);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMainAll";
            this.Text = "FormMainAll";
            this.Load += new System.EventHandler(this.FormMainAll_Load);
            this.Resize += new System.EventHandler(this.FormMainAll_Resize);
            this.panelHeader.ResumeLayout(false);
            this.panelPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelHeader;
        private MELTETIX.Library.UIControls.control.ImageTextButton buttonFilterAll;
        private MELTETIX.Library.UIControls.control.ImageTextButton buttonFilterInProgress;
        private MELTETIX.Library.UIControls.control.ImageTextButton buttonFilterDone;
        private System.Windows.Forms.ListView listViewOrder;
        private System.Windows.Forms.ColumnHeader columnHeaderOrderNo;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;
        private System.Windows.Forms.ColumnHeader columnHeaderTarget;
        private System.Windows.Forms.ColumnHeader columnHeaderPayment;
        private System.Windows.Forms.ColumnHeader columnHeaderStatus;
        private System.Windows.Forms.ImageList imageListRowHeight;
        private System.Windows.Forms.Panel panelPage;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPageUp;
        private System.Windows.Forms.Label labelPage;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPageDown;
    }
}
