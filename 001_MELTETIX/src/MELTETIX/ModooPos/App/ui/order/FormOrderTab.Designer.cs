namespace MELTETIX.ModooPos.App.ui.order
{
    partial class FormOrderTab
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
            this.panelTabs = new System.Windows.Forms.Panel();
            this.flowLayoutPanelTabs = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonNewOrder = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonHome = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTabs
            // 
            this.panelTabs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.panelTabs.Controls.Add(this.flowLayoutPanelTabs);
            this.panelTabs.Controls.Add(this.buttonNewOrder);
            this.panelTabs.Controls.Add(this.buttonHome);
            this.panelTabs.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabs.Location = new System.Drawing.Point(0, 0);
            this.panelTabs.Name = "panelTabs";
            this.panelTabs.Padding = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelTabs.Size = new System.Drawing.Size(1024, 56);
            this.panelTabs.TabIndex = 0;
            // 
            // flowLayoutPanelTabs
            // 
            this.flowLayoutPanelTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelTabs.Location = new System.Drawing.Point(4, 6);
            this.flowLayoutPanelTabs.Name = "flowLayoutPanelTabs";
            this.flowLayoutPanelTabs.Size = new System.Drawing.Size(776, 44);
            this.flowLayoutPanelTabs.TabIndex = 0;
            this.flowLayoutPanelTabs.WrapContents = false;
            // 
            // buttonNewOrder
            // 
            this.buttonNewOrder.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonNewOrder.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonNewOrder.Location = new System.Drawing.Point(780, 6);
            this.buttonNewOrder.Name = "buttonNewOrder";
            this.buttonNewOrder.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(183)))), ((int)(((byte)(7)))));
            this.buttonNewOrder.NormalTextColor = System.Drawing.Color.White;
            this.buttonNewOrder.Size = new System.Drawing.Size(120, 44);
            this.buttonNewOrder.TabIndex = 1;
            this.buttonNewOrder.TabStop = false;
            this.buttonNewOrder.Text = "+ 새 주문";
            this.buttonNewOrder.UseVisualStyleBackColor = false;
            this.buttonNewOrder.Visible = false;
            // 
            // buttonHome
            // 
            this.buttonHome.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonHome.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonHome.Location = new System.Drawing.Point(900, 6);
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonHome.NormalTextColor = System.Drawing.Color.White;
            this.buttonHome.Size = new System.Drawing.Size(120, 44);
            this.buttonHome.TabIndex = 2;
            this.buttonHome.TabStop = false;
            this.buttonHome.Text = "주문목록";
            this.buttonHome.UseVisualStyleBackColor = false;
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            // 
            // panelContent
            // 
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 56);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1024, 682);
            this.panelContent.TabIndex = 1;
            // 
            // FormOrderTab
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelTabs);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderTab";
            this.Text = "FormOrderTab";
            this.panelTabs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTabs;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTabs;
        protected MELTETIX.Library.UIControls.control.ColorButton buttonNewOrder;
        private MELTETIX.Library.UIControls.control.ColorButton buttonHome;
        private System.Windows.Forms.Panel panelContent;
    }
}
