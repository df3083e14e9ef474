/*
 * Provides shared UI helpers. The two doWatingDialogJob overloads run a job inside a modal wait
 * dialog and pass the dialog's result back to the caller. The first uses FormWaitJob from the
 * shared library namespace and returns only the job result. The second uses ui.popup.FormWaitJob
 * and also returns an error text and a result object. Both log any failure and return -99. The
 * remaining helpers load images, pick a color for the store status and search a control tree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADARIO.CydeNia.App;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 화면 공용 함수
    /// </summary>
    public static class UiUtils
    {
        /// <summary>
        /// 대기 창을 띄우고 작업을 실행한다. 작업 결과(JobResult)를 돌려준다. 창을 띄우지 못하면 -99.
        /// </summary>
        public static int doWatingDialogJob(Form form, FormWaitJob.callbackDoJob job, object obj, int valueInt, string message)
        {
            // Any exception, whether from building the dialog, showing it or running the job, is
            // logged here and the method returns -99.
            try
            {
                // The using block disposes the dialog after its result is read, even on the return
                // path.
                using (FormWaitJob waitDialog = new FormWaitJob(job, obj, valueInt, message))
                {
                    // With no owner form, the dialog is shown modal without an owner. Otherwise it
                    // is modal to that form.
                    if (form == null)
                    {
                        waitDialog.ShowDialog();
                    }
                    else
                    {
                        waitDialog.ShowDialog(form);
                    }
                    // ShowDialog blocks until the dialog closes, so JobResult is read after the
                    // job has finished.
                    return waitDialog.JobResult;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// 대기 창을 띄우고 오류 메시지와 결과 값을 돌려주는 작업을 실행한다. 창을 띄우지 못하면 -99.
        /// </summary>
        public static int doWatingDialogJob(Form form, ui.popup.FormWaitJob.callbackDoJob job, object obj, int valueInt, string message, out string error, out object returnValue)
        {
            // Both out values are set before anything can throw, so callers always get an empty
            // error and a null value instead of unassigned outputs.
            error = string.Empty;
            returnValue = null;
            try
            {
                using (ui.popup.FormWaitJob waitDialog = new ui.popup.FormWaitJob(job, obj, valueInt, message))
                {
                    if (form == null)
                    {
                        waitDialog.ShowDialog();
                    }
                    else
                    {
                        waitDialog.ShowDialog(form);
                    }
                    // The error text and the result object are copied out only after the modal
                    // dialog has closed.
                    error = waitDialog.JobError;
                    returnValue = waitDialog.JobObjectResult;
                    return waitDialog.JobResult;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                // On failure, the exception message becomes the error text that is returned with
                // -99.
                error = e.Message;
            }
            return -99;
        }

        /// <summary>
        /// 이미지 폴더의 이미지. 읽을 수 없으면 null.
        /// </summary>
        public static Image loadImage(string name)
        {
            try
            {
                // Image.FromFile keeps the file open until the returned image is disposed. The
                // caller owns the image and must dispose it.
                return Image.FromFile(PathUtils.getImageFile(name));
            }
            catch (Exception e)
            {
                // A missing or unreadable file is logged by name, and the method returns null
                // instead of throwing.
                Log.Error(string.Format("loadImage {0} : {1}", name, e.Message));
            }
            return null;
        }

        /// <summary>
        /// Only the Open state gets the default text color. Every other state, including unknown
        /// values, is shown in red.
        /// </summary>
        internal static Color getBusinessStatusDisplayColor(GlobalValue.StoreStatusValue status)
        {
            switch (status)
            {
                case GlobalValue.StoreStatusValue.Open: return DefinedColor.TextColorDefault00;
                default: return DefinedColor.TextColorRed00;
            }
        }

        /// <summary>
        /// parent 아래(자식의 자식까지)에 control 이 있으면 그 컨트롤을, 없으면 null.
        /// </summary>
        public static Control findControl(Control parent, Control control)
        {
            // Returns null for a null parent or a null target.
            if (parent == null || control == null)
            {
                return null;
            }
            foreach (Control child in parent.Controls)
            {
                // Searches depth-first through every level of child controls and returns the
                // target itself, not the child it was found under. The parent is never compared
                // with itself, so findControl(x, x) gives null unless x contains itself.
                if (child == control || findControl(child, control) != null)
                {
                    return control;
                }
            }
            return null;
        }
    }
}
