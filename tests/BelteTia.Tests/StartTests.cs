/*
 * Checks start-up pieces that need no database: the main window's toolbar texts and string table,
 * the choice of culture, the settings file round trip, the About version and the plain tip dialog.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTia.SysConfig;
using Xunit;

namespace BelteTia.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowBuildsWithTextsFromTheStringTable()
        {
            using (var form = new MainForm())
            {
                var strip = form.Controls.OfType<ToolStrip>().Single();
                Assert.Equal(new[] { "Import card", "Print report", "Reports", "Treatment settings", "About", "Exit" },
                    strip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            }
            // The string table is read through MainForm's static resourceManager with its
            // cultureInfo.
            Assert.Equal("events/h", MainForm.resourceManager.GetString("summaryGraph_ahi_unit", MainForm.cultureInfo));
        }

        [Fact]
        public void CultureComesFromTheSettingWhenTheCodeHandlesIt()
        {
            Assert.Equal("fr-FR", MainForm.GetCulture("fr-FR").Name);
            Assert.Equal("zh-CN", MainForm.GetCulture("zh-CN").Name);
            // Cultures the code handles are kept; any other name, valid or not, falls back to
            // en-US.
            Assert.Equal("en-US", MainForm.GetCulture("de-DE").Name);
            Assert.Equal("en-US", MainForm.GetCulture("no-such-culture").Name);
        }

        [Fact]
        public void SettingsAreWrittenAndReadBack()
        {
            // The logo text is static, so it is restored and the written settings file is deleted
            // afterwards.
            string logo = SystemSettings.m_LogoText;
            try
            {
                SystemSettings.m_LogoText = "clinic logo";
                SystemSettings.WriteSystemInfoSetting();
                // The value is changed before reading, which proves ReadSystemInfoSetting takes it
                // from the file.
                SystemSettings.m_LogoText = "other";
                SystemSettings.ReadSystemInfoSetting();
                Assert.Equal("clinic logo", SystemSettings.m_LogoText);
            }
            finally
            {
                SystemSettings.m_LogoText = logo;
                File.Delete(SystemSettings.SettingFile);
            }
        }

        [Fact]
        public void AboutShowsTheAssemblyVersion()
        {
            using (var about = new FrmAboutUs())
            {
                var label = about.Controls.Find("label2", true).Single();
                Assert.EndsWith(typeof(MainForm).Assembly.GetName().Version.ToString(), label.Text);
            }
        }

        [Fact]
        public void PlainTipHidesItsButtons()
        {
            using (var tip = new FrmTipInfor("message"))
            {
                // HideBtns leaves only the close button visible.
                tip.HideBtns();
                tip.Show();
                Assert.False(tip.Controls.Find("Btn_OKTip", true).Single().Visible);
                Assert.False(tip.Controls.Find("Btn_CancelTip", true).Single().Visible);
                Assert.True(tip.Controls.Find("Btn_CloseTip", true).Single().Visible);
            }
        }
    }
}
