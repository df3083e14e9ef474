/*
 * A paged button grid that subclasses fill through setItems and describe through getItemText,
 * isItemEnabled, IsSelected and onItemClick. Any change to the items, page, size or grid shape
 * runs updateButtons. It clamps the page, creates any missing buttons, gives each visible button
 * the item for its slot and lays it out. Buttons are only ever created, never removed, and each
 * button's Tag holds its item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TRControls;

namespace MELTETIX.ModooPos.App.ui.control
{
    /// <summary>
    /// 항목을 Columns x Rows 격자의 버튼으로 보여주는 패널. 항목이 한 화면보다 많으면 오른쪽 끝 열에
    /// 이전/다음 쪽 버튼을 두고 나머지 칸에 항목을 쪽 단위로 보여준다. 항목 버튼을 누르면 ItemClick이 그 항목으로 발생한다.
    /// </summary>
    public abstract class MenuButtonPanel : Panel
    {
        private readonly List<TRColorButton> _buttons = new List<TRColorButton>();
        private readonly TRColorButton _buttonPrev = new TRColorButton();
        private readonly TRColorButton _buttonNext = new TRColorButton();
        /// <summary>
        /// Holds only non-null items, because a null Tag is what marks an empty slot.
        /// </summary>
        private IList<object> _items = new List<object>();
        /// <summary>
        /// The page index is kept in range by updateButtons, so the prev and next handlers can step
        /// it without checks.
        /// </summary>
        private int _page;
        private int _columns = 4;
        private int _rows = 2;

        protected MenuButtonPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            setButtonColor(_buttonPrev, Color.FromArgb(175, 179, 191));
            setButtonColor(_buttonNext, Color.FromArgb(175, 179, 191));
            _buttonPrev.Text = "▲";
            _buttonNext.Text = "▼";
            _buttonPrev.Click += (s, e) => { _page--; updateButtons(); };
            _buttonNext.Click += (s, e) => { _page++; updateButtons(); };
            Controls.Add(_buttonPrev);
            Controls.Add(_buttonNext);
        }

        public int Columns { get => _columns; set { _columns = Math.Max(1, value); updateButtons(); } }

        public int Rows { get => _rows; set { _rows = Math.Max(1, value); updateButtons(); } }

        protected Color ItemColor { get; set; } = Color.FromArgb(82, 102, 153);

        protected Color SelectedItemColor { get; set; } = Color.FromArgb(255, 128, 0);

        /// <summary>
        /// 선택 표시할 항목인지. 선택된 항목 버튼은 SelectedItemColor로 그린다.
        /// </summary>
        protected Func<object, bool> IsSelected { get; set; } = o => false;

        protected IList<object> Items => _items;

        protected void setItems(IEnumerable<object> items)
        {
            // Nulls are dropped because a null item would read as an empty slot, and every new
            // list starts on page 0.
            _items = items?.Where(o => o != null).ToList() ?? new List<object>();
            _page = 0;
            updateButtons();
        }

        protected abstract string getItemText(object item);

        protected virtual bool isItemEnabled(object item)
        {
            return true;
        }

        protected abstract void onItemClick(object item, Control button);

        /// <summary>
        /// item이 들어 있는 쪽으로 옮긴다.
        /// </summary>
        protected void showItem(object item)
        {
            int index = _items.IndexOf(item);
            int perPage = itemsPerPage;
            if (index >= 0 && perPage > 0)
            {
                // With 6 items per page, index 7 puts the item on page 1; an item not in the list
                // leaves the page unchanged.
                _page = index / perPage;
            }
            updateButtons();
        }

        private bool paging => _items.Count > _columns * _rows;

        /// <summary>
        /// With 4 columns and 2 rows, 8 items fit without paging. With 9 items the last column
        /// holds the page buttons, 6 items fit per page, and there are 2 pages.
        /// </summary>
        private int itemsPerPage => paging ? Math.Max(1, (_columns - 1) * _rows) : _columns * _rows;

        private void setButtonColor(TRColorButton button, Color color)
        {
            button.NormalColor = color;
            button.HoverColor = ControlPaint.Light(color, 0.3f);
            // Colours are copied onto the button at this call, so later changes to ItemColor or
            // SelectedItemColor do not recolour buttons that already exist.
            button.FocusColor = SelectedItemColor;
            button.DisableColor = Color.FromArgb(217, 219, 227);
            button.NormalTextColor = button.HoverTextColor = button.FocusTextColor = Color.White;
            button.DisableTextColor = Color.White;
            button.RoundRadius = new RoundConer(4);
            button.TabStop = false;
        }

        /// <summary>
        /// 현재 쪽의 항목으로 버튼 글자, 선택 표시와 위치를 다시 맞춘다.
        /// </summary>
        public void updateButtons()
        {
            int perPage = itemsPerPage;
            // Ceiling division; an empty list still counts as one page, so the clamp below gives
            // page 0.
            int pages = Math.Max(1, (_items.Count + perPage - 1) / perPage);
            _page = Math.Max(0, Math.Min(pages - 1, _page));

            // Buttons are created only up to the current page size; extra ones left from an
            // earlier, larger layout stay and are hidden by the slot check below.
            while (_buttons.Count < perPage)
            {
                TRColorButton button = new TRColorButton { Font = Font };
                setButtonColor(button, ItemColor);
                button.Click += (s, e) =>
                {
                    TRColorButton clicked = (TRColorButton)s;
                    if (clicked.Tag != null) onItemClick(clicked.Tag, clicked);
                };
                _buttons.Add(button);
                Controls.Add(button);
            }

            const int gap = 4;
            // A client width of 404 with 4 columns gives cells 100 wide, so buttons sit at x 4,
            // 104, 204 and 304, each 96 wide with a 4 pixel gap.
            int cellWidth = Math.Max(1, (ClientSize.Width - gap) / _columns);
            int cellHeight = Math.Max(1, (ClientSize.Height - gap) / _rows);
            // With paging, item buttons wrap one column early so the rightmost column stays free
            // for the page buttons.
            int itemColumns = paging ? _columns - 1 : _columns;

            for (int i = 0; i < _buttons.Count; i++)
            {
                TRColorButton button = _buttons[i];
                int index = _page * perPage + i;
                object item = (i < perPage && index < _items.Count) ? _items[index] : null;
                button.Tag = item;
                button.Visible = item != null;
                if (item == null) continue;

                button.Text = getItemText(item);
                button.Enabled = isItemEnabled(item);
                button.Selected = IsSelected(item);
                button.SetBounds(gap + (i % itemColumns) * cellWidth, gap + (i / itemColumns) * cellHeight, cellWidth - gap, cellHeight - gap);
            }

            _buttonPrev.Visible = _buttonNext.Visible = paging;
            if (paging)
            {
                int x = gap + (_columns - 1) * cellWidth;
                // The two page buttons share the height left after three gaps; a height of 108
                // gives 48 each, placed at y 4 and y 56.
                int half = Math.Max(1, (ClientSize.Height - gap * 3) / 2);
                _buttonPrev.SetBounds(x, gap, cellWidth - gap, half);
                _buttonNext.SetBounds(x, gap * 2 + half, cellWidth - gap, half);
                _buttonPrev.Enabled = _page > 0;
                _buttonNext.Enabled = _page < pages - 1;
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            updateButtons();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // New buttons take Font when they are created, so only existing ones need updating
            // here.
            foreach (TRColorButton button in _buttons) button.Font = Font;
        }
    }
}
