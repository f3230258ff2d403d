/*
 * Converts small movie files with real tools and checks the output by its first bytes. Setting a
 * tool to "false", a command that exits nonzero, shows which tool a conversion used, or that a
 * failure surfaces as an exception.
 */
using System;
using System.IO;
using Xunit;

namespace NicoNicoPun.Tests
{
    public class ConvertTest
    {
        /// <summary>
        /// Reads length bytes from offset start as ASCII, enough to compare a file signature.
        /// </summary>
        private static string header(string file, int start, int length)
        {
            byte[] data = File.ReadAllBytes(file);
            return System.Text.Encoding.ASCII.GetString(data, start, length);
        }

        [Fact]
        public void mp3FromFlvAndFromH264TakeTheirOwnTool()
        {
            using (TestFolder folder = new TestFolder())
            {
                string flv = folder.makeMovie("in.flv");
                string mp4 = folder.makeMovie("in.mp4");

                // A tool that always fails stands for the other branch, so each file must take its own.
                classSetting.tool264ToMP3 = "false";
                new classFlvToMp3().convert(flv, folder.file("flv.mp3"));
                // MP3 files written with an ID3 tag start with these three bytes.
                Assert.Equal("ID3", header(folder.file("flv.mp3"), 0, 3));

                // The roles are swapped: now only the H.264 tool works, so the MP4 input must take
                // it.
                classSetting.toolFlvToMP3 = "false";
                classSetting.tool264ToMP3 = "ffmpeg";
                new classFlvToMp3().convert(mp4, folder.file("h264.mp3"));
                Assert.Equal("ID3", header(folder.file("h264.mp3"), 0, 3));
            }
        }

        [Fact]
        public void mp4FromFlvAndFailingTool()
        {
            using (TestFolder folder = new TestFolder())
            {
                string flv = folder.makeMovie("in.flv");
                new classFlvToMp4().convert(flv, folder.file("out.mp4"));
                // An MP4 file has the box type "ftyp" at bytes 4 to 7.
                Assert.Equal("ftyp", header(folder.file("out.mp4"), 4, 4));

                classSetting.toolFlvToMP4 = "false";
                Assert.Throws<ApplicationException>(() => new classFlvToMp4().convert(flv, folder.file("no.mp4")));
            }
        }
    }
}
