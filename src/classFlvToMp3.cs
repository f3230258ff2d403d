/*
 * Picks the external tool and argument template for an audio conversion by checking the input
 * file's leading bytes. getCommand loads the whole file into _flvData, then reads it through
 * readBinaryData, which moves a shared cursor forward. The chosen tool path is stored in the
 * inherited _ffmpegPath as a side effect, and the argument template is returned.
 */
using System;
using System.IO;
using System.Text;
namespace NicoNicoPun
{
    /// <summary>
    /// FLVからMP3へ変換する
    /// </summary>
    public class classFlvToMp3:classConvert
    {
        private byte[] _flvData;
        protected override string getCommand(string flvPath)
        {
            int flvSize = 0;
            using (FileStream fs = new FileStream(flvPath, FileMode.Open))
            {
                using (BinaryReader sr = new BinaryReader(fs))
                {
                    flvSize = (int)fs.Length;
                    _flvData = sr.ReadBytes(flvSize);
                }
            }
            int flvPosition = 0;
            byte[] binaryData = readBinaryData(ref flvPosition, 3);
            string headerFlv = System.Text.Encoding.ASCII.GetString(binaryData).ToLower();
            // The first three bytes, lowercased, are compared with "flv", so "FLV" or "flv"
            // selects the FLV settings.
            if (headerFlv == "flv")
            {
                _ffmpegPath = classSetting.toolFlvToMP3;
                return classSetting.arguFlvToMP3;
            }
            else
            {
                // Skips byte 3 so that the next 8 bytes (offsets 4 to 11) are compared with
                // "ftypisom". Any other content falls through to the FLV settings.
                flvPosition += 1;
                binaryData = readBinaryData(ref flvPosition, 8);
                headerFlv = System.Text.Encoding.ASCII.GetString(binaryData).ToLower();
                if (headerFlv == "ftypisom")
                {
                    _ffmpegPath = classSetting.tool264ToMP3;
                    return classSetting.argu264ToMP3;
                }
            }
            _ffmpegPath = classSetting.toolFlvToMP3;
            return classSetting.arguFlvToMP3;
        }
        private byte[] readBinaryData(ref int position, int length)
        {
            // A 2-byte file throws here on the first read, and a file shorter than 12 bytes
            // without the FLV signature throws on the second.
            if (position + length > _flvData.Length)
            {
                throw new System.ApplicationException("バイナリデータが読み取れません。");
            }
            byte[] data = new byte[length];
            Array.Copy(_flvData, position, data, 0, length);
            position += length;
            return data;
        }
    }
}
