/*
 * Opens the main form inside a TestFolder to check start-up and shutdown, the database finalizer
 * and the progress display.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NicoNicoPun.Tests
{
    public class FormMainTest
    {
        [Fact]
        public void startReadsIniMakesDatabaseAndLogAndCloseWritesIni()
        {
            using (TestFolder folder = new TestFolder())
            {
                // The settings file is written before the form opens, so Load reads these values
                // into the text boxes.
                File.WriteAllText(TestFolder.iniPath, "[CONFIG]\nUrl=http://www.nicovideo.jp/ranking\nKeyword=音楽\n");
                using (FormMain form = new FormMain())
                {
                    form.Show();
                    Assert.Equal("http://www.nicovideo.jp/ranking", TestFolder.find<TextBox>(form, "tbxUrl").Text);
                    Assert.Equal("音楽", TestFolder.find<TextBox>(form, "tbxKeyword").Text);
                    Assert.True(File.Exists(classSetting.logOutput));
                    // Writes to every kind of database row, so the database file exists once the
                    // form is closed.
                    classUtility._db.InsertflvFile("sm1");
                    classUtility._db.InsertInfo("sm1", new classMovieInfo());
                    classUtility._db.InsertBmpFile("sm1", new System.Drawing.Bitmap(1, 1));

                    // Only the keyword is changed, so a "Keyword=" line in the file shows that
                    // closing wrote the text box back.
                    TestFolder.find<TextBox>(form, "tbxKeyword").Text = "アニメ";
                    form.Close();
                }
                Assert.True(File.Exists(folder.file("NicoNicoPun.db")));
                Assert.Contains("Keyword=アニメ", File.ReadAllText(TestFolder.iniPath));
            }
        }

        [Fact]
        public void finalizerToleratesConnectionAlreadyFinalized()
        {
            using (new TestFolder())
            {
                classDBAccess db = new classDBAccess();
                BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
                // プログラムの終了時には接続の方が先にファイナライズされることがある
                ((IDisposable)typeof(classDBAccess).GetField("_con", hidden).GetValue(db)).Dispose();
                // Calls the finalizer through reflection; the test passes if it throws nothing.
                typeof(classDBAccess).GetMethod("Finalize", hidden).Invoke(db, null);
            }
        }

        [Fact]
        public void progressShowsPercentInMessageAndBar()
        {
            using (new TestFolder())
            using (FormMain form = new FormMain())
            {
                form.Show();
                form.setBarProcess("[sm1] {0} % / 100 KB", 42);
                Assert.Equal("[sm1] 42 % / 100 KB", TestFolder.find<Label>(form, "lblProcess").Text);
                Assert.Equal(42, TestFolder.find<ProgressBar>(form, "pgbProcess").Value);
                // 101 is past the bar's maximum and is clamped to 100.
                form.setBarProcess("[sm1] {0} % / 100 KB", 101);
                Assert.Equal(100, TestFolder.find<ProgressBar>(form, "pgbProcess").Value);
            }
        }
    }
}
