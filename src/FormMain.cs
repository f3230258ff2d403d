using System;
using System.Windows.Forms;

namespace NicoNicoPun
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// 別スレッドから進捗を表示するためのデリゲート
        /// </summary>
        public delegate void setBarProcessDelegate(string message, int percent);

        private dsProcessList _processList = new dsProcessList();

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            new classInitFile().read();
            classUtility._log = new classLog();
            classUtility._db = new classDBAccess();
            classUtility._executeList = _processList.ExecuteList;
            classWebAccess._form = this;

            dgvProcess.DataSource = classUtility._executeList;
            tbxUrl.Text = classSetting.url;
            tbxKeyword.Text = classSetting.keyword;
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            classSetting.url = tbxUrl.Text;
            classSetting.keyword = tbxKeyword.Text;
            new classInitFile().write();
        }

        /// <summary>
        /// 進捗を表示する
        /// </summary>
        /// <param name="message">{0} に進捗率が入るメッセージ</param>
        /// <param name="percent">進捗率</param>
        public void setBarProcess(string message, int percent)
        {
            lblProcess.Text = string.Format(message, percent);
            pgbProcess.Value = Math.Min(percent, pgbProcess.Maximum);
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            using (FormSetting form = new FormSetting())
            {
                form.ShowDialog(this);
            }
        }

        private void btnUrl_Click(object sender, EventArgs e)
        {
        }

        private void btnKeyword_Click(object sender, EventArgs e)
        {
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
        }

        private void lsvMovie_DoubleClick(object sender, EventArgs e)
        {
        }
    }
}
