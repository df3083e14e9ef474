/*
 * Stacks toast windows in a column along the right edge of a rectangle taken from a host form's
 * client area. setBouns must run first to set that rectangle and the form used to marshal calls
 * onto its UI thread. Each new toast takes the slot given by how many toasts are open, joins the
 * shared list and is shown. When one closes, it leaves the list and the rest are re-stacked from
 * the top. Slots wrap back to the top once the column is full.
 */
using MELTETIX.ModooPos.App.ui.common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.common
{
    public class ToastsManager
    {
        public const int AutoClose = 5000;
        public const int AutoCloseWarning = 10000;
        private const int AutoCloseError = 10000;
        private const int TOASTS_WIDTH = 510 ;
        private const int TOASTS_HEIGHT = 73;
        /// <summary>
        /// Open toasts in display order; a toast's index in this list decides its row.
        /// </summary>
        private static List<FormToasts> mListToasts = new List<FormToasts>();
        private static Form mBoundsForm = null;
        static Rectangle mBounds = Rectangle.Empty;
        public static Rectangle Bounds
        {
            get { return mBounds; }
            private set { mBounds = value; }
        }

        /// <summary>
        /// Example: with a bounds height of 500, del is 500 / 73 = 6 rows, so with 7 toasts open
        /// next is 7 % 6 = 1 and the new toast goes at Top + 73. Bounds shorter than 73, including
        /// the empty bounds before setBouns, make del 0. The modulo then throws, and the catch
        /// returns Rectangle.Empty, which puts the toast at the screen origin.
        /// </summary>
        private static Rectangle getNextPosition()
        {
            try
            {
                int del = Bounds.Height / TOASTS_HEIGHT;
                int next = mListToasts.Count % del;
                Rectangle nextRect = new Rectangle(  Bounds.Right - TOASTS_WIDTH, Bounds.Top + (next * TOASTS_HEIGHT) ,TOASTS_WIDTH,TOASTS_HEIGHT);
                return nextRect;
            }
            catch (Exception)
            { }

            return System.Drawing.Rectangle.Empty;
        }
        public static void relocationToasts()
        {
            try
            {
                int del = Bounds.Height / TOASTS_HEIGHT;
                // Counts only non-null toasts, so closed gaps are filled and the survivors move up
                // in order.
                int index = 0;
                foreach(var toast in mListToasts)
                {
                    if ( toast  != null )
                    {
                        var next = index++ % del;
                        toast.StartPosition = FormStartPosition.Manual;
                        toast.Location = new Point(Bounds.Right - TOASTS_WIDTH, Bounds.Top + (next * TOASTS_HEIGHT)); 

                        Win32.ShowInactiveTopmost(toast);
                    }
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// The caption height is the distance from the form's top to its client area on screen.
        /// Example: a form at (0,100), 800x600, with the client area starting at screen y 131 gives
        /// caption 31. Inflate(-1,-1) gives (1,101) 798x598, the offset moves it to (1,132), and
        /// the height becomes 567, so toasts sit below the title bar.
        /// </summary>
        public static void setBouns( Form form)
        {
            try
            {
                mBoundsForm = form;
                Rectangle rectangle = form.RectangleToScreen(form.ClientRectangle);
                int captionHeight = rectangle.Top - form.Top;

                Rectangle tempBounds = new Rectangle(form.Location, form.Size);
                tempBounds.Inflate(-1, -1);
                tempBounds.Offset(0, captionHeight);//알림 탈출 영역 이동 
                tempBounds.Height -= captionHeight; //알림 탈출 높이 조절
                Bounds = tempBounds;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Recomputes the bounds from the form and moves every open toast into the new area.
        /// </summary>
        public static void invalidate(Form form)
        {
            try
            {
                setBouns(form);
                relocationToasts();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Removes the toast before re-stacking, so the remaining toasts close up from the top.
        /// </summary>
        public static void OnClosedToasts(FormToasts formToasts)
        {
            try
            {
                mListToasts.Remove(formToasts);
                relocationToasts();
            }
            catch (Exception)
            { }
        }
        delegate void toastsShowDelegate(FormToasts formToasts);
        /// <summary>
        /// Before setBouns, mBoundsForm is null, so this runs on whatever thread called it.
        /// </summary>
        static void toastsShow(FormToasts formToasts)
        {
            if (mBoundsForm != null && mBoundsForm.InvokeRequired )
            {
                mBoundsForm.Invoke(new toastsShowDelegate(toastsShow), formToasts);
                return;
            }

            // The position is taken before Add, so the open count equals the new toast's index.
            var nextPosition = getNextPosition();
            formToasts.StartPosition = FormStartPosition.Manual;
            formToasts.Location = new Point(nextPosition.Left,nextPosition.Top);

            mListToasts.Add( formToasts);
            formToasts.Show();
        }

        delegate void toastsShowMessageDelegate(FormToasts.ToastsType toastsType, string message, int aucoClose);
        public static void toastsShow(FormToasts.ToastsType toastsType, string message, int aucoClose = AutoClose)
        {
            // 알림 창은 자동 닫힘 타이머와 함께 UI 스레드에서 만듭니다. 다른 스레드에서 시작한 타이머는
            // 그 스레드에 메시지 루프가 없어 울리지 않으므로 알림 창이 닫히지 않습니다.
            if (mBoundsForm != null && mBoundsForm.InvokeRequired)
            {
                mBoundsForm.Invoke(new toastsShowMessageDelegate(toastsShow), toastsType, message, aucoClose);
                return;
            }
            FormToasts formToasts = new FormToasts(toastsType, message, aucoClose);
            toastsShow(formToasts);
        }

        public static void toastsNotice(string message, int aucoClose = AutoClose)
        {
            toastsShow(FormToasts.ToastsType.Notice, message, aucoClose);
        }

        public static void toastsInformation(string message, int duration = AutoClose)
        {
            toastsShow(FormToasts.ToastsType.Information, message, duration);
        }

        /// <summary>
        /// 주의문구 
        /// </summary>
        /// <param name="message"></param>
        /// <param name="aucoClose"></param>
        public static void toastsWarning(string message, int aucoClose = AutoCloseWarning)
        {
            toastsShow(FormToasts.ToastsType.Warning, message, aucoClose);
        }

        /// <summary>
        /// 경고문구 
        /// </summary>
        /// <param name="message"></param>
        /// <param name="aucoClose"></param>
        public static void toastsError(string message, int aucoClose = AutoCloseError )
        {
            // Only the error level drops null or empty messages; the other levels pass them on to
            // be shown.
            if (String.IsNullOrEmpty(message))
                return;

            toastsShow(FormToasts.ToastsType.Error, message, aucoClose);
        }
    }
}
