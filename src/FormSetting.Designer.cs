namespace NicoNicoPun
{
    partial class FormSetting
    {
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
            this.tabSetting = new System.Windows.Forms.TabControl();
            this.tabProcess = new System.Windows.Forms.TabPage();
            this.gbxMP4 = new System.Windows.Forms.GroupBox();
            this.rbtMP4ConvertOff = new System.Windows.Forms.RadioButton();
            this.rbtMP4ConvertOn = new System.Windows.Forms.RadioButton();
            this.gbxMP3 = new System.Windows.Forms.GroupBox();
            this.rbtMP3ConvertOff = new System.Windows.Forms.RadioButton();
            this.rbtMP3ConvertOn = new System.Windows.Forms.RadioButton();
            this.tabExecute = new System.Windows.Forms.TabPage();
            this.gpbDoubleClick = new System.Windows.Forms.GroupBox();
            this.rbtPlayNico = new System.Windows.Forms.RadioButton();
            this.rbtPlayFLV = new System.Windows.Forms.RadioButton();
            this.rbtPlayMP3 = new System.Windows.Forms.RadioButton();
            this.rbtDefault = new System.Windows.Forms.RadioButton();
            this.tabAccount = new System.Windows.Forms.TabPage();
            this.gbxAccount = new System.Windows.Forms.GroupBox();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.tbxEmail = new System.Windows.Forms.TextBox();
            this.tabOutput = new System.Windows.Forms.TabPage();
            this.gbxNaming = new System.Windows.Forms.GroupBox();
            this.cbxNaming = new System.Windows.Forms.ComboBox();
            this.gbxOutput = new System.Windows.Forms.GroupBox();
            this.btnOutputMP4 = new System.Windows.Forms.Button();
            this.tbxOutputMP4 = new System.Windows.Forms.TextBox();
            this.lblOutputMP4 = new System.Windows.Forms.Label();
            this.btnOutputMP3 = new System.Windows.Forms.Button();
            this.btnOutputFlv = new System.Windows.Forms.Button();
            this.tbxOutputMP3 = new System.Windows.Forms.TextBox();
            this.lblOutputMP3 = new System.Windows.Forms.Label();
            this.lblOutputFlv = new System.Windows.Forms.Label();
            this.tbxOutputFlv = new System.Windows.Forms.TextBox();
            this.tabCash = new System.Windows.Forms.TabPage();
            this.gbxCash = new System.Windows.Forms.GroupBox();
            this.lblDelete = new System.Windows.Forms.Label();
            this.btnFileDelete = new System.Windows.Forms.Button();
            this.numCashLivingDay = new System.Windows.Forms.NumericUpDown();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dlgFile = new System.Windows.Forms.OpenFileDialog();
            this.dlgDirectory = new System.Windows.Forms.FolderBrowserDialog();
            this.gbxCashDelete = new System.Windows.Forms.GroupBox();
            this.lblCashDelete = new System.Windows.Forms.Label();
            this.btnCashDelete = new System.Windows.Forms.Button();
            this.tabSetting.SuspendLayout();
            this.tabProcess.SuspendLayout();
            this.gbxMP4.SuspendLayout();
            this.gbxMP3.SuspendLayout();
            this.tabExecute.SuspendLayout();
            this.gpbDoubleClick.SuspendLayout();
            this.tabAccount.SuspendLayout();
            this.gbxAccount.SuspendLayout();
            this.tabOutput.SuspendLayout();
            this.gbxNaming.SuspendLayout();
            this.gbxOutput.SuspendLayout();
            this.tabCash.SuspendLayout();
            this.gbxCash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCashLivingDay)).BeginInit();
            this.gbxCashDelete.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.tabProcess);
            this.tabSetting.Controls.Add(this.tabExecute);
            this.tabSetting.Controls.Add(this.tabAccount);
            this.tabSetting.Controls.Add(this.tabOutput);
            this.tabSetting.Controls.Add(this.tabCash);
            this.tabSetting.Location = new System.Drawing.Point(13, 13);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.SelectedIndex = 0;
            this.tabSetting.Size = new System.Drawing.Size(267, 248);
            this.tabSetting.TabIndex = 0;
            // 
            // tabProcess
            // 
            this.tabProcess.Controls.Add(this.gbxMP4);
            this.tabProcess.Controls.Add(this.gbxMP3);
            this.tabProcess.Location = new System.Drawing.Point(4, 22);
            this.tabProcess.Name = "tabProcess";
            this.tabProcess.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcess.Size = new System.Drawing.Size(259, 222);
            this.tabProcess.TabIndex = 0;
            this.tabProcess.Text = "処理";
            this.tabProcess.UseVisualStyleBackColor = true;
            // 
            // gbxMP4
            // 
            this.gbxMP4.Controls.Add(this.rbtMP4ConvertOff);
            this.gbxMP4.Controls.Add(this.rbtMP4ConvertOn);
            this.gbxMP4.Location = new System.Drawing.Point(6, 81);
            this.gbxMP4.Name = "gbxMP4";
            this.gbxMP4.Size = new System.Drawing.Size(247, 65);
            this.gbxMP4.TabIndex = 2;
            this.gbxMP4.TabStop = false;
            this.gbxMP4.Text = "MP4変換";
            // 
            // rbtMP4ConvertOff
            // 
            this.rbtMP4ConvertOff.AutoSize = true;
            this.rbtMP4ConvertOff.Location = new System.Drawing.Point(10, 40);
            this.rbtMP4ConvertOff.Name = "rbtMP4ConvertOff";
            this.rbtMP4ConvertOff.Size = new System.Drawing.Size(171, 18);
            this.rbtMP4ConvertOff.TabIndex = 4;
            this.rbtMP4ConvertOff.TabStop = true;
            this.rbtMP4ConvertOff.Text = "DL時にMP4変換を実行しない";
            this.rbtMP4ConvertOff.UseCompatibleTextRendering = true;
            this.rbtMP4ConvertOff.UseVisualStyleBackColor = true;
            // 
            // rbtMP4ConvertOn
            // 
            this.rbtMP4ConvertOn.AutoSize = true;
            this.rbtMP4ConvertOn.Location = new System.Drawing.Point(10, 18);
            this.rbtMP4ConvertOn.Name = "rbtMP4ConvertOn";
            this.rbtMP4ConvertOn.Size = new System.Drawing.Size(156, 16);
            this.rbtMP4ConvertOn.TabIndex = 3;
            this.rbtMP4ConvertOn.TabStop = true;
            this.rbtMP4ConvertOn.Text = "DL時にMP4変換を実行する";
            this.rbtMP4ConvertOn.UseVisualStyleBackColor = true;
            // 
            // gbxMP3
            // 
            this.gbxMP3.Controls.Add(this.rbtMP3ConvertOff);
            this.gbxMP3.Controls.Add(this.rbtMP3ConvertOn);
            this.gbxMP3.Location = new System.Drawing.Point(6, 9);
            this.gbxMP3.Name = "gbxMP3";
            this.gbxMP3.Size = new System.Drawing.Size(247, 65);
            this.gbxMP3.TabIndex = 1;
            this.gbxMP3.TabStop = false;
            this.gbxMP3.Text = "MP3変換";
            // 
            // rbtMP3ConvertOff
            // 
            this.rbtMP3ConvertOff.AutoSize = true;
            this.rbtMP3ConvertOff.Location = new System.Drawing.Point(10, 40);
            this.rbtMP3ConvertOff.Name = "rbtMP3ConvertOff";
            this.rbtMP3ConvertOff.Size = new System.Drawing.Size(171, 18);
            this.rbtMP3ConvertOff.TabIndex = 2;
            this.rbtMP3ConvertOff.TabStop = true;
            this.rbtMP3ConvertOff.Text = "DL時にMP3変換を実行しない";
            this.rbtMP3ConvertOff.UseCompatibleTextRendering = true;
            this.rbtMP3ConvertOff.UseVisualStyleBackColor = true;
            // 
            // rbtMP3ConvertOn
            // 
            this.rbtMP3ConvertOn.AutoSize = true;
            this.rbtMP3ConvertOn.Location = new System.Drawing.Point(10, 18);
            this.rbtMP3ConvertOn.Name = "rbtMP3ConvertOn";
            this.rbtMP3ConvertOn.Size = new System.Drawing.Size(156, 16);
            this.rbtMP3ConvertOn.TabIndex = 1;
            this.rbtMP3ConvertOn.TabStop = true;
            this.rbtMP3ConvertOn.Text = "DL時にMP3変換を実行する";
            this.rbtMP3ConvertOn.UseVisualStyleBackColor = true;
            // 
            // tabExecute
            // 
            this.tabExecute.Controls.Add(this.gpbDoubleClick);
            this.tabExecute.Location = new System.Drawing.Point(4, 22);
            this.tabExecute.Name = "tabExecute";
            this.tabExecute.Padding = new System.Windows.Forms.Padding(3);
            this.tabExecute.Size = new System.Drawing.Size(259, 222);
            this.tabExecute.TabIndex = 1;
            this.tabExecute.Text = "再生";
            this.tabExecute.UseVisualStyleBackColor = true;
            // 
            // gpbDoubleClick
            // 
            this.gpbDoubleClick.Controls.Add(this.rbtPlayNico);
            this.gpbDoubleClick.Controls.Add(this.rbtPlayFLV);
            this.gpbDoubleClick.Controls.Add(this.rbtPlayMP3);
            this.gpbDoubleClick.Controls.Add(this.rbtDefault);
            this.gpbDoubleClick.Location = new System.Drawing.Point(6, 9);
            this.gpbDoubleClick.Name = "gpbDoubleClick";
            this.gpbDoubleClick.Size = new System.Drawing.Size(247, 118);
            this.gpbDoubleClick.TabIndex = 2;
            this.gpbDoubleClick.TabStop = false;
            this.gpbDoubleClick.Text = "ダブルクリック時の動作";
            // 
            // rbtPlayNico
            // 
            this.rbtPlayNico.AutoSize = true;
            this.rbtPlayNico.Location = new System.Drawing.Point(10, 88);
            this.rbtPlayNico.Name = "rbtPlayNico";
            this.rbtPlayNico.Size = new System.Drawing.Size(111, 18);
            this.rbtPlayNico.TabIndex = 8;
            this.rbtPlayNico.TabStop = true;
            this.rbtPlayNico.Text = "ニコニコ動画を開く";
            this.rbtPlayNico.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rbtPlayNico.UseCompatibleTextRendering = true;
            this.rbtPlayNico.UseVisualStyleBackColor = true;
            // 
            // rbtPlayFLV
            // 
            this.rbtPlayFLV.AutoSize = true;
            this.rbtPlayFLV.Location = new System.Drawing.Point(10, 64);
            this.rbtPlayFLV.Name = "rbtPlayFLV";
            this.rbtPlayFLV.Size = new System.Drawing.Size(101, 18);
            this.rbtPlayFLV.TabIndex = 7;
            this.rbtPlayFLV.TabStop = true;
            this.rbtPlayFLV.Text = "動画を再生する";
            this.rbtPlayFLV.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rbtPlayFLV.UseCompatibleTextRendering = true;
            this.rbtPlayFLV.UseVisualStyleBackColor = true;
            // 
            // rbtPlayMP3
            // 
            this.rbtPlayMP3.AutoSize = true;
            this.rbtPlayMP3.Location = new System.Drawing.Point(10, 40);
            this.rbtPlayMP3.Name = "rbtPlayMP3";
            this.rbtPlayMP3.Size = new System.Drawing.Size(99, 18);
            this.rbtPlayMP3.TabIndex = 6;
            this.rbtPlayMP3.TabStop = true;
            this.rbtPlayMP3.Text = "MP3を再生する";
            this.rbtPlayMP3.UseCompatibleTextRendering = true;
            this.rbtPlayMP3.UseVisualStyleBackColor = true;
            // 
            // rbtDefault
            // 
            this.rbtDefault.AutoSize = true;
            this.rbtDefault.Location = new System.Drawing.Point(10, 18);
            this.rbtDefault.Name = "rbtDefault";
            this.rbtDefault.Size = new System.Drawing.Size(73, 16);
            this.rbtDefault.TabIndex = 5;
            this.rbtDefault.TabStop = true;
            this.rbtDefault.Text = "何もしない";
            this.rbtDefault.UseVisualStyleBackColor = true;
            // 
            // tabAccount
            // 
            this.tabAccount.Controls.Add(this.gbxAccount);
            this.tabAccount.Location = new System.Drawing.Point(4, 22);
            this.tabAccount.Name = "tabAccount";
            this.tabAccount.Padding = new System.Windows.Forms.Padding(3);
            this.tabAccount.Size = new System.Drawing.Size(259, 222);
            this.tabAccount.TabIndex = 2;
            this.tabAccount.Text = "アカウント";
            this.tabAccount.UseVisualStyleBackColor = true;
            // 
            // gbxAccount
            // 
            this.gbxAccount.Controls.Add(this.tbxPassword);
            this.gbxAccount.Controls.Add(this.lblPassword);
            this.gbxAccount.Controls.Add(this.lblEmail);
            this.gbxAccount.Controls.Add(this.tbxEmail);
            this.gbxAccount.Location = new System.Drawing.Point(6, 10);
            this.gbxAccount.Name = "gbxAccount";
            this.gbxAccount.Size = new System.Drawing.Size(247, 128);
            this.gbxAccount.TabIndex = 2;
            this.gbxAccount.TabStop = false;
            this.gbxAccount.Text = "ニコニコ動画アカウント";
            // 
            // tbxPassword
            // 
            this.tbxPassword.AcceptsReturn = true;
            this.tbxPassword.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbxPassword.Location = new System.Drawing.Point(10, 90);
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.PasswordChar = '*';
            this.tbxPassword.Size = new System.Drawing.Size(221, 19);
            this.tbxPassword.TabIndex = 10;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(8, 75);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(67, 12);
            this.lblPassword.TabIndex = 7;
            this.lblPassword.Text = "PASSWORD";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(8, 25);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(44, 12);
            this.lblEmail.TabIndex = 6;
            this.lblEmail.Text = "E-MAIL";
            // 
            // tbxEmail
            // 
            this.tbxEmail.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbxEmail.Location = new System.Drawing.Point(10, 40);
            this.tbxEmail.Name = "tbxEmail";
            this.tbxEmail.Size = new System.Drawing.Size(221, 19);
            this.tbxEmail.TabIndex = 9;
            // 
            // tabOutput
            // 
            this.tabOutput.Controls.Add(this.gbxNaming);
            this.tabOutput.Controls.Add(this.gbxOutput);
            this.tabOutput.Location = new System.Drawing.Point(4, 22);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutput.Size = new System.Drawing.Size(259, 222);
            this.tabOutput.TabIndex = 3;
            this.tabOutput.Text = "出力";
            this.tabOutput.UseVisualStyleBackColor = true;
            // 
            // gbxNaming
            // 
            this.gbxNaming.Controls.Add(this.cbxNaming);
            this.gbxNaming.Location = new System.Drawing.Point(6, 147);
            this.gbxNaming.Name = "gbxNaming";
            this.gbxNaming.Size = new System.Drawing.Size(247, 50);
            this.gbxNaming.TabIndex = 14;
            this.gbxNaming.TabStop = false;
            this.gbxNaming.Text = "ファイル名";
            // 
            // cbxNaming
            // 
            this.cbxNaming.FormattingEnabled = true;
            this.cbxNaming.Items.AddRange(new object[] {
            "<タイトル>",
            "<動画ID>",
            "<動画ID>_<タイトル>"});
            this.cbxNaming.Location = new System.Drawing.Point(6, 18);
            this.cbxNaming.Name = "cbxNaming";
            this.cbxNaming.Size = new System.Drawing.Size(221, 20);
            this.cbxNaming.TabIndex = 17;
            // 
            // gbxOutput
            // 
            this.gbxOutput.Controls.Add(this.btnOutputMP4);
            this.gbxOutput.Controls.Add(this.tbxOutputMP4);
            this.gbxOutput.Controls.Add(this.lblOutputMP4);
            this.gbxOutput.Controls.Add(this.btnOutputMP3);
            this.gbxOutput.Controls.Add(this.btnOutputFlv);
            this.gbxOutput.Controls.Add(this.tbxOutputMP3);
            this.gbxOutput.Controls.Add(this.lblOutputMP3);
            this.gbxOutput.Controls.Add(this.lblOutputFlv);
            this.gbxOutput.Controls.Add(this.tbxOutputFlv);
            this.gbxOutput.Location = new System.Drawing.Point(6, 9);
            this.gbxOutput.Name = "gbxOutput";
            this.gbxOutput.Size = new System.Drawing.Size(247, 134);
            this.gbxOutput.TabIndex = 3;
            this.gbxOutput.TabStop = false;
            this.gbxOutput.Text = "ディレクトリ";
            // 
            // btnOutputMP4
            // 
            this.btnOutputMP4.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnOutputMP4.Location = new System.Drawing.Point(203, 104);
            this.btnOutputMP4.Name = "btnOutputMP4";
            this.btnOutputMP4.Size = new System.Drawing.Size(26, 18);
            this.btnOutputMP4.TabIndex = 16;
            this.btnOutputMP4.Text = "...";
            this.btnOutputMP4.UseVisualStyleBackColor = true;
            this.btnOutputMP4.Click += new System.EventHandler(this.btnOutputMP4_Click);
            // 
            // tbxOutputMP4
            // 
            this.tbxOutputMP4.AcceptsReturn = true;
            this.tbxOutputMP4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbxOutputMP4.Location = new System.Drawing.Point(8, 104);
            this.tbxOutputMP4.Name = "tbxOutputMP4";
            this.tbxOutputMP4.Size = new System.Drawing.Size(189, 19);
            this.tbxOutputMP4.TabIndex = 15;
            // 
            // lblOutputMP4
            // 
            this.lblOutputMP4.AutoSize = true;
            this.lblOutputMP4.Location = new System.Drawing.Point(6, 89);
            this.lblOutputMP4.Name = "lblOutputMP4";
            this.lblOutputMP4.Size = new System.Drawing.Size(63, 12);
            this.lblOutputMP4.TabIndex = 11;
            this.lblOutputMP4.Text = "MP4出力先";
            // 
            // btnOutputMP3
            // 
            this.btnOutputMP3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnOutputMP3.Location = new System.Drawing.Point(203, 67);
            this.btnOutputMP3.Name = "btnOutputMP3";
            this.btnOutputMP3.Size = new System.Drawing.Size(26, 18);
            this.btnOutputMP3.TabIndex = 14;
            this.btnOutputMP3.Text = "...";
            this.btnOutputMP3.UseVisualStyleBackColor = true;
            this.btnOutputMP3.Click += new System.EventHandler(this.btnOutputMP3_Click);
            // 
            // btnOutputFlv
            // 
            this.btnOutputFlv.Location = new System.Drawing.Point(203, 31);
            this.btnOutputFlv.Name = "btnOutputFlv";
            this.btnOutputFlv.Size = new System.Drawing.Size(26, 18);
            this.btnOutputFlv.TabIndex = 12;
            this.btnOutputFlv.Text = "...";
            this.btnOutputFlv.UseVisualStyleBackColor = true;
            this.btnOutputFlv.Click += new System.EventHandler(this.btnOutputFlv_Click);
            // 
            // tbxOutputMP3
            // 
            this.tbxOutputMP3.AcceptsReturn = true;
            this.tbxOutputMP3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbxOutputMP3.Location = new System.Drawing.Point(8, 67);
            this.tbxOutputMP3.Name = "tbxOutputMP3";
            this.tbxOutputMP3.Size = new System.Drawing.Size(189, 19);
            this.tbxOutputMP3.TabIndex = 13;
            // 
            // lblOutputMP3
            // 
            this.lblOutputMP3.AutoSize = true;
            this.lblOutputMP3.Location = new System.Drawing.Point(6, 52);
            this.lblOutputMP3.Name = "lblOutputMP3";
            this.lblOutputMP3.Size = new System.Drawing.Size(63, 12);
            this.lblOutputMP3.TabIndex = 7;
            this.lblOutputMP3.Text = "MP3出力先";
            // 
            // lblOutputFlv
            // 
            this.lblOutputFlv.AutoSize = true;
            this.lblOutputFlv.Location = new System.Drawing.Point(6, 15);
            this.lblOutputFlv.Name = "lblOutputFlv";
            this.lblOutputFlv.Size = new System.Drawing.Size(62, 12);
            this.lblOutputFlv.TabIndex = 6;
            this.lblOutputFlv.Text = "FLV出力先";
            // 
            // tbxOutputFlv
            // 
            this.tbxOutputFlv.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbxOutputFlv.Location = new System.Drawing.Point(8, 30);
            this.tbxOutputFlv.Name = "tbxOutputFlv";
            this.tbxOutputFlv.Size = new System.Drawing.Size(189, 19);
            this.tbxOutputFlv.TabIndex = 11;
            // 
            // tabCash
            // 
            this.tabCash.Controls.Add(this.gbxCashDelete);
            this.tabCash.Controls.Add(this.gbxCash);
            this.tabCash.Location = new System.Drawing.Point(4, 22);
            this.tabCash.Name = "tabCash";
            this.tabCash.Padding = new System.Windows.Forms.Padding(3);
            this.tabCash.Size = new System.Drawing.Size(259, 222);
            this.tabCash.TabIndex = 4;
            this.tabCash.Text = "削除";
            this.tabCash.UseVisualStyleBackColor = true;
            // 
            // gbxCash
            // 
            this.gbxCash.Controls.Add(this.lblDelete);
            this.gbxCash.Controls.Add(this.btnFileDelete);
            this.gbxCash.Controls.Add(this.numCashLivingDay);
            this.gbxCash.Location = new System.Drawing.Point(6, 9);
            this.gbxCash.Name = "gbxCash";
            this.gbxCash.Size = new System.Drawing.Size(247, 88);
            this.gbxCash.TabIndex = 3;
            this.gbxCash.TabStop = false;
            this.gbxCash.Text = "ファイルの削除";
            // 
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this.lblDelete.Location = new System.Drawing.Point(10, 22);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(171, 12);
            this.lblDelete.TabIndex = 22;
            this.lblDelete.Text = "以下の日数が過ぎたファイルを削除";
            // 
            // btnFileDelete
            // 
            this.btnFileDelete.Location = new System.Drawing.Point(154, 44);
            this.btnFileDelete.Name = "btnFileDelete";
            this.btnFileDelete.Size = new System.Drawing.Size(86, 26);
            this.btnFileDelete.TabIndex = 21;
            this.btnFileDelete.Text = "削除実行";
            this.btnFileDelete.UseVisualStyleBackColor = true;
            this.btnFileDelete.Click += new System.EventHandler(this.btnFileDelete_Click);
            // 
            // numCashLivingDay
            // 
            this.numCashLivingDay.Location = new System.Drawing.Point(12, 49);
            this.numCashLivingDay.Name = "numCashLivingDay";
            this.numCashLivingDay.Size = new System.Drawing.Size(99, 19);
            this.numCashLivingDay.TabIndex = 20;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 51;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(124, 270);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 50;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dlgFile
            // 
            this.dlgFile.Filter = "実行ファイル|*.exe";
            this.dlgFile.Title = "動画再生プログラム選択";
            // 
            // gbxCashDelete
            // 
            this.gbxCashDelete.Controls.Add(this.lblCashDelete);
            this.gbxCashDelete.Controls.Add(this.btnCashDelete);
            this.gbxCashDelete.Location = new System.Drawing.Point(6, 103);
            this.gbxCashDelete.Name = "gbxCashDelete";
            this.gbxCashDelete.Size = new System.Drawing.Size(247, 88);
            this.gbxCashDelete.TabIndex = 4;
            this.gbxCashDelete.TabStop = false;
            this.gbxCashDelete.Text = "キャッシュの削除";
            // 
            // lblCashDelete
            // 
            this.lblCashDelete.AutoSize = true;
            this.lblCashDelete.Location = new System.Drawing.Point(10, 22);
            this.lblCashDelete.Name = "lblCashDelete";
            this.lblCashDelete.Size = new System.Drawing.Size(167, 12);
            this.lblCashDelete.TabIndex = 22;
            this.lblCashDelete.Text = "動画情報とサムネイル情報を削除";
            // 
            // btnCashDelete
            // 
            this.btnCashDelete.Location = new System.Drawing.Point(154, 44);
            this.btnCashDelete.Name = "btnCashDelete";
            this.btnCashDelete.Size = new System.Drawing.Size(86, 26);
            this.btnCashDelete.TabIndex = 21;
            this.btnCashDelete.Text = "削除実行";
            this.btnCashDelete.UseVisualStyleBackColor = true;
            this.btnCashDelete.Click += new System.EventHandler(this.btnCashDelete_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 302);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.Text = "設定";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.tabSetting.ResumeLayout(false);
            this.tabProcess.ResumeLayout(false);
            this.gbxMP4.ResumeLayout(false);
            this.gbxMP4.PerformLayout();
            this.gbxMP3.ResumeLayout(false);
            this.gbxMP3.PerformLayout();
            this.tabExecute.ResumeLayout(false);
            this.gpbDoubleClick.ResumeLayout(false);
            this.gpbDoubleClick.PerformLayout();
            this.tabAccount.ResumeLayout(false);
            this.gbxAccount.ResumeLayout(false);
            this.gbxAccount.PerformLayout();
            this.tabOutput.ResumeLayout(false);
            this.gbxNaming.ResumeLayout(false);
            this.gbxOutput.ResumeLayout(false);
            this.gbxOutput.PerformLayout();
            this.tabCash.ResumeLayout(false);
            this.gbxCash.ResumeLayout(false);
            this.gbxCash.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCashLivingDay)).EndInit();
            this.gbxCashDelete.ResumeLayout(false);
            this.gbxCashDelete.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabSetting;
        private System.Windows.Forms.TabPage tabProcess;
        private System.Windows.Forms.GroupBox gbxMP3;
        private System.Windows.Forms.RadioButton rbtMP3ConvertOff;
        private System.Windows.Forms.RadioButton rbtMP3ConvertOn;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabPage tabExecute;
        private System.Windows.Forms.GroupBox gpbDoubleClick;
        private System.Windows.Forms.RadioButton rbtPlayMP3;
        private System.Windows.Forms.RadioButton rbtDefault;
        private System.Windows.Forms.RadioButton rbtPlayFLV;
        private System.Windows.Forms.OpenFileDialog dlgFile;
        private System.Windows.Forms.TabPage tabAccount;
        private System.Windows.Forms.GroupBox gbxAccount;
        private System.Windows.Forms.TextBox tbxEmail;
        private System.Windows.Forms.TextBox tbxPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TabPage tabOutput;
        private System.Windows.Forms.GroupBox gbxOutput;
        private System.Windows.Forms.TextBox tbxOutputMP3;
        private System.Windows.Forms.Label lblOutputMP3;
        private System.Windows.Forms.Label lblOutputFlv;
        private System.Windows.Forms.TextBox tbxOutputFlv;
        private System.Windows.Forms.Button btnOutputMP3;
        private System.Windows.Forms.Button btnOutputFlv;
        private System.Windows.Forms.FolderBrowserDialog dlgDirectory;
        private System.Windows.Forms.GroupBox gbxMP4;
        private System.Windows.Forms.RadioButton rbtMP4ConvertOff;
        private System.Windows.Forms.RadioButton rbtMP4ConvertOn;
        private System.Windows.Forms.Button btnOutputMP4;
        private System.Windows.Forms.TextBox tbxOutputMP4;
        private System.Windows.Forms.Label lblOutputMP4;
        private System.Windows.Forms.TabPage tabCash;
        private System.Windows.Forms.GroupBox gbxCash;
        private System.Windows.Forms.NumericUpDown numCashLivingDay;
        private System.Windows.Forms.Button btnFileDelete;
        private System.Windows.Forms.RadioButton rbtPlayNico;
        private System.Windows.Forms.GroupBox gbxNaming;
        private System.Windows.Forms.ComboBox cbxNaming;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.GroupBox gbxCashDelete;
        private System.Windows.Forms.Label lblCashDelete;
        private System.Windows.Forms.Button btnCashDelete;
    }
}
