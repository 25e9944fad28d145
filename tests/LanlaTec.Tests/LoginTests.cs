/*
 * Checks the logged-in dashboard and its SIP registration through the shared fixture; the two
 * labels turn green (0, 192, 0) when registered and red when refused. The tests cover the state
 * after login, a login form with an empty field, a refused password, and the timer that forces a
 * registration when the last success is old. The password test forces one more registration after
 * its finally block, so the fixture ends registered.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanlaTec.Tests
{
    /// <summary>
    /// J1 login and J2 registration.
    /// </summary>
    [Collection("App")]
    public class LoginTests
    {
        /// <summary>
        /// The exact green the labels use; Color.Green is a different value and would never compare
        /// equal.
        /// </summary>
        private static readonly Color Green = Color.FromArgb(0, 192, 0);
        private readonly AppFixture app;

        public LoginTests(AppFixture app)
        {
            this.app = app;
        }

        private Color LabelColor()
        {
            return AppFixture.Field<Label>(app.Board, "label1").ForeColor;
        }

        [Fact]
        public void LoginOpensTheDashboardThatRegistersAndLoadsTheDss()
        {
            app.WaitFor(() => LabelColor() == Green && AppFixture.Field<Label>(app.Board, "label2").ForeColor == Green, "green labels");
            Assert.Equal("100", app.On(() => AppFixture.Field<Label>(app.Board, "label2").Text));
            Assert.StartsWith(ConfigureProperties.appName, app.On(() => AppFixture.Field<Label>(app.Board, "label1").Text));
            // The calls grid has one row per call slot, maxCalls in all.
            Assert.Equal(TelephonyApplication.maxCalls, app.On(() => app.Board.dataGridViewContents.RowCount));
            Assert.True(AppFixture.Field<bool>(app.Board, "dssLoaded"));
            Assert.False(app.Login.Visible);
        }

        [Fact]
        public void AnEmptyFieldIsRefusedWithAMessage()
        {
            DashBoard before = app.Board;
            Login login = null;
            AppFixture.On(app.Board, () => { login = new Login(); login.Show(); });
            // Queued with BeginInvoke so the test thread is not held while the refusal message is
            // open.
            login.BeginInvoke(new Action(() =>
            {
                AppFixture.Field<TextBox>(login, "textBoxExtension").Text = "";
                AppFixture.Field<TextBox>(login, "textBoxPassword").Text = "secret";
                AppFixture.Field<Button>(login, "buttonLogin").PerformClick();
            }));
            Form message = null;
            // The message is found among the open forms by its title "Login" and kept so it can be
            // closed.
            app.WaitFor(() => (message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Login")) != null, "the message");
            message.BeginInvoke(new Action(message.Close));
            app.WaitFor(() => !message.Visible, "the message to close");
            // Disposed here, so that no finalizer touches the closed box when the tests end.
            AppFixture.On(app.Board, message.Dispose);
            // The login form stays open, and no new dashboard replaces the old one.
            Assert.True(login.Visible);
            AppFixture.On(app.Board, login.Close);
            Assert.Same(before, app.Board);
        }

        [Fact]
        public void AWrongPasswordTurnsTheLabelsRedUntilTheRightOneRegisters()
        {
            try
            {
                // Changes the extension's password in the directory, so the PBX refuses the
                // password the app registers with.
                app.EditDirectory(text => text.Replace("\"100pass\"", "\"changed\""));
                TelephonyApplication.ForceRegistration();
                app.WaitFor(() => LabelColor() == Color.Red, "red labels");
                Assert.True(app.Logged("Registration Status : PJSIP_SC_FORBIDDEN"));
            }
            finally
            {
                app.EditDirectory();
            }
            // After the finally block, one more forced registration must turn the labels green
            // again.
            TelephonyApplication.ForceRegistration();
            app.WaitFor(() => LabelColor() == Green, "green labels again");
        }

        [Fact]
        public void TheTimerForcesARegistrationOnlyWhenTheLastSuccessIsOverThirtySecondsOld()
        {
            EpochUpdate epoch = TelephonyApplication.registrationSuccessUpdate;
            // Counts the force messages logged so far, so only the ones this test causes are
            // compared.
            int forced = app.Log.GetEvents().Count(e => e.RenderedMessage == "Sending for force registration");
            // The login's registration is recent, so this tick must not force one.
            AppFixture.On(app.Board, () => AppFixture.Invoke(app.Board, "timer1_Tick", null, EventArgs.Empty));
            Assert.Equal(forced, app.Log.GetEvents().Count(e => e.RenderedMessage == "Sending for force registration"));

            // Setting the private lastEpoch to 31 seconds ago makes the age 31, over the 30-second
            // limit, so the next tick forces a registration.
            epoch.GetType().GetField("lastEpoch", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(epoch, DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 31);
            AppFixture.On(app.Board, () => AppFixture.Invoke(app.Board, "timer1_Tick", null, EventArgs.Empty));
            Assert.Equal(forced + 1, app.Log.GetEvents().Count(e => e.RenderedMessage == "Sending for force registration"));
            // The forced registration succeeds and brings the age back under five seconds.
            app.WaitFor(() => epoch.GetDurationSinceLastEpoch() < 5, "a new successful registration");
        }
    }
}
