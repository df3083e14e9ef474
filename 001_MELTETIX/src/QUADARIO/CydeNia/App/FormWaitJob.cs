/*
 * A borderless cover window that runs a caller-supplied callback on a BackgroundWorker and stays
 * open until that callback returns. The constructor stores the callback, its object and int
 * arguments, and the message. Load places the form, shows the message and starts the worker. doJob
 * passes this form to the callback so it can change the text through updateMessage, and records
 * the callback's return value or a fixed error code. When the worker completes, the form unlocks
 * its close guard and closes itself, and the caller reads JobResult afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App
{
    // 작업 중일 경우 화면 가림 처리
    public class FormWaitJob : Form
    {
        // 콜백(작업 및 결과 처리)
        public delegate int callbackDoJob(FormWaitJob formWaitJob, object obj, int valueInt);
        private callbackDoJob mJob;
        private object mObject = null;
        private int mValueInt = -1;
        private string mMessage = "";

        private BackgroundWorker mBackgroundWorker;
        /// <summary>
        /// Holds -1 until doJob writes it on the worker thread. completedJob closes the form only
        /// after doJob has returned, so a read through JobResult after the form closes sees the
        /// final value.
        /// </summary>
        private int mResult = -1; // 결과
        /// <summary>
        /// Only completedJob sets this to true, so every close attempt made while the job is still
        /// running is cancelled by FormWaitJob_FormClosing.
        /// </summary>
        private bool mCanClose = false;

        private IContainer components = null;
        private Label labelMessage;


        public FormWaitJob(callbackDoJob job, object obj, int valueInt, string message)
        {
            InitializeComponent();

            mJob = job;
            mObject = obj;
            mValueInt = valueInt;
            mMessage = message;
        }

        public int JobResult
        {
            get
            {
                return mResult;
            }
        }

        public void updateMessage(string message)
        {
            try
            {
                // Called from the job's worker thread, so the text change is marshalled back to
                // the UI thread through the label's Invoke. The job starts in Load, where Mono has not
                // yet recorded the form's thread, so the form's Invoke would call back on the worker.
                if (labelMessage.InvokeRequired)
                {
                    labelMessage.Invoke(new onUpdateMessage(updateMessage), new object[] { message });
                    return;
                }
                labelMessage.Text = message;
            }
            catch (Exception ex)
            {
                // ignored
            }
        }


        // 작업
        private void doJob(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (mJob == null)
                {
                    // -100 marks a missing callback, distinct from -99 for a callback that threw,
                    // and from the initial -1.
                    mResult = -100;
                    return;
                }
                mResult = mJob(this, mObject, mValueInt); // 작업 수행
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so RunWorkerCompleted carries no error and the
                // failure is seen only as -99 in JobResult.
                mResult = -99;
            }
        }

        // 진행율 변경
        private void progressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        // 작업 완료
        private void completedJob(object sender, RunWorkerCompletedEventArgs e)
        {
            // The flag must be set before Close; otherwise FormWaitJob_FormClosing cancels the
            // close and the cover stays up.
            mCanClose = true;
            this.Close();
        }

        /// <summary>
        /// Used by updateMessage to call itself again on the label's thread through Invoke.
        /// </summary>
        public delegate void onUpdateMessage(string message);



        #region [이벤트 처리]
           private void FormWaitJob_Load(object sender, EventArgs e)
        {
            // 실행 창을 찾아서 중앙에 배치해 준다
            if (Modal == false && StartPosition == FormStartPosition.CenterParent && Owner != null)
            {
                // Centres on the owner when the form is shown modeless. For example, with the
                // owner at (100, 50) and size 1000x400 and this form at 755x180, X = 100 + 245/2 =
                // 222 and Y = 50 + 220/2 = 160.
                Location = new Point(Owner.Location.X + (Owner.Width - Width) / 2, Owner.Location.Y + (Owner.Height - Height) / 2);
            }

            // 메세지
            labelMessage.Text = mMessage;

            // A new worker is created on every Load, so the job is started only once the form is
            // actually being shown.
            mBackgroundWorker = new BackgroundWorker();
            mBackgroundWorker.WorkerReportsProgress = true; // 진행 상황 보고 가능 여부
            mBackgroundWorker.WorkerSupportsCancellation = true; // 작업 취소 여부

            // 작업 등록
            mBackgroundWorker.DoWork += new DoWorkEventHandler(doJob); // 작업
            mBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(progressChanged); // 진행율 변경
            mBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(completedJob); // 작업 완료

            // RunWorkerAsync returns at once and runs doJob on a thread-pool thread, so Load
            // finishes and the form can paint while the job runs.
            mBackgroundWorker.RunWorkerAsync();
        }

        private void FormWaitJob_Paint(object sender, PaintEventArgs e)
        {
            // 두께 1 속성 설정 후 Border그리기
            int thickness = 1;
            // A 1-pixel border stands in for the frame that FormBorderStyle.None removes.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                Color.FromArgb(200, 215, 220), thickness, ButtonBorderStyle.Solid,
                Color.FromArgb(200, 215, 220), thickness, ButtonBorderStyle.Solid,
                Color.FromArgb(200, 215, 220), thickness, ButtonBorderStyle.Solid,
                Color.FromArgb(200, 215, 220), thickness, ButtonBorderStyle.Solid);
        }
        #endregion

        private void FormWaitJob_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mCanClose == false)
            {
                // Cancelling here blocks both user and programmatic closes until the job has
                // finished.
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelMessage = new Label();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new Font("Malgun Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new Point(13, 13);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(730, 158);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "진행 중 입니다.";
            this.labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FormWaitJob
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(755, 180);
            this.Controls.Add(this.labelMessage);
            this.Font = new Font("NanumBarunGothic", 8.999999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormWaitJob";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "작업 중 잠시만 기다려 주세요.";
            this.FormClosing += new FormClosingEventHandler(this.FormWaitJob_FormClosing);
            this.Load += new EventHandler(this.FormWaitJob_Load);
            this.Paint += new PaintEventHandler(this.FormWaitJob_Paint);
            this.ResumeLayout(false);
        }
    }
}
