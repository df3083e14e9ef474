/*
 * Thin wrappers over the Windows Forms message box. Each one fixes the caption and icon for its
 * kind of message and, unless told otherwise, logs the text first: at Info for information and
 * questions, at Error for errors. Each returns the button the user pressed.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 메시지 창. writeLog 이면 보여준 내용을 로그에도 남긴다.
    /// </summary>
    public static class MsgBox
    {
        private const string CAPTION_INFORM = "알림";
        private const string CAPTION_ERROR = "오류";
        private const string CAPTION_QUESTION = "확인";

        public static DialogResult Inform(string message, bool writeLog = true)
        {
            // The log entry is written before the modal box is shown, so it exists even while the
            // box waits for the user.
            if (writeLog)
            {
                Log.Info(message);
            }
            return System.Windows.Forms.MessageBox.Show(message, CAPTION_INFORM, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Error(string message, bool writeLog = true)
        {
            if (writeLog)
            {
                Log.Error(message);
            }
            return System.Windows.Forms.MessageBox.Show(message, CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 예/아니오 질문. defaultYes 가 아니면 "아니오"에 초점을 둔다.
        /// </summary>
        public static DialogResult AskYesNo(string message, bool defaultYes = true, bool writeLog = true)
        {
            if (writeLog)
            {
                Log.Info(message);
            }
            return System.Windows.Forms.MessageBox.Show(message, CAPTION_QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                defaultYes ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2);
        }

        public static DialogResult AskYesNoCancel(string message)
        {
            // This one always logs; it has no writeLog option.
            Log.Info(message);
            return System.Windows.Forms.MessageBox.Show(message, CAPTION_QUESTION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static DialogResult ShowException(Exception exception, bool showDetail = true)
        {
            Log.Error(exception);
            // A null exception shows an empty error box. showDetail chooses the full ToString
            // text, which includes the stack trace, over just the Message.
            string text = (exception == null) ? string.Empty : (showDetail ? exception.ToString() : exception.Message);
            return System.Windows.Forms.MessageBox.Show(text, CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
