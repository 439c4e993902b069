namespace GalaxyWebInstaller
{
    partial class Window
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new GalaxyWebInstaller.CustomTabControl();
            this.tabPageDownload = new System.Windows.Forms.TabPage();
            this.labelWelcome = new System.Windows.Forms.Label();
            this.labelGalaxy = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelDownloadSize = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.labelTimeLeft = new System.Windows.Forms.Label();
            this.buttonDownloadAbort = new System.Windows.Forms.Button();
            this.tabPageWait = new System.Windows.Forms.TabPage();
            this.labelWaitEnd = new System.Windows.Forms.Label();
            this.tabPageError = new System.Windows.Forms.TabPage();
            this.labelError = new System.Windows.Forms.Label();
            this.linkLabelError = new System.Windows.Forms.LinkLabel();
            this.buttonErrorExit = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tabPageDownload.SuspendLayout();
            this.tabPageWait.SuspendLayout();
            this.tabPageError.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageDownload);
            this.tabControl.Controls.Add(this.tabPageWait);
            this.tabControl.Controls.Add(this.tabPageError);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(464, 201);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageDownload
            // 
            this.tabPageDownload.Controls.Add(this.labelWelcome);
            this.tabPageDownload.Controls.Add(this.labelGalaxy);
            this.tabPageDownload.Controls.Add(this.progressBar);
            this.tabPageDownload.Controls.Add(this.labelDownloadSize);
            this.tabPageDownload.Controls.Add(this.labelSpeed);
            this.tabPageDownload.Controls.Add(this.labelTimeLeft);
            this.tabPageDownload.Controls.Add(this.buttonDownloadAbort);
            this.tabPageDownload.Location = new System.Drawing.Point(4, 22);
            this.tabPageDownload.Name = "tabPageDownload";
            this.tabPageDownload.Size = new System.Drawing.Size(456, 175);
            this.tabPageDownload.TabIndex = 0;
            // 
            // labelWelcome
            // 
            this.labelWelcome.AutoSize = true;
            this.labelWelcome.Location = new System.Drawing.Point(12, 12);
            this.labelWelcome.Name = "labelWelcome";
            this.labelWelcome.Size = new System.Drawing.Size(0, 13);
            this.labelWelcome.TabIndex = 0;
            // 
            // labelGalaxy
            // 
            this.labelGalaxy.AutoSize = true;
            this.labelGalaxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelGalaxy.Location = new System.Drawing.Point(12, 36);
            this.labelGalaxy.Name = "labelGalaxy";
            this.labelGalaxy.Size = new System.Drawing.Size(0, 20);
            this.labelGalaxy.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(15, 72);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(426, 23);
            this.progressBar.TabIndex = 2;
            // 
            // labelDownloadSize
            // 
            this.labelDownloadSize.AutoSize = true;
            this.labelDownloadSize.Location = new System.Drawing.Point(12, 104);
            this.labelDownloadSize.Name = "labelDownloadSize";
            this.labelDownloadSize.Size = new System.Drawing.Size(0, 13);
            this.labelDownloadSize.TabIndex = 3;
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.Location = new System.Drawing.Point(180, 104);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(0, 13);
            this.labelSpeed.TabIndex = 4;
            // 
            // labelTimeLeft
            // 
            this.labelTimeLeft.AutoSize = true;
            this.labelTimeLeft.Location = new System.Drawing.Point(330, 104);
            this.labelTimeLeft.Name = "labelTimeLeft";
            this.labelTimeLeft.Size = new System.Drawing.Size(0, 13);
            this.labelTimeLeft.TabIndex = 5;
            // 
            // buttonDownloadAbort
            // 
            this.buttonDownloadAbort.Location = new System.Drawing.Point(341, 136);
            this.buttonDownloadAbort.Name = "buttonDownloadAbort";
            this.buttonDownloadAbort.Size = new System.Drawing.Size(100, 25);
            this.buttonDownloadAbort.TabIndex = 6;
            this.buttonDownloadAbort.UseVisualStyleBackColor = true;
            this.buttonDownloadAbort.Click += new System.EventHandler(this.button_Click);
            // 
            // tabPageWait
            // 
            this.tabPageWait.Controls.Add(this.labelWaitEnd);
            this.tabPageWait.Location = new System.Drawing.Point(4, 22);
            this.tabPageWait.Name = "tabPageWait";
            this.tabPageWait.Size = new System.Drawing.Size(456, 175);
            this.tabPageWait.TabIndex = 1;
            // 
            // labelWaitEnd
            // 
            this.labelWaitEnd.AutoSize = true;
            this.labelWaitEnd.Location = new System.Drawing.Point(12, 12);
            this.labelWaitEnd.Name = "labelWaitEnd";
            this.labelWaitEnd.Size = new System.Drawing.Size(0, 13);
            this.labelWaitEnd.TabIndex = 0;
            // 
            // tabPageError
            // 
            this.tabPageError.Controls.Add(this.labelError);
            this.tabPageError.Controls.Add(this.linkLabelError);
            this.tabPageError.Controls.Add(this.buttonErrorExit);
            this.tabPageError.Location = new System.Drawing.Point(4, 22);
            this.tabPageError.Name = "tabPageError";
            this.tabPageError.Size = new System.Drawing.Size(456, 175);
            this.tabPageError.TabIndex = 2;
            // 
            // labelError
            // 
            this.labelError.Location = new System.Drawing.Point(12, 12);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(429, 60);
            this.labelError.TabIndex = 0;
            // 
            // linkLabelError
            // 
            this.linkLabelError.AutoSize = true;
            this.linkLabelError.Location = new System.Drawing.Point(12, 80);
            this.linkLabelError.Name = "linkLabelError";
            this.linkLabelError.Size = new System.Drawing.Size(0, 13);
            this.linkLabelError.TabIndex = 1;
            this.linkLabelError.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelError_LinkClicked);
            // 
            // buttonErrorExit
            // 
            this.buttonErrorExit.Location = new System.Drawing.Point(341, 136);
            this.buttonErrorExit.Name = "buttonErrorExit";
            this.buttonErrorExit.Size = new System.Drawing.Size(100, 25);
            this.buttonErrorExit.TabIndex = 2;
            this.buttonErrorExit.UseVisualStyleBackColor = true;
            this.buttonErrorExit.Click += new System.EventHandler(this.button_Click);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // Window
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 201);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Window";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Window_FormClosing);
            this.Shown += new System.EventHandler(this.Window_Shown);
            this.tabControl.ResumeLayout(false);
            this.tabPageDownload.ResumeLayout(false);
            this.tabPageDownload.PerformLayout();
            this.tabPageWait.ResumeLayout(false);
            this.tabPageWait.PerformLayout();
            this.tabPageError.ResumeLayout(false);
            this.tabPageError.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomTabControl tabControl;
        private System.Windows.Forms.TabPage tabPageDownload;
        private System.Windows.Forms.Label labelWelcome;
        private System.Windows.Forms.Label labelGalaxy;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelDownloadSize;
        private System.Windows.Forms.Label labelSpeed;
        private System.Windows.Forms.Label labelTimeLeft;
        private System.Windows.Forms.Button buttonDownloadAbort;
        private System.Windows.Forms.TabPage tabPageWait;
        private System.Windows.Forms.Label labelWaitEnd;
        private System.Windows.Forms.TabPage tabPageError;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.LinkLabel linkLabelError;
        private System.Windows.Forms.Button buttonErrorExit;
        private System.Windows.Forms.Timer timer;
    }
}
