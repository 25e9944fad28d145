using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanlaTec.Tests
{
    /// <summary>
    /// J11 auto-redial, J12 registrar failover, J13 host name polling.
    /// </summary>
    [Collection("App")]
    public class BackgroundTests
    {
        private readonly AppFixture app;

        public BackgroundTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Counts every successful registration logged since the fixture started; the message must
        /// match exactly, and since the count only grows, callers compare it with an earlier count.
        /// </summary>
        private int Registrations()
        {
            return app.Log.GetEvents().Count(e => e.RenderedMessage == "Registration Status : PJSIP_SC_OK");
        }

        /// <summary>
        /// The monitor dials 106 from dailinglist. After it talks, 1.5 s with one visible 106 row
        /// shows no redial while the call is shown. After hangup the row goes, and the redial must
        /// come within 15 s but more than 9 s after the first call. finally stops the monitor and
        /// empties the list so no later test gets a redial.
        /// </summary>
        [Fact]
        public void ListedNumbersAreRedialledAtMostOnceInTenSecondsAndNotWhileShown()
        {
            ConfigureProperties.dailinglist = "106";
            CallMonitorService monitor = CallMonitorService.GetInstance(app.Board);
            monitor.Start();
            try
            {
                app.WaitFor(() => "Talk".Equals(app.CallRow("106")?.Cells["Status"].Value), "the monitor's call to 106");
                DateTime first = DateTime.Now;
                System.Threading.Thread.Sleep(1500);
                Assert.Equal(1, app.On(() => app.Board.dataGridViewContents.Rows.Cast<DataGridViewRow>().Count(r => r.Visible && "106".Equals(r.Cells["Number"].Value))));

                TelephonyApplication.HangupAllCalls();
                app.WaitFor(() => app.CallRow("106") == null, "the call to end");
                app.WaitFor(() => app.CallRow("106") != null, "the redial", 15000);
                Assert.True((DateTime.Now - first).TotalSeconds > 9, "redialled within ten seconds");
            }
            finally
            {
                monitor.Stop();
                ConfigureProperties.dailinglist = "";
                app.EndAllCalls();
            }
        }

        /// <summary>
        /// The secondary is set before the primary becomes unreachable, so failover has somewhere
        /// to go. The test waits up to 20 s for the active registrar to become the PBX address,
        /// then for a new registration there and the failover log line.
        /// </summary>
        [Fact]
        public void WhenTheActiveRegistrarDoesNotAnswerPingTheOtherOneTakesOver()
        {
            int before = Registrations();
            try
            {
                // 240.0.0.1 is reserved: no host answers its ping.
                ConfigureProperties.registrarSecondaryIp = AppFixture.PbxAddress;
                ConfigureProperties.registrarPrimaryIp = "240.0.0.1";
                ConfigureProperties.activeRegistrarIp = "240.0.0.1";
                app.WaitFor(() => ConfigureProperties.activeRegistrarIp == AppFixture.PbxAddress, "the switch to the secondary", 20000);
                app.WaitFor(() => Registrations() > before, "a registration at the secondary");
                Assert.True(app.Logged("Switching registrar to " + AppFixture.PbxAddress + " (network monitor failover)"));
            }
            finally
            {
                ConfigureProperties.registrarPrimaryIp = AppFixture.PbxAddress;
                ConfigureProperties.activeRegistrarIp = AppFixture.PbxAddress;
                ConfigureProperties.registrarSecondaryIp = "";
            }
        }

        [Fact]
        public void SwitchingFromTheSecondaryMakesThePrimaryActiveAndRegistersThere()
        {
            int before = Registrations();
            try
            {
                ConfigureProperties.registrarSecondaryIp = "127.0.0.3";
                ConfigureProperties.activeRegistrarIp = "127.0.0.3";
                TelephonyApplication.SwitchPrimarySecondaryRegistrar("test");
                Assert.Equal(AppFixture.PbxAddress, ConfigureProperties.activeRegistrarIp);
                app.WaitFor(() => Registrations() > before, "a registration at the primary");
            }
            finally
            {
                ConfigureProperties.activeRegistrarIp = AppFixture.PbxAddress;
                ConfigureProperties.registrarSecondaryIp = "";
            }
        }

        /// <summary>
        /// The fixture polls every second and the shipped directory gives the host name
        /// pbx-standin. Editing the file and reloading the PBX changes the shown name;
        /// EditDirectory with no edit puts the shipped file back.
        /// </summary>
        [Fact]
        public void ThePolledHostNameIsStoredAndShownBesideTheAppName()
        {
            Label label = AppFixture.Field<Label>(app.Board, "label1");
            app.WaitFor(() => label.Text == ConfigureProperties.appName + " - pbx-standin", "the host name");
            Assert.Equal("pbx-standin", ConfigureProperties.serverHostName);
            try
            {
                app.EditDirectory(text => text.Replace("pbx-standin", "pbx-night"));
                app.WaitFor(() => label.Text == ConfigureProperties.appName + " - pbx-night", "the new host name");
                Assert.Equal("pbx-night", ConfigureProperties.serverHostName);
            }
            finally
            {
                app.EditDirectory();
            }
        }

        /// <summary>
        /// ExtractHostName is private, so it is reached by reflection. The cases cover the JSON
        /// keys hostname, hostName and name with the value trimmed, a quoted plain string, bare
        /// text trimmed of spaces and newline, and empty input giving an empty string.
        /// </summary>
        [Fact]
        public void TheHostNameIsReadFromJsonOrPlainText()
        {
            Func<string, object> extract = body => typeof(HostnameBackgroundService)
                .GetMethod("ExtractHostName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { body });
            Assert.Equal("a", extract("{\"hostname\":\" a \"}"));
            Assert.Equal("b", extract("{\"hostName\":\"b\"}"));
            Assert.Equal("c", extract("{\"name\":\"c\"}"));
            Assert.Equal("pbx1", extract("\"pbx1\""));
            Assert.Equal("pbx2", extract("  pbx2 \n"));
            Assert.Equal("", extract(""));
        }
    }
}
