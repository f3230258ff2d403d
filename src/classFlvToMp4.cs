/*
 * Always selects the FLV-to-MP4 tool and template, without reading the file.
 */
namespace NicoNicoPun
{
    class classFlvToMp4:classConvert
    {
        protected override string getCommand(string flvPath)
        {
            _ffmpegPath = classSetting.toolFlvToMP4;
            return classSetting.arguFlvToMP4;
        }
    }
}
