/*
 * Base form for settings screens: it keeps a parent form and a list of menu buttons, and lets a
 * subclass embed a child settings form of type T inside a host control. initializeSub creates that
 * child through its parent-taking constructor, or reuses an existing one, places it borderless and
 * non-top-level in the host, shows it and highlights the matching button through
 * updateSelectButton.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.setting
{
    public partial class FormSettingBase : Form
    {
        protected Form _parent;

        protected List<MELTETIX.Library.UIControls.control.ImageTextButton> _settingButtons;

        /// <summary>
        /// 하위 폼 초기화 
        /// </summary>
        protected virtual bool SubFormRefresh
        {
            get;
            set;
        }

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public FormSettingBase()
        {
            _parent = null;
            _settingButtons = new List<MELTETIX.Library.UIControls.control.ImageTextButton>();
        }

        /// <summary>
        /// 부모 폼 정보를 파라미터로 입력
        /// </summary>
        /// <param name="parent">부모폼</param>
        public FormSettingBase(Form parent)
            : this()
        {
            _parent = parent;
        }


        /// <summary>
        /// The getter always reports true, and the setter writes true to the base whatever value is
        /// assigned, so setting this property to false still leaves double buffering on.
        /// </summary>
        protected override bool DoubleBuffered
        {
            get
            {
                // Enables double-buffering for the control
                return true;
            }
            set
            {
                base.DoubleBuffered = true;
            }
        }

        /// <summary>
        /// 선택된 버튼 색상 업데이트
        /// </summary>
        protected virtual void updateSelectButton(MELTETIX.Library.UIControls.control.ImageTextButton imageTextButton)
        {
            try
            {
                _settingButtons.ForEach(i =>
                {
                    // Buttons are compared by reference, so only the passed button ends up
                    // selected; passing null deselects every button.
                    i.Selected = (i == imageTextButton);
                    i.Invalidate();
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 하위 폼 초기화
        /// </summary>
        /// <param name="control">붙일 컨트롤</param>
        /// <param name="formSetting">하위 폼</param>
        /// <param name="refresh">초기화여부</param>
        protected virtual void initializeSub<T>(Control control, ref T formSetting, MELTETIX.Library.UIControls.control.ImageTextButton button, bool refresh = true)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // This is null when formSetting is null or when T does not derive from
                // FormSettingBase.
                FormSettingBase formTemp = formSetting == null ? null : formSetting as FormSettingBase;
                Control controlHas = UiUtils.findControl(control, formTemp);
                // A new form is built when refresh is requested or the existing form is not found
                // in the host; otherwise the existing instance is reused.
                if (refresh || controlHas == null)
                {
                    if (formTemp != null)
                    {
                        formTemp.Dispose();
                        formTemp = null;
                    }
                    // T needs a public constructor accepting this form as its single argument, as
                    // FormSettingBase(Form) does; otherwise this call throws, and the catch below
                    // skips the rest.
                    object formObject = Activator.CreateInstance(typeof(T), new object[] { this });
                    formTemp = formObject as FormSettingBase;
                    if (formTemp == null)
                    {
                        return;
                    }
                    formTemp.FormBorderStyle = FormBorderStyle.None;
                    formTemp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    formTemp.Location = new Point(0, 0);
                    // A form must be non-top-level before it can be added to another control's
                    // Controls collection.
                    formTemp.TopLevel = false;

                    // Writes through the ref so the caller's field keeps the new instance for
                    // later calls.
                    formSetting = (T)formObject;
                }

                if (refresh)
                {
                    // Clearing removes every other child of the host, so only the new form stays
                    // there.
                    control.Controls.Clear();
                    control.Controls.Add(formTemp);
                }
                else if (controlHas == null)
                {
                    control.Controls.Add(formTemp);
                }

                // For example, with refresh false and the form already in the host, nothing is
                // created or added, and the existing form is only shown and brought to the front.
                formTemp.Show();
                formTemp.BringToFront();
                formTemp.Focus();

                updateSelectButton(button);
            }
            catch (Exception)
            {
            }

            Cursor.Current = Cursors.Default;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormSettingBase
            // 
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "FormSettingBase";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 강제로 업데이트
        /// </summary>
        public virtual void ForceUpdate()
        {
        }
    }
}
