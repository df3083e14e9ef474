/*
 * Scales a form's controls in proportion to how far the form's client area has moved from a base
 * size. The base size is taken when the object is built or when initialize(Form) runs. initialize
 * walks the form's control tree and stores each control's bounds, font size and, for a ListView,
 * its column widths and small-image height in a tree of ControlSizeData. resize() divides the
 * current client size by the base size and applies the ratios to every stored original, so
 * repeated calls do not compound. addControl attaches controls created later to that tree, and the
 * find methods search it, either the roots only or the whole tree.
 */
using MELTETIX.ModooPos.App.ui.control;
using MELTETIX.ModooPos.App.ui.main;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui.common
{
    /// <summary>
    /// Errors inside the class are caught and swallowed, so callers see only null results or
    /// numeric status codes and never an exception.
    /// </summary>
    public class RelocationReSizeAdjuster
    {
        /// <summary>
        /// Control 원본 사이즈 관련 정보 클래스
        /// </summary>
        class ControlSizeData
        {
            /// <summary>
            /// Control
            /// </summary>
            public Control control { get; set; }

            /// <summary>
            /// Control 영역
            /// </summary>
            public Rectangle bounds { get; set; }

            /// <summary>
            /// font 사이즈
            /// </summary>
            public float fontSize { get; set; }

            /// <summary>
            /// 컨트롤의 크기 관련 데이터 목록
            /// </summary>
            public List<int> listDataInt { get; set; }

            /// <summary>
            /// 컨트롤의 크기 관련 데이터
            /// </summary>
            public int dataInt { get; set; }

            /// <summary>
            /// 자식 컨트롤 크기 정보 목록
            /// </summary>
            public List<ControlSizeData> childControlSizeDatas { get; set; }
        }

        /// <summary>
        /// 원본 font 사이즈
        /// </summary>
        private float mFontSize { get; set; }

        /// <summary>
        /// 원본 폼 화면 사이즈
        /// </summary>
        private SizeF mClientSize { get; set; }

        /// <summary>
        /// 폼 
        /// </summary>
        private Form mForm { get; set; }

        /// <summary>
        /// 컨트롤 크기 정보 저장 목록
        /// </summary>
        private List<ControlSizeData> _listControlSize = new List<ControlSizeData>();

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="form"></param>
        public RelocationReSizeAdjuster(Form form)
        {
            mForm = form;
            // This size is the denominator of both ratios in resize(bool); building the object
            // does not record any controls, so initialize must run before resize has anything to
            // scale.
            mClientSize = form.ClientSize;
            mFontSize = form.Font.Size;
        }

        /// <summary>
        /// 컨트롤 크기 정보 초기화
        /// </summary>
        public void initialize()
        {
            try
            {
                // Clearing first means a second initialize replaces the snapshot instead of adding
                // a duplicate root for every control.
                _listControlSize.Clear();
                // Only the form's direct children become roots; deeper controls are reached
                // through the recursion in getControlSizeData.
                foreach (Control control in mForm.Controls)
                {
                    ControlSizeData controlSizeData = getControlSizeData(control);
                    _listControlSize.Add(controlSizeData);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 컨트롤 사이즈 정보 취득
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private ControlSizeData getControlSizeData(Control control)
        {
            try
            {
                // Bounds and font size are copied now and treated as the base values that every
                // later resize scales from.
                var controlSizeData = new ControlSizeData()
                {
                    control = control,
                    fontSize = control.Font.Size,
                    bounds = control.Bounds,
                    listDataInt = null,
                    childControlSizeDatas = null
                };

                // The exact type is compared, so a class derived from ListView is recorded as a
                // plain control, with no column widths and no image height.
                if (control.GetType() == typeof(ListView))
                {
                    var listView = control as ListView;
                    controlSizeData.listDataInt = new List<int>();
                    // Widths are stored in column order; adjustDataListView later applies them by
                    // the same index.
                    foreach (ColumnHeader header in listView.Columns)
                    {
                        controlSizeData.listDataInt.Add(header.Width);
                    }

                    try
                    {
                        // -1 marks a list view with no small image list, and resize rebuilds the
                        // image list only when the stored value is above zero.
                        controlSizeData.dataInt = listView.SmallImageList == null || listView.SmallImageList.ImageSize == null || listView.SmallImageList.Images == null
                            ? -1
                            : listView.SmallImageList.ImageSize.Height;
                    }
                    catch (System.Exception)
                    {
                        controlSizeData.dataInt = -1;
                    }
                }

                if (control.Controls != null && control.Controls.Count > 0)
                {
                    controlSizeData.childControlSizeDatas = new List<ControlSizeData>();
                    foreach (Control childControl in control.Controls)
                    {

                        // ShopTableButton children are left out of the tree, so resize neither
                        // moves nor rescales them, and lookups will not find them.
                        if (childControl.GetType() == typeof(ShopTableButton)) continue;

                        // The recursion follows the nesting depth, so the finished node holds the
                        // whole subtree below this control.
                        ControlSizeData childControlSizeData = getControlSizeData(childControl);
                        controlSizeData.childControlSizeDatas.Add(childControlSizeData);
                    }
                }

                return controlSizeData;
            }
            catch (System.Exception ex)
            {
            }
            // Reached only when an exception was caught, so any failure while reading a control
            // yields null instead of a node.
            return null;
        }

        /// <summary>
        /// 컨트롤 크기 정보 초기화
        /// </summary>
        /// <param name="form"></param>
        public void initialize(Form form)
        {
            mForm = form;
            mClientSize = form.ClientSize;
            mFontSize = form.Font.Size;
            initialize();
        }

        /// <summary>
        /// 컨트롤 사이즈 조절
        /// </summary>
        /// <param name="controlSizeData"></param>
        /// <param name="ratioWidth"></param>
        /// <param name="ratioHeight"></param>
        private int resize(ControlSizeData controlSizeData, double ratioWidth, double ratioHeight)
        {
            try
            {
                // Adding 0.5 before the int cast rounds non-negative values half up. For example,
                // a width of 75 at ratio 1.25 gives 93.75 + 0.5 = 94.25, which becomes 94.
                Size size = new Size(
                    (int)(controlSizeData.bounds.Width * ratioWidth + 0.5),
                    (int)(controlSizeData.bounds.Height * ratioHeight + 0.5));
                // Position is scaled by the same ratios as size, which keeps the gaps between
                // controls in proportion.
                Point point = new Point(
                    (int)(controlSizeData.bounds.X * ratioWidth + 0.5),
                    (int)(controlSizeData.bounds.Y * ratioHeight + 0.5));

                // The parent's bounds are set before its children are visited, and each child's
                // stored position is relative to this parent.
                controlSizeData.control.Bounds = new Rectangle(point, size);

                if (controlSizeData.control.GetType() == typeof(ListView))
                {
                    var listView = controlSizeData.control as ListView;
                    // Runs after Bounds is set, so the column clipping uses the list view's new
                    // width.
                    adjustDataListView(listView, controlSizeData.listDataInt, ratioWidth, ratioHeight);

                    if (listView.SmallImageList != null && listView.SmallImageList.ImageSize != null)
                    {
                        if (controlSizeData.dataInt > 0)
                        {
                            // A stored height of 30 at ratio 1.5 gives 45.5, which becomes 45. The
                            // replacement list is an empty ImageList one pixel wide, so only its
                            // height carries over and the original images do not.
                            int imageHeight = (int)((float)controlSizeData.dataInt * ratioHeight + 0.5);
                            var imageList = new ImageList();
                            imageList.ImageSize = new Size(1, imageHeight);
                            listView.SmallImageList = imageList;
                        }
                    }
                }

                // The new size averages the width-scaled and height-scaled sizes. A 10 pt font at
                // ratios 1.2 and 0.8 gives 6 + 4 = 10 pt. The family and unit are taken from the
                // control's current font.
                controlSizeData.control.Font = new Font(controlSizeData.control.Font.FontFamily, (float)((float)controlSizeData.fontSize * ratioWidth / 2 + (float)controlSizeData.fontSize * ratioHeight / 2), controlSizeData.control.Font.Unit);

                if (controlSizeData.childControlSizeDatas != null && controlSizeData.childControlSizeDatas.Count > 0)
                {
                    foreach (ControlSizeData childControlSizeData in controlSizeData.childControlSizeDatas)
                    {
                        resize(childControlSizeData, ratioWidth, ratioHeight);

                        // This check sits inside the child loop, so a FormMainOrderList gets its
                        // ratio update and invalidateOrderListMode once per recorded child, each
                        // time after that child has been resized.
                        if (controlSizeData.control.GetType() == typeof(FormMainOrderList))
                        {
                            FormMainOrderList control = controlSizeData.control as FormMainOrderList;
                            control.UpdateResizeAdjusterratioRatio(ratioWidth, ratioHeight);
                            control.invalidateOrderListMode();
                        }
                    }
                }

                // Returns 0 on success and -99 when anything throws; the public resize ignores the
                // value.
                return 0;
            }
            catch (System.Exception ex)
            {
                return -99;
            }
        }

        public void resize(bool isForce = false)
        {
            // Both ratios are measured against the base snapshot rather than the previous size. A
            // base of 1024x768 resized to 1280x960 gives 1.25 and 1.25.
            double nRate1 = (double)mForm.ClientSize.Width / (double)mClientSize.Width;
            double nRate2 = (double)mForm.ClientSize.Height / (double)mClientSize.Height;

            // A client area of zero width or height, as when the form is minimized, gives a zero
            // ratio, and the call then returns without touching any control.
            if (nRate1 == 0 || nRate2 == 0) return;

            foreach (ControlSizeData controlSizeData in _listControlSize)
            {
                // Each root gets its own try, so a failure in one subtree does not stop the other
                // roots from being scaled.
                try
                {
                    resize(controlSizeData, nRate1, nRate2);
                }
                catch (System.Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// 조정
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="listColumnWidth"></param>
        /// <param name="ratioWidth"></param>
        /// <param name="ratioHeight"></param>
        private void adjustDataListView(ListView listView, List<int> listColumnWidth, double ratioWidth, double ratioHeight)
        {
            // Only the Details view shows columns, so the other views are left as they are.
            if (listView.View == View.Details)
            {
                int totalWidth = 0;
                // Precondition: the list view still has at least as many columns as were recorded,
                // because columns are addressed by stored index.
                for (int i = 0; i < listColumnWidth.Count; i++)
                {
                    int columnWidth = (int)(listColumnWidth[i] * ratioWidth + 0.5);
                    // Each width is clipped so the running total never passes the control's width.
                    // At width 300 with scaled columns 120, 150 and 100, the third column is cut
                    // to 300 - 270 = 30, and any column after the total reaches the width gets 0.
                    if ((totalWidth + columnWidth) > listView.Width)
                    {
                        columnWidth = listView.Width - totalWidth;
                    }

                    listView.Columns[i].Width = columnWidth;
                    totalWidth += columnWidth;
                }
            }
        }

        /// <summary>
        /// 컨트롤 크기 정보 목록에서 지정한 컨트롤 크기 정보 탐색
        /// </summary>
        /// <param name="childControlSizeDatas"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        private ControlSizeData findControlSizeDataChild(List<ControlSizeData> childControlSizeDatas, Control control)
        {
            try
            {
                if (childControlSizeDatas != null)
                {
                    // Depth-first, pre-order search: a node is compared before its descendants,
                    // and the first match in that order is returned.
                    foreach (ControlSizeData childControlSizeData in childControlSizeDatas)
                    {
                        if (control == childControlSizeData.control)
                        {
                            return childControlSizeData;
                        }

                        //자식 컨트롤 존재여부 확인
                        if (childControlSizeData.childControlSizeDatas != null)
                        {
                            var result = findControlSizeDataChild(childControlSizeData.childControlSizeDatas, control);
                            if (result != null)
                            {
                                return result;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// 컨트롤 하위 컨트롤 중 컨트롤 탐색
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private ControlSizeData findControlSizeDataChild(Control control)
        {
            try
            {
                // Searches the whole tree, starting at the roots.
                return findControlSizeDataChild(_listControlSize, control);
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// 컨트롤 크기 정보 목록에서 지정한 컨트롤 크기 정보 탐색
        /// </summary>
        /// <param name="childControlSizeDatas"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        private ControlSizeData findControlSizeData(List<ControlSizeData> childControlSizeDatas, Control control)
        {
            try
            {
                // Compares only the direct entries of the given list and does not descend into
                // children.
                return childControlSizeDatas == null ? null : childControlSizeDatas.Where(o => o.control == control).FirstOrDefault();
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// 컨트롤 목록에서 지정한 컨트롤 탐색
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private ControlSizeData findControlSizeData(Control control)
        {
            try
            {
                return findControlSizeData(_listControlSize, control);
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// 컨트롤 목록에서 컨트롤 탐색
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public Control findControl(Control control)
        {
            try
            {
                // Looks only at root entries, so the result is either the same control that was
                // passed in or null. It works as a check that the control was recorded as a root.
                ControlSizeData controlSizeData = findControlSizeData(control);
                return controlSizeData == null ? null : controlSizeData.control;
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// 컨트롤 목록에 있는 컨트롤 중, 하위 컨트롤 목록 포함하여 컨트롤 탐색
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public Control findControlChild(Control control)
        {
            try
            {
                // Same check as findControl, but it reaches nested controls at any depth.
                ControlSizeData controlSizeData = findControlSizeDataChild(control);
                return controlSizeData == null ? null : controlSizeData.control;
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// 컨트롤 크기 정보 목록에 컨트롤 추가
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="control"></param>
        /// <returns>
        /// 0 추가완료
        /// 1 존재함 (최상위 컨트롤은 항상 1)
        /// -1 부모 컨트를 찾을 수 없음
        /// -99 그외 오류
        /// </returns>
        public int addControl(Control parent, Control control)
        {
            try
            {
                // A null parent means a root. The method returns 1 both when the control is newly
                // added and when it was already there.
                if (parent == null)
                {
                    //최상위 컨트롤
                    var controlSizeData = findControlSizeData(control);
                    if (controlSizeData == null)
                    {
                        controlSizeData = getControlSizeData(control);
                        _listControlSize.Add(controlSizeData);
                    }

                    return 1;
                }

                // The parent is looked up across the whole tree, so it may be nested at any depth.
                var parentControlSizeData = findControlSizeDataChild(parent);
                if (parentControlSizeData == null) return -1;

                // When the parent had no recorded children, its list is created here, and the
                // control is added without a duplicate check.
                if (parentControlSizeData.childControlSizeDatas == null)
                {
                    parentControlSizeData.childControlSizeDatas = new List<ControlSizeData>();
                    var childControlSizeData = getControlSizeData(control);
                    parentControlSizeData.childControlSizeDatas.Add(childControlSizeData);
                    return 0;
                }

                // The duplicate check covers only the parent's direct children. The same control
                // recorded under another parent is not detected.
                if (findControlSizeData(parentControlSizeData.childControlSizeDatas, control) != null)
                {
                    //이미 존재함
                    return 1;
                }

                // The snapshot records the control's bounds and font as they are at this moment,
                // and later resize calls scale from these values.
                var childControlData = getControlSizeData(control);
                parentControlSizeData.childControlSizeDatas.Add(childControlData);
                return 0;
            }
            catch (System.Exception ex)
            {
            }
            return -99;
        }

        private ControlSizeData findData(List<ControlSizeData> controlSizeDatas, Control control, bool child)
        {
            try
            {
                ControlSizeData data = null;
                if (child)
                {
                    // The return inside the lambda ends only the current ForEach step. The walk
                    // goes on over the remaining entries, so a later match replaces data.
                    controlSizeDatas?
                        .ForEach(o =>
                        {
                            if (o.control == control)
                            {
                                data = o;
                                return;
                            }

                            //자식 컨트롤 존재여부 확인
                            if ((o.childControlSizeDatas?.Count ?? 0) > 0)
                            {
                                var result = findData(o.childControlSizeDatas, control, child);
                                if (result != null)
                                {
                                    data = result;
                                    return;
                                }
                            }
                        });
                }
                else
                {
                    // This branch ignores the list that was passed in and searches only the root
                    // entries.
                    data = _listControlSize?.Where(o => o.control == control).FirstOrDefault();
                }

                return data;
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }

        public void updateListViewData(ListView listView)
        {
            // Searches the whole tree. A list view that was never recorded is left unchanged.
            var sizeData = findData(_listControlSize, listView, true);
            if (sizeData != null)
            {
                // Re-reads the current small-image height and stores it as the new base, so later
                // resize calls scale from it. The value is -1 when there is no image list.
                sizeData.dataInt = listView.SmallImageList == null || listView.SmallImageList.ImageSize == null || listView.SmallImageList.Images == null
                                    ? -1
                                    : listView.SmallImageList.ImageSize.Height;
            }

        }
    }
}
