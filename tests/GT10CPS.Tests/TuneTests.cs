/*
 * Tests power tuning, opened from the first entry of the main menu's second item, against a local
 * TCP radio from StandIn.Start. One test reads the table directly, then drives the tuning dialog,
 * saves twice, and checks the server's bytes, a fresh read and a reopened dialog. The other test
 * points at a port with nothing listening and expects the timeout message. Both tests swap
 * CPSService.RadioPort and restore it in finally, so later tests get the old setting.
 */
namespace GT10CPS.Tests
{
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Windows.Forms;
    using RadioStandIn;
    using Xunit;
    using ZENTANIX;
    using ZENTANIX.Pol;
    using ZENTANIX.Pol.Internal;

    /// <summary>Power tuning through the Tools menu against the radio stand-in.</summary>
    public class TuneTests
    {
        private static void OpenTune(MainFrm main)
        {
            ((ToolStripMenuItem)main.MainMenuStrip.Items[1]).DropDownItems[0].PerformClick();
        }

        private static void Password(Form dialog, string pwd)
        {
            dialog.Controls.OfType<TextBox>().Single().Text = pwd;
            dialog.AcceptButton.PerformClick();
        }

        [Fact]
        public void PowerTableIsReadAdjustedLiveAndSavedWithThePassword()
        {
            TcpListener radio = StandIn.Start(0);
            string setting = CPSService.RadioPort;
            // Port 0 let the system choose a free port, so the real one is read back from
            // LocalEndpoint.
            CPSService.RadioPort = "127.0.0.1:" + ((IPEndPoint)radio.LocalEndpoint).Port;
            try
            {
                // This direct read is the baseline that the dialog's values and the saved values
                // are compared against.
                STune before = CPSService.Service.ARCP_TuneRead(new ExecResult());
                decimal shown = 0;
                int passwords = 0;
                var dialogs = new System.Collections.Generic.List<Form>();
                Ui.Run(main =>
                {
                    string[] said = Ui.Dialogs(() => OpenTune(main), d =>
                    {
                        if (d is TunePwr || d is WfmPwdInput) dialogs.Add(d);
                        if (d is TunePwr)
                        {
                            shown = Ui.Ctl<NumericUpDown>(d, "nupdPwr3Hig").Value;
                            Ui.Ctl<RadioButton>(d, "rdbtnCH2").Checked = true;
                            Ui.Ctl<NumericUpDown>(d, "nupdPwr2Low").Value = before.LoPowers[1] + 7;
                            Ui.Ctl<Button>(d, "btnSave").PerformClick();
                            // Each save raises a password prompt, so this gives two prompts. The
                            // first answer and later answers differ, and the asserts expect both a
                            // save-success message and a password-error message.
                            Ui.Ctl<Button>(d, "btnSave").PerformClick();
                            d.Close();
                        }
                        else if (d is WfmPwdInput)
                        {
                            // The post-increment gives only the first prompt the first password;
                            // every later prompt gets the other one.
                            Password(d, passwords++ == 0 ? "654312" : "000000");
                        }
                        else
                        {
                            d.Close();
                        }
                    });
                    Assert.Contains(Glob.GetString("WM_SaveTuneSucc"), said);
                    Assert.Contains(Glob.GetString("WM_PwdError"), said);
                    // the tuning window and the password dialogs are released once closed
                    Assert.Equal(3, dialogs.Count);
                    Assert.All(dialogs, d => Assert.True(d.IsDisposed));
                });
                Assert.Equal(before.HiPowers[2], shown);
                // Reads StandIn's private static field "live" by reflection to see what the server
                // holds after the save.
                byte[] live = (byte[])typeof(StandIn).GetField("live", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.Equal(before.LoPowers[1] + 7, RadioLink.ToTune(live).LoPowers[1]);
                STune after = CPSService.Service.ARCP_TuneRead(new ExecResult());
                Assert.Equal(before.LoPowers[1] + 7, after.LoPowers[1]);
                Assert.Equal(before.HiPowers, after.HiPowers);
                // The test expects point 2 after rdbtnCH2 was checked before the edit.
                Assert.Equal(2, after.LoFreqPoint);

                Ui.Run(main => Ui.Dialogs(() => OpenTune(main), d =>
                {
                    // Reopening the dialog shows whether it loads the saved value.
                    shown = Ui.Ctl<NumericUpDown>(d, "nupdPwr2Low").Value;
                    d.Close();
                }));
                Assert.Equal(after.LoPowers[1], shown);
            }
            finally
            {
                radio.Stop();
                CPSService.RadioPort = setting;
            }
        }

        [Fact]
        public void WithNoRadioTuningSaysTheTimeout()
        {
            // Starting and then stopping a listener yields a loopback port with nothing listening,
            // so the connection attempt fails.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            string setting = CPSService.RadioPort;
            CPSService.RadioPort = "127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            try
            {
                Ui.Run(main =>
                {
                    string[] said = Ui.Dialogs(() => OpenTune(main), d => d.Close());
                    Assert.Contains(Glob.GetString("WM_CommunicateTimeout"), said);
                });
            }
            finally
            {
                CPSService.RadioPort = setting;
            }
        }
    }
}
