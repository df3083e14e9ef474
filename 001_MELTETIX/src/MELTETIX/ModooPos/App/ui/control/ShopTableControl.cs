using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.control
{
    /// <summary>
    /// 한 층의 테이블을 floor_cols x floor_rows 격자에 배치해 보여준다. 테이블 위치는 display_order(1부터, 왼쪽 위에서 가로 방향)로 정한다.
    /// 주문은 CUSTOMER_TEL_NUM이 테이블 ID인 주문이며, 합석 테이블(TABLE_ACTIONS의 merge_tables)은 주문 테이블과 같이 표시한다.
    /// 테이블을 누르면 그 ShopTableButton을 sender로 ButtonClick이 발생한다.
    /// </summary>
    public class ShopTableControl : UserControl
    {
        /// <summary>
        /// 화면에 보일 층 번호, 테이블, 주문, 층 정보.
        /// </summary>
        public class ShopTableData
        {
            public ShopTableData(int floorNumber, List<TTable> tables, List<Order> orders, TFloor floor)
            {
                FloorNumber = floorNumber;
                Tables = tables;
                Orders = orders;
                Floor = floor;
            }

            public int FloorNumber { get; private set; }
            public List<TTable> Tables { get; private set; }
            public List<Order> Orders { get; private set; }
            public TFloor Floor { get; private set; }
        }

        private static readonly Color[] _mergedTableColors =
        {
            Color.FromArgb(0, 150, 136), Color.FromArgb(255, 152, 0), Color.FromArgb(156, 39, 176), Color.FromArgb(3, 169, 244),
            Color.FromArgb(139, 195, 74), Color.FromArgb(233, 30, 99), Color.FromArgb(121, 85, 72), Color.FromArgb(96, 125, 139)
        };
        private static int _mergedTableColorIndex = -1;

        /// <summary>
        /// 합석 테이블에 줄 색을 차례로 돌려준다.
        /// </summary>
        public static Color getNextMergedTableColor()
        {
            _mergedTableColorIndex = (_mergedTableColorIndex + 1) % _mergedTableColors.Length;
            return _mergedTableColors[_mergedTableColorIndex];
        }

        private ShopTableData _data;
        private bool _tableDuration;
        private int _round = 5;
        private EShoTableMode _shopTableMode = EShoTableMode.NORMAL;
        private readonly List<ShopTableButton> _buttons = new List<ShopTableButton>();
        private readonly Timer _durationTimer = new Timer { Interval = 60 * 1000 };

        [Category("Action"), Description("Table button click"), Browsable(true)]
        public event EventHandler ButtonClick;

        public ShopTableControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            _durationTimer.Tick += (s, e) => { foreach (ShopTableButton b in _buttons) b.Invalidate(); };
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShopTableData Data
        {
            get => _data;
            set
            {
                _data = value;
                rebuildButtons();
            }
        }

        public int Round
        {
            get => _round;
            set { _round = value; foreach (ShopTableButton b in _buttons) { b.Round = value; b.Invalidate(); } }
        }

        public EShoTableMode ShopTableMode
        {
            get => _shopTableMode;
            set { _shopTableMode = value; rebuildButtons(); }
        }

        /// <summary>
        /// 주문 경과 시간을 보여줄지 여부. 켜져 있으면 1분마다 다시 그린다.
        /// </summary>
        public bool TableDuration
        {
            get => _tableDuration;
            set
            {
                _tableDuration = value;
                foreach (ShopTableButton b in _buttons) { b.ShowDuration = value; b.Invalidate(); }
                _durationTimer.Enabled = value;
            }
        }

        public void invalidateLockTable(string floor_id, string table_id, bool locked)
        {
            foreach (ShopTableButton button in _buttons.Where(b => b.Table != null && b.Table.floor_id == floor_id && b.Table.table_id == table_id))
            {
                button.Locked = locked;
                button.Invalidate();
            }
        }

        private void rebuildButtons()
        {
            SuspendLayout();
            foreach (ShopTableButton button in _buttons)
            {
                Controls.Remove(button);
                button.Dispose();
            }
            _buttons.Clear();

            List<TTable> tables = _data?.Tables;
            if (tables != null)
            {
                List<Order> orders = (_shopTableMode == EShoTableMode.PREVIEW ? null : _data.Orders) ?? new List<Order>();
                foreach (TTable table in tables.Where(t => t != null && t.display_order > 0))
                {
                    ShopTableButton button = new ShopTableButton
                    {
                        Table = table,
                        Font = Font,
                        ForeColor = ForeColor,
                        Round = _round,
                        ShowDuration = _tableDuration,
                        PreviewMode = _shopTableMode == EShoTableMode.PREVIEW
                    };

                    Order order = orders.FirstOrDefault(o => o != null && o.CUSTOMER_TEL_NUM == table.table_id);
                    if (order == null)
                    {
                        // 합석된 테이블: 다른 테이블 주문의 merge_tables에 들어 있다.
                        order = orders.FirstOrDefault(o => o != null && OrderUtils.parseTableActions(o.TABLE_ACTIONS)?.merge_tables?.Contains(table.table_id) == true);
                        if (order != null)
                        {
                            button.MergedTable = tables.FirstOrDefault(t => t != null && t.table_id == order.CUSTOMER_TEL_NUM);
                        }
                    }
                    button.Order = order;
                    if (_shopTableMode == EShoTableMode.NORMAL)
                    {
                        button.Locked = LockTableManage.getLockTable(table.floor_id, table.table_id) != null;
                    }
                    button.Click += (s, e) => ButtonClick?.Invoke(s, e);
                    _buttons.Add(button);
                    Controls.Add(button);
                }
            }
            arrangeButtons();
            ResumeLayout();
            Invalidate(true);
        }

        private void arrangeButtons()
        {
            if (_buttons.Count == 0) return;

            int cols = Math.Max(1, _data?.Floor?.floor_cols ?? 0);
            int rows = Math.Max(1, _data?.Floor?.floor_rows ?? 0);
            // 층 정보가 없거나 격자보다 테이블이 뒤에 있으면 가장 큰 display_order가 들어가도록 줄을 늘린다.
            int maxOrder = _buttons.Max(b => b.Table.display_order);
            if (_data?.Floor == null)
            {
                cols = (int)Math.Ceiling(Math.Sqrt(maxOrder));
            }
            rows = Math.Max(rows, (maxOrder + cols - 1) / cols);

            const int gap = 6;
            int cellWidth = Math.Max(1, (ClientSize.Width - gap) / cols);
            int cellHeight = Math.Max(1, (ClientSize.Height - gap) / rows);
            foreach (ShopTableButton button in _buttons)
            {
                int index = button.Table.display_order - 1;
                int col = index % cols;
                int row = index / cols;
                button.SetBounds(gap + col * cellWidth, gap + row * cellHeight, cellWidth - gap, cellHeight - gap);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            arrangeButtons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _durationTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
