/*
 * Renders a month as a six-by-seven grid of CalendarDay cells, Sunday first, with seven weekday
 * header panels and five horizontal divider lines. The constructor gathers the designer-created
 * controls into lists. On Load a flag is set, and then colors are applied, dates are filled and
 * the grid is laid out; until that flag is set, every update method returns at once. After that,
 * setting a color property recolors the cells, setting Year or Month refills the dates, and a size
 * change repositions everything, while a cell click is re-raised as OnDayClick with the Calendar
 * as sender.
 */
using System;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using static MELTETIX.Library.UIControls.control.Calendar;

namespace MELTETIX.Library.UIControls.control
{
    public partial class Calendar : UserControl
    {
        /// <summary>
        /// The shown year and month start at the construction-time date and are combined in
        /// updateYearMonth, so a Month outside 1 to 12 makes the DateTime constructor there throw.
        /// </summary>
        private int _year;
        private int _month;
        /// <summary>
        /// The seven header panels are in Sunday-to-Saturday order, and each panel's index is its
        /// column in rearrangeDay.
        /// </summary>
        List<Panel> _canendarDayTitles;
        /// <summary>
        /// All 42 cells are in row-major order with Sunday first in each row. updateYearMonth gives
        /// cell i the date startDate plus i days, and rearrangeDay places it at row i / 7, column i
        /// % 7.
        /// </summary>
        List<CalendarDay> _canendarAllDays;
        /// <summary>
        /// These are the 30 cells in the Monday-to-Friday columns; together with the Sunday and
        /// Saturday lists they cover each of the 42 cells exactly once, which is how updateColor
        /// picks each cell's DayTextColor.
        /// </summary>
        List<CalendarDay> _canendarDays;
        List<CalendarDay> _canendarSunDays;
        List<CalendarDay> _canendarSaturdayDays;
        /// <summary>
        /// There are five dividers, one under each of the first five rows.
        /// </summary>
        List<PictureBox> _canendarLines;

        /// <summary>
        /// This is captured once in the constructor and never refreshed, so the cell marked as
        /// today stays fixed if the control stays open past midnight.
        /// </summary>
        DateTime _today;

        /// <summary>
        /// This stays false until Load. It matters because OnSizeChanged can fire inside
        /// InitializeComponent, before the cell lists exist, and rearrangeDay would then touch null
        /// lists.
        /// </summary>
        bool _onLoad = false;

        /// <summary>
        /// Pixels kept free around the grid; the first row of cells starts 30 pixels below the top
        /// edge.
        /// </summary>
        const int _paddingLeft     = 10;
        const int _paddingTop      = 30;
        const int _paddingRight    = 10;
        const int _paddingBottom   = 10;

        /// <summary>
        /// Six weeks of seven days fit any month, because the first day is shifted by at most six
        /// cells and 6 + 31 = 37, which is within 42.
        /// </summary>
        const int _rows            = 6;
        const int _columns         = 7;

        /// <summary>
        /// The args type comes from CalendarDay and is passed through to subscribers unchanged.
        /// </summary>
        public delegate void DayClickHandler(object sender, CalendarDay.DayClickArgs e);


        private Color _dayNormalColor = Color.White;
        private Color _dayHoverColor = Color.FromArgb(unchecked((int)0xFFFFFFFF));
        private Color _dayFocusColor = Color.FromArgb(unchecked((int)0xFFFFFFFF));
        private Color _dayDisableColor = Color.FromArgb(unchecked((int)0xFFE9ECF0));
        private Color _sundayTextColor = Color.FromArgb(unchecked((int)0xFFFF4D4F));
        private Color _saturdayTextColor = Color.FromArgb(unchecked((int)0xFF0E153F));
        private Color _dayTextColor = Color.FromArgb(unchecked((int)0xFF454960));
        private Color _dayDisableTextColor = Color.FromArgb(unchecked((int)0xFFD9DBE3));
        private Color _todayColor = Color.FromArgb(unchecked((int)0xFF597EF7));


        /// <summary>
        /// Each color setter stores the value and calls updateColor, which pushes every color to
        /// all 42 cells. A value set before Load is only stored, and Load's own updateColor call
        /// applies it later.
        /// </summary>
        [Category("Colors"), Description("normal color"), DefaultValue(unchecked((int)0xFFFFFFFF)), Browsable(true)]
        public virtual Color DayNormalColor
        {
            get { return this._dayNormalColor; }
            set
            {
                this._dayNormalColor = value;
                this.updateColor();
            }
        }

        [Category("Colors"), Description("hover color"), DefaultValue(unchecked((int)0xFFFFFFFF)), Browsable(true)]
        public virtual Color DayHoverColor
        {
            get { return this._dayHoverColor; }
            set
            {
                this._dayHoverColor = value;
                this.updateColor();
            }
        }

