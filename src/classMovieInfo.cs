/*
 * Holds a movie's thumbnail URL and title. analyse fills them from a response text by cutting out
 * the text between the first opening tag and the first closing tag of each field. A missing tag
 * sets that field to null rather than leaving it empty.
 */
using System;

namespace NicoNicoPun
{
    public class classMovieInfo
    {
        private string _imageURL = string.Empty;
        private string _title = string.Empty;

        public string imageURL
        {
            get { return _imageURL; }
            set { _imageURL = value; }
        }

        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        public void analyse(string info)
        {
            // 動画のイメージURLを抜き出す
            int startIdx = info.IndexOf(@"<thumbnail_url>");
            int endIdx = info.IndexOf(@"</thumbnail_url>");
            if (startIdx < 0 || endIdx < 0)
            {
                imageURL = null;
            }
            else
            {
                // 15 is the length of "<thumbnail_url>". For "<thumbnail_url>U</thumbnail_url>",
                // startIdx 0 and endIdx 16 give Substring(15, 1) = "U".
                imageURL = info.Substring(startIdx + 15, endIdx - startIdx - 15);
            }

            // 動画の題名を抜き出す
            startIdx = info.IndexOf(@"<title>");
            endIdx = info.IndexOf(@"</title>");
            if (startIdx < 0 || endIdx < 0)
            {
                title = null;
            }
            else
            {
                title = info.Substring(startIdx + 7, endIdx - startIdx - 7);
            }
        }
    }
}
