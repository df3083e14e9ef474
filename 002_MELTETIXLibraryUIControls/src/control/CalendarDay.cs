/*
 * Shows one calendar day cell: a round badge with the day number above a larger text area. Its
 * colours change as the mouse hovers or presses, or when the day is selected or disabled. The
 * designer wires Click, MouseMove, MouseDown, MouseUp and MouseLeave on the cell, on both labels
 * and on the badge panel to the same handlers. Those handlers call the overridden On* methods,
 * which set the _hover and _down flags and then call updateColor to pick the background. Setting
 * Day or Today runs updateToday, which paints the badge in the today colours or in the last colour
 * updateColor chose. A click anywhere in the cell raises OnDayClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.control
{
    public partial class CalendarDay : UserControl
    {
        #region param

        /// <summary>
        /// Event data for OnDayClick; CalendarDay_Click sets both properties to this same control.
        /// </summary>
        public class DayClickArgs : EventArgs
        {
            public CalendarDay calendarDay { get; set; }
            public object sender { get; set; }
        }

        public delegate void DayClickHandler(object sender, DayClickArgs e);

        #endregion

        #region event

        /// <summary>
        /// The sender passed to handlers is the Target of the subscribed delegate: the object
        /// behind the last handler in its invocation list, or null for a static handler. Handlers
        /// should read the cell from e.calendarDay rather than from sender.
        /// </summary>
        [System.ComponentModel.Category("Action")]
        [System.ComponentModel.Description("Day click")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Browsable(true)]
        public event DayClickHandler OnDayClick;

        #endregion


        #region 속성관련 

        #region color Property

        /// <summary>
        /// Backing fields for the colour properties below. The background and text ones feed
        /// updateColor, while the today and day-text ones are read only by updateToday.
        /// </summary>
        private Color _normalColor = Color.White;
        private Color _hoverColor = Color.FromArgb(-2499613);
        private Color _focusColor = Color.FromArgb(-2499613);
        private Color _disableColor = Color.White;
        private Color _dayTextColor = Color.FromArgb(-12236448);
        private Color _normalTextColor = Color.FromArgb(-15854273);
        private Color _hoverTextColor = Color.FromArgb(-12236448);
        private Color _focusTextColor = Color.FromArgb(-12236448);
        private Color _disableTextColor = Color.FromArgb(-2499613);
        private Color _todayColor = Color.FromArgb(-10912009);
        private Color _todayTextColor = Color.FromArgb(-1);
        /// <summary>
        /// _today is read only by updateToday; _selected ranks below pressed and hover in
        /// updateColor.
        /// </summary>
        private bool _today;
        private bool _selected;

        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("normal color")]
        [System.ComponentModel.DefaultValue(-1)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color NormalColor
        {
            get => _normalColor;
            set
            {
                _normalColor = value;

                // Each colour setter recomputes the background at once. The badge panel is not
                // refreshed here.
                updateColor();
            }
        }

        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("hover color")]
        [System.ComponentModel.DefaultValue(-2499613)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color HoverColor
        {
            get => _hoverColor;
            set
            {
                _hoverColor = value;

                updateColor();
            }
        }

        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("focus color")]
        [System.ComponentModel.DefaultValue(-2499613)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color FocusColor
        {
            get => _focusColor;
            set
            {
                _focusColor = value;

                updateColor();
            }
        }

        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("disable color")]
        [System.ComponentModel.DefaultValue(-1)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color DisableColor
        {
            get => _disableColor;
            set
            {
                _disableColor = value;
                updateColor();
            }
        }

        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("day text color")]
        [System.ComponentModel.DefaultValue(-12236448)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color DayTextColor
        {
            get => _dayTextColor;
            set
            {
                _dayTextColor = value;

                // This colour is used only by the badge, yet the setter calls updateColor, so the
                // badge shows the new value only on the next Day or Today assignment.
                updateColor();
            }
        }

        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("day normal text color")]
        [System.ComponentModel.DefaultValue(-15854273)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color NormalTextColor
        {
            get => _normalTextColor;
            set
            {
                _normalTextColor = value;

                updateColor();
            }
        }

        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("day hover text color")]
        [System.ComponentModel.DefaultValue(-12236448)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color HoverTextColor
        {
            get => _hoverTextColor;
            set
            {
                _hoverTextColor = value;

                updateColor();
            }
        }

        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("day focus text color")]
        [System.ComponentModel.DefaultValue(-12236448)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color FocusTextColor
        {
            get => _focusTextColor;
            set
            {
                _focusTextColor = value;

                updateColor();
            }
        }

        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("day disable text color")]
        [System.ComponentModel.DefaultValue(-2499613)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color DisableTextColor
        {
            get => _disableTextColor;
            set
            {
                _disableTextColor = value;

                updateColor();
            }
        }

        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("day today color")]
        [System.ComponentModel.DefaultValue(-10912009)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color TodayColor
        {
            get => _todayColor;
            set
            {
                _todayColor = value;

                // As with DayTextColor, the badge picks this up only when updateToday next runs.
                updateColor();
            }
        }

        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("day today text color")]
        [System.ComponentModel.DefaultValue(-1)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color TodayTextColor
        {
            get => _todayTextColor;
            set
            {
                _todayTextColor = value;

                updateColor();
            }
        }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("today status")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Browsable(true)]
        public virtual bool Today
        {
            get => _today;
            set {
                _today = value;
                // Recolours the badge right away; the cell background is left as it is.
                updateToday();
            }
        }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("selected status")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Browsable(true)]
        public virtual bool Selected
        {
            get => _selected;
            set
            {
                _selected = value;
                // A selected cell shows FocusColor only while it is neither pressed nor hovered;
                // see updateColor.
                updateColor();
            }
        }

        private string _dayText = string.Empty;

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("day text")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Browsable(true)]
        public virtual string DayText
        {
            get => _dayText;
            set
            {
                _dayText = value;
                // Copies the value straight into labelText, the large area under the badge.
                labelText.Text = value;
            }
        }
        #endregion


        /// <summary>
        /// Matches the 140 by 100 size set in InitializeComponent.
        /// </summary>
        protected override Size DefaultSize { get; } = new Size(140, 100);
        #endregion

        private DateTime _day;
        private string _yyyyMMdd;

        public DateTime Day
        {
            get => _day;
            set
            {
                _day = value;

                // The day of month is shown without padding, so the 5th shows "5".
                labelDay.Text = _day.Day.ToString();
                // Cached as a four-digit year followed by two-digit month and day, formatted with
                // the current culture.
                _yyyyMMdd = _day.ToString("yyyyMMdd");
                
                // updateToday writes labelDay again and repaints the badge with the current _today
                // flag.
                updateToday();
            }
        }
        /// <summary>
        /// Only the Day setter writes the value, through the field. It stays null until Day is
        /// first assigned.
        /// </summary>
        public string YearMonthDay
        {
            get => _yyyyMMdd;
            private set
            {
                _yyyyMMdd = value;
            }
        }

        public CalendarDay()
        {
            InitializeComponent();
        }

        #region mouse event
        /// <summary>
        /// The base method is not called, so only the hover flag and the colour change here. This
        /// runs both for the cell and, through CalendarDay_MouseMove, for its child controls.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            _hover = true;
            updateColor();
        }

        /// <summary>
        /// Leaving a child label or the badge also lands here and clears _hover; the next move over
        /// the cell sets it again.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            updateColor();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Takes focus, then OnMouseUp(null) clears _down (its argument is never read) before
            // _down is set. The colour is therefore recomputed twice and ends in the pressed
            // state.
            Focus();
            OnMouseUp(null);
            _down = true;
            updateColor();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _down = false;
            updateColor();
        }
        #endregion

        /// <summary>
        /// The last colours chosen by updateColor. updateToday reuses _color for a non-today badge,
        /// so before the first updateColor call it is the default empty Color.
        /// </summary>
        protected Color _color;
        protected Color _textColor;

        protected bool _hover;
        protected bool _down;

        /// <summary>
        /// There is no custom drawing; the look comes from BackColor and the child controls.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Disabling switches the cell to DisableColor and DisableTextColor through
            // updateColor.
            base.OnEnabledChanged(e);
            updateColor();
        }

        /// <summary>
        /// 오늘 일자 표시
        /// </summary>
        public virtual void updateToday()
        {
            // Writing the day number again lets a Today change alone also refresh it.
            labelDay.Text = this.Day.Day.ToString();
            
            // Half the panel height gives a circle: the designer's 24-pixel panel gets radius 12.
            panelDay.RoundRadius = (panelDay.Height/2);
            panelDay.RoundBorderWidth = 1;

            // Today takes precedence over hover and selection for the badge. Otherwise the badge
            // takes the background colour updateColor last chose, so it blends into the cell.
            if (_today)
            {
                panelDay.FillColor = _todayColor;
                panelDay.RoundColor = _todayColor;
                labelDay.ForeColor = _todayTextColor;
            }
            else
            {
                panelDay.FillColor = _color;
                panelDay.RoundColor = _color;
                labelDay.ForeColor = _dayTextColor;
            }

            panelDay.Invalidate();
        }

        public virtual void updateColor()
        {
            if(this.Enabled)
            {
                // Priority is pressed, then hover, then selected, then normal. For example, a
                // selected day under the mouse shows HoverColor, and pressing it shows FocusColor.
                _color = _down ? FocusColor : _hover ? HoverColor : Selected ? FocusColor : NormalColor;
                _textColor = _down ? FocusTextColor : _hover ? HoverTextColor : Selected ? FocusTextColor : NormalTextColor;
            }
            else
            {
                _color = DisableColor;
                _textColor = DisableTextColor;
            }

            // Inside the designer only the fields change; BackColor is not applied and nothing is
            // repainted.
            if (!DesignMode)
            {
                BackColor = _color;
                Invalidate();
            }
        }
        
        /// <summary>
        /// These handlers receive events from the cell itself and from labelText, labelDay and
        /// panelDay, so pointer activity over any child drives the same state as over the cell.
        /// </summary>
        private void CalendarDay_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        private void CalendarDay_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }

        private void CalendarDay_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void CalendarDay_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        private void CalendarDay_Click(object sender, EventArgs e)
        {
            // Fires for clicks on the cell or on any child; nothing happens when no handler is
            // attached.
            OnDayClick?.Invoke(OnDayClick.Target, new DayClickArgs { calendarDay = this, sender = this });
        }
    }
}
