/*
 * Drives the main window through Ui.Run and checks that a language switch relabels the open
 * screens, their combo lists and the tree's nodes from the resource files, while selected values
 * and later edits are kept. It also checks that clicking a field shows its help in the current
 * language. The tests share the radio data in MainFrm.CurrRadio and change the language of the
 * whole window, so they rely on the assembly turning off parallel test runs.
 */
namespace GT10CPS.Tests
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using ZENTANIX;
    using ZENTANIX.Dal;
    using ZENTANIX.Pol.Internal;

    public class LanguageHelpTests
    {
        [Fact]
        public void LanguageMenuRelabelsTheOpenScreensAndTheirLists()
        {
            Ui.Run(main =>
            {
                WfmBaseSet set = Ui.Open<WfmBaseSet>(main, "BaseSet");
                WfmDigit digit = Ui.Open<WfmDigit>(main, "Zones", "Zone_1", "Channel_1");
                ComboBox power = Ui.Ctl<ComboBox>(digit, "cmbPwr");
                // The selected value is read before any switch, so after each switch the value,
                // not just the visible text, must be unchanged.
                string powerValue = Glob.Comb.GetSelectedValue(power);
                // The grids of the DTMF codes and one-touch call screens are kept so that, after
                // the switches, the test can check they were disposed.
                Control[] grids = { Ui.Ctl<Panel>(Ui.Open<WfmDTMFCodeSeq>(main, "DTMFCodes"), "panel1").Controls[0], Ui.Ctl<Panel>(Ui.Open<WfmBtnSet>(main, "BtnSet"), "plOneTouchCall").Controls[0] };
                // zh-CN comes first and en-US last, so the check after the loop can tell that the
                // screens really came back from Chinese.
                foreach (string culture in new[] { "zh-CN", "en-US" })
                {
                    Ui.SetLanguage(main, culture);
                    CultureInfo ci = new CultureInfo(culture);
                    // The expected text comes from the form's own resource for that culture, so
                    // the test follows the resource files rather than a fixed string.
                    Assert.Equal(new ComponentResourceManager(typeof(WfmBaseSet)).GetString("label1.Text", ci), Ui.Ctl<Label>(set, "label1").Text);
                    Assert.Equal(new ComponentResourceManager(typeof(WfmDigit)).GetString("label1.Text", ci), Ui.Ctl<Label>(digit, "label1").Text);
                    Assert.Equal(culture == "en-US" ? "High" : "高", power.Text);
                    Assert.Equal(powerValue, Glob.Comb.GetSelectedValue(power));
                    Assert.Equal(Glob.GetString("TN_Zones"), Ui.Node(main, "Zones").Text);
                }
                // After the loop the language is en-US, so label1 must differ from its zh-CN
                // resource text.
                Assert.NotEqual(new ComponentResourceManager(typeof(WfmBaseSet)).GetString("label1.Text", new CultureInfo("zh-CN")), Ui.Ctl<Label>(set, "label1").Text);
                // the grids that a switch builds anew are released
                Assert.All(grids, g => Assert.True(g.IsDisposed));

                // an edit made after the switch reaches the tree's node, and clicking the node again keeps it
                Ui.Ctl<TextBox>(digit, "txtChanName").Text = "After";
                Assert.Equal("After", Ui.Node(main, "Zones", "Zone_1", "Channel_1").Text);
                // Assert.Same shows that clicking the node again reuses the open screen rather
                // than building a new one.
                Assert.Same(digit, Ui.Open<WfmDigit>(main, "Zones", "Zone_1", "Channel_1"));
                Assert.Equal("After", Ui.Ctl<TextBox>(digit, "txtChanName").Text);
                // The alias is decoded from the channel bytes in MainFrm.CurrRadio, which shows
                // the edit was stored in the radio data and not only shown.
                Assert.Equal("After", ((SDigitalChannel)BytesConverter.BytesToStuct(MainFrm.CurrRadio.ZoneList.Zones[0].Channels[0].ChanDatas, typeof(SDigitalChannel))).ChannelAlias);
            });
        }

        [Fact]
        public void ClickingAFieldShowsItsHelpInTheCurrentLanguage()
        {
            Ui.Run(main =>
            {
                // Single fails unless exactly one TextBox sits directly on the main window; that
                // box shows the help.
                TextBox help = main.Controls.OfType<TextBox>().Single();
                WfmBaseSet set = Ui.Open<WfmBaseSet>(main, "BaseSet");
                Ui.Click(Ui.Ctl<TextBox>(set, "txtRadioID"));
                string english = help.Text;
                Assert.Contains("16776415", english);
                WfmDigit digit = Ui.Open<WfmDigit>(main, "Zones", "Zone_1", "Channel_1");
                // The click on the NumericUpDown is raised by name through Ui.Raise.
                Ui.Raise(Ui.Ctl<NumericUpDown>(digit, "nupdCCode"), "OnClick", System.EventArgs.Empty);
                Assert.NotEqual(english, help.Text);
                Assert.NotEqual("", help.Text);
                Ui.SetLanguage(main, "zh-CN");
                Ui.Click(Ui.Ctl<TextBox>(set, "txtRadioID"));
                Assert.NotEqual(english, help.Text);
                Assert.Contains("16776415", help.Text);
                // Only a character above 0x4E00, the start of the CJK ideographs, proves the help
                // is in Chinese, since the number appears in both languages.
                Assert.True(help.Text.Any(c => c > 0x4E00));
            });
        }
    }
}
