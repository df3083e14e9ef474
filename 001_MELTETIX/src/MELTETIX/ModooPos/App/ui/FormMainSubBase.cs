/*
 * Base form for sub pages: it keeps the parent form and a parameter object passed at construction,
 * and holds a list of setting buttons in which only the button last passed to updateSelectButton
 * is shown selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using MELTETIX.Library.UIControls.control;

namespace MELTETIX.ModooPos.App.ui
{
    public class FormMainSubBase : Form
    {
        /// <summary>
        /// 상속받은 서브페이지에 공통 기능 함수를 정의
        /// </summary>
        protected Form _parent = null;
        protected object _param = null;

        protected virtual bool SubFormRefresh { get; set; }

        protected List<ImageTextButton> _settingButtons { get; set; }

        public FormMainSubBase()
        {
            _parent = null;
            _param = null;

        }

        public FormMainSubBase(Form parent, object param)
        {
            _parent = parent;
            _param = param;
        }



        protected virtual void initializeSettingButtons()
        {
            // Until this runs, _settingButtons is null and updateSelectButton returns without
            // changing anything.
            _settingButtons = new List<ImageTextButton>();
        }

        protected virtual void updateSelectButton(ImageTextButton imageTextButton)
        {
            try
            {
                if (_settingButtons == null)
                {
                    return;
                }
                _settingButtons.ForEach(i =>
                {
                    // Buttons are compared by reference, so the given button is selected and all
                    // others are cleared. Passing null, or a button not in the list, clears every
                    // one.
                    i.Selected = ((object)i == (object)imageTextButton);
                    // Repaints each button so the new Selected state shows at once.
                    i.Invalidate();
                });

            }
            catch (Exception)
            {
            }

        }


    }
}
