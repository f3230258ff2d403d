using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NicoNicoPun.Tests
{
    /// <summary>
    /// Double-clicks in the movie list; classSound's MCI calls reach the winmm stand-in that the
    /// build puts beside NicoNicoPun.exe, which also writes them to the file named by WINMM_LOG.
    /// </summary>
    public class PlayTest
    {
        /// <summary>
        /// Leaves just this item selected, then raises the protected OnDoubleClick through
        /// reflection, which fires the DoubleClick event the form handles.
        /// </summary>
        private static void doubleClick(ListView list, string movieId)
        {
            list.SelectedItems.Clear();
            list.Items[movieId].Selected = true;
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Adds items keyed by movie ID, as showMovie does, and an FLV record for each so
        /// Updatemp3File has a row to update.
        /// </summary>
        private static ListView openList(FormMain form, params string[] movieIds)
        {
            form.Show();
            ListView list = TestFolder.find<ListView>(form, "lsvMovie");
            foreach (string movieId in movieIds)
            {
                list.Items.Add(movieId, movieId, movieId);
                classUtility._db.InsertflvFile(movieId);
            }
            return list;
        }

        [Fact]
        public void mp3IsPlayedAndTheOneBeforeStopped()
        {
            using (TestFolder folder = new TestFolder())
            {
                string mciLog = folder.file("mci.log");
                Environment.SetEnvironmentVariable("WINMM_LOG", mciLog);
                classSetting.dclickAction = classSetting.action.mp3;
                string first = folder.makeMovie("first.mp3");
                string second = folder.makeMovie("second.mp3");
                using (FormMain form = new FormMain())
                {
                    ListView list = openList(form, "sm1", "sm2");
                    classUtility._db.Updatemp3File("sm1", first);
                    classUtility._db.Updatemp3File("sm2", second);

                    // The second double-click must close the first track before opening the
                    // second, and closing the form closes the second.
                    doubleClick(list, "sm1");
                    doubleClick(list, "sm2");
                    form.Close();
                }
                Environment.SetEnvironmentVariable("WINMM_LOG", null);
                // Expected order: open, play and close per file, with the second file only after
                // the first is closed.
                Assert.Equal(new[] { "open \"" + first + "\"", "play \"" + first + "\"", "close \"" + first + "\"",
                    "open \"" + second + "\"", "play \"" + second + "\"", "close \"" + second + "\"" }, File.ReadAllLines(mciLog));
            }
        }

        [Fact]
        public void noActionOrNoMp3DoesNothing()
        {
            using (TestFolder folder = new TestFolder())
            {
                string mciLog = folder.file("mci.log");
                Environment.SetEnvironmentVariable("WINMM_LOG", mciLog);
                string mp3 = folder.makeMovie("sm1.mp3");
                using (FormMain form = new FormMain())
                {
                    ListView list = openList(form, "sm1", "sm2");
                    classUtility._db.Updatemp3File("sm1", mp3);

                    // With no action the first click is ignored; sm2 has no MP3 recorded, so the
                    // second click does nothing either.
                    classSetting.dclickAction = classSetting.action.none;
                    doubleClick(list, "sm1");
                    classSetting.dclickAction = classSetting.action.mp3;
                    doubleClick(list, "sm2");
                    form.Close();
                }
                Environment.SetEnvironmentVariable("WINMM_LOG", null);
                Assert.False(File.Exists(mciLog));
            }
        }
    }
}