        [Category("Colors"), Description("focus color"), DefaultValue(unchecked((int)0xFFFFFFFF)), Browsable(true)]
        public virtual Color DayFocusColor
        {
            get { return this._dayFocusColor; }
            set
            {
                this._dayFocusColor = value;
                this.updateColor();
            }
        }

        [Category("Colors"), Description("disable color"), DefaultValue(unchecked((int)0xFFE9ECF0)), Browsable(true)]
        public virtual Color DayDisableColor
        {
            get { return this._dayDisableColor; }
            set
            {
                this._dayDisableColor = value;
                this.updateColor();
            }
        }

        [Category("Colors"), Description("sunday color"), DefaultValue(unchecked((int)0xFFFF4D4F)), Browsable(true)]
        public virtual Color SunDayColor
        {
            get { return this._sundayTextColor; }
            set
            {
                this._sundayTextColor = value;
                this.updateColor();
            }
        }

        [Category("Colors"), Description("saturday color"), DefaultValue(unchecked((int)0xFF0E153F)), Browsable(true)]
        public virtual Color SaturdayColor
        {
            get { return this._saturdayTextColor; }
            set
            {
                this._saturdayTextColor = value;
                this.updateColor();
            }
        }

        [Category("Colors"), Description("day color"), DefaultValue(unchecked((int)0xFF454960)), Browsable(true)]
        public virtual Color DayTextColor
        {
            get { return this._dayTextColor; }
            set
            {
                this._dayTextColor = value;
                this.updateColor();
            }
        }

        [Category("Colors"), Description("disable color"), DefaultValue(unchecked((int)0xFFD9DBE3)), Browsable(true)]
        public virtual Color DayDisableTextColor
        {
            get { return this._dayDisableTextColor; }
            set
            {
                this._dayDisableTextColor = value;
                this.updateColor();
            }
        }


        /// <summary>
        /// This is assigned to every cell's TodayColor; the cells differ only in the Today flag
        /// that updateYearMonth sets from the date comparison.
        /// </summary>
        [Category("Colors"), Description("today color"), DefaultValue(unchecked((int)0xFF597EF7)), Browsable(true)]
        public virtual Color TodayColor
        {
            get { return this._todayColor; }
            set
            {
                this._todayColor = value;
                this.updateColor();
            }
        }

        /// <summary>
        /// Setting Year or Month refills all cells at once, so changing both refills twice. Each
        /// intermediate year and month pair must be one that DateTime accepts, or the setter
        /// throws.
        /// </summary>
        [Category("Appearance"), Description("Year"), DefaultValue(2023), Browsable(true)]
        public virtual int Year
        {
            get { return this._year; }
            set
            {
                this._year = value;
                this.updateYearMonth();
            }
        }

        [Category("Appearance"), Description("Month"), DefaultValue(2023), Browsable(true)]
        public virtual int Month
        {
            get { return this._month; }
            set {
                this._month = value;
                this.updateYearMonth();
            }
        }


        [Category("Action"), Description("Day click"), DefaultValue(null), Browsable(true)]
        public event DayClickHandler OnDayClick;


        /// <summary>
        /// Returns the internal list itself in grid order, not a copy.
        /// </summary>
        public List<CalendarDay> AllDays { get { return this._canendarAllDays; } }

        /// <summary>
        /// Returns the date and time captured at construction, not the current time.
        /// </summary>
        public DateTime Today { get { return this._today; } }




