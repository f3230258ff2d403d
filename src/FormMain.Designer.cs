namespace NicoNicoPun
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.tbxUrl = new System.Windows.Forms.TextBox();
            this.btnUrl = new System.Windows.Forms.Button();
            this.tbxKeyword = new System.Windows.Forms.TextBox();
            this.btnKeyword = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.lsvMovie = new System.Windows.Forms.ListView();
            this.imlThumbnail = new System.Windows.Forms.ImageList(this.components);
            this.btnDownload = new System.Windows.Forms.Button();
            this.dgvProcess = new System.Windows.Forms.DataGridView();
            this.lblProcess = new System.Windows.Forms.Label();
            this.pgbProcess = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProcess)).BeginInit();
            this.SuspendLayout();
            // 
            // tbxUrl
            // 
            this.tbxUrl.Location = new System.Drawing.Point(12, 12);
            this.tbxUrl.Name = "tbxUrl";
            this.tbxUrl.Size = new System.Drawing.Size(440, 19);
            this.tbxUrl.TabIndex = 0;
            // 
            // btnUrl
            // 
            this.btnUrl.Location = new System.Drawing.Point(458, 10);
            this.btnUrl.Name = "btnUrl";
            this.btnUrl.Size = new System.Drawing.Size(75, 23);
            this.btnUrl.TabIndex = 1;
            this.btnUrl.Text = "一覧取得";
            this.btnUrl.UseVisualStyleBackColor = true;
            this.btnUrl.Click += new System.EventHandler(this.btnUrl_Click);
            // 
            // tbxKeyword
            // 
            this.tbxKeyword.Location = new System.Drawing.Point(12, 41);
            this.tbxKeyword.Name = "tbxKeyword";
            this.tbxKeyword.Size = new System.Drawing.Size(440, 19);
            this.tbxKeyword.TabIndex = 2;
            // 
            // btnKeyword
            // 
            this.btnKeyword.Location = new System.Drawing.Point(458, 39);
            this.btnKeyword.Name = "btnKeyword";
            this.btnKeyword.Size = new System.Drawing.Size(75, 23);
            this.btnKeyword.TabIndex = 3;
            this.btnKeyword.Text = "タグ検索";
            this.btnKeyword.UseVisualStyleBackColor = true;
            this.btnKeyword.Click += new System.EventHandler(this.btnKeyword_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(553, 10);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(75, 23);
            this.btnSetting.TabIndex = 4;
            this.btnSetting.Text = "設定";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // lsvMovie
            // 
            this.lsvMovie.LargeImageList = this.imlThumbnail;
            this.lsvMovie.Location = new System.Drawing.Point(12, 68);
            this.lsvMovie.Name = "lsvMovie";
            this.lsvMovie.Size = new System.Drawing.Size(616, 260);
            this.lsvMovie.TabIndex = 5;
            this.lsvMovie.UseCompatibleStateImageBehavior = false;
            this.lsvMovie.DoubleClick += new System.EventHandler(this.lsvMovie_DoubleClick);
            // 
            // imlThumbnail
            // 
            this.imlThumbnail.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imlThumbnail.ImageSize = new System.Drawing.Size(96, 72);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(553, 334);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(75, 23);
            this.btnDownload.TabIndex = 6;
            this.btnDownload.Text = "ダウンロード";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // dgvProcess
            // 
            this.dgvProcess.AllowUserToAddRows = false;
            this.dgvProcess.AllowUserToDeleteRows = false;
            this.dgvProcess.Location = new System.Drawing.Point(12, 334);
            this.dgvProcess.Name = "dgvProcess";
            this.dgvProcess.ReadOnly = true;
            this.dgvProcess.Size = new System.Drawing.Size(535, 100);
            this.dgvProcess.TabIndex = 7;
            // 
            // lblProcess
            // 
            this.lblProcess.Location = new System.Drawing.Point(12, 440);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(616, 12);
            this.lblProcess.TabIndex = 8;
            // 
            // pgbProcess
            // 
            this.pgbProcess.Location = new System.Drawing.Point(12, 456);
            this.pgbProcess.Name = "pgbProcess";
            this.pgbProcess.Size = new System.Drawing.Size(616, 16);
            this.pgbProcess.TabIndex = 9;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 484);
            this.Controls.Add(this.tbxUrl);
            this.Controls.Add(this.btnUrl);
            this.Controls.Add(this.tbxKeyword);
            this.Controls.Add(this.btnKeyword);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.lsvMovie);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.dgvProcess);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.pgbProcess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "NicoNicoPun";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProcess)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbxUrl;
        private System.Windows.Forms.Button btnUrl;
        private System.Windows.Forms.TextBox tbxKeyword;
        private System.Windows.Forms.Button btnKeyword;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.ListView lsvMovie;
        private System.Windows.Forms.ImageList imlThumbnail;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.DataGridView dgvProcess;
        private System.Windows.Forms.Label lblProcess;
        private System.Windows.Forms.ProgressBar pgbProcess;
    }
}
