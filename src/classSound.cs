/*
 * Plays and stops audio through the Windows MCI string interface, using the quoted file path as
 * the device name, so stopMusic must get the same path that startMusic opened.
 */
using System.Runtime.InteropServices;

namespace NicoNicoPun
{
    class classSound
    {
        [DllImport("winmm.dll", EntryPoint = "mciSendStringA")]
        private static extern int mciSendStringA(string lpstrCommand, string lpstrReturnString, int uReturnLength, int hwndCallback);
        public static void startMusic(string filePath)
        {
            mciSendStringA("open \"" + filePath + "\"", "", 0, 0);
            mciSendStringA("play \"" + filePath + "\"", "", 0, 0);
        }
        public static void stopMusic(string filePath)
        {
            mciSendStringA("close \"" + filePath + "\"", "", 0, 0);
        }
    }
}
