/*
 * Shows deposit and withdrawal entries for a date range on a borderless WinForms screen, ten rows
 * per page, along with the account to deposit into. On load it fills the bank label and runs a
 * lookup. A lookup fetches the total count first, builds mPageInfo from that count, then fetches
 * page 1 and passes the reply to fillData, which rebuilds the list and the in, out and total
 * labels. The page buttons step mPageInfo and refetch with the dates saved by the last lookup, so
 * they do nothing until a lookup has set mPageInfo and mResponse.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DeliveryAgency
{
    public class FormDeliveryAgencyBoardDeposit : Form, DeliveryAgencyBoardBase
    {
        /// <summary>
        /// Matches the three-argument fillData so that fillData can call itself again through
        /// Invoke.
        /// </summary>
        delegate int fillDataDelegate2(DeliveryAgency.Model.ResponseBase responseBase, int totalCount, int pagePerItem);
        /// <summary>
        /// Rows requested per page, also the page size given to PageInfo.
        /// </summary>
        private const int PAGE_PER_COUNT = 10;

        /// <summary>
        /// The range strings built by buttonLookup_Click; the page buttons reuse them, so paging
        /// stays in the looked-up range even if the pickers have changed since.
        /// </summary>
        string mStartDate;
        string mEndDate;

        /// <summary>
        /// Null until the first lookup, and rebuilt on every lookup.
        /// </summary>
        PageInfo mPageInfo;
        /// <summary>
        /// The last list reply; null when getList caught an exception.
        /// </summary>
        DeliveryAgency.Model.ResponseBase mResponse;
        /// <summary>
        /// The total from getCount, which may be one of its negative codes.
        /// </summary>
        int mCount;

        private IContainer components;
        private Panel panelListHeader;
        private Label label19;
        private Label label1;
        private Label label20;
        private Label label22;
        private Label label3;
        private DateTimePicker dateTimePickerEnd;
        private DateTimePicker dateTimePickerStart;
        private Label label2;
        private Button buttonLookup;
        private Label labelPage;
        private Button buttonPageDown;
        private Button buttonPageUp;
        private ListView listViewBoard;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Label labelCount;
        private ImageList imageListDummy;
        private Label label4;
        private Label labelInCount;
        private Label labelOutCount;
        private Label label7;
        private Label label8;
        private Label labelBankInformation;
        private Label label10;

        public FormDeliveryAgencyBoardDeposit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the total count, or a negative code: -98 when the manager gives no result, the
        /// API's own negative result, or -99 when an exception is thrown.
        /// </summary>
        public int getCount(string store, string agencyId, string start, string end)
        {
            try
            {
                int totalCount;
                DeliveryAgency.Model.ApiResult ret = GlobalValue.DeliveryAgencyManager.account_depositListCount(store, agencyId, start, end, out totalCount);
                if (ret == null)
                {
                    return -98;
                }

                if (ret.result < 0)
                {
                    return ret.result;
                }

                return totalCount;
            }
            catch (Exception ex)
            {
                return -99;
            }
        }

        /// <summary>
        /// Returns whatever came back through the out parameter, without checking ret; it returns
        /// null only when an exception is caught.
        /// </summary>
        public DeliveryAgency.Model.ResponseBase getList(string store, string agencyId, string start, string end, int page, int countPerPage)
        {
            try
            {
                DeliveryAgency.Model.ResponseDepositList responseValue;
                DeliveryAgency.Model.ApiResult ret = GlobalValue.DeliveryAgencyManager.account_depositList(store, agencyId, start, end, page, countPerPage,out responseValue);
                return responseValue;
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Returns 0 and changes nothing; buttonLookup_Click calls it after the three-argument
        /// fill, so that call has no visible effect.
        /// </summary>
        public int fillData(DeliveryAgency.Model.ResponseBase responseBase)
        {
            return 0;
        }

        public int fillData(DeliveryAgency.Model.ResponseBase responseBase, int totalCount, int pagePerItem)
        {
            try
            {
                // Called from a non-UI thread, it runs again on the UI thread and passes back that
                // run's result.
                if (InvokeRequired)
                {
                    int ret = (int)Invoke(new fillDataDelegate2(fillData), new object[] { responseBase, totalCount, pagePerItem});
                    return ret;
                }

                DeliveryAgency.Model.ResponseDepositList response = responseBase as DeliveryAgency.Model.ResponseDepositList;

                // A null reply, or one of another type, leaves the list and labels as they were,
                // and 0 is still returned.
                if (response != null)
                {
                    listViewBoard.Items.Clear();

                    if (response.deposit != null)
                    {
                        // Reached only before any lookup; the page is then sized from this reply's
                        // row count, not from the total.
                        if (mPageInfo == null)
                        {
                            mPageInfo = new PageInfo(response.deposit.Count, pagePerItem);
                        }
                        else
                        {
                            // buttonLookup_Click builds mPageInfo from the total count first, so
                            // this keeps the total that GetTotalPages works from at that count
                            // after every fill.
                            mPageInfo.mItemCnt = totalCount;
                        }
                        
                        // Holds off redrawing until every row is added.
                        listViewBoard.BeginUpdate();
                        foreach (DeliveryAgencyDepositInformation data in response.deposit)
                        {
                            //일시, 입출, 금액, 적요
                            ListViewItem item = new ListViewItem(data.time);

                            ListViewItem.ListViewSubItem inOut = new ListViewItem.ListViewSubItem(item, CommonCode.getDisplayDepositInOut(data.status));
                            item.SubItems.Add(inOut);

                            // "###,0" groups digits and keeps a zero: 1234567 becomes "1,234,567",
                            // and 0 becomes "0".
                            ListViewItem.ListViewSubItem amount = new ListViewItem.ListViewSubItem(item, data.amount.ToString("###,0"));
                            item.SubItems.Add(amount);

                            ListViewItem.ListViewSubItem description = new ListViewItem.ListViewSubItem(item, data.description);
                            item.SubItems.Add(description);

                            item.Tag = data;
                            listViewBoard.Items.Add(item);
                        }
                        listViewBoard.EndUpdate();
                    }

                    // Status is matched without regard to case, and only the rows of this page are
                    // counted, while labelCount shows the total for the whole range.
                    int inCount = response.deposit.Count(d => string.Compare(d.status, "in", true) == 0);
                    int outCount = response.deposit.Count(d => string.Compare(d.status, "out", true) == 0);

                    labelInCount.Text = inCount.ToString("###,0") + " 건";
                    labelOutCount.Text = outCount.ToString("###,0") + " 건";
                    labelCount.Text = totalCount.ToString("###,0") + " 건";
                    labelPage.Text = string.Format("{0} / {1}", mPageInfo.mCurPage, mPageInfo.GetTotalPages());
                }

                return 0;
            }
            catch (Exception ex)
            {
                return -99;
            }
        }

        /// <summary>
        /// Both pickers are set to today, so the first lookup covers only the current day. The
        /// account label shows a fallback text when no finance data comes back, and an error text
        /// when the call throws.
        /// </summary>
        public void initialize()
        {
            DateTime now = DateTime.Now;
            dateTimePickerEnd.Value = now;
            dateTimePickerStart.Value = now;

            try
            {
                DeliveryAgencyFinance financeData;
                DeliveryAgency.Model.ApiResult response = GlobalValue.DeliveryAgencyManager.deliveryAgency_finance<DeliveryAgencyFinance>(GlobalValue.LoginID,
                    Settings.DefaultDeliveryAgencyID,
                    GlobalValue.ProfileData.user_store_reg_num,
                    out financeData);

                labelBankInformation.Text = financeData == null ? "계좌 정보를 가져올 수 없습니다." :
                                            "은행명 : " + financeData.bankName + ", 계좌번호 : " + financeData.bankAccount + ", 예금주 : " + financeData.bankAccountHolder;
            }
            catch(Exception )
            {
                labelBankInformation.Text = "계좌 정보 오류";
            }
        }

        /// <summary> Load </summary>
        private void FormDeliveryAgencyBoardDeposit_Load(object sender, EventArgs e)
        {
            // initialize must run first so that the pickers hold today before the lookup reads
            // them.
            initialize();

            buttonLookup_Click(null, null);
        }

        /// <summary> 조회 버튼 클릭 </summary>
        private void buttonLookup_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime dtStart = dateTimePickerStart.Value;
                DateTime dtEnd = dateTimePickerEnd.Value;
                // The time part of each picker is dropped: a start and end on the same day give
                // "yyyy-MM-dd 00:00:00" to "yyyy-MM-dd 23:59:59", which takes in the whole day.
                mStartDate = dtStart.ToString("yyyy-MM-dd") + " 00:00:00";
                mEndDate = dtEnd.ToString("yyyy-MM-dd") + " 23:59:59";

                mCount = getCount(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, mStartDate, mEndDate);
                // A fresh PageInfo for every lookup, built from the new total.
                mPageInfo = new PageInfo(mCount, PAGE_PER_COUNT);

                // A lookup always asks for the first page.
                mResponse = getList(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, mStartDate, mEndDate, 1, PAGE_PER_COUNT);
                fillData(mResponse, mCount, PAGE_PER_COUNT);

                fillData(mResponse);

            }
            catch (Exception ex)
            {
            }
        }

        private void buttonPageUp_Click(object sender, EventArgs e)
        {
            // Paging needs a lookup that has set both the paging state and a reply.
            if (mPageInfo == null || mResponse == null)
            {
                return;
            }

            // The list is fetched again for whatever mCurPage is after this step, even if the step
            // did not change it.
            mPageInfo.PagePrev();

            Cursor.Current = Cursors.WaitCursor;

            // The page argument is the page number, as the reply's page and totalPage are: page 3
            // asks for the third page. The first lookup asks for page 1.
            int page = mPageInfo.mCurPage;

            mResponse = getList(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, mStartDate, mEndDate, page, PAGE_PER_COUNT);
            fillData(mResponse, mCount, PAGE_PER_COUNT);

            Cursor.Current = Cursors.Default;
        }

        private void buttonPageDown_Click(object sender, EventArgs e)
        {
            if (mPageInfo == null || mResponse == null)
            {
                return;
            }

            // Same flow as the up button, stepping forward instead.
            mPageInfo.PageNext();

            Cursor.Current = Cursors.WaitCursor;

            int page = mPageInfo.mCurPage;

            mResponse = getList(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, mStartDate, mEndDate, page, PAGE_PER_COUNT);
            fillData(mResponse, mCount, PAGE_PER_COUNT);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// components owns imageListDummy, so it is disposed here along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list's own header is hidden, so panelListHeader draws the column titles above it.
        /// Its four columns take time, in/out, amount and note, in that order. The 1×40
        /// imageListDummy set as SmallImageList makes each row 40 pixels tall. The Load and Click
        /// handlers are wired here as well.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            panelListHeader = new Panel();
            label19 = new Label();
            label1 = new Label();
            label20 = new Label();
            label22 = new Label();
            label3 = new Label();
            dateTimePickerEnd = new DateTimePicker();
            dateTimePickerStart = new DateTimePicker();
            label2 = new Label();
            buttonLookup = new Button();
            labelPage = new Label();
            buttonPageDown = new Button();
            buttonPageUp = new Button();
            listViewBoard = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            imageListDummy = new ImageList(components);
            labelCount = new Label();
            label4 = new Label();
            labelInCount = new Label();
            labelOutCount = new Label();
            label7 = new Label();
            label8 = new Label();
            labelBankInformation = new Label();
            label10 = new Label();
            panelListHeader.SuspendLayout();
            SuspendLayout();
            // panelListHeader
            panelListHeader.BackColor = Color.FromArgb(86, 127, 162);
            panelListHeader.Controls.Add(label19);
            panelListHeader.Controls.Add(label1);
            panelListHeader.Controls.Add(label20);
            panelListHeader.Controls.Add(label22);
            panelListHeader.Location = new Point(6, 122);
            panelListHeader.Name = "panelListHeader";
            panelListHeader.Size = new Size(914, 37);
            panelListHeader.TabIndex = 166;
            // label19
            label19.AutoSize = true;
            label19.Font = new Font("NanumBarunGothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            label19.ForeColor = Color.White;
            label19.Location = new Point(361, 11);
            label19.Name = "label19";
            label19.Size = new Size(31, 15);
            label19.TabIndex = 0;
            label19.Text = "금액";
            // label1
            label1.AutoSize = true;
            label1.Font = new Font("NanumBarunGothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            label1.ForeColor = Color.White;
            label1.Location = new Point(62, 11);
            label1.Name = "label1";
            label1.Size = new Size(31, 15);
            label1.TabIndex = 0;
            label1.Text = "일시";
            // label20
            label20.AutoSize = true;
            label20.Font = new Font("NanumBarunGothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            label20.ForeColor = Color.White;
            label20.Location = new Point(190, 11);
            label20.Name = "label20";
            label20.Size = new Size(31, 15);
            label20.TabIndex = 0;
            label20.Text = "입출";
            // label22
            label22.AutoSize = true;
            label22.Font = new Font("NanumBarunGothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            label22.ForeColor = Color.White;
            label22.Location = new Point(711, 11);
            label22.Name = "label22";
            label22.Size = new Size(31, 15);
            label22.TabIndex = 0;
            label22.Text = "적요";
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(190, 85);
            label3.Name = "label3";
            label3.Size = new Size(20, 19);
            label3.TabIndex = 170;
            label3.Text = "~";
            // dateTimePickerEnd
            dateTimePickerEnd.Format = DateTimePickerFormat.Short;
            dateTimePickerEnd.Location = new Point(216, 81);
            dateTimePickerEnd.Name = "dateTimePickerEnd";
            dateTimePickerEnd.Size = new Size(116, 26);
            dateTimePickerEnd.TabIndex = 169;
            // dateTimePickerStart
            dateTimePickerStart.Format = DateTimePickerFormat.Short;
            dateTimePickerStart.Location = new Point(68, 81);
            dateTimePickerStart.Name = "dateTimePickerStart";
            dateTimePickerStart.Size = new Size(116, 26);
            dateTimePickerStart.TabIndex = 168;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(12, 87);
            label2.Name = "label2";
            label2.Size = new Size(50, 19);
            label2.TabIndex = 167;
            label2.Text = "기간 : ";
            // buttonLookup
            buttonLookup.Location = new Point(348, 76);
            buttonLookup.Name = "buttonLookup";
            buttonLookup.Size = new Size(116, 35);
            buttonLookup.TabIndex = 161;
            buttonLookup.Text = "조회";
            buttonLookup.UseVisualStyleBackColor = true;
            buttonLookup.Click += new EventHandler(buttonLookup_Click);
            // labelPage
            labelPage.AutoSize = true;
            labelPage.Font = new Font("NanumBarunGothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            labelPage.Location = new Point(453, 583);
            labelPage.Name = "labelPage";
            labelPage.Size = new Size(39, 17);
            labelPage.TabIndex = 165;
            labelPage.Text = "0 / 0";
            // buttonPageDown
            buttonPageDown.Font = new Font("NanumBarunGothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            buttonPageDown.Location = new Point(920, 367);
            buttonPageDown.Name = "buttonPageDown";
            buttonPageDown.Size = new Size(53, 78);
            buttonPageDown.TabIndex = 164;
            buttonPageDown.Text = "▽";
            buttonPageDown.UseVisualStyleBackColor = true;
            buttonPageDown.Click += new EventHandler(buttonPageDown_Click);
            // buttonPageUp
            buttonPageUp.Font = new Font("NanumBarunGothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            buttonPageUp.Location = new Point(920, 283);
            buttonPageUp.Name = "buttonPageUp";
            buttonPageUp.Size = new Size(53, 78);
            buttonPageUp.TabIndex = 163;
            buttonPageUp.Text = "△";
            buttonPageUp.UseVisualStyleBackColor = true;
            buttonPageUp.Click += new EventHandler(buttonPageUp_Click);
            // listViewBoard
            listViewBoard.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4 });
            listViewBoard.Font = new Font("NanumBarunGothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            listViewBoard.FullRowSelect = true;
            listViewBoard.GridLines = true;
            listViewBoard.HeaderStyle = ColumnHeaderStyle.None;
            listViewBoard.HideSelection = false;
            listViewBoard.Location = new Point(6, 159);
            listViewBoard.MultiSelect = false;
            listViewBoard.Name = "listViewBoard";
            listViewBoard.Size = new Size(914, 413);
            listViewBoard.SmallImageList = imageListDummy;
            listViewBoard.TabIndex = 162;
            listViewBoard.UseCompatibleStateImageBehavior = false;
            listViewBoard.View = View.Details;
            // columnHeader1
            columnHeader1.Width = 150;
            // columnHeader2
            columnHeader2.TextAlign = HorizontalAlignment.Center;
            columnHeader2.Width = 110;
            // columnHeader3
            columnHeader3.TextAlign = HorizontalAlignment.Right;
            columnHeader3.Width = 250;
            // columnHeader4
            columnHeader4.Width = 400;
            // imageListDummy
            imageListDummy.ColorDepth = ColorDepth.Depth8Bit;
            imageListDummy.ImageSize = new Size(1, 40);
            imageListDummy.TransparentColor = Color.Transparent;
            // labelCount
            labelCount.Location = new Point(839, 97);
            labelCount.Name = "labelCount";
            labelCount.Size = new Size(81, 22);
            labelCount.TabIndex = 173;
            labelCount.Text = "0 건";
            labelCount.TextAlign = ContentAlignment.MiddleRight;
            // label4
            label4.AutoSize = true;
            label4.Location = new Point(594, 77);
            label4.Name = "label4";
            label4.Size = new Size(50, 19);
            label4.TabIndex = 174;
            label4.Text = "입금 : ";
            // labelInCount
            labelInCount.Location = new Point(644, 75);
            labelInCount.Name = "labelInCount";
            labelInCount.Size = new Size(81, 22);
            labelInCount.TabIndex = 175;
            labelInCount.Text = "0 건";
            labelInCount.TextAlign = ContentAlignment.MiddleRight;
            // labelOutCount
            labelOutCount.Location = new Point(644, 97);
            labelOutCount.Name = "labelOutCount";
            labelOutCount.Size = new Size(81, 22);
            labelOutCount.TabIndex = 177;
            labelOutCount.Text = "0 건";
            labelOutCount.TextAlign = ContentAlignment.MiddleRight;
            // label7
            label7.AutoSize = true;
            label7.Location = new Point(594, 99);
            label7.Name = "label7";
            label7.Size = new Size(50, 19);
            label7.TabIndex = 176;
            label7.Text = "출금 : ";
            // label8
            label8.AutoSize = true;
            label8.Location = new Point(783, 99);
            label8.Name = "label8";
            label8.Size = new Size(50, 19);
            label8.TabIndex = 178;
            label8.Text = "전체 : ";
            // labelBankInformation
            labelBankInformation.AutoSize = true;
            labelBankInformation.ForeColor = Color.MediumBlue;
            labelBankInformation.Location = new Point(12, 43);
            labelBankInformation.Name = "labelBankInformation";
            labelBankInformation.Size = new Size(78, 19);
            labelBankInformation.TabIndex = 181;
            labelBankInformation.Text = "계좌번호 : ";
            // label10
            label10.AutoSize = true;
            label10.Location = new Point(12, 19);
            label10.Name = "label10";
            label10.Size = new Size(147, 19);
            label10.TabIndex = 179;
            label10.Text = "예치금 입금 계좌 정보";
            // FormDeliveryAgencyBoardDeposit
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(976, 603);
            Controls.Add(labelBankInformation);
            Controls.Add(label10);
            Controls.Add(label8);
            Controls.Add(labelOutCount);
            Controls.Add(label7);
            Controls.Add(labelInCount);
            Controls.Add(label4);
            Controls.Add(labelCount);
            Controls.Add(panelListHeader);
            Controls.Add(label3);
            Controls.Add(dateTimePickerEnd);
            Controls.Add(dateTimePickerStart);
            Controls.Add(label2);
            Controls.Add(buttonLookup);
            Controls.Add(labelPage);
            Controls.Add(buttonPageDown);
            Controls.Add(buttonPageUp);
            Controls.Add(listViewBoard);
            Font = new Font("NanumBarunGothic", 12F);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormDeliveryAgencyDeposit";
            Text = "FormDeliveryAgencyDelivery";
            Load += new EventHandler(FormDeliveryAgencyBoardDeposit_Load);
            panelListHeader.ResumeLayout(false);
            panelListHeader.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
