/*
 * Runs an external conversion tool on one file and waits for it to end. getCommand is called
 * before _ffmpegPath is read, so a subclass can choose the tool and argument format for each input
 * file there.
 */
using System;
using System.Diagnostics;

namespace NicoNicoPun
{
    /// <summary>
    /// 外部ツールで動画を変換する
    /// </summary>
    public abstract class classConvert
    {
        /// <summary>
        /// getCommand で決まる変換ツールのパス
        /// </summary>
        protected string _ffmpegPath;

        /// <summary>
        /// 変換ツールの引数の書式を返す。{0} が入力、{1} が出力のパスになる。
        /// </summary>
        protected abstract string getCommand(string flvPath);

        /// <summary>
        /// 入力ファイルを変換して出力ファイルを作る
        /// </summary>
        /// <param name="inputPath">入力ファイル</param>
        /// <param name="outputPath">出力ファイル</param>
        public void convert(string inputPath, string outputPath)
        {
            // The format from getCommand receives the input path at {0} and the output path at
            // {1}.
            string argument = string.Format(getCommand(inputPath), inputPath, outputPath);
            ProcessStartInfo info = new ProcessStartInfo(_ffmpegPath, argument);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            using (Process process = Process.Start(info))
            {
                process.WaitForExit();
                // A nonzero exit code becomes an ApplicationException whose text includes the full
                // command line; download catches and logs it.
                if (process.ExitCode != 0)
                {
                    throw new ApplicationException("変換に失敗しました。\r\n" + _ffmpegPath + " " + argument);
                }
            }
        }
    }
}
