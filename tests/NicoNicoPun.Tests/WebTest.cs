/*
 * Drives the main form against the site at the program's URLs, checking lists made from a URL or a
 * keyword, login and FLV lookup through classNicoNicoAPI, and download with conversion. Each test
 * opens a TestFolder and then a FormMain signed in with NicoSite's credentials. The form is
 * disposed before the folder, so the working directory is restored and the ini file removed last.
 * These tests read classUtility._db without calling openProgramObjects and rely on the form's load
 * to create the shared objects.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NicoNicoPun.Tests
{
    [Collection("site")]
    public class WebTest
    {
        /// <summary>
        /// Gives each item as "Name:Text" in display order, for example "sm1001:はじめての歌ってみた", where
        /// the key is the movie id.
        /// </summary>
        private static string[] listed(FormMain form)
        {
            return TestFolder.find<ListView>(form, "lsvMovie").Items.Cast<ListViewItem>().Select(item => item.Name + ":" + item.Text).ToArray();
        }

        /// <summary>
        /// Credentials are set before the form is built, and Show is called so that the form's Load
        /// handler runs.
        /// </summary>
        private static FormMain openForm()
        {
            classSetting.email = NicoSite.email;
            classSetting.password = NicoSite.password;
            FormMain form = new FormMain();
            form.Show();
            return form;
        }

        [Fact]
        public void urlListShowsTitlesAndThumbnailsAndCachedTitleWins()
        {
            using (new TestFolder())
            using (FormMain form = openForm())
            {
                // sm1002 is cached with a title that differs from the fetched one, so the list
                // must show the cached title.
                classUtility._db.InsertInfo("sm1002", new classMovieInfo { title = "キャッシュの題名", imageURL = "http://tn.smilevideo.jp/smile?i=sm1002" });
                // A thumbnail that cannot be fetched leaves only that movie out.
                classUtility._db.InsertInfo("sm1004", new classMovieInfo { title = "猫", imageURL = "http://tn.smilevideo.jp/smile?i=none" });
                TestFolder.find<TextBox>(form, "tbxUrl").Text = "http://www.nicovideo.jp/ranking";
                TestFolder.find<Button>(form, "btnUrl").PerformClick();

                // Five of the six movies on the page are listed in page order, and sm1004 is left
                // out.
                Assert.Equal(new[] { "sm1001:はじめての歌ってみた", "sm1002:キャッシュの題名", "so1003:公式 アニメ第1話",
                    "nm1005:ニコニコムービーメーカーで作ってみた", "sm1006:Piano medley" }, listed(form));
                // The image list holds exactly one thumbnail for each listed movie.
                Assert.Equal(5, TestFolder.find<ListView>(form, "lsvMovie").LargeImageList.Images.Count);
                Assert.Contains("sm1004->動画情報取得エラー", File.ReadAllText(classSetting.logOutput));
                // Info and thumbnails fetched for an uncached movie are stored in the cache, and
                // the stored thumbnail is 130 pixels wide.
                Assert.Equal("はじめての歌ってみた", classUtility._db.SelectInfo("sm1001").title);
                Assert.Equal(130, classUtility._db.SelectBmpFile("sm1001").Width);
                // The URL that was typed is kept in the settings.
                Assert.Equal("http://www.nicovideo.jp/ranking", classSetting.url);
            }
        }

        [Fact]
        public void keywordSearchReadsEveryPageAndKeepsIdsOnce()
        {
            using (new TestFolder())
            using (FormMain form = openForm())
            {
                // The stand-in shows two movies a page and answers 404 past the last page.
                TestFolder.find<TextBox>(form, "tbxKeyword").Text = "音楽";
                TestFolder.find<Button>(form, "btnKeyword").PerformClick();

                // Only ids are compared: each of the five appears once, so an id shown on more
                // than one page is listed only once.
                Assert.Equal(new[] { "sm1001", "sm1002", "sm1004", "nm1005", "sm1006" }, listed(form).Select(s => s.Split(':')[0]));
            }
        }

        [Fact]
        public void loginIsCheckedAndFlvUrlMustBeAnswered()
        {
            using (TestFolder folder = new TestFolder())
            using (FormMain form = openForm())
            {
                classNicoNicoAPI api = new classNicoNicoAPI();
                // A wrong password makes init throw, and a second init with the right password on
                // the same object then succeeds.
                Assert.Throws<classAplException>(() => api.init(NicoSite.email, "wrong"));
                api.init(NicoSite.email, NicoSite.password);
                Assert.Equal("AC/DC風に弾いてみた", api.getMovieInfo("sm1002").title);

                // The stand-in's getflv answer for an unknown movie holds no url.
                ApplicationException ex = Assert.Throws<ApplicationException>(() => api.downloadFLV("sm9999", folder.file("sm9999.flv")));
                Assert.StartsWith("FLV取得用URLが見つかりません", ex.Message);
            }
        }

        [Fact]
        public void downloadSavesConvertsAndRecordsFiles()
        {
            using (TestFolder folder = new TestFolder())
            using (FormMain form = openForm())
            {
                // Both conversions are turned on and files are named by title, so the expected
                // paths below come from titles with any slash removed.
                classSetting.convertMP3 = classSetting.convertMP4 = true;
                classSetting.fileNaming = classSetting.nameing.title;
                TestFolder.find<TextBox>(form, "tbxUrl").Text = "http://www.nicovideo.jp/";
                TestFolder.find<Button>(form, "btnUrl").PerformClick();
                ListView list = TestFolder.find<ListView>(form, "lsvMovie");
                foreach (string movieId in new[] { "sm1002", "so1003", "nm1005" })
                {
                    // Items are looked up by key, which is the movie id.
                    list.Items[movieId].Selected = true;
                }
                TestFolder.find<Button>(form, "btnDownload").PerformClick();
                // One click queues all three selected movies in the execute list at once.
                Assert.Equal(3, classUtility._executeList.Rows.Count);
                Stopwatch watch = Stopwatch.StartNew();
                // DoEvents pumps the form's messages so that queued work can finish, and each
                // finished movie leaves the list. After 120 seconds the loop stops and the asserts
                // report whatever is missing.
                while (classUtility._executeList.Rows.Count > 0 && watch.Elapsed.TotalSeconds < 120)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }

                // The title "AC/DC風に弾いてみた" yields this FLV name with the slash dropped.
                string flv = Path.Combine(classSetting.flvOutput, "ACDC風に弾いてみた.flv");
                Assert.Equal(flv, classUtility._db.SelectFlvFile("sm1002"));
                Assert.True(File.Exists(flv));
                Assert.True(File.Exists(classUtility._db.SelectMp3File("sm1002")));
                Assert.True(File.Exists(classUtility._db.SelectMp4File("sm1002")));
                // The default FLV arguments copy the audio, which fails on AAC, so the so movie's MP3
                // shows that the H.264 tool and arguments were taken.
                Assert.True(File.Exists(Path.Combine(classSetting.mp3Output, "公式 アニメ第1話.mp3")));
                // The nm movie is saved with the ".swf" extension even though it was downloaded as
                // an FLV.
                Assert.True(File.Exists(Path.Combine(classSetting.flvOutput, "ニコニコムービーメーカーで作ってみた.swf")));
                // The label keeps the last progress shown, which belongs to nm1005, in a form such
                // as "[nm1005] 42 % / 1,234 KB".
                Assert.Matches(@"^\[nm1005\] \d+ % / [\d,]+ KB$", TestFolder.find<Label>(form, "lblProcess").Text);
                // Splitting the log on the completion phrase and subtracting one counts its
                // occurrences: three downloads give four pieces.
                Assert.Equal(3, File.ReadAllText(classSetting.logOutput).Split(new[] { "ダウンロード完了" }, StringSplitOptions.None).Length - 1);
            }
        }
    }
}
