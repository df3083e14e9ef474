/*
 * Shows a titled sales list with count and amount columns and a totals bar beneath it. Setting
 * Items or TotalItem, calling setData, and the Load event all lead to fillData, which rebuilds
 * every row from the current items and total. The constructor that takes data only stores it, so
 * those rows appear when Load calls fillData. The list is owner-drawn: the draw handlers paint
 * headers and cells, and column widths cannot be changed by dragging.
 */
using MELTETIX.Library.UIControls.common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.control
{
    public class SalesDtailList : UserControl
    {
        /// <summary>
        /// A null list is allowed and simply produces no rows.
        /// </summary>
        private List<SalesDtailListItem> _items;
        private SalesDtailListItem _totalItem;
        private string _title = string.Empty;
        private Color _seperateColor = Color.FromArgb(-15854273);
        private Color _subItemColor = Color.FromArgb(-9734770);

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListView listViewSales;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader0;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelCountSum;
        private System.Windows.Forms.Label labelTotalTitle;

        [Category("Appearance")]
        [Description("title")]
        [DefaultValue("")]
        [Browsable(true)]
        public virtual string Title
        {
            get { return _title; }
            set { _title = value; this.labelTitle.Text = value; }
        }

        [Category("Data")]
        [Description("items")]
        [DefaultValue("")]
        [Browsable(true)]
        public virtual List<SalesDtailListItem> Items
        {
            get { return _items; }
            // Assigning a new list rebuilds the rows right away. Changes made inside the same list
            // object show up only on the next fillData.
            set { _items = value; fillData(); }
        }

        [Category("Data")]
        [Description("total item")]
        [DefaultValue("")]
        [Browsable(true)]
        public virtual SalesDtailListItem TotalItem
        {
            get { return _totalItem; }
            set { _totalItem = value; fillData(); }
        }

        [Category("Colors")]
        [Description("seperate color")]
        [DefaultValue(-15854273)]
        [Browsable(true)]
        public virtual Color SeperateColor
        {
            get { return _seperateColor; }
            set
            {
                _seperateColor = value; ;
                this.Invalidate();
            }
        }

        [Category("Colors")]
        [Description("sub item color")]
        [DefaultValue(-9734770)]
        [Browsable(true)]
        public virtual Color SubItemColor
        {
            get { return _subItemColor; }
            set
            {
                _subItemColor = value; ;
                this.Invalidate();
            }
        }

        public SalesDtailList()
        {
            _items = null;
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the data; the rows are built later, when Load fires.
        /// </summary>
        public SalesDtailList(List<SalesDtailListItem> items, SalesDtailListItem totalItem)
        {
            _items = items;
            _totalItem = totalItem;

            InitializeComponent();
        }

        public void setData(List<SalesDtailListItem> items, SalesDtailListItem totalItem)
        {
            _items = items;
            _totalItem = totalItem;
            fillData();
        }

        /// <summary>
        /// The totals are reset to "0" first, so a missing total shows zero. The ListView holds
        /// four cells per row: an empty first cell for the zero-width columnHeader0, then title,
        /// count and amount. For example, depth 1 with title "Card" shows " └ Card" in
        /// SubItemColor. A seperate row shows only its title, in SeperateColor, with blank count
        /// and amount.
        /// </summary>
        private void fillData()
        {
            this.labelCountSum.Text = "0";
            this.labelAmount.Text = "0";

            this.listViewSales.BeginUpdate();
            try
            {
                this.listViewSales.Items.Clear();

                _items?.ForEach(o =>
                {
                    // Tag keeps the source item so a row can be traced back to its data.
                    ListViewItem lv = new ListViewItem(string.Empty) { Tag = o };
                    lv.SubItems.Add(
                        new ListViewItem.ListViewSubItem(lv, (o.depth > 0 ? " └ " : string.Empty) + o.title)
                        {
                            ForeColor = (o.seperate ? _seperateColor : (o.depth > 0 ? _subItemColor : lv.ForeColor))
                        });
                    // "#,##0" adds thousands separators and drops decimals, so 1234567 shows as
                    // "1,234,567".
                    lv.SubItems.Add(new ListViewItem.ListViewSubItem(lv, (o.seperate ? string.Empty : o.count.ToString("#,##0"))) { ForeColor = (o.depth > 0 ? _subItemColor : lv.ForeColor) });
                    lv.SubItems.Add(new ListViewItem.ListViewSubItem(lv, (o.seperate ? string.Empty : o.amount.ToString("#,##0"))) { ForeColor = (o.depth > 0 ? _subItemColor : lv.ForeColor) });

                    this.listViewSales.Items.Add(lv);
                });

                // If _totalItem is null, the null-conditional yields null and ?? turns it into
                // "0".
                this.labelCountSum.Text = _totalItem?.count.ToString("#,##0") ?? "0";
                this.labelAmount.Text = _totalItem?.amount.ToString("#,##0") ?? "0";
            }
            catch (Exception ex)
            {
            }

            // EndUpdate sits after the try/catch, so redrawing resumes even when an exception was
            // caught while building rows.
            this.listViewSales.EndUpdate();
        }

        private void SalesDtailList_Load(object sender, EventArgs e)
        {
            fillData();
        }

        private void listViewSales_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // DrawItem paints only the background; the cell text is drawn by the DrawSubItem
            // handler.
            e.DrawBackground();
        }

        /// <summary>
        /// Column 1 is the title column and is left-aligned; the count and amount columns are
        /// right-aligned. Each cell's text color comes from the ForeColor that fillData set on it.
        /// </summary>
        private void listViewSales_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawBackground();

            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, e.Bounds, e.SubItem.ForeColor,
                    TextFormatFlags.VerticalCenter | (e.ColumnIndex == 1 ? TextFormatFlags.Left : TextFormatFlags.Right));
        }

        private void listViewSales_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // The brush is disposed right after the fill; the header text is then drawn on top of
            // it.
            using (SolidBrush backgroudBrush = new SolidBrush(DefinedColor.gray300))
            {
                e.Graphics.FillRectangle(backgroudBrush, e.Bounds);
            }

            TextRenderer.DrawText(e.Graphics, e.Header.Text, e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        /// <summary>
        /// Putting back the current width and cancelling keeps every column at its designed width.
        /// </summary>
        private void listViewSales_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            e.NewWidth = this.listViewSales.Columns[e.ColumnIndex].Width;
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// columnHeader0 is added first, so it receives each ListViewItem's own text. Its
        /// DisplayIndex of 3 and width of 0 hide it, leaving title, count and amount visible at 72,
        /// 52 and 87 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.listViewSales = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.labelTotalTitle = new System.Windows.Forms.Label();
            this.labelCountSum = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(179)))), ((int)(((byte)(191)))));
            this.labelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(230, 20);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "타이틀";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listViewSales
            // 
            this.listViewSales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSales.BackColor = System.Drawing.Color.White;
            this.listViewSales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewSales.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewSales.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.listViewSales.FullRowSelect = true;
            this.listViewSales.GridLines = true;
            this.listViewSales.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSales.HideSelection = false;
            this.listViewSales.Location = new System.Drawing.Point(0, 21);
            this.listViewSales.Name = "listViewSales";
            this.listViewSales.OwnerDraw = true;
            this.listViewSales.Size = new System.Drawing.Size(230, 198);
            this.listViewSales.TabIndex = 2;
            this.listViewSales.UseCompatibleStateImageBehavior = false;
            this.listViewSales.View = System.Windows.Forms.View.Details;
            this.listViewSales.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listViewSales_ColumnWidthChanging);
            this.listViewSales.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewSales_DrawColumnHeader);
            this.listViewSales.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewSales_DrawItem);
            this.listViewSales.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewSales_DrawSubItem);
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 0;
            this.columnHeader1.Text = "구분";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 72;
            // 
            // columnHeader2
            // 
            this.columnHeader2.DisplayIndex = 1;
            this.columnHeader2.Text = "건수";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 52;
            // 
            // columnHeader3
            // 
            this.columnHeader3.DisplayIndex = 2;
            this.columnHeader3.Text = "금액";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 87;
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.panelBottom.Controls.Add(this.labelAmount);
            this.panelBottom.Controls.Add(this.labelCountSum);
            this.panelBottom.Controls.Add(this.labelTotalTitle);
            this.panelBottom.Location = new System.Drawing.Point(0, 220);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(230, 20);
            this.panelBottom.TabIndex = 3;
            // 
            // columnHeader0
            // 
            this.columnHeader0.DisplayIndex = 3;
            this.columnHeader0.Width = 0;
            // 
            // labelTotalTitle
            // 
            this.labelTotalTitle.ForeColor = System.Drawing.Color.White;
            this.labelTotalTitle.Location = new System.Drawing.Point(3, 2);
            this.labelTotalTitle.Name = "labelTotalTitle";
            this.labelTotalTitle.Size = new System.Drawing.Size(43, 15);
            this.labelTotalTitle.TabIndex = 0;
            this.labelTotalTitle.Text = "합계";
            this.labelTotalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCountSum
            // 
            this.labelCountSum.ForeColor = System.Drawing.Color.White;
            this.labelCountSum.Location = new System.Drawing.Point(82, 2);
            this.labelCountSum.Name = "labelCountSum";
            this.labelCountSum.Size = new System.Drawing.Size(43, 15);
            this.labelCountSum.TabIndex = 1;
            this.labelCountSum.Text = "9,999";
            this.labelCountSum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAmount
            // 
            this.labelAmount.ForeColor = System.Drawing.Color.White;
            this.labelAmount.Location = new System.Drawing.Point(125, 2);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(87, 15);
            this.labelAmount.TabIndex = 2;
            this.labelAmount.Text = "999,999,999";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SalesDtailList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.listViewSales);
            this.Controls.Add(this.labelTitle);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(21)))), ((int)(((byte)(63)))));
            this.Name = "SalesDtailList";
            this.Size = new System.Drawing.Size(230, 240);
            this.Load += new System.EventHandler(this.SalesDtailList_Load);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
