/*
 * A user control that runs ConnectionChecker.Check on a BackgroundWorker when it loads and
 * whenever the retry image is clicked. It turns the stored ConnectionCheckResponse into a coloured
 * status text and shows or hides the install link, the busy indicator and the retry panel. The
 * response field is written on the worker thread in DoWork and read on the UI thread in
 * RunWorkerCompleted and ProcessDialogKey. Clicking the install link starts
 * GARRALIA2xxDriverSetup, whose Exit event can arrive off the UI thread, which is why the UI
 * helpers marshal through Invoke when required. At design time no worker is created, so no check
 * runs.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ZalnoVio.Classes;
using ZalnoVio.Enums;
using GARRALIA.SharedClasses.Style;

namespace ZalnoVio.UIControls
{
    public class GARRALIA2xxDriverCheckPanel : UserControl
    {
        #region Constructor
        public GARRALIA2xxDriverCheckPanel()
        {
            InitializeComponent();
            // The retry image itself stays visible; whether it shows is controlled only through
            // its hosting panel, which toggleGARRALIA2xxDriverTestRetry switches.
            pnlImgGARRALIA2xxDriverTestRetry.Visible = false;
            imgGARRALIA2xxDriverTestRetry.Visible = true;
            // Skipped in the designer so no worker exists there; StartDriverCheckFromThread
            // tolerates the resulting null worker.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                InitDriverCheckWorker();
            }
        }
        #endregion Constructor

        #region private enum for info texts

        private enum MessageLevel
        {
            Info,
            Warning,
            Error
        }

        #endregion private enum for info texts

        #region Public properties

        // public accessor for labels text
        public Label _LblGARRALIA2xxDriverTestStatus { get { return lblGARRALIA2xxDriverTestStatus; } set { lblGARRALIA2xxDriverTestStatus = value; } }
        /// <summary>
        /// Null until the first check's DoWork has stored a response.
        /// </summary>
        public ConnectionCheckResponse GetConnectionCheckResponse { get { return connectionCheckResponse; } }

        #endregion Public properties

        #region Private fields
        private BackgroundWorker m_DriverCheckWorker;
        private ConnectionCheckResponse connectionCheckResponse;
        #endregion Private fields

        #region UIEvents
        private void GARRALIA2xxDriverCheckPanel_Load(object sender, EventArgs e)
        {
            //clean layout
            this.Dock = DockStyle.Top;
            // Each Load starts a check; the worker's IsBusy guard keeps a second Load from
            // starting an overlapping run.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime) StartDriverCheckFromThread();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tab forces the unstable-driver state so the install link appears whatever the check
            // found, and the key is still passed on for normal focus handling. Nothing happens
            // before a check has stored a response.
            if (keyData == Keys.Tab && connectionCheckResponse != null)
            {
                //show button anyway.
                connectionCheckResponse.DriverStatus = DriverStatus.UNSTABLE_DRIVER;
                ConnectionStatusChanged();
            }
            return base.ProcessDialogKey(keyData);
        }
        #endregion UIEvents

        #region DriverCheckWorkerEvents
        private void InitDriverCheckWorker()
        {
            //init m_DriverCheckWorker and attach events.
            m_DriverCheckWorker = new BackgroundWorker();
            m_DriverCheckWorker.DoWork += new DoWorkEventHandler(m_DriverCheckWorker_DoWork);
            m_DriverCheckWorker.ProgressChanged += new ProgressChangedEventHandler(m_DriverCheckWorker_ProgressChanged);
            m_DriverCheckWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_DriverCheckWorker_RunWorkerCompleted);
            // Progress reporting must be enabled or the ReportProgress call in DoWork throws
            // InvalidOperationException.
            m_DriverCheckWorker.WorkerReportsProgress = true;
            m_DriverCheckWorker.WorkerSupportsCancellation = true;
        }
        private void m_DriverCheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //
            // toggle progress bar
            //
            toggleGARRALIA2xxDriverTestBusy(false);
            // Runs on the UI thread after DoWork has stored the response, so the status shown
            // reflects the check that just finished.
            ConnectionStatusChanged();
        }
        private void ConnectionStatusChanged()
        {
            // An unstable driver wins even when a device is connected, then a missing device, and
            // only otherwise the ready text; e.g. CONNECTED with UNSTABLE_DRIVER shows the error
            // and the install link. CheckStatus is not consulted, so a failed check shows through
            // the fields it left behind.
            if (connectionCheckResponse.DriverStatus == DriverStatus.UNSTABLE_DRIVER)
            {
                setLblGARRALIA2xxDriverTestStatus(Translation.Labels.DriverNotFound + Environment.NewLine + Translation.Labels.DriverUnstable, MessageLevel.Error);
                toggleLnkGARRALIA2xxDriverInstall(true);
                toggleGARRALIA2xxDriverTestRetry(true);
            }
            else
                if (connectionCheckResponse.ConnectionStatus != ConnectionStatus.CONNECTED)
                {
                    setLblGARRALIA2xxDriverTestStatus(Translation.Labels.DeviceNotFound, MessageLevel.Warning);
                    toggleLnkGARRALIA2xxDriverInstall(false);
                    toggleGARRALIA2xxDriverTestRetry(true);
                }
                else
                {
                    setLblGARRALIA2xxDriverTestStatus(Translation.Labels.DriverAndDeviceReady);
                    toggleLnkGARRALIA2xxDriverInstall(false);
                    toggleGARRALIA2xxDriverTestRetry(true);
                }
        }
        private void m_DriverCheckWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //
            // ignored (CAN SHOW PROCESS BAR IF NEEDED)
            //
        }
        /// <summary>
        /// Runs on a pool thread; Check catches its own exceptions into the response, so failures
        /// reach RunWorkerCompleted as status fields rather than as e.Error.
        /// </summary>
        private void m_DriverCheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //
            // retrieve connection check
            //
            connectionCheckResponse = ConnectionChecker.Check();
            m_DriverCheckWorker.ReportProgress(100);
        }
        #endregion DriverCheckWorkerEvents

        #region Public methods
        public Panel GetPnlImgGARRALIA2xxDriverTestRetry()
        {
            return pnlImgGARRALIA2xxDriverTestRetry;
        }
        public PictureBox GetImgGARRALIA2xxDriverTestRetry()
        {
            return imgGARRALIA2xxDriverTestRetry;
        }
        
        public void refresh_GARRALIA2xxDriverCheckPanel()
        {
            // Only sets the ready text at Info level; the link and retry panel keep their current
            // visibility.
            SetGARRALIA2xxDriverReady();
        }
        #endregion Public methods

        #region Private Workers
        private void SetGARRALIA2xxDriverReady()
        {
            setLblGARRALIA2xxDriverTestStatus(Translation.Labels.DriverAndDeviceReady);
        }
        private void imgGARRALIA2xxDriverTestRetry_Click(object sender, EventArgs e)
        {
            StartDriverCheckFromThread();
        }

        private void StartDriverCheckFromThread()
        {
            // The running state is shown before the guard, so a click while a check is busy, or in
            // the designer with no worker, still shows the searching text and hides retry.
            // RunWorkerAsync is only called when idle, because it throws on a busy worker.
            SetGARRALIA2xxDriverCheckStatusRunning();
            if (m_DriverCheckWorker != null && !m_DriverCheckWorker.IsBusy) m_DriverCheckWorker.RunWorkerAsync();
        }
        #endregion Private Workers

        #region UI Workers
        private void SetGARRALIA2xxDriverCheckStatusRunning()
        {
            setLblGARRALIA2xxDriverTestStatus(Translation.Labels.DriverAndDeviceSearching);
            toggleGARRALIA2xxDriverTestBusy(true);
            toggleGARRALIA2xxDriverTestRetry(false);
        }
        /// <summary>
        /// Called on the UI thread before Launch, so the installing text is in place before the
        /// installer process starts.
        /// </summary>
        private void SetGARRALIA2xxDriverSetupRunning()
        {
            toggleLnkGARRALIA2xxDriverInstall(true);
            setLblGARRALIA2xxDriverTestStatus(Translation.Labels.DriverInstalling);
            toggleGARRALIA2xxDriverTestRetry(true);
        }
        private void SetGARRALIA2xxDriverSetupClosed()
        {
            setLblGARRALIA2xxDriverTestStatus(Translation.Labels.DriverInstallReady + Environment.NewLine + Translation.Labels.DriverInstallReadyLoading, MessageLevel.Warning);
            toggleGARRALIA2xxDriverTestBusy(false);
            toggleGARRALIA2xxDriverTestRetry(true);
        }
        private void lnkGARRALIA2xxDriverInstall_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GARRALIA2xxDriverSetup ds = new GARRALIA2xxDriverSetup();
            // The handler is attached before Launch so an installer that exits at once still
            // reports back.
            ds.Exit += new DriverInstallProcessEventHandler(this.driverSetup_Exit);
            SetGARRALIA2xxDriverSetupRunning();
            ds.Launch();
        }
        private void driverSetup_Exit(object sender, EventArgs e)
        {
            // Reached from the installer process's exit, which can be off the UI thread; the
            // helpers called there marshal each change.
            SetGARRALIA2xxDriverSetupClosed();
        }

        //
        // overloaded method with default MessageLevel.Info
        //
        private void setLblGARRALIA2xxDriverTestStatus(string statusText)
        {
            setLblGARRALIA2xxDriverTestStatus(statusText, MessageLevel.Info);
        }
        private void setLblGARRALIA2xxDriverTestStatus(string statusText, MessageLevel level)
        {
            // Every exception, e.g. from Invoke on a control whose handle is gone, is swallowed so
            // a status update never throws to its caller.
            try
            {
                Color statusColor;
                // Warning maps to medium blue, Error to the alternate red, and Info or any other
                // value to dark blue.
                switch (level)
                {
                    case MessageLevel.Warning:
                        statusColor = Colors.BLUE_MEDIUM;
                        break;
                    case MessageLevel.Error:
                        statusColor = Colors.ALT_RED;
                        break;
                    default:
                        statusColor = Colors.BLUE_DARK;
                        break;
                }
                // Colour and text are set in one delegate so both change in the same UI-thread
                // step; Invoke blocks the calling thread until they are applied.
                if (lblGARRALIA2xxDriverTestStatus.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate { lblGARRALIA2xxDriverTestStatus.ForeColor = statusColor; lblGARRALIA2xxDriverTestStatus.Text = statusText; });
                }
                else
                {
                    lblGARRALIA2xxDriverTestStatus.ForeColor = statusColor;
                    lblGARRALIA2xxDriverTestStatus.Text = statusText;
                }
            }
            catch (Exception) { }
        }
        public void setLblGARRALIA2xxDriverTestStatus_(string str)
        {
            // Always goes through Invoke and only changes the text, leaving the current colour in
            // place; Invoke needs the control's handle to exist.
            this.Invoke((MethodInvoker)delegate { lblGARRALIA2xxDriverTestStatus.Text = str; });
        }
        private void toggleGARRALIA2xxDriverTestBusy(bool visible)
        {
            // Same marshalling pattern as the label setter, but without a catch, so an Invoke
            // failure propagates to the caller.
            if (pnlImgGARRALIA2xxDriverTestBusy.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { pnlImgGARRALIA2xxDriverTestBusy.Visible = visible; });
            }
            else
            {
                pnlImgGARRALIA2xxDriverTestBusy.Visible = visible;
            }
        }
        private void toggleGARRALIA2xxDriverTestRetry(bool visible)
        {
            if (pnlImgGARRALIA2xxDriverTestRetry.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { pnlImgGARRALIA2xxDriverTestRetry.Visible = visible; });
            }
            else
            {
                pnlImgGARRALIA2xxDriverTestRetry.Visible = visible;
            }
        }
        private void toggleLnkGARRALIA2xxDriverInstall(bool visible)
        {
            if (lnkGARRALIA2xxDriverInstall.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { lnkGARRALIA2xxDriverInstall.Visible = visible; });
            }
            else
            {
                lnkGARRALIA2xxDriverInstall.Visible = visible;
            }
        }
        #endregion UI Workers

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlGARRALIA2xxDriverTestFixed;
        private System.Windows.Forms.Label lblGARRALIA2xxDriverTestStatus;
        private System.Windows.Forms.Panel pnlImgGARRALIA2xxDriverTestBusy;
        private System.Windows.Forms.PictureBox imgGARRALIA2xxDriverTestBusy;
        private System.Windows.Forms.Panel pnlImgGARRALIA2xxDriverTestRetry;
        private System.Windows.Forms.LinkLabel lnkGARRALIA2xxDriverInstall;
        private System.Windows.Forms.PictureBox imgGARRALIA2xxDriverTestRetry;
        private Infragistics.Win.Misc.UltraPanel pnlGARRALIA2xxDriverInstall;
        private Infragistics.Win.Misc.UltraPanel pnlGARRALIA2xxDriverTest;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes and positions come from the resource file through ApplyResources. The retry click,
        /// link click and Load handlers are wired here, so the constructor must call this before
        /// touching any control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRALIA2xxDriverCheckPanel));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.pnlGARRALIA2xxDriverTestFixed = new System.Windows.Forms.Panel();
            this.pnlGARRALIA2xxDriverTest = new Infragistics.Win.Misc.UltraPanel();
            this.lblGARRALIA2xxDriverTestStatus = new System.Windows.Forms.Label();
            this.pnlImgGARRALIA2xxDriverTestBusy = new System.Windows.Forms.Panel();
            this.imgGARRALIA2xxDriverTestBusy = new System.Windows.Forms.PictureBox();
            this.pnlImgGARRALIA2xxDriverTestRetry = new System.Windows.Forms.Panel();
            this.imgGARRALIA2xxDriverTestRetry = new System.Windows.Forms.PictureBox();
            this.pnlGARRALIA2xxDriverInstall = new Infragistics.Win.Misc.UltraPanel();
            this.lnkGARRALIA2xxDriverInstall = new System.Windows.Forms.LinkLabel();
            this.pnlGARRALIA2xxDriverTestFixed.SuspendLayout();
            this.pnlGARRALIA2xxDriverTest.ClientArea.SuspendLayout();
            this.pnlGARRALIA2xxDriverTest.SuspendLayout();
            this.pnlImgGARRALIA2xxDriverTestBusy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgGARRALIA2xxDriverTestBusy)).BeginInit();
            this.pnlImgGARRALIA2xxDriverTestRetry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgGARRALIA2xxDriverTestRetry)).BeginInit();
            this.pnlGARRALIA2xxDriverInstall.ClientArea.SuspendLayout();
            this.pnlGARRALIA2xxDriverInstall.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlGARRALIA2xxDriverTestFixed
            // 
            resources.ApplyResources(this.pnlGARRALIA2xxDriverTestFixed, "pnlGARRALIA2xxDriverTestFixed");
            this.pnlGARRALIA2xxDriverTestFixed.Controls.Add(this.pnlGARRALIA2xxDriverTest);
            this.pnlGARRALIA2xxDriverTestFixed.Controls.Add(this.pnlGARRALIA2xxDriverInstall);
            this.pnlGARRALIA2xxDriverTestFixed.Name = "pnlGARRALIA2xxDriverTestFixed";
            // 
            // pnlGARRALIA2xxDriverTest
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.pnlGARRALIA2xxDriverTest.Appearance = appearance1;
            resources.ApplyResources(this.pnlGARRALIA2xxDriverTest, "pnlGARRALIA2xxDriverTest");
            this.pnlGARRALIA2xxDriverTest.ClientArea.Controls.Add(this.lblGARRALIA2xxDriverTestStatus);
            this.pnlGARRALIA2xxDriverTest.ClientArea.Controls.Add(this.pnlImgGARRALIA2xxDriverTestBusy);
            this.pnlGARRALIA2xxDriverTest.ClientArea.Controls.Add(this.pnlImgGARRALIA2xxDriverTestRetry);
            this.pnlGARRALIA2xxDriverTest.Name = "pnlGARRALIA2xxDriverTest";
            // 
            // lblGARRALIA2xxDriverTestStatus
            // 
            this.lblGARRALIA2xxDriverTestStatus.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblGARRALIA2xxDriverTestStatus, "lblGARRALIA2xxDriverTestStatus");
            this.lblGARRALIA2xxDriverTestStatus.ForeColor = System.Drawing.Color.FromArgb(0, 178, 247);
            this.lblGARRALIA2xxDriverTestStatus.Name = "lblGARRALIA2xxDriverTestStatus";
            this.lblGARRALIA2xxDriverTestStatus.UseMnemonic = false;
            // 
            // pnlImgGARRALIA2xxDriverTestBusy
            // 
            resources.ApplyResources(this.pnlImgGARRALIA2xxDriverTestBusy, "pnlImgGARRALIA2xxDriverTestBusy");
            this.pnlImgGARRALIA2xxDriverTestBusy.BackColor = System.Drawing.Color.Transparent;
            this.pnlImgGARRALIA2xxDriverTestBusy.Controls.Add(this.imgGARRALIA2xxDriverTestBusy);
            this.pnlImgGARRALIA2xxDriverTestBusy.Name = "pnlImgGARRALIA2xxDriverTestBusy";
            // 
            // imgGARRALIA2xxDriverTestBusy
            // 
            resources.ApplyResources(this.imgGARRALIA2xxDriverTestBusy, "imgGARRALIA2xxDriverTestBusy");
            this.imgGARRALIA2xxDriverTestBusy.Image = global::ZalnoVio.Properties.Resources.icoLoading;
            this.imgGARRALIA2xxDriverTestBusy.Name = "imgGARRALIA2xxDriverTestBusy";
            this.imgGARRALIA2xxDriverTestBusy.TabStop = false;
            // 
            // pnlImgGARRALIA2xxDriverTestRetry
            // 
            resources.ApplyResources(this.pnlImgGARRALIA2xxDriverTestRetry, "pnlImgGARRALIA2xxDriverTestRetry");
            this.pnlImgGARRALIA2xxDriverTestRetry.BackColor = System.Drawing.Color.Transparent;
            this.pnlImgGARRALIA2xxDriverTestRetry.Controls.Add(this.imgGARRALIA2xxDriverTestRetry);
            this.pnlImgGARRALIA2xxDriverTestRetry.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlImgGARRALIA2xxDriverTestRetry.Name = "pnlImgGARRALIA2xxDriverTestRetry";
            // 
            // imgGARRALIA2xxDriverTestRetry
            // 
            this.imgGARRALIA2xxDriverTestRetry.BackColor = System.Drawing.Color.Transparent;
            this.imgGARRALIA2xxDriverTestRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgGARRALIA2xxDriverTestRetry, "imgGARRALIA2xxDriverTestRetry");
            this.imgGARRALIA2xxDriverTestRetry.Image = global::ZalnoVio.Properties.Resources.icoRefresh;
            this.imgGARRALIA2xxDriverTestRetry.Name = "imgGARRALIA2xxDriverTestRetry";
            this.imgGARRALIA2xxDriverTestRetry.TabStop = false;
            this.imgGARRALIA2xxDriverTestRetry.Click += new System.EventHandler(this.imgGARRALIA2xxDriverTestRetry_Click);
            // 
            // pnlGARRALIA2xxDriverInstall
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.pnlGARRALIA2xxDriverInstall.Appearance = appearance2;
            resources.ApplyResources(this.pnlGARRALIA2xxDriverInstall, "pnlGARRALIA2xxDriverInstall");
            this.pnlGARRALIA2xxDriverInstall.ClientArea.Controls.Add(this.lnkGARRALIA2xxDriverInstall);
            this.pnlGARRALIA2xxDriverInstall.Name = "pnlGARRALIA2xxDriverInstall";
            // 
            // lnkGARRALIA2xxDriverInstall
            // 
            this.lnkGARRALIA2xxDriverInstall.ActiveLinkColor = System.Drawing.Color.FromArgb(0, 75, 133);
            resources.ApplyResources(this.lnkGARRALIA2xxDriverInstall, "lnkGARRALIA2xxDriverInstall");
            this.lnkGARRALIA2xxDriverInstall.ForeColor = System.Drawing.Color.FromArgb(229, 119, 38);
            this.lnkGARRALIA2xxDriverInstall.LinkColor = System.Drawing.Color.FromArgb(229, 119, 38);
            this.lnkGARRALIA2xxDriverInstall.Name = "lnkGARRALIA2xxDriverInstall";
            this.lnkGARRALIA2xxDriverInstall.TabStop = true;
            this.lnkGARRALIA2xxDriverInstall.VisitedLinkColor = System.Drawing.Color.FromArgb(229, 119, 38);
            this.lnkGARRALIA2xxDriverInstall.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGARRALIA2xxDriverInstall_LinkClicked);
            // 
            // GARRALIA2xxDriverCheckPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlGARRALIA2xxDriverTestFixed);
            this.Name = "GARRALIA2xxDriverCheckPanel";
            this.Load += new System.EventHandler(this.GARRALIA2xxDriverCheckPanel_Load);
            this.pnlGARRALIA2xxDriverTestFixed.ResumeLayout(false);
            this.pnlGARRALIA2xxDriverTestFixed.PerformLayout();
            this.pnlGARRALIA2xxDriverTest.ClientArea.ResumeLayout(false);
            this.pnlGARRALIA2xxDriverTest.ClientArea.PerformLayout();
            this.pnlGARRALIA2xxDriverTest.ResumeLayout(false);
            this.pnlGARRALIA2xxDriverTest.PerformLayout();
            this.pnlImgGARRALIA2xxDriverTestBusy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgGARRALIA2xxDriverTestBusy)).EndInit();
            this.pnlImgGARRALIA2xxDriverTestRetry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgGARRALIA2xxDriverTestRetry)).EndInit();
            this.pnlGARRALIA2xxDriverInstall.ClientArea.ResumeLayout(false);
            this.pnlGARRALIA2xxDriverInstall.ResumeLayout(false);
            this.pnlGARRALIA2xxDriverInstall.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
