/*
 * Performs the program's HTTP requests: a form login that fills a cookie container, then GET
 * requests that send those cookies. The GET calls return page text, only check that a page
 * responds, or download image bytes and flv files. Each instance owns one cookie container, so
 * loginNico must run first for later calls to carry the session. Progress for opening a page and
 * for flv downloads goes to the main form through Invoke on the static _form, which must be set
 * beforehand. Most failures are wrapped in classAplException.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Web;

namespace NicoNicoPun
{
    public class classWebAccess
    {
        private const string URL_LOGINNICO = @"https://secure.nicovideo.jp/secure/login?site=niconico";
        /// <summary>
        /// It is null until loginNico replaces it; each login therefore starts a new cookie
        /// session.
        /// </summary>
        private CookieContainer _cookie = null;
        public static FormMain _form;

        public void loginNico(string email, string password)
        {
            _cookie = new CookieContainer();
            // Both values are URL-encoded before being joined into the form body, so characters
            // such as '&' in the password do not split the fields.
            string param = String.Format("mail={0}&password={1}", HttpUtility.UrlEncode(email), HttpUtility.UrlEncode(password));
            byte[] bytes = Encoding.ASCII.GetBytes(param);

            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(URL_LOGINNICO);
                req.Method = @"POST";
                req.ContentType = @"application/x-www-form-urlencoded";
                req.ContentLength = bytes.Length;
                req.CookieContainer = _cookie;
                using (Stream st = req.GetRequestStream())
                {
                    st.Write(bytes, 0, bytes.Length);
                }

                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                using (Stream st = res.GetResponseStream())
                using (StreamReader sr = new StreamReader(st, Encoding.UTF8))
                {
                    string ret = sr.ReadToEnd();
                    // A response body containing this fixed failure phrase counts as a failed
                    // login, even though the HTTP request itself succeeded.
                    if (ret.IndexOf(@"ログインできません。") > 0)
                    {
                        throw new classAplException("ログイン失敗");
                    }
                }
            }
            catch (Exception e)
            {
                // Every error, including the one thrown just above, is wrapped in a new
                // classAplException with the same text.
                throw new classAplException("ログイン失敗", e);
            }
        }

        public string getWebResponse(string url)
        {
            string ret = null;
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = @"GET";
                req.ContentType = @"application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                using (Stream st = res.GetResponseStream())
                using (StreamReader sr = new StreamReader(st, Encoding.UTF8))
                {
                    ret = sr.ReadToEnd();
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // ThreadAbortException is rethrown unchanged, so aborting a worker thread is not
                // turned into an access error.
                throw;
            }
            catch (Exception e)
            {
                throw new classAplException("このURLはアクセスできません\r\n" + url, e);
            }

            return ret;
        }

        public void openWebResponse(string url)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = @"GET";
                req.ContentType = @"application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                // Only a successful response matters here; its body is not read. The form then
                // shows classSetting.activeMovieId with a connecting label at 0 percent.
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    _form.Invoke(new FormMain.setBarProcessDelegate(_form.setBarProcess),
                        classSetting.activeMovieId + " 接続中", 0);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new classAplException("このURLはアクセスできません\r\n" + url, e);
            }
        }

        public byte[] downloadFileForImg(string url)
        {
            // ファイルのダウンロードを行う。
            byte[] ret;

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = @"GET";
            req.ContentType = @"application/x-www-form-urlencoded";
            req.CookieContainer = _cookie;
            using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
            {
                // The body is read as exactly Content-Length bytes, so a response without that
                // header makes int.Parse fail.
                int length = int.Parse(res.Headers["Content-Length"]);
                using (Stream st = res.GetResponseStream())
                using (BinaryReader br = new BinaryReader(st))
                {
                    ret = br.ReadBytes(length);
                }
            }
            return ret;
        }

        public void downloadFileForFlv(string url, string outputPath)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = @"GET";
            req.ContentType = @"application/x-www-form-urlencoded";
            req.CookieContainer = _cookie;
            using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
            {
                // Gives the total size in whole kilobytes for the message: 2,500,000 bytes / 1024
                // = 2441, shown as "2,441 KB".
                long length = (long.Parse(res.Headers["Content-Length"]) / 1024);
                string messageBase = classSetting.activeMovieId + " {0} % / " + string.Format("{0:#,0} KB", length);

                using (Stream st = res.GetResponseStream())
                {
                    long accesslength = 0;
                    using (FileStream fs = new FileStream(outputPath, FileMode.Create))
                    {
                        // Reads up to 1 MiB per Read call and writes each chunk straight to the
                        // file, which FileMode.Create creates or truncates first.
                        byte[] buffer = new byte[1048576];
                        int readLength = 0;
                        int percentBefore = 0;
                        while ((readLength = st.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            accesslength = accesslength + readLength;
                            fs.Write(buffer, 0, readLength);
                            // For example, 1,250,000 bytes read of 2,500,000 bytes gives 125,000,000 /
                            // 2,500,000 = 50 percent.
                            int percent = (int)(accesslength * 100 / res.ContentLength);
                            // The form is updated only when the whole percent changes, so a large
                            // file causes at most one Invoke per percent instead of one per chunk.
                            if (percent != percentBefore)
                            {
                                _form.Invoke(new FormMain.setBarProcessDelegate(_form.setBarProcess), messageBase, percent);
                                percentBefore = percent;
                            }
                        }
                        // A zero-length body leaves an empty file on disk and raises an error.
                        if (fs.Length == 0)
                        {
                            throw new ApplicationException("ダウンロードに失敗しました。");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Raised for login and access failures. The text and inner exception are kept in message and
    /// innerException. The base ApplicationException is built with its parameterless constructor,
    /// so its own Message and InnerException are not set from them.
    /// </summary>
    public class classAplException : ApplicationException
    {
        private string _message = string.Empty;
        private Exception _ex;

        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        public Exception innerException
        {
            get { return _ex; }
            set { _ex = value; }
        }

        /// <summary>
        /// Private, so every instance is created with a message.
        /// </summary>
        private classAplException() { }

        public classAplException(string message, Exception ex)
        {
            this.message = message;
            this.innerException = ex;
        }
        public classAplException(string message)
        {
            this.message = message;
            this.innerException = null;
        }
    }
}
