using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NicoNicoPun.Tests
{
    /// <summary>
    /// A temporary folder that is the working directory and holds the log and output folders while
    /// a test runs; it is removed with the ini file that the program writes beside itself.
    /// </summary>
    class TestFolder : IDisposable
    {
        public readonly string path = Path.Combine(Path.GetTempPath(), "nicopun-" + Guid.NewGuid().ToString("N"));
        private readonly string _currentDirectory = Environment.CurrentDirectory;

        public static string iniPath
        {
            get { return Path.Combine(classUtility.getApplicationDirectory(), "NicoNicoPun.ini"); }
        }

        public TestFolder()
        {
            Directory.CreateDirectory(path);
            Environment.CurrentDirectory = path;
            classSetting.logOutput = Path.Combine(path, "NicoNicoPun.log");
            classSetting.flvOutput = Path.Combine(path, "flv");
            classSetting.mp3Output = Path.Combine(path, "mp3");
            classSetting.mp4Output = Path.Combine(path, "mp4");
            classSetting.toolFlvToMP3 = classSetting.tool264ToMP3 = classSetting.toolFlvToMP4 = "ffmpeg";
            classSetting.arguFlvToMP4 = "-i \"{0}\" -y -vcodec libx264 -coder 0 -bufsize 256k -g 250 -s 320x240 -r 29.97 "
                + "-maxrate 800k -acodec aac -ac 2 -ar 44100 -ab 256k -f psp \"{1}\"";
            File.Delete(iniPath);
        }

        /// <summary>
        /// The program's shared objects, as the main window makes them on load.
        /// </summary>
        public void openProgramObjects()
        {
            classUtility._log = new classLog();
            classUtility._db = new classDBAccess();
            classUtility._executeList = new dsProcessList().ExecuteList;
        }

        public string file(string name)
        {
            return Path.Combine(path, name);
        }

        /// <summary>
        /// Makes a short movie with ffmpeg: FLV (FLV1 + MP3) for .flv, MP3 for .mp3, H.264 + AAC otherwise.
        /// </summary>
        public string makeMovie(string name)
        {
            string codecs = name.EndsWith(".flv") ? "-c:v flv1 -c:a libmp3lame -ar 44100" : name.EndsWith(".mp3") ? "-vn" : "-c:v libx264 -c:a aac";
            string target = file(name);
            using (var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("ffmpeg",
                "-nostdin -v error -f lavfi -i color=c=blue:s=160x120:d=1 -f lavfi -i sine=f=440:d=1 " + codecs + " \"" + target + "\"")
                { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
            return target;
        }

        public static T find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _currentDirectory;
            File.Delete(iniPath);
            Directory.Delete(path, true);
        }
    }
}
