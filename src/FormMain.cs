/*
 * Main window that logs in to the video site, lists movie IDs fetched from a URL or a tag search,
 * and downloads selected movies on a background thread. Titles and thumbnails come from the
 * database, or from the site when missing there. Load fills the static fields of classUtility,
 * which every later step uses, and binds the grid to the shared execute list. The worker reads and
 * removes rows of that list only through Invoke, so the table is touched on the UI thread alone.
 * _thread is null exactly when no worker runs, which lets a download click either feed a running
 * worker or start one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace NicoNicoPun
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// 別スレッドから進捗を表示するためのデリゲート
        /// </summary>
        public delegate void setBarProcessDelegate(string message, int percent);

        /// <summary>
        /// Shared by the UI thread for login and listing and by the worker thread for FLV
        /// downloads.
        /// </summary>
        private classNicoNicoAPI _api = new classNicoNicoAPI();
        /// <summary>
        /// 処理中リストをダウンロードするスレッド。動いていないときは null。
        /// </summary>
        private Thread _thread;
        /// <summary>
        /// 再生中の MP3。再生していないときは null。
        /// </summary>
        private string _playingMp3;

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Settings are read first so that the text boxes below show the stored URL and
            // keyword.
            new classInitFile().read();
            classUtility._log = new classLog();
            classUtility._db = new classDBAccess();
            classUtility._executeList = new dsProcessList().ExecuteList;
            // Stored in a static field so the web access code can reach this form.
            classWebAccess._form = this;

            // The grid shows the same table the worker drains, so queued and finished rows appear
            // and vanish there.
            dgvProcess.DataSource = classUtility._executeList;
            tbxUrl.Text = classSetting.url;
            tbxKeyword.Text = classSetting.keyword;
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Aborting the worker first stops downloads before the settings are saved; download
            // rethrows the abort so it is not logged as an error.
            if (_thread != null)
            {
                _thread.Abort();
            }
            stopMusic();
            // The text box contents are kept even if neither button was clicked.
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
            // The message gets the percent at {0}: "[sm1] {0} %" with 42 gives "[sm1] 42 %". This
            // touches controls directly, so a caller on another thread must go through Invoke, for
            // which setBarProcessDelegate is declared.
            lblProcess.Text = string.Format(message, percent);
            // Values above the bar's maximum are clamped, so 101 shows as 100 with the default
            // maximum.
            pgbProcess.Value = Math.Min(percent, pgbProcess.Maximum);
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            using (FormSetting form = new FormSetting())
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// ログインする。失敗したときはメッセージを出してアカウントの設定を開く。
        /// </summary>
        /// <returns>ログインできたかどうか</returns>
        private bool login()
        {
            // Runs before every listing and every download, so changed account settings take
            // effect at the next click.
            try
            {
                _api.init(classSetting.email, classSetting.password);
                return true;
            }
            catch (classAplException ex)
            {
                MessageBox.Show(ex.message, "ログイン", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A new settings form is asked to show its account page and is disposed when the
                // using block ends.
                using (FormSetting form = new FormSetting())
                {
                    form.ShowAccountPage();
                }
                return false;
            }
        }

        private void btnUrl_Click(object sender, EventArgs e)
        {
            // The setting is stored before the call because the delegate reads classSetting.url,
            // not the text box, and runs only after login.
            classSetting.url = tbxUrl.Text;
            showMovieList(delegate { return _api.getMovieList(classSetting.url); });
        }

        private void btnKeyword_Click(object sender, EventArgs e)
        {
            classSetting.keyword = tbxKeyword.Text;
            showMovieList(delegate { return _api.getMovieListForKeyWord(classSetting.keyword); });
        }

        /// <summary>
        /// 動画IDのリストを取得して一覧に表示する
        /// </summary>
        private void showMovieList(Func<List<string>> getMovieList)
        {
            // On a login or fetch failure the current list is left as it was, since clearing
            // happens only after a successful fetch.
            if (!login())
            {
                return;
            }
            List<string> movieIds;
            try
            {
                movieIds = getMovieList();
            }
            catch (classAplException ex)
            {
                MessageBox.Show(ex.message, "動画一覧", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            lsvMovie.Items.Clear();
            // Images are keyed by movie ID and each item refers to its image by that key, so both
            // collections must be cleared together.
            imlThumbnail.Images.Clear();
            foreach (string movieId in movieIds)
            {
                showMovie(movieId);
            }
        }

        /// <summary>
        /// 動画を一覧に加える。題名とサムネイルはデータベースになければサイトから取得する。
        /// </summary>
        private void showMovie(string movieId)
        {
            try
            {
                // Database first, site second; whatever is fetched is stored so the next listing
                // needs no request. Any failure is logged and only this movie is skipped.
                classMovieInfo info = classUtility._db.SelectInfo(movieId);
                if (info == null)
                {
                    info = _api.getMovieInfo(movieId);
                    classUtility._db.InsertInfo(movieId, info);
                }
                Bitmap bmp = classUtility._db.SelectBmpFile(movieId);
                if (bmp == null)
                {
                    bmp = _api.downloadImage(info.imageURL);
                    classUtility._db.InsertBmpFile(movieId, bmp);
                }
                // The image is added before the item so the item's image key already exists.
                imlThumbnail.Images.Add(movieId, bmp);
                lsvMovie.Items.Add(movieId, info.title, movieId);
            }
            catch (Exception ex)
            {
                classUtility._log.write(movieId, "動画情報取得エラー", ex);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (!login())
            {
                return;
            }
            foreach (ListViewItem item in lsvMovie.SelectedItems)
            {
                // MOVIEID is the table's primary key, so adding a movie already queued would
                // throw; those are skipped.
                if (!classUtility._executeList.Contains(item.Name))
                {
                    classUtility._executeList.Rows.Add(item.Name, item.Text);
                }
            }
            // A new thread starts only when none runs; a running worker picks up the appended rows
            // because it rereads the head of the list on each pass. As a background thread it does
            // not keep the process alive.
            if (_thread == null && classUtility._executeList.Rows.Count > 0)
            {
                _thread = new Thread(download);
                _thread.IsBackground = true;
                _thread.Start();
            }
        }

        /// <summary>
        /// 処理中リストの先頭の動画を返す。リストが空ならスレッドを終える。
        /// </summary>
        private DataRow nextMovie()
        {
            // Called through Invoke, so _thread is cleared on the UI thread; btnDownload_Click,
            // also on that thread, either sees the live thread and only appends, or sees null and
            // starts a new one.
            if (classUtility._executeList.Rows.Count == 0)
            {
                _thread = null;
                return null;
            }
            return classUtility._executeList.Rows[0];
        }

        /// <summary>
        /// 処理中リストの動画を順にダウンロードして変換する(別スレッド)
        /// </summary>
        private void download()
        {
            DataRow row;
            // Each pass takes the first row and leaves it in the list while working, so the same
            // movie cannot be queued twice; the row is removed only at the end of the pass.
            while ((row = (DataRow)Invoke(new Func<DataRow>(nextMovie))) != null)
            {
                string movieId = (string)row["MOVIEID"];
                string title = (string)row["TITLE"];
                classSetting.activeMovieId = movieId;
                try
                {
                    string flvPath = outputPath(classSetting.flvOutput, classUtility.getFileName(movieId, title, ".flv"));
                    // The FLV record is made only when absent, then filled with the path once the
                    // download ends.
                    if (classUtility._db.SelectFlvFile(movieId) == null)
                    {
                        classUtility._db.InsertflvFile(movieId);
                    }
                    _api.downloadFLV(movieId, flvPath);
                    classUtility._db.UpdateflvFile(movieId, flvPath);

                    // Both conversions start from the same FLV file, MP3 first. A failure in any
                    // step skips the remaining steps for this movie, is logged, and the row is
                    // still removed, so the movie is not retried.
                    if (classSetting.convertMP3)
                    {
                        string mp3Path = outputPath(classSetting.mp3Output, classUtility.getFileName(movieId, title, ".mp3"));
                        new classFlvToMp3().convert(flvPath, mp3Path);
                        classUtility._db.Updatemp3File(movieId, mp3Path);
                    }
                    if (classSetting.convertMP4)
                    {
                        string mp4Path = outputPath(classSetting.mp4Output, classUtility.getFileName(movieId, title, ".mp4"));
                        new classFlvToMp4().convert(flvPath, mp4Path);
                        classUtility._db.Updatemp4File(movieId, mp4Path);
                    }
                    classUtility._log.write(movieId, "ダウンロード完了");
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    classUtility._log.write(movieId, "ダウンロードエラー", ex);
                }
                // Removal goes through Invoke because the table is bound to the grid on the UI
                // thread.
                Invoke(new Action<DataRow>(classUtility._executeList.Rows.Remove), row);
            }
        }

        /// <summary>
        /// 出力先のフォルダを作り、その中のファイルのパスを返す
        /// </summary>
        private static string outputPath(string outputFolder, string fileName)
        {
            // Does nothing if the folder already exists.
            Directory.CreateDirectory(outputFolder);
            return Path.Combine(outputFolder, fileName);
        }

        /// <summary>
        /// ダブルクリックした動画を設定に従って再生する
        /// </summary>
        private void lsvMovie_DoubleClick(object sender, EventArgs e)
        {
            if (lsvMovie.SelectedItems.Count == 0)
            {
                return;
            }
            // Only the first selected item is played.
            string movieId = lsvMovie.SelectedItems[0].Name;
            try
            {
                switch (classSetting.dclickAction)
                {
                    case classSetting.action.mp3:
                        string mp3File = classUtility._db.SelectMp3File(movieId);
                        // File.Exists is false for null, so a movie with no MP3 recorded does
                        // nothing.
                        if (File.Exists(mp3File))
                        {
                            // The previous MP3 is stopped first, so _playingMp3 always names the
                            // one track that may be playing.
                            stopMusic();
                            classSound.startMusic(mp3File);
                            _playingMp3 = mp3File;
                        }
                        break;

                    case classSetting.action.flv:
                        string flvFile = classUtility._db.SelectFlvFile(movieId);
                        if (File.Exists(flvFile))
                        {
                            // A file that cannot be opened raises Win32Exception, caught below; an
                            // action not listed in the switch does nothing.
                            Process.Start(flvFile);
                        }
                        break;

                    case classSetting.action.nico:
                        Process.Start(string.Format("http://www.nicovideo.jp/watch/{0}", movieId));
                        break;
                }
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show(ex.Message, "再生", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 再生中の MP3 を止める
        /// </summary>
        private void stopMusic()
        {
            // The null check lets this run when nothing plays, as FormClosing does.
            if (_playingMp3 != null)
            {
                classSound.stopMusic(_playingMp3);
                _playingMp3 = null;
            }
        }
    }
}
