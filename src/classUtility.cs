/*
 * Static helpers for housekeeping of downloaded files, building output file names and reading a
 * video's thumbnail URL and title from info text. deleteFile calls getDeleteFile to collect old
 * files in classSetting.flvOutput, maps each one to a movie id through the database, and removes
 * its flv, mp3 and mp4 files and its database record unless that id is still in the processing
 * list. getFileName combines classSetting.fileNaming with removeInvalidFileNameChars. analyse
 * extracts two tag values by plain string search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Xml.XPath;

namespace NicoNicoPun
{
    class classUtility
    {
        /// <summary>
        /// These static fields are not initialized in this class. deleteFile and deleteCash
        /// dereference _db, _log and _executeList directly, so the fields must be assigned before
        /// either method is called.
        /// </summary>
        internal static classDBAccess _db;
        internal static classLog _log;
        /// <summary>
        /// This table holds the movies still being processed. deleteFile skips any id it contains.
        /// </summary>
        internal static dsProcessList.ExecuteListDataTable _executeList;

        /// <summary>
        /// 実行中のアセンブリがあるディレクトリを返す
        /// </summary>
        /// <returns>ディレクトリのパス</returns>
        public static string getApplicationDirectory()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Module myModule = myAssembly.GetModules()[0];
            // The path of the executing assembly's first module gives the folder that holds the
            // program file.
            string myAssemblyPath = Path.GetDirectoryName(myModule.FullyQualifiedName);
            return myAssemblyPath;
        }

        /// <summary>
        /// 指定した日数より古いファイルを削除する
        /// </summary>
        /// <param name="livingDay">保持日数</param>
        public static void deleteFile(double livingDay)
        {
            // getDeleteFile runs outside the try block. If flvOutput does not exist, the exception
            // from Directory.GetFiles reaches the caller and nothing is deleted.
            List<string> deleteFile = null;

            //単一ディレクトリ
            deleteFile = getDeleteFile(classSetting.flvOutput, livingDay);

            string movieId;
            string flvFile;
            string mp3File;
            string mp4File;

            foreach (string file in deleteFile)
            {
                // The id is reset for each file so that, if the lookup fails, the catch logs null
                // instead of the previous file's id.
                movieId = null;

                try
                {
                    // The database maps the scanned path to an id and then supplies all three
                    // paths. mp3 and mp4 outputs are removed even though only the flv folder is
                    // scanned.
                    movieId = _db.SelectMovieIdFromFlvFile(file);

                    //動画情報が処理中リストに存在しない場合
                    if (!_executeList.Contains(movieId))
                    {
                        //削除
                        flvFile = _db.SelectFlvFile(movieId);
                        mp3File = _db.SelectMp3File(movieId);
                        mp4File = _db.SelectMp4File(movieId);

                        // File.Exists returns false for missing files and for null, so absent
                        // outputs are skipped. If any delete throws, DeleteRecord is not reached,
                        // the record stays, and the catch logs an error.
                        if (File.Exists(flvFile)) File.Delete(flvFile);
                        if (File.Exists(mp3File)) File.Delete(mp3File);
                        if (File.Exists(mp4File)) File.Delete(mp4File);

                        //データベースから削除
                        _db.DeleteRecord(movieId);

                        //ログ
                        _log.write(movieId, "動画情報削除完了");
                    }
                    else
                    {
                        //ログ
                        _log.write(movieId, "動画情報削除保留(処理中)");
                    }
                }
                catch (Exception ex)
                {
                    //ログ
                    _log.write(movieId, "動画情報削除エラー", ex);
                }
            }
        }

        /// <summary>
        /// 自動検索のキャッシュを削除
        /// </summary>
        public static void deleteCash()
        {
            try
            {
                // A failure here is logged under the fixed id COMMON and is not rethrown.
                _db.DeleteCash();
                _log.write("COMMON", "キャッシュ削除完了");
            }
            catch (Exception ex)
            {
                _log.write("COMMON", "キャッシュ削除エラー", ex);
            }
        }

        /// <summary>
        /// 指定した日数より古いファイルのパスを返す
        /// </summary>
        /// <param name="targetDir">検索対象ディレクトリ</param>
        private static List<string> getDeleteFile(string targetDir, double livingDay)
        {
            List<string> list = new List<string>();

            // The cutoff is midnight today minus (livingDay - 1) days. For example, livingDay 3
            // gives midnight two days ago, and livingDay 1 gives today's midnight.
            DateTime deleteTiming = DateTime.Today.AddDays(-livingDay + 1);

            string[] targetFiles = Directory.GetFiles(targetDir);
            foreach (string filePath in targetFiles)
            {
                FileInfo info = new FileInfo(filePath);
                // A file is chosen when its local creation time is at or before the cutoff. Last
                // write time is not checked, and subfolders are not searched.
                if (info.CreationTime <= deleteTiming)
                {
                    list.Add(filePath);
                }
            }

            return list;
        }

        /// <summary>
        /// ファイル名を生成する
        /// </summary>
        /// <param name="movieId"></param>
        /// <param name="title"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static string getFileName(string movieId, string title, string extension)
        {
            string fileName = string.Empty;

            // If fileNaming matches none of the three cases, fileName stays empty and only the
            // extension is returned.
            switch (classSetting.fileNaming)
			{
                 case classSetting.nameing.movieId:
                    fileName = removeInvalidFileNameChars(movieId);
                    break;
                case classSetting.nameing.title:
                    fileName = removeInvalidFileNameChars(title);
                    break;
                case classSetting.nameing.movieId_title:
                    fileName = removeInvalidFileNameChars(movieId) + "_" + removeInvalidFileNameChars(title);
                    break;
            }

            // A .flv request for an id containing nm anywhere gets .swf instead. For example,
            // nm123 with movieId naming gives nm123.swf, while sm123 gives sm123.flv.
            if (extension == ".flv" && movieId.Contains("nm"))
            {
                fileName += ".swf";
            }
            else
            {
                fileName += extension;
            }           
           
            return fileName;
        }

        /// <summary>
        /// ファイル名に使用できない文字を取り除く
        /// </summary>
        /// <param name="name">元の文字列</param>
        /// <returns>使用できない文字を除いた文字列</returns>
        private static string removeInvalidFileNameChars(string name)
        {
            // Each invalid character is removed, not replaced. For example, a:b?c becomes abc on
            // Windows. A name made only of invalid characters becomes empty.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c.ToString(), "");
            }
            return name;
        }

        /// <summary>
        /// 動画情報から画像パス、タイトルを取得
        /// </summary>
        /// <param name="info">APIからの配列</param>
        /// <param name="imageURL">サムネのＵＲＬ</param>
        /// <param name="title">タイトル</param>
        public static void analyse(string info, ref string imageURL, ref string title)
        {
            //サムネＵＲＬ
            int start = info.IndexOf("<thumbnail_url>");
            // The offset 15 is the length of the opening thumbnail_url tag, so Substring returns
            // the text between the first pair of tags. If either tag is missing, imageURL is set
            // to null.
            int stop = info.IndexOf("</thumbnail_url>");

            //取得に失敗した場合はnullを入れておく
            if (start < 0 || stop < 0) { imageURL = null; }
            else { imageURL = info.Substring(start + 15, stop - start - 15); }

            //タイトル
            start = info.IndexOf("<title>");
            // The offset 7 is the length of the opening title tag. If either title tag is missing,
            // title becomes null and the method returns; imageURL has already been set by then.
            stop = info.IndexOf("</title>");

            if (start < 0 || stop < 0) { title = null; return; }
            title = info.Substring(start + 7, stop - start - 7);
        }
    }
}
