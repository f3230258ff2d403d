/*
 * Builds site requests on top of one logged-in classWebAccess session: init logs in, and the other
 * methods fetch movie info, thumbnails, lists of movie ids scraped from pages, and flv files. The
 * stored email and password let init skip a new login when the same account is given again. They
 * also let downloadFLV log in afresh after a failure. init must succeed before any other method is
 * called, since every one of them uses _webaccess.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Web;
using System.Drawing;

namespace NicoNicoPun
{
    class classNicoNicoAPI
    {
        private const string URL_INFONICO = @"http://www.nicovideo.jp/api/getthumbinfo/";
        private const string URL_FLVNICO = @"http://www.nicovideo.jp/api/getflv?v={0}&as3=1";
        private classWebAccess _webaccess;
        private string _email;
        private string _password;

        /// <summary>
        /// A new session and login happen only when there is no session yet or the credentials
        /// differ, and the credentials are stored only after a successful login. On a login error
        /// the session is cleared, so the next call logs in again even with the same credentials.
        /// </summary>
        public void init(String email, String password)
        {
            try
            {
                if (_webaccess == null)
                {
                    _webaccess = new classWebAccess();
                    _webaccess.loginNico(email, password);
                }
                else if (_email != email || _password != password)
                {
                    _webaccess = new classWebAccess();
                    _webaccess.loginNico(email, password);
                }
                _email = email;
                _password = password;
            }
            catch (classAplException e)
            {
                _webaccess = null;
                throw e;
            }
        }

        /// <summary>
        /// The info endpoint constant ends with '/', so Path.Combine appends the id directly, for
        /// example base + "ab1".
        /// </summary>
        public classMovieInfo getMovieInfo(string movieId)
        {
            // ビデオの情報を取得する。
            string url = Path.Combine(URL_INFONICO, movieId);
            string info = _webaccess.getWebResponse(url);
            classMovieInfo movieInfo = new classMovieInfo();
            movieInfo.analyse(info);
            return movieInfo;
        }

        public Bitmap downloadImage(string url)
        {
            // イメージをダウンロードする。
            Bitmap ret = null;
            byte[] bData = _webaccess.downloadFileForImg(url);
            MemoryStream ms = new MemoryStream(bData);
            ret = (Bitmap)Bitmap.FromStream(ms);
            return ret;
        }

        public List<String> getMovieList(string url)
        {
            // URLからムービーIDのリストを取得する。
            string info = _webaccess.getWebResponse(url);
            List<string> ret = analyseHTMLToMovieList(info);
            return ret;
        }

        /// <summary>
        /// Fetches page 1, then follows further pages while a page shows the next-page marker,
        /// pausing 2 seconds between requests. This gives at most 9 requests: after page 9 reports
        /// a next page, page becomes 10 and the loop stops. Each id is added once across all pages.
        /// </summary>
        public List<String> getMovieListForKeyWord(string keyword)
        {
            // URLからムービーIDのリストを取得する。
            int page = 1;
            string url = string.Format(@"http://www.nicovideo.jp/tag/{0}?sort=v", Uri.EscapeDataString(keyword));
            string info = _webaccess.getWebResponse(url);
            List<string> ret = new List<string>();
            while (analyseHTMLToMovieList(info, ret))
            {
                page++;
                if (page > 9)
                {
                    break;
                }
                url = string.Format(@"http://www.nicovideo.jp/tag/{0}?page={1}&sort=v", Uri.EscapeDataString(keyword), page);
                System.Threading.Thread.Sleep(2000);
                info = _webaccess.getWebResponse(url);
            }
            return ret;
        }

        /// <summary>
        /// Requests the watch page, then looks up the flv URL; if either step fails, the session is
        /// replaced by a fresh login before the error is rethrown. A failed download is tried once
        /// more with the same URL, and a second failure propagates. ThreadAbortException is
        /// rethrown at once, so an aborted thread is not retried.
        /// </summary>
        public void downloadFLV(string movieId, string outputPath)
        {
            // フラッシュファイルをダウンロードする。
            string targeturl = null;
            try
            {
                _webaccess.openWebResponse(string.Format("http://www.nicovideo.jp/watch/{0}", movieId));
                targeturl = getFlvURL(movieId);
            }
            catch (Exception)
            {
                _webaccess = new classWebAccess();
                _webaccess.loginNico(_email, _password);
                throw;
            }
            try
            {
                _webaccess.downloadFileForFlv(targeturl, outputPath);
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
                _webaccess.downloadFileForFlv(targeturl, outputPath);
            }
        }

        private string getFlvURL(String movieId)
        {
            // フラッシュファイルのURLを取得する
            string url = string.Format(URL_FLVNICO, movieId);
            string wkInfo = _webaccess.getWebResponse(url);
            string responseUrl = analyseFlvUrl(wkInfo);
            return responseUrl;
        }

        private List<String> analyseHTMLToMovieList(string info)
        {
            List<string> ret = new List<string>();
            // Matches "watch/" followed by lowercase letters and then digits, so "watch/ab123"
            // yields "ab123". Ids already in the list are skipped, which keeps the order of first
            // appearance.
            Regex r = new Regex(@"watch\/[a-z]+[0-9]+");
            MatchCollection mc = r.Matches(info);
            foreach (Match m in mc)
            {
                string movieid = m.ToString().Replace(@"watch/", "");
                if (!ret.Contains(movieid))
                {
                    ret.Add(movieid);
                }
            }
            return ret;
        }

        private bool analyseHTMLToMovieList(string info, List<String> list)
        {
            Regex r = new Regex(@"watch\/[a-z]+[0-9]+");
            MatchCollection mc = r.Matches(info);
            foreach (Match m in mc)
            {
                string movieid = m.ToString().Replace(@"watch/", "");
                if (!list.Contains(movieid))
                {
                    list.Add(movieid);
                }
            }
            // The result tells getMovieListForKeyWord whether to fetch another page.
            if (info.IndexOf(@"class=""nextpage""") > 0)
            {
                return true;
            }
            return false;
        }

        private String analyseFlvUrl(string info)
        {
            // 動画の再生に必要なURLを返す
            string targetURL = HttpUtility.UrlDecode(info);
            string ret = null;
            // The value is taken from after "&url=" up to the next '&' before decoding, so it must
            // be followed by another parameter. For example, "a=1&url=X&b=2" gives "X" decoded.
            int startIdx = info.IndexOf(@"&url=");
            int endIdx = info.IndexOf(@"&", startIdx + 1);
            if (startIdx < 0 || endIdx < 0)
            {
                // targetURL, the whole response decoded, appears only in this message; the
                // returned value is cut from the raw text and decoded on its own.
                throw new ApplicationException("FLV取得用URLが見つかりません\r\n" + targetURL);
            }
            else
            {
                ret = HttpUtility.UrlDecode(info.Substring(startIdx + 5, endIdx - startIdx - 5));
            }
            return ret;
        }
    }
}
