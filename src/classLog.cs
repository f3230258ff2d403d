/*
 * Appends timestamped text entries to the file named by classSetting.logOutput. The constructor
 * creates or empties that file, so each new instance starts an empty log. Each write overload then
 * opens the file in append mode, writes one entry and closes it again, so no handle is held
 * between calls. Exceptions raised inside the try blocks are caught and discarded, so logging
 * failures do not reach the caller.
 */
using System;
using System.Linq;
using System.IO;

namespace NicoNicoPun
{
    /// <summary>
    /// ログの出力・生成を担う
    /// </summary>
    class classLog
    {
        /// <summary>
        /// インスタンスの生成
        /// </summary>
        public classLog()
        {
            //新規作成
            try
            {
                // FileMode.Create truncates an existing file to zero length or creates a missing
                // one. The empty using block only opens and disposes the stream to do that.
                using (FileStream fs = new FileStream(classSetting.logOutput, FileMode.Create)) { }
            }
            catch (Exception) { }
        }
        
        /// <summary>
        /// ログを出力(単一メッセージ)
        /// </summary>
        /// <param name="movieId">対象動画のＩＤ</param>
        /// <param name="message">メッセージ</param>
        public void write(string movieId, string message)
        {
            DateTime now = System.DateTime.Now;

            // The timestamp uses the current culture's short date and long time patterns joined by
            // one space, so its exact text depends on the machine's culture settings.
            string nowDay = now.ToShortDateString() + " " + now.ToLongTimeString();

            try
            {
                // FileMode.Append creates the file if it is missing and writes at its end.
                // Disposing the writer and stream flushes and closes the file before the method
                // returns.
                using (FileStream fs = new FileStream(classSetting.logOutput, FileMode.Append))
                {
                    using (StreamWriter Writer = new StreamWriter(fs))
                    {
                        // The entry line has the layout [timestamp]movieId->message, with no space
                        // after the bracket. For example, id sm9 and message done give
                        // [timestamp]sm9->done.
                        Writer.Write("[");
                        Writer.Write(nowDay);
                        Writer.Write("]");
                        Writer.Write(movieId);
                        Writer.Write("->");
                        Writer.WriteLine(message);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// ログを出力(例外付き)
        /// </summary>
        /// <param name="movieId">対象動画のＩＤ</param>
        /// <param name="message">メッセージ</param>
        /// <param name="ex">発生した例外</param>
        public void write(string movieId, string message,Exception ex)
        {
            DateTime now = System.DateTime.Now;

            string nowDay = now.ToShortDateString() + " " + now.ToLongTimeString();

            try
            {
                using (FileStream fs = new FileStream(classSetting.logOutput, FileMode.Append))
                {
                    using (StreamWriter Writer = new StreamWriter(fs))
                    {
                        Writer.Write("[");
                        Writer.Write(nowDay);
                        Writer.Write("]");
                        Writer.Write(movieId);
                        Writer.Write("->");
                        Writer.WriteLine(message);
                        // The exception block follows the message line: a blank line, the
                        // exception type's short name, its message, its stack trace, then a blank
                        // line that separates it from the next entry. Only the outer exception is
                        // written, not its inner exceptions.
                        Writer.WriteLine();
                        Writer.WriteLine(ex.GetType().Name);
                        Writer.WriteLine(ex.Message);
                        Writer.WriteLine(ex.StackTrace);
                        Writer.WriteLine();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// ログを出力(例外のみ)
        /// </summary>
        /// <param name="ex">発生した例外</param>
        public void write(Exception ex)
        {
            DateTime now = System.DateTime.Now;

            string nowDay = now.ToShortDateString() + " " + now.ToLongTimeString();

            try
            {
                using (FileStream fs = new FileStream(classSetting.logOutput, FileMode.Append))
                {
                    using (StreamWriter Writer = new StreamWriter(fs))
                    {
                        // Only the exception block is written, with no bracketed timestamp or id
                        // line above it.
                        Writer.WriteLine();
                        Writer.WriteLine(ex.GetType().Name);
                        Writer.WriteLine(ex.Message);
                        Writer.WriteLine(ex.StackTrace);
                        Writer.WriteLine();
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
