/*
 * Holds the program's settings as process-wide static fields with defaults, exposed through plain
 * get/set properties. classInitFile fills these fields from the ini file and saves them back.
 * Output folders and the log path are built once, when the type initialises, from the application
 * directory. The member names of the action and nameing enums double as the ini text, so renaming
 * a member changes what is written and stops read from recognising existing text.
 */
namespace NicoNicoPun
{
    class classSetting
    {
        public enum action
        {
            none,
            mp3,
            flv,
            nico
        };
        public enum nameing
        {
            title,
            movieId,
            movieId_title
        };
        private static string _email = string.Empty;
        private static string _password = string.Empty;
        private static string _url = string.Empty;
        private static string _keyword = string.Empty;
        private static bool _convertMP3 = true;
        private static bool _convertMP4 = true;
        /// <summary>
        /// Not initialised, so it starts as action.none, the enum's zero value.
        /// </summary>
        private static action _dclickAction;
        private static nameing _fileNaming = nameing.title;
        /// <summary>
        /// Joined with a literal backslash rather than Path.Combine, giving the application
        /// directory followed by "\flv".
        /// </summary>
        private static string _flvOutput = classUtility.getApplicationDirectory() + @"\flv";
        private static string _mp3Output = classUtility.getApplicationDirectory() + @"\mp3";
        private static string _mp4Output = classUtility.getApplicationDirectory() + @"\mp4";
        /// <summary>
        /// Loaded from and saved as the FileLivingDay key.
        /// </summary>
        private static int _cashLivingDay = 10;
        private static string _logOutput = classUtility.getApplicationDirectory() + @"\NicoNicoPun.log";
        /// <summary>
        /// Stays null until activeMovieId is first set.
        /// </summary>
        private static string _activeMovieId = null;
        public static string email
        {
            set { _email = value; }
            get { return _email; }
        }
        public static string password
        {
            set { _password = value; }
            get { return _password; }
        }
        public static string url
        {
            set { _url = value; }
            get { return _url; }
        }
        public static string keyword
        {
            set { _keyword = value; }
            get { return _keyword; }
        }
        public static bool convertMP3
        {
            set { _convertMP3 = value; }
            get { return _convertMP3; }
        }
        public static bool convertMP4
        {
            set { _convertMP4 = value; }
            get { return _convertMP4; }
        }
        public static action dclickAction
        {
            set { _dclickAction = value; }
            get { return _dclickAction; }
        }
        public static nameing fileNaming
        {
            set { _fileNaming = value; }
            get { return _fileNaming; }
        }
        public static string flvOutput
        {
            set { _flvOutput = value; }
            get { return _flvOutput; }
        }
        public static string mp3Output
        {
            set { _mp3Output = value; }
            get { return _mp3Output; }
        }
        public static string mp4Output
        {
            set { _mp4Output = value; }
            get { return _mp4Output; }
        }
        public static int cashLivingDay
        {
            set { _cashLivingDay = value; }
            get { return _cashLivingDay; }
        }
        public static string logOutput
        {
            set { _logOutput = value; }
            get { return _logOutput; }
        }
        public static string activeMovieId
        {
            // Wraps the value in brackets when storing it, so setting "abc" reads back "[abc]" and
            // setting null reads back "[]".
            set { _activeMovieId = "[" + value + "]"; }
            get { return _activeMovieId; }
        }
        /// <summary>
        /// フローからMP3へ変換時に使用される引数
        /// </summary>
        private static string _arguFlvToMP3 = "-i \"{0}\" -y -acodec copy \"{1}\"";
        /// <summary>
        /// フローからMP3コンバート時に使用するツール
        /// </summary>
        private static string _toolFlvToMP3 = @"core\ffmpeg.exe";
        /// <summary>
        /// H264からMP3コンバート時に使用される引数
        /// </summary>
        private static string _argu264ToMP3 = "-i \"{0}\" -y -ab 320K \"{1}\"";
        /// <summary>
        /// H264からMP3へコンバート時に使用するツール
        /// </summary>
        private static string _tool264ToMP3 = @"core\ffmpeg.exe";
        /// <summary>
        /// フローからMP4へ変換時に使用される引数
        /// </summary>
        private static string _arguFlvToMP4 = "-i \"{0}\" -y -vcodec libx264 -coder 0 -bufsize 256k "
                                            + "-g 250 -s 320x240 -r 29.97 -maxrate 800k -acodec libfaac -ac 2 "
                                            + "-ar 44100 -ab 256k -f psp -vlevel 13 \"{1}\"";
        /// <summary>
        /// フローからMP4へコンバート時に使用するツール
        /// </summary>
        private static string _toolFlvToMP4 = @"core\ffmpeg2.exe";
        /// <summary>
        /// Each argument template contains the composite-format placeholders {0} and {1}, each
        /// inside quotes so a substituted value with spaces stays one argument.
        /// </summary>
        public static string arguFlvToMP3
        {
            set { _arguFlvToMP3 = value; }
            get { return _arguFlvToMP3; }
        }
        /// <summary>
        /// Tool paths are relative, such as core\ffmpeg.exe. The MP4 tool defaults to a separate
        /// executable, core\ffmpeg2.exe.
        /// </summary>
        public static string toolFlvToMP3
        {
            set { _toolFlvToMP3 = value; }
            get { return _toolFlvToMP3; }
        }
        public static string argu264ToMP3
        {
            set { _argu264ToMP3 = value; }
            get { return _argu264ToMP3; }
        }
        public static string tool264ToMP3
        {
            set { _tool264ToMP3 = value; }
            get { return _tool264ToMP3; }
        }
        public static string arguFlvToMP4
        {
            set { _arguFlvToMP4 = value; }
            get { return _arguFlvToMP4; }
        }
        public static string toolFlvToMP4
        {
            set { _toolFlvToMP4 = value; }
            get { return _toolFlvToMP4; }
        }
    }
}
