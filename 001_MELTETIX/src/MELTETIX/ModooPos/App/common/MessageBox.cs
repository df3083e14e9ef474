/*
 * Wraps the Windows Forms message box with fixed captions and shortcuts for information, yes/no
 * questions and errors. Every helper funnels into Show. When the owner is a Form, Show detaches
 * any window the box left among that form's owned forms. The error helpers write to the log first,
 * unless the caller says the text was already logged.
 */
using System;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 공용 메시지 창
    /// </summary>
    public static class MessageBox
    {
        private const string CAPTION_INFORM = "알림";
        private const string CAPTION_ERROR = "오류";
        private const string CAPTION_QUESTION = "확인";

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // Without an owner the box is shown unowned, so no owned-form cleanup is needed.
            if (owner == null)
            {
                return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton);
            }

            // The owned forms are recorded before showing so that only windows added by this call
            // are detached afterwards. When owner is not a Form, ownerForm is null and the cleanup
            // is skipped.
            Form ownerForm = owner as Form;
            Form[] ownedBefore = ownerForm?.OwnedForms;
            DialogResult result = System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);

            // Mono 의 메시지 창은 닫힌 뒤에도 owner 의 OwnedForms 에 남는다. 닫고 버려진 창과 그 메시지 창은 종료자 스레드에서
            // 정리되는데, 그때 소유 관계를 풀면서 owner 를 배치하다 이미 정리된 글꼴로 프로그램이 죽는다. 닫힌 뒤 UI 스레드에서 푼다.
            if (ownerForm != null)
            {
                foreach (Form box in ownerForm.OwnedForms)
                {
                    // Forms present in the snapshot are left alone. Only new ones, such as the
                    // closed message box, get Owner cleared here on the UI thread.
                    if (Array.IndexOf(ownedBefore, box) < 0)
                    {
                        box.Owner = null;
                    }
                }
            }
            return result;
        }

        public static DialogResult ShowOk(IWin32Window owner, string text, MessageBoxIcon icon)
        {
            return Show(owner, text, CAPTION_INFORM, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowOk(string text, MessageBoxIcon icon)
        {
            return ShowOk(null, text, icon);
        }

        public static DialogResult ShowYesNo(IWin32Window owner, string text)
        {
            return Show(owner, text, CAPTION_QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowYesNo(string text)
        {
            return ShowYesNo(null, text);
        }

        public static DialogResult Inform(IWin32Window owner, string text)
        {
            return Show(owner, text, CAPTION_INFORM, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Inform(string text)
        {
            return Inform(null, text);
        }

        public static DialogResult AskYesNo(IWin32Window owner, string text)
        {
            return ShowYesNo(owner, text);
        }

        public static DialogResult AskYesNo(string text)
        {
            return ShowYesNo(null, text);
        }

        /// <summary>
        /// 오류 메시지를 보여주고, writeLog 이면 로그에도 남긴다.
        /// </summary>
        public static DialogResult Error(IWin32Window owner, string text, bool writeLog = true)
        {
            // Pass writeLog false when the text has already been logged, to avoid a second log
            // entry.
            if (writeLog)
            {
                Log.Error(text);
            }
            return Show(owner, text, CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Error(string text, bool writeLog = true)
        {
            return Error(null, text, writeLog);
        }

        public static DialogResult Error(Exception exception)
        {
            // Shows only the exception message, not the stack, and always without an owner.
            return ShowException(exception, false);
        }

        /// <summary>
        /// 예외를 로그에 남기고 보여준다. showDetail 이면 호출 스택까지 보여준다.
        /// </summary>
        public static DialogResult ShowException(Exception exception, bool showDetail = true)
        {
            Log.Error(exception);
            // A null exception shows an empty text. showDetail switches from Message to the full
            // ToString, which includes the stack trace.
            string text = (exception == null) ? string.Empty : (showDetail ? exception.ToString() : exception.Message);
            return Show(null, text, CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
    }
}
