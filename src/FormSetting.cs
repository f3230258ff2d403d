/*
 * Lets the user view and edit the settings held in classSetting, and run file and cache deletion
 * through classUtility. On Load each setting is copied into its control; OK copies every control
 * back into classSetting and closes, while Cancel or closing the window any other way writes
 * nothing back. The three browse buttons share one folder dialog and preselect the current text
 * only when it names an existing directory. ShowAccountPage selects the account tab before opening
 * the form modally.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace NicoNicoPun
{
    public partial class FormSetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Disposed by Dispose only when it is non-null.
        /// </summary>
        private IContainer components;

        public FormSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tab is chosen before ShowDialog, and FormSetting_Load leaves the selection alone, so
        /// the dialog opens on the account page with all settings still loaded.
        /// </summary>
        public void ShowAccountPage()
        {
            tabSetting.SelectTab(tabAccount);
            ShowDialog();
        }

        private void FormSetting_Load(object sender, System.EventArgs e)
        {
            // NumericUpDown throws if the value is outside its Minimum and Maximum, which the
            // designer leaves at the defaults of 0 and 100.
            numCashLivingDay.Value = classSetting.cashLivingDay;

            // One button of each pair is always checked here, which is what lets btnOK_Click read
            // only the On button.
            if (classSetting.convertMP3)
            {
                rbtMP3ConvertOn.Checked = true;
            }
            else
            {
                rbtMP3ConvertOff.Checked = true;
            }

            if (classSetting.convertMP4)
            {
                rbtMP4ConvertOn.Checked = true;
            }
            else
            {
                rbtMP4ConvertOff.Checked = true;
            }

            // A value matching no case leaves all four buttons unchecked; btnOK_Click's chain then
            // matches nothing and keeps the previous dclickAction.
            switch (classSetting.dclickAction)
            {
                case classSetting.action.none:
                    rbtDefault.Checked = true;
                    break;

                case classSetting.action.mp3:
                    rbtPlayMP3.Checked = true;
                    break;

                case classSetting.action.flv:
                    rbtPlayFLV.Checked = true;
                    break;

                case classSetting.action.nico:
                    rbtPlayNico.Checked = true;
                    break;
            }

            // These strings must equal the combo box items and the case labels in btnOK_Click
            // exactly, because the setting travels through the text, not the selected index.
            switch (classSetting.fileNaming)
            {
                case classSetting.nameing.title:
                    cbxNaming.Text = "<タイトル>";
                    break;

                case classSetting.nameing.movieId:
                    cbxNaming.Text = "<動画ID>";
                    break;

                case classSetting.nameing.movieId_title:
                    cbxNaming.Text = "<動画ID>_<タイトル>";
                    break;
            }

            tbxEmail.Text = classSetting.email;
            tbxPassword.Text = classSetting.password;

            tbxOutputFlv.Text = classSetting.flvOutput;
            tbxOutputMP3.Text = classSetting.mp3Output;
            tbxOutputMP4.Text = classSetting.mp4Output;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The control shows no decimal places by default, so the cast to int loses nothing,
            // e.g. 30 stays 30.
            classSetting.cashLivingDay = (int)numCashLivingDay.Value;

            if (rbtMP3ConvertOn.Checked)
            {
                classSetting.convertMP3 = true;
            }
            else
            {
                classSetting.convertMP3 = false;
            }

            if (rbtMP4ConvertOn.Checked)
            {
                classSetting.convertMP4 = true;
            }
            else
            {
                classSetting.convertMP4 = false;
            }

            if (rbtDefault.Checked)
            {
                classSetting.dclickAction = classSetting.action.none;
            }
            else if (rbtPlayMP3.Checked)
            {
                classSetting.dclickAction = classSetting.action.mp3;
            }
            else if (rbtPlayFLV.Checked)
            {
                classSetting.dclickAction = classSetting.action.flv;
            }
            else if (rbtPlayNico.Checked)
            {
                classSetting.dclickAction = classSetting.action.nico;
            }

            // The combo box keeps the default editable style, so typed text matching no label
            // falls through and leaves fileNaming unchanged.
            switch (cbxNaming.Text)
            {
                case "<タイトル>":
                    classSetting.fileNaming = classSetting.nameing.title;
                    break;

                case "<動画ID>":
                    classSetting.fileNaming = classSetting.nameing.movieId;
                    break;

                case "<動画ID>_<タイトル>":
                    classSetting.fileNaming = classSetting.nameing.movieId_title;
                    break;
            }

            classSetting.email = tbxEmail.Text;
            classSetting.password = tbxPassword.Text;

            classSetting.flvOutput = tbxOutputFlv.Text;
            classSetting.mp3Output = tbxOutputMP3.Text;
            classSetting.mp4Output = tbxOutputMP4.Text;

            Close();
        }

        /// <summary>
        /// Edits live only in the controls until OK, so closing without copying them back is enough
        /// to discard them.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnOutputFlv_Click(object sender, System.EventArgs e)
        {
            // A missing or empty path keeps whatever folder the shared dialog last showed,
            // possibly one picked for another output.
            if (Directory.Exists(tbxOutputFlv.Text))
            {
                dlgDirectory.SelectedPath = tbxOutputFlv.Text;
            }

            // Cancelling the dialog leaves the text box unchanged.
            if (dlgDirectory.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                tbxOutputFlv.Text = dlgDirectory.SelectedPath;
            }
        }

        private void btnOutputMP3_Click(object sender, System.EventArgs e)
        {
            if (Directory.Exists(tbxOutputMP3.Text))
            {
                dlgDirectory.SelectedPath = tbxOutputMP3.Text;
            }

            if (dlgDirectory.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                tbxOutputMP3.Text = dlgDirectory.SelectedPath;
            }
        }

        private void btnOutputMP4_Click(object sender, System.EventArgs e)
        {
            if (Directory.Exists(tbxOutputMP4.Text))
            {
                dlgDirectory.SelectedPath = tbxOutputMP4.Text;
            }

            if (dlgDirectory.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                tbxOutputMP4.Text = dlgDirectory.SelectedPath;
            }
        }

        private void btnFileDelete_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("ファイル削除を実行してもよろしいですか？", "ファイル削除", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                // Uses the number currently in the control, not the saved cashLivingDay, so an
                // unsaved edit still sets the age limit even if the dialog is then cancelled.
                classUtility.deleteFile(Convert.ToDouble(numCashLivingDay.Value));

                System.Windows.Forms.MessageBox.Show("ファイル削除を実行しました", "ファイル削除", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void btnCashDelete_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("キャッシュ削除を実行してもよろしいですか？", "キャッシュ削除", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                // Runs only after the user confirms with OK in the question box.
                classUtility.deleteCash();

                System.Windows.Forms.MessageBox.Show("キャッシュ削除を実行しました", "キャッシュ削除", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
    }
}
