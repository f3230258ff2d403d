/*
 * Tests the utility routines that clear old movie files and cached movie info and that build
 * output file names. Each database test makes a TestFolder, opens the shared log, database and
 * execute list, and seeds movies with addMovie before it calls the routine under test. The naming
 * test only changes classSetting.fileNaming, which stays changed after the test.
 * openProgramObjects must run before addMovie, because addMovie writes through classUtility._db.
 */
using System.IO;
using Xunit;

namespace NicoNicoPun.Tests
{
    public class UtilityTest
    {
        /// <summary>
        /// Seeds one movie with three short text files and records all three paths, a title and a
        /// thumbnail URL in the database, so a delete has both files and rows to remove.
        /// </summary>
        private static void addMovie(TestFolder folder, string movieId)
        {
            // TestFolder only sets the FLV folder's path, so the folder has to be created here
            // before the first write.
            Directory.CreateDirectory(classSetting.flvOutput);
            string flv = Path.Combine(classSetting.flvOutput, movieId + ".flv");
            string mp3 = folder.file(movieId + ".mp3");
            string mp4 = folder.file(movieId + ".mp4");
            File.WriteAllText(flv, "flv");
            File.WriteAllText(mp3, "mp3");
            File.WriteAllText(mp4, "mp4");
            classUtility._db.InsertflvFile(movieId);
            classUtility._db.UpdateflvFile(movieId, flv);
            classUtility._db.Updatemp3File(movieId, mp3);
            classUtility._db.Updatemp4File(movieId, mp4);
            classUtility._db.InsertInfo(movieId, new classMovieInfo { title = movieId, imageURL = "http://tn/" + movieId });
        }

        [Fact]
        public void deleteFileRemovesOldMoviesButNotTheOnesInProcess()
        {
            using (TestFolder folder = new TestFolder())
            {
                folder.openProgramObjects();
                addMovie(folder, "sm1");
                addMovie(folder, "sm2");
                // A row in the execute list marks sm2 as in process, so deleteFile must leave it
                // and log that it was deferred.
                classUtility._executeList.Rows.Add("sm2", "sm2");

                // With 0 days every file in the FLV folder counts as old.
                classUtility.deleteFile(0);

                // sm1's MP3 and MP4 lie outside the FLV folder, yet they must go along with its
                // FLV.
                Assert.False(File.Exists(folder.file("sm1.mp3")));
                Assert.False(File.Exists(folder.file("sm1.mp4")));
                Assert.False(File.Exists(Path.Combine(classSetting.flvOutput, "sm1.flv")));
                Assert.Null(classUtility._db.SelectFlvFile("sm1"));
                Assert.Null(classUtility._db.SelectInfo("sm1"));
                Assert.True(File.Exists(folder.file("sm2.mp3")));
                Assert.NotNull(classUtility._db.SelectFlvFile("sm2"));
                string log = File.ReadAllText(classSetting.logOutput);
                Assert.Contains("sm1->動画情報削除完了", log);
                Assert.Contains("sm2->動画情報削除保留(処理中)", log);
            }
        }

        [Fact]
        public void deleteCashKeepsFiles()
        {
            using (TestFolder folder = new TestFolder())
            {
                folder.openProgramObjects();
                addMovie(folder, "sm1");
                // A 4x4 thumbnail lets the test see deleteCash clear the bitmap cache as well as
                // the info.
                classUtility._db.InsertBmpFile("sm1", new System.Drawing.Bitmap(4, 4));

                classUtility.deleteCash();

                Assert.Null(classUtility._db.SelectInfo("sm1"));
                Assert.Null(classUtility._db.SelectBmpFile("sm1"));
                // The recorded MP3 path survives, so deleteCash clears info and thumbnails but not
                // file records.
                Assert.Equal(folder.file("sm1.mp3"), classUtility._db.SelectMp3File("sm1"));
            }
        }

        [Fact]
        public void fileNameFollowsNamingSetting()
        {
            // Title naming drops the slash, so the title "AC/DC" becomes "ACDC.mp3".
            classSetting.fileNaming = classSetting.nameing.title;
            Assert.Equal("ACDC.mp3", classUtility.getFileName("sm1", "AC/DC", ".mp3"));
            classSetting.fileNaming = classSetting.nameing.movieId;
            Assert.Equal("sm1.flv", classUtility.getFileName("sm1", "AC/DC", ".flv"));
            // The id and the title are joined by an underscore, and the ".flv" extension becomes
            // ".swf" for an nm id, giving "nm2_AC DC.swf".
            classSetting.fileNaming = classSetting.nameing.movieId_title;
            Assert.Equal("nm2_AC DC.swf", classUtility.getFileName("nm2", "AC DC", ".flv"));
        }
    }
}