        /// <summary>
        /// The default 1000 by 640 size leaves a 980 by 600 grid area after padding, which gives
        /// 140 by 100 pixel cells in rearrangeDay.
        /// </summary>
        protected override Size DefaultSize { get; } = new Size(1000, 640);
        public Calendar()
        {
            InitializeComponent();

            // The order of this list sets the column order used by rearrangeDay. Sunday must stay
            // first to match DayOfWeek numbering, where Sunday is 0, in updateYearMonth.
            _canendarDayTitles = new List<Panel>() {
                 this.panelSunday
                ,this.panelMonday
                ,this.panelTuesday
                ,this.panelWednesday
                ,this.panelThursday
                ,this.panelFriday
                ,this.panelSaturday
            };
            _canendarAllDays = new List<CalendarDay>() {
                 this.calendarDay1
                ,this.calendarDay2
                ,this.calendarDay3
                ,this.calendarDay4
                ,this.calendarDay5
                ,this.calendarDay6
                ,this.calendarDay7

                ,this.calendarDay8
                ,this.calendarDay9
                ,this.calendarDay10
                ,this.calendarDay11
                ,this.calendarDay12
                ,this.calendarDay13
                ,this.calendarDay14

                ,this.calendarDay15
                ,this.calendarDay16
                ,this.calendarDay17
                ,this.calendarDay18
                ,this.calendarDay19
                ,this.calendarDay20
                ,this.calendarDay21

                ,this.calendarDay22
                ,this.calendarDay23
                ,this.calendarDay24
                ,this.calendarDay25
                ,this.calendarDay26
                ,this.calendarDay27
                ,this.calendarDay28

                ,this.calendarDay29
                ,this.calendarDay30
                ,this.calendarDay31
                ,this.calendarDay32
                ,this.calendarDay33
                ,this.calendarDay34
                ,this.calendarDay35

                ,this.calendarDay36
                ,this.calendarDay37
                ,this.calendarDay38
                ,this.calendarDay39
                ,this.calendarDay40
                ,this.calendarDay41
                ,this.calendarDay42
            };
            // Holds the middle five cells of each row of seven, skipping the first cell
            // (calendarDay1, 8, 15, ...) and the last cell (calendarDay7, 14, 21, ...) of every
            // row.
            _canendarDays = new List<CalendarDay>() {
                 this.calendarDay2
                ,this.calendarDay3
                ,this.calendarDay4
                ,this.calendarDay5
                ,this.calendarDay6

                ,this.calendarDay9
                ,this.calendarDay10
                ,this.calendarDay11
                ,this.calendarDay12
                ,this.calendarDay13

                ,this.calendarDay16
                ,this.calendarDay17
                ,this.calendarDay18
                ,this.calendarDay19
                ,this.calendarDay20

                ,this.calendarDay23
                ,this.calendarDay24
                ,this.calendarDay25
                ,this.calendarDay26
                ,this.calendarDay27

                ,this.calendarDay30
                ,this.calendarDay31
                ,this.calendarDay32
                ,this.calendarDay33
                ,this.calendarDay34

                ,this.calendarDay37
                ,this.calendarDay38
                ,this.calendarDay39
                ,this.calendarDay40
                ,this.calendarDay41
                
            };
            // Holds the first cell of each of the six rows.
            _canendarSunDays = new List<CalendarDay>() {
                 this.calendarDay1
                ,this.calendarDay8
                ,this.calendarDay15
                ,this.calendarDay22
                ,this.calendarDay29
                ,this.calendarDay36
                
            };
            // Holds the last cell of each of the six rows.
            _canendarSaturdayDays = new List<CalendarDay>() {
                 this.calendarDay7
                ,this.calendarDay14
                ,this.calendarDay21
                ,this.calendarDay28
                ,this.calendarDay35
                ,this.calendarDay42
                
            };
            _canendarLines = new List<PictureBox>() {
                 this.pictureBoxLine1
                ,this.pictureBoxLine2
                ,this.pictureBoxLine3
                ,this.pictureBoxLine4
                ,this.pictureBoxLine5
            };

            // The grid opens on the current month; Load fills it, since the assignments here
            // bypass the property setters.
            _today = DateTime.Now;
            _year = _today.Year;
            _month = _today.Month;

        }


        /// <summary>
        /// Every resize recomputes the layout from scratch, which is a no-op before Load.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            this.rearrangeDay();
        }

        /// <summary>
        /// Cell width and height are the padded area divided by 7 and by 6, rounded to nearest by
        /// adding 0.5 before truncation. Headers get only Left and Width, while cells get all four
        /// bounds.
        /// </summary>
        private void rearrangeDay()
        {
            if (this._onLoad == false)
            {
                return;
            }

            int width = this.Width - Calendar._paddingLeft - Calendar._paddingRight;
            int height = this.Height - Calendar._paddingTop - Calendar._paddingBottom;

            // For example, a padded width of 985 gives 985 / 7 = 140.71, plus 0.5 is 141.21,
            // truncated to 141. Seven columns then take 987 pixels, so rounding can push the last
            // column up to a few pixels into the right padding.
            int colWidth = (int) ( ( width / (float) Calendar._columns ) + 0.5f );
            int rowHeight = (int) ( ( height / (float) Calendar._rows ) + 0.5f );
            foreach (var day in _canendarDayTitles.Select((value, index) => new { value, index }))
            {
                day.value.Left = Calendar._paddingLeft + (day.index * colWidth);
                day.value.Width = colWidth;
            }


            // At the default size, cell index 9 is row 1, column 2, so Left = 10 + 280 = 290 and
            // Top = 30 + 100 = 130.
            foreach (var day in _canendarAllDays.Select((value, index) => new { value, index }))
            {
                int row = day.index / Calendar._columns;
                int col = day.index % Calendar._columns;
                day.value.Width = colWidth;
                day.value.Height = rowHeight;
                day.value.Left = Calendar._paddingLeft + ( colWidth * col );
                day.value.Top = Calendar._paddingTop + (rowHeight * row);

            }

            foreach( var line in _canendarLines.Select((value, index) => new { value, index }))
            {
                line.value.Left = Calendar._paddingLeft;
                // Line k sits on the top edge of row k + 1, which at the default size gives tops
                // of 130, 230, 330, 430 and 530, each spanning the full padded width.
                line.value.Top = Calendar._paddingTop + (rowHeight * (line.index + 1) );
                line.value.Width = width;
            }

        }

