/*
 * Checks that the settings file keeps each setting, how unknown values are read, and that the
 * settings dialog shows current values, leaves them on Cancel and stores them on OK. Each test
 * runs inside a TestFolder and sets the values it checks itself.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace NicoNicoPun.Tests
{
    public class SettingTest
    {
        [Fact]
        public void iniKeepsEverySettingAndUnknownActionFallsBackToNone()
        {
            using (new TestFolder())
            {
                // The password contains "=", so reading must keep everything after the first "="
                // of its line.
                classSetting.email = "user@example.com";
                classSetting.password = "pass=word";
                classSetting.url = "http://www.nicovideo.jp/ranking";
                classSetting.keyword = "音楽";
                classSetting.convertMP3 = false;
                classSetting.convertMP4 = true;
                classSetting.dclickAction = classSetting.action.nico;
                classSetting.fileNaming = classSetting.nameing.movieId_title;
                classSetting.flvOutput = "/tmp/a";
                classSetting.cashLivingDay = 42;
                new classInitFile().write();

                // Every setting is changed to a different value, so the asserts below can pass
                // only if read restores the written ones.
                classSetting.email = classSetting.password = classSetting.url = classSetting.keyword = classSetting.flvOutput = "";
                classSetting.convertMP3 = true;
                classSetting.convertMP4 = false;
                classSetting.dclickAction = classSetting.action.none;
                classSetting.fileNaming = classSetting.nameing.title;
                classSetting.cashLivingDay = 1;
                new classInitFile().read();

                Assert.Equal("user@example.com", classSetting.email);
                Assert.Equal("pass=word", classSetting.password);
                Assert.Equal("http://www.nicovideo.jp/ranking", classSetting.url);
                Assert.Equal("音楽", classSetting.keyword);
                Assert.False(classSetting.convertMP3);
                Assert.True(classSetting.convertMP4);
                Assert.Equal(classSetting.action.nico, classSetting.dclickAction);
                Assert.Equal(classSetting.nameing.movieId_title, classSetting.fileNaming);
                Assert.Equal("/tmp/a", classSetting.flvOutput);
                Assert.Equal(42, classSetting.cashLivingDay);
                // toolFlvToMP4 is not set in this test, yet reads back as "ffmpeg".
                Assert.Equal("ffmpeg", classSetting.toolFlvToMP4);

                // A file with unknown values for both enums.
                File.WriteAllText(TestFolder.iniPath, "[CONFIG]\nDclickAction=play\nFileNaming=other\n");
                new classInitFile().read();
                // An unknown action falls back to none.
                Assert.Equal(classSetting.action.none, classSetting.dclickAction);
                // An unknown naming keeps the value set by the previous read.
                Assert.Equal(classSetting.nameing.movieId_title, classSetting.fileNaming);
            }
        }

        [Fact]
        public void settingDialogShowsStoresAndCancels()
        {
            using (new TestFolder())
            {
                classSetting.email = "user@example.com";
                classSetting.convertMP3 = true;
                classSetting.dclickAction = classSetting.action.flv;
                classSetting.fileNaming = classSetting.nameing.movieId;
                classSetting.cashLivingDay = 7;

                using (FormSetting form = new FormSetting())
                {
                    form.Show();
                    Assert.Equal("user@example.com", TestFolder.find<TextBox>(form, "tbxEmail").Text);
                    // Each setting is shown by its own control: a radio button per choice, the
                    // naming as combo text, the cache days as a number.
                    Assert.True(TestFolder.find<RadioButton>(form, "rbtMP3ConvertOn").Checked);
                    Assert.True(TestFolder.find<RadioButton>(form, "rbtPlayFLV").Checked);
                    Assert.Equal("<動画ID>", TestFolder.find<ComboBox>(form, "cbxNaming").Text);
                    Assert.Equal(7, TestFolder.find<NumericUpDown>(form, "numCashLivingDay").Value);
                    Assert.Equal(classSetting.mp4Output, TestFolder.find<TextBox>(form, "tbxOutputMP4").Text);

                    TestFolder.find<TextBox>(form, "tbxEmail").Text = "other@example.com";
                    TestFolder.find<RadioButton>(form, "rbtPlayMP3").Checked = true;
                    // Cancel must discard the edits made above.
                    TestFolder.find<Button>(form, "btnCancel").PerformClick();
                }
                Assert.Equal("user@example.com", classSetting.email);
                Assert.Equal(classSetting.action.flv, classSetting.dclickAction);

                using (FormSetting form = new FormSetting())
                {
                    form.Show();
                    TestFolder.find<TextBox>(form, "tbxEmail").Text = "other@example.com";
                    TestFolder.find<RadioButton>(form, "rbtMP3ConvertOff").Checked = true;
                    TestFolder.find<RadioButton>(form, "rbtPlayMP3").Checked = true;
                    // Naming is chosen by its displayed text, which maps back to movieId_title.
                    TestFolder.find<ComboBox>(form, "cbxNaming").Text = "<動画ID>_<タイトル>";
                    TestFolder.find<NumericUpDown>(form, "numCashLivingDay").Value = 3;
                    TestFolder.find<TextBox>(form, "tbxOutputFlv").Text = "/tmp/flv";
                    // OK stores every edited control back into classSetting.
                    TestFolder.find<Button>(form, "btnOK").PerformClick();
                }
                Assert.Equal("other@example.com", classSetting.email);
                Assert.False(classSetting.convertMP3);
                Assert.Equal(classSetting.action.mp3, classSetting.dclickAction);
                Assert.Equal(classSetting.nameing.movieId_title, classSetting.fileNaming);
                Assert.Equal(3, classSetting.cashLivingDay);
                Assert.Equal("/tmp/flv", classSetting.flvOutput);
            }
        }
    }
}
