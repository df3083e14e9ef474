/*
 * Provides a text box for whole-number amounts: key presses are limited to digits and Backspace,
 * and each text change is reformatted with group separators. The reformat sets Text itself, which
 * raises TextChanged again, so StartChanged marks a pass in progress and the nested call returns
 * early. InputNum_TextBox lets code insert digits at the current selection, and ParseText2Int
 * reads the formatted value back as an int.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.control
{
    public class MoneyTextBox : TextBox
	{

        private System.ComponentModel.IContainer components;

        #region *Coustom Property
        /// <summary>
        /// Re-entry guard for OnTextChanged. It is true only while a reformat is running, and is
        /// reset on every exit path after it is set.
        /// </summary>
        [Category("Behavior")]
        [Description("StartChanged")]
        [DefaultValue(false)]
        [Browsable(true)]
        public virtual bool StartChanged
        {
            get;
            set;
        }

        /// <summary>
        /// When false, OnTextChanged leaves the text exactly as typed, with no separators added.
        /// </summary>
        [Category("Behavior")]
        [Description("ChangeMoneyFormat")]
        [DefaultValue(true)]
        [Browsable(true)]
        public virtual bool ChangeMoneyFormat
        {
            get;
            set;
        } = true;

        #endregion

        #region *Initializing

        public MoneyTextBox()
        {
            // Initialize an instance.
            InitializeComponent();

            // Add an event on TextChanged
            this.TextChanged += new EventHandler(this.OnTextChanged);
            this.Click += new EventHandler(this.OnClick);

        }
        #endregion

        #region *Override Methods
        // render here  if you need

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

		protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base runs before filtering, so KeyPress subscribers still see every key.
            base.OnKeyPress(e);

            // Manage only digit
            if (char.IsDigit(e.KeyChar) ||
                e.KeyChar == Convert.ToChar(Keys.Back))
            {
                return;
            }

            // Marking the key handled drops anything that is not a digit or Backspace.
            e.Handled = true;
        }
        #endregion


        #region *Methods
        private void OnClick(object sender, EventArgs e)
        {            
            // A click selects all text only when nothing is already selected, so the next typed
            // digit replaces the whole amount.
            if ( SelectionLength == 0 )
            {
                this.SelectAll();                
            }

		}

		/// <param name="strAdd"></param>
		public void InputNum_TextBox(string strAdd)
        {
            // A selection covering the whole text is replaced by strAdd, with no MaxLength check.
            if (SelectionLength >= this.Text.Length)
            {
                this.Text = strAdd;				
                return;

            }
            else if (SelectionLength > 0)
            {
                string strTemp = this.Text.Remove(SelectionStart, SelectionLength);
                this.Text = strTemp.Insert(SelectionStart, strAdd);
                return;
            }

            // The length check applies only when appending. Separators count toward it: with text
            // "1,234" and MaxLength 5, adding "5" gives 5+1=6, so the digit is ignored.
            if ((this.Text.Length + strAdd.Length) > this.MaxLength)
                return;

            this.Text = this.Text + strAdd;
        }

		public void OnTextChanged(object sender, EventArgs e)
        {
            // An empty text is left alone, so clearing the box does not turn it into "0".
            if (this.Text == "")
                return;

            if (!this.ChangeMoneyFormat)
                return;

			// Will not loop call on text change event.
            if (StartChanged)
                return;

            StartChanged = true;

			// Parse the string to a double
			double dValue = 0;
            try
            {
                // Double.Parse uses the current culture, which accepts the group separators
                // inserted by a previous reformat. Text it cannot parse leaves the text
                // unformatted.
                dValue = Double.Parse(this.Text);
            }
            catch (Exception)
            {
                StartChanged = false;
                return;
            }
			// Get the location of the cursor
			var nSelectIndex = this.SelectionStart;
			// Get the string length
			var nTextLength = this.Text.Length;

			// Convert to money a format: 0,000
			this.Text = String.Format("{0:n0}", dValue);
            // Get cursor to an adequate position.
            int nGap = this.Text.Length - nTextLength;
            if (nGap < 0) nGap = 0;
            // The cursor moves right by the number of characters the format added. Example: "1234"
            // with the cursor at 4 becomes "1,234", a gap of 1, so the cursor goes to 5. A shorter
            // result gives a gap clamped to 0.
            this.SelectionStart = nSelectIndex + nGap;

            StartChanged = false;
        }

        /// <summary>
        /// convert to int type from numeric string type.
        /// </summary>
        public bool ParseText2Int(ref int iOutNum)
        {
            iOutNum = 0;
            double dValue = 0;
            try
            {
                dValue = Double.Parse(this.Text);
            }
            catch (Exception)
            {
                return false;
            }

            // The truncated value is range-checked before the cast. "2,147,483,648" exceeds
            // int.MaxValue, so the method returns false and iOutNum stays 0, as it does for empty
            // or unparsable text.
            if (Math.Truncate(dValue) > int.MaxValue || Math.Truncate(dValue) < int.MinValue)
                return false;
            iOutNum = (int)dValue;

            return true;
        }
				#region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion

    }


}