        /// <summary>
        /// Backs up from the 1st of the month to the Sunday on or before it and fills the 42 cells
        /// with consecutive dates from there.
        /// </summary>
        private void updateYearMonth()
        {
            if(this._onLoad == false)
            {
                return;
            }

            DateTime firstDateInMonth = new DateTime(this._year, this._month, 1);
            int dayOfWeek = (int)firstDateInMonth.DayOfWeek;
            // If the 1st is a Wednesday, DayOfWeek is 3, so the start is three days earlier and
            // cell 3 holds the 1st. If the 1st is a Sunday, the offset is 0 and cell 0 holds it.
            DateTime startDate = firstDateInMonth.AddDays( -dayOfWeek );


            foreach ( var day in _canendarAllDays.Select( ( value, index ) => new { value, index } ) )
            {
                day.value.Day = startDate.AddDays(day.index);
                // Only year, month and day are compared, so the time of day captured in _today has
                // no effect.
                day.value.Today = ((day.value.Day.Year == _today.Year) && (day.value.Day.Month == _today.Month) && (day.value.Day.Day == _today.Day));
                // Leading days from the previous month and trailing days from the next month are
                // disabled.
                day.value.Enabled = (day.value.Day.Month == this._month);
            }

        }

        /// <summary>
        /// The three groups differ only in DayTextColor, which is the weekday, Sunday or Saturday
        /// text color. NormalTextColor, HoverTextColor and FocusTextColor take the plain day text
        /// color in all three groups, and the null-conditional calls skip any list not yet built.
        /// </summary>
        public virtual void updateColor()
        {

            if( this._onLoad == false)
            {
                return;
            }
            this._canendarDays?.ForEach(o =>
            {
                o.NormalColor = this._dayNormalColor;
                o.HoverColor = this._dayHoverColor;
                o.FocusColor = this._dayFocusColor;
                o.DisableColor = this._dayDisableColor;
                o.DayTextColor = this._dayTextColor;
                o.NormalTextColor = this._dayTextColor;
                o.HoverTextColor = this._dayTextColor;
                o.FocusTextColor = this._dayTextColor;
                o.DisableTextColor = this._dayDisableTextColor;
                o.TodayColor = this._todayColor;
            });

            this._canendarSunDays?.ForEach(o =>
            {
                o.NormalColor = this._dayNormalColor;
                o.HoverColor = this._dayHoverColor;
                o.FocusColor = this._dayFocusColor;
                o.DisableColor = this._dayDisableColor;
                o.DayTextColor = this._sundayTextColor;
                o.NormalTextColor = this._dayTextColor;
                o.HoverTextColor = this._dayTextColor;
                o.FocusTextColor = this._dayTextColor;
                o.DisableTextColor = this._dayDisableTextColor;
                o.TodayColor = this._todayColor;
            });
            this._canendarSaturdayDays?.ForEach(o =>
            {
                o.NormalColor = this._dayNormalColor;
                o.HoverColor = this._dayHoverColor;
                o.FocusColor = this._dayFocusColor;
                o.DisableColor = this._dayDisableColor;
                o.DayTextColor = this._saturdayTextColor;
                o.NormalTextColor = this._dayTextColor;
                o.HoverTextColor = this._dayTextColor;
                o.FocusTextColor = this._dayTextColor;
                o.DisableTextColor = this._dayDisableTextColor;
                o.TodayColor = this._todayColor;
            });

            // Repainting is requested only at run time; in the designer the cells are updated
            // without invalidating.
            if (!this.DesignMode)
            {
                this.Invalidate();
            }
        }




        /// <summary>
        /// The flag is set first because all three update methods check it. The cells then get
        /// colors, then dates, then their layout from the current size.
        /// </summary>
        private void Calendar_Load(object sender, EventArgs e)
        {
            this._onLoad = true;
            this.updateColor();
            this.updateYearMonth();
            this.rearrangeDay();
        }

        /// <summary>
        /// Forwards a cell's click with the Calendar as sender and the cell's args unchanged; with
        /// no subscribers nothing happens.
        /// </summary>
        private void calendarDay_OnDayClick(object sender, CalendarDay.DayClickArgs e)
        {
            this.OnDayClick?.Invoke(this, e);
        }
    }
}
