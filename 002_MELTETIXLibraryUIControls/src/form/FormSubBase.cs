/*
 * Serves as a base for sub-forms shown by a parent form, keeping that parent and an IFormSub
 * callback through which the owner can be asked to close the sub-form. It tracks a group of
 * ImageTextButtons in which one is shown as selected. initialize, closeSub and ForceUpdate are
 * empty hooks for subclasses.
 */
using MELTETIX.Library.UIControls.control;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static MELTETIX.Library.UIControls.form.FormBase;

namespace MELTETIX.Library.UIControls.form
{
    public class FormSubBase: Form
    {
        public interface IFormSub
        {
            /// <summary>
            /// Receives the sub-form itself so the owner knows which one to close.
            /// </summary>
            void closeSub(FormSubBase formSub);
        }
        protected virtual bool SubFormRefresh { get; set; }
                
        protected Form _parent;

        protected List<ImageTextButton> _selectButtons;

        protected FormSubBase.IFormSub _iFormSub;

        /// <summary>
        /// Leaves the parent and callback null, so subclasses using them must check.
        /// </summary>
        public FormSubBase()
        {
            _parent = null;
            _iFormSub = null;
            _selectButtons = new List<ImageTextButton>();            
        }
       
        public FormSubBase(Form parent, IFormSub iFormSub)
        {
            _parent = parent;                        
            _iFormSub = iFormSub;
            _selectButtons = new List<ImageTextButton>();            
        }
        /// <summary>
        /// Marks the given button selected, clears all others and repaints each; passing null or a
        /// button not in the list clears them all. An exception stops the loop and is swallowed, so
        /// later buttons keep their old state.
        /// </summary>
        protected virtual void updateSelectButton(ImageTextButton imageTextButton)
        {
            try
            {
                _selectButtons.ForEach(i => 
                {
                    i.Selected = i == imageTextButton;
                    i.Invalidate();
                });
            } catch (Exception) { }
        }

        protected virtual void initialize()
        {

        }


        #region - close -
        protected virtual void closeSub()
        {           
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        public virtual void ForceUpdate()
        {

        }
    }
}
