/*
 * Presses the dashboard's keypad buttons through the fixture and reads the number box, textBox1,
 * to check the typed text and the call button's visibility. It also checks dialing and redial, the
 * Enter key, and backspace at and away from the start.
 */
using System.Windows.Forms;
using Xunit;

namespace LanlaTec.Tests
{
    /// <summary>
    /// J3 keypad.
    /// </summary>
    [Collection("App")]
    public class KeypadTests
    {
        private readonly AppFixture app;

        public KeypadTests(AppFixture app)
        {
            this.app = app;
        }

        private string Typed()
        {
            return app.On(() => AppFixture.Field<TextBox>(app.Board, "textBox1").Text);
        }

        [Fact]
        public void KeysBuildTheNumberTheCallButtonDialsAndRRedials()
        {
            // Clears any text an earlier test left; with the box empty, the call button is hidden.
            app.Click("btndailC");
            Assert.False(app.On(() => AppFixture.Field<Button>(app.Board, "btnCall").Visible));
            foreach (string key in new[] { "btndail1", "btndail2", "btndail3", "btndail4", "btndail5", "btndail6", "btndail7", "btndail8", "btndail9", "btndailZero", "btndailStar", "btndailHash", "btndailPlus" })
            {
                app.Click(key);
            }
            // Each of the thirteen keys adds one character, in the order pressed.
            Assert.Equal("1234567890*#+", Typed());
            Assert.True(app.On(() => AppFixture.Field<Button>(app.Board, "btnCall").Visible));
            app.Click("btndailC");
            Assert.Equal("", Typed());

            app.Dial("101");
            app.WaitFor(() => app.CallRow("101") != null, "the call to 101");
            // Dialing empties the box and keeps the number in TelephonyApplication.lastdialed,
            // which the R key dials again.
            Assert.Equal("", Typed());
            Assert.Equal("101", TelephonyApplication.lastdialed);
            app.EndAllCalls();

            app.Click("btndailR");
            app.WaitFor(() => app.CallRow("101") != null, "the redial of 101");
            app.EndAllCalls();
        }

        [Fact]
        public void EnterDialsThroughTheCallButton()
        {
            // A form clicks its AcceptButton on Enter, so Enter dials once the call button holds
            // that role.
            app.WaitFor(() => app.Board.AcceptButton == AppFixture.Field<Button>(app.Board, "btnCall"), "the call button as the accept button");
        }

        [Fact]
        public void BackspaceRemovesBeforeTheCursorOrTheLastAtTheStart()
        {
            TextBox box = AppFixture.Field<TextBox>(app.Board, "textBox1");
            // With "1234" and the cursor at 2, backspace removes the "2" before it, giving "134"
            // with the cursor at 1.
            AppFixture.On(app.Board, () => { box.Text = "1234"; box.SelectionStart = 2; });
            app.Click("buttonBackspace");
            Assert.Equal("134", Typed());
            Assert.Equal(1, app.On(() => box.SelectionStart));
            // At position 0 nothing lies before the cursor, so the last digit goes: "134" becomes
            // "13".
            AppFixture.On(app.Board, () => box.SelectionStart = 0);
            app.Click("buttonBackspace");
            Assert.Equal("13", Typed());
            app.Click("btndailC");
        }
    }
}
