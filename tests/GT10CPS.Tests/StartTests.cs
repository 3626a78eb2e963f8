/*
 * Starts the main window on the default radio and checks three things: every top-level tree node
 * opens its screen, screen captions follow a language switch, and closed screens are dropped from
 * the change notifiers.
 */
namespace GT10CPS.Tests
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using JCommon;
    using Xunit;
    using ZENTANIX;

    public class StartTests
    {
        [Fact]
        public void MainWindowOpensEveryScreenOfTheTree()
        {
            Ui.Run(main =>
            {
                // The default radio starts with frequency range 0.
                Assert.Equal(0, MainFrm.CurrRadio.Device.FreqRange);
                // The top-level node names, in this order, are what every Ui.Open path starts
                // from.
                Assert.Equal(new[] { "BasInfo", "BaseSet", "ToneSet", "BtnSet", "DMRSet", "ChEncrypt", "GPS", "DTMFCodes", "PttTemps", "GroupLists", "ScanLists", "AlarmSys", "Zones" },
                    main.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Select(n => n.Name));
                Ui.Open<WfmBasInfo>(main, "BasInfo");
                Ui.Open<WfmBaseSet>(main, "BaseSet");
                Ui.Open<WfmToneSet>(main, "ToneSet");
                Ui.Open<WfmBtnSet>(main, "BtnSet");
                Ui.Open<WfmDMRSet>(main, "DMRSet");
                Ui.Open<WfmChannelEncrypt>(main, "ChEncrypt");
                Ui.Open<WfmGPSSystem>(main, "GPS");
                Ui.Open<WfmDTMFCodeSeq>(main, "DTMFCodes");
                Ui.Open<WfmDtmfPttTemp>(main, "PttTemps", "PttTemp_1");
                Ui.Open<WfmGroupList>(main, "GroupLists", "Group_1");
                Ui.Open<WfmScanList>(main, "ScanLists", "Scan_1");
                Ui.Open<WfmUgrAlarm>(main, "AlarmSys", "Alarm_1");
                WfmDigit digit = Ui.Open<WfmDigit>(main, "Zones", "Zone_1", "Channel_1");
                Assert.Equal("CH1", Ui.Ctl<TextBox>(digit, "txtChanName").Text);
                // One screen is open for each top node, thirteen in all.
                Assert.Equal(13, main.MdiChildren.Length);
                foreach (string culture in new[] { "zh-CN", "en-US" })
                {
                    Ui.SetLanguage(main, culture);
                    // the GPS screen has no language handler of its own
                    foreach (Form screen in main.MdiChildren.Where(f => !(f is WfmGPSSystem)))
                    {
                        // Each caption must equal the form's own resource text for that culture.
                        Assert.Equal(new ComponentResourceManager(screen.GetType()).GetString("$this.Text", new CultureInfo(culture)), screen.Text);
                    }
                }

                // a closed screen is no more held by any notice (but for the digital channel's two unnamed handlers)
                Form[] screens = main.MdiChildren;
                foreach (Form screen in screens) screen.Close();
                // The check covers each static ViewMng field of Glob plus the ViewMng singleton,
                // and reads each one's private ViewElementChanged delegate; a null delegate means
                // it has no handlers.
                foreach (object notifier in typeof(Glob).GetFields().Where(f => f.FieldType == typeof(ViewMng)).Select(f => f.GetValue(null)).Concat(new[] { ViewMng.GetInstance() }))
                {
                    Delegate notice = (Delegate)typeof(ViewMng).GetField("ViewElementChanged", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(notifier);
                    // Handlers whose method name begins with "<" are skipped; any other handler
                    // that targets a closed screen fails the test.
                    Assert.DoesNotContain(notice == null ? new Delegate[0] : notice.GetInvocationList(), h => screens.Contains(h.Target as Form) && !h.Method.Name.StartsWith("<"));
                }
            });
        }
    }
}
