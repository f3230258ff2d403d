/*
 * Loads and saves the static settings in classSetting as key=value lines in NicoNicoPun.ini in the
 * application directory. read parses each line by the text before its first '=' and overwrites
 * only the matching setting, so keys absent from the file keep their defaults. write regenerates
 * the whole file from the current values. The two methods depend on matching key spellings and on
 * write producing value text (bool and enum names) that read recognises, so a key renamed in one
 * must be renamed in the other.
 */
using System;
using System.IO;
using System.Windows.Forms;
namespace NicoNicoPun
{
    class classInitFile
    {
        private const string INIFILE_NAME = "NicoNicoPun.ini";
        /// <summary>
        /// Set in the constructor to the application directory plus INIFILE_NAME, and used by both
        /// read and write.
        /// </summary>
        private string _filePath = string.Empty;
        public classInitFile()
        {
            _filePath = System.IO.Path.Combine(classUtility.getApplicationDirectory(), INIFILE_NAME);
        }
        public void read()
        {
            // A missing file is not an error: every setting stays at its classSetting default.
            if (!File.Exists(_filePath))
            {
                return;
            }
            using (FileStream fs = new FileStream(_filePath, FileMode.Open))
            {
                using (StreamReader sr = new StreamReader(fs))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        // Only word[0] is used. Section headers such as "[CONFIG]", blank lines
                        // and unknown keys match no case and fall to default.
                        string[] word = line.Split(new char[] { '=' });
                        switch (word[0])
                        {
                            // Each value is taken with Substring past the key and its '=' rather
                            // than from word[1], so a value that itself contains '=' is kept
                            // whole. For example, "FLVToMP3COMD=" is 13 characters, so the value
                            // starts at index 13.
                            case "FLVToMP3COMD":
                                classSetting.arguFlvToMP3 = line.Substring(13);
                                break;
                            case "264ToMP3COMD":
                                classSetting.argu264ToMP3 = line.Substring(13);
                                break;
                            case "FLVToMP4COMD":
                                classSetting.arguFlvToMP4 = line.Substring(13);
                                break;
                            case "FLVToMP3TOOL":
                                classSetting.toolFlvToMP3 = line.Substring(13);
                                break;
                            case "264ToMP3TOOL":
                                classSetting.tool264ToMP3 = line.Substring(13);
                                break;
                            case "FLVToMP4TOOL":
                                classSetting.toolFlvToMP4 = line.Substring(13);
                                break;
                            // The offset differs per key because each equals the key's length plus
                            // one: "Email=" is 6, "Password=" 9, "Url=" 4.
                            case "Email":
                                classSetting.email = line.Substring(6);
                                break;
                            case "Password":
                                classSetting.password = line.Substring(9);
                                break;
                            case "Url":
                                classSetting.url = line.Substring(4);
                                break;
                            case "Keyword":
                                classSetting.keyword = line.Substring(8);
                                break;
                            case "ConvertMP3":
                                // Only the exact text "True", which is what write emits for a true
                                // bool, gives true. Any other text, including "true", gives false.
                                classSetting.convertMP3 = (line.Substring(11) == "True");
                                break;
                            case "ConvertMP4":
                                classSetting.convertMP4 = (line.Substring(11) == "True");
                                break;
                            case "DclickAction":
                                // These strings match the action member names that write emits
                                // through ToString. An unrecognised value resets the setting to
                                // none.
                                string action = line.Substring(13);
                                if (action == "mp3")
                                {
                                    classSetting.dclickAction = classSetting.action.mp3;
                                }
                                else if (action == "flv")
                                {
                                    classSetting.dclickAction = classSetting.action.flv;
                                }
                                else if (action == "nico")
                                {
                                    classSetting.dclickAction = classSetting.action.nico;
                                }
                                else
                                {
                                    classSetting.dclickAction = classSetting.action.none;
                                }
                                break;
                            case "FileNaming":
                                // Unlike DclickAction, an unrecognised naming value leaves the
                                // current setting unchanged.
                                string nameing = line.Substring(11);
                                if (nameing == "title")
                                {
                                    classSetting.fileNaming = classSetting.nameing.title;
                                }
                                else if (nameing == "movieId")
                                {
                                    classSetting.fileNaming = classSetting.nameing.movieId;
                                }
                                else if (nameing == "movieId_title")
                                {
                                    classSetting.fileNaming = classSetting.nameing.movieId_title;
                                }
                                break;
                            case "FlvOutput":
                                classSetting.flvOutput = line.Substring(10);
                                break;
                            case "Mp3Output":
                                classSetting.mp3Output = line.Substring(10);
                                break;
                            case "Mp4Output":
                                classSetting.mp4Output = line.Substring(10);
                                break;
                            case "FileLivingDay":
                                // int.Parse throws on a non-numeric value, which ends reading.
                                // Settings from earlier lines stay applied and later lines are not
                                // read.
                                classSetting.cashLivingDay = int.Parse(line.Substring(14));
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        public void write()
        {
            // FileMode.Create replaces any existing file, so any line not written here, including
            // hand-added ones, is lost.
            using (FileStream fs = new FileStream(_filePath, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    // The bracketed headers and blank lines only group the keys; read skips them.
                    sw.WriteLine("[FLV→MP3]");
                    sw.WriteLine("FLVToMP3TOOL=" + classSetting.toolFlvToMP3);
                    sw.WriteLine("FLVToMP3COMD=" + classSetting.arguFlvToMP3);
                    sw.WriteLine();
                    sw.WriteLine("[H264→MP3]");
                    sw.WriteLine("264ToMP3TOOL=" + classSetting.tool264ToMP3);
                    sw.WriteLine("264ToMP3COMD=" + classSetting.argu264ToMP3);
                    sw.WriteLine();
                    sw.WriteLine("[FLV→MP4]");
                    sw.WriteLine("FLVToMP4TOOL=" + classSetting.toolFlvToMP4);
                    sw.WriteLine("FLVToMP4COMD=" + classSetting.arguFlvToMP4);
                    sw.WriteLine();
                    sw.WriteLine("[CONFIG]");
                    sw.WriteLine("Email=" + classSetting.email);
                    sw.WriteLine("Password=" + classSetting.password);
                    sw.WriteLine("Url=" + classSetting.url);
                    sw.WriteLine("Keyword=" + classSetting.keyword);
                    // Bools and enums are written through ToString, giving "True"/"False" and
                    // member names such as "mp3" or "movieId_title", which are the forms read
                    // parses back.
                    sw.WriteLine("ConvertMP3=" + classSetting.convertMP3);
                    sw.WriteLine("ConvertMP4=" + classSetting.convertMP4);
                    sw.WriteLine("DclickAction=" + classSetting.dclickAction);
                    sw.WriteLine("FileNaming=" + classSetting.fileNaming);
                    sw.WriteLine("FlvOutput=" + classSetting.flvOutput);
                    sw.WriteLine("Mp3Output=" + classSetting.mp3Output);
                    sw.WriteLine("Mp4Output=" + classSetting.mp4Output);
                    sw.WriteLine("FileLivingDay=" + classSetting.cashLivingDay);
                }
            }
        }
    }
}
