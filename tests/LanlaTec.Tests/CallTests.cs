using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanlaTec.Tests
{
    /// <summary>
    /// J4 call grid and J5 call controls.
    /// </summary>
    [Collection("App")]
    public class CallTests
    {
        private readonly AppFixture app;

        public CallTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Finds the ActiveCall behind a row by reading the private _list at the row's index, so it
        /// relies on list positions matching grid row positions.
        /// </summary>
        private ActiveCall CallOf(DataGridViewRow row)
        {
            return AppFixture.Field<List<ActiveCall>>(app.Board, "_list")[row.Index];
        }

        [Fact]
        public void ACallToAnExtensionGoesFromTryingToRingToTalkAndCountsItsDuration()
        {
            app.Dial("103");
            app.WaitFor(() => "Ring".Equals(app.CallRow("103")?.Cells["Status"].Value), "Ring");
            app.WaitFor(() => "Talk".Equals(app.CallRow("103")?.Cells["Status"].Value), "Talk");
            Assert.Equal("103", app.On(() => app.CallRow("103").Cells["Name"].Value));
            app.WaitFor(() => AppFixture.Field<Label>(app.Board, "ActiveCalls").Text == "Active/Direct Calls {1}", "one active call");
            app.WaitFor(() => ((string)app.CallRow("103").Cells["Duration"].Value ?? "").StartsWith("00:00:0"), "the duration");
            List<string> states = app.On(() => app.Activity()).Where(a => a.EndsWith(": 103")).Select(a => a.Split(':')[3].Trim()).ToList();
            Assert.Equal(new[] { "CALLING", "EARLY", "CONNECTING", "CONFIRMED" }, states.Skip(states.LastIndexOf("CALLING")));
            app.EndAllCalls();
            app.WaitFor(() => AppFixture.Field<Label>(app.Board, "ActiveCalls").Text == "Active/Direct Calls {0}", "no active call");
        }

        /// <summary>
        /// The activity entry spelled DISCONNCTD marks the end. No row is left showing 999, and no
        /// row, even a hidden one, keeps 999 in its Number cell.
        /// </summary>
        [Fact]
        public void AnUnknownNumberEndsWithItsRowCleared()
        {
            app.Dial("999");
            app.WaitFor(() => app.On(() => app.Activity()).Any(a => a.EndsWith("DISCONNCTD : 999")), "the call to 999 to end");
            Assert.Null(app.On(() => app.CallRow("999")));
            Assert.DoesNotContain(app.On(() => app.Board.dataGridViewContents.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number"].Value)), v => "999".Equals(v));
        }

        /// <summary>
        /// Arguments are row index, uuid, number, state, name, epoch and status code. CALLING shows
        /// Trying, EARLY shows Ring for 180 and Progress for 183, CONNECTING shows as is, CONFIRMED
        /// shows Talk, and DISCONNCTD hides the row and empties its Tag and Number.
        /// </summary>
        [Fact]
        public void EachStateShowsItsStatusAndDisconnectClearsTheRow()
        {
            DataGridViewRow row = app.Board.dataGridViewContents.Rows[TelephonyApplication.maxCalls - 1];
            Func<string, int, object> show = (state, code) => app.On(() =>
            {
                AppFixture.Invoke(app.Board, "updateDataGridRows", row.Index, "uuid", "555", state, "Name", "0", code);
                return row.Cells["Status"].Value;
            });
            Assert.Equal("Trying", show("CALLING", 0));
            Assert.Equal("Ring", show("EARLY", 180));
            Assert.Equal("Progress", show("EARLY", 183));
            Assert.Equal("CONNECTING", show("CONNECTING", 200));
            Assert.Equal("Talk", show("CONFIRMED", 200));
            show("DISCONNCTD", 200);
            Assert.False(row.Visible);
            Assert.Equal("", row.Tag);
            Assert.Equal("", row.Cells["Number"].Value);
        }

        /// <summary>
        /// 3725 s is 1 h, 2 min and 5 s, giving 01:02:05. 360000 s gives 100:00:00, so hours do not
        /// wrap at 24 and can take three digits.
        /// </summary>
        [Fact]
        public void DurationIsShownAsHoursMinutesSeconds()
        {
            Assert.Equal("01:02:05", AppFixture.Invoke(app.Board, "ChangeSecInTimeFormat", 3725L));
            Assert.Equal("100:00:00", AppFixture.Invoke(app.Board, "ChangeSecInTimeFormat", 360000L));
            Assert.Equal("00:00:09", AppFixture.Invoke(app.Board, "ChangeSecInTimeFormat", 9L));
        }

        /// <summary>
        /// The state change is stamped 65 s before now as Unix seconds, and the duration must read
        /// 00:01:05 while TZ names a zone away from UTC. This shows that the elapsed time is not
        /// shifted by the local offset. finally restores TZ and clears the row.
        /// </summary>
        [Fact]
        public void TheDurationCountsFromTheLastStateChangeInAnyTimeZone()
        {
            string zone = Environment.GetEnvironmentVariable("TZ");
            DataGridViewRow row = app.Board.dataGridViewContents.Rows[TelephonyApplication.maxCalls - 1];
            try
            {
                Environment.SetEnvironmentVariable("TZ", "Asia/Kolkata");
                // Without clearing the cache, TimeZoneInfo.Local would keep the zone read before
                // TZ changed.
                TimeZoneInfo.ClearCachedData();
                string epoch = (DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 65).ToString();
                object shown = app.On(() =>
                {
                    AppFixture.Invoke(app.Board, "updateDataGridRows", row.Index, "uuid", "555", "CONFIRMED", "Name", epoch, 200);
                    app.Board.updateDuration();
                    return row.Cells["Duration"].Value;
                });
                Assert.Equal("00:01:05", shown);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
                AppFixture.On(app.Board, () => AppFixture.Invoke(app.Board, "updateDataGridRows", row.Index, "uuid", "555", "DISCONNCTD", "Name", "", 200));
            }
        }

        /// <summary>
        /// Setting CurrentCell selects the call the buttons act on. Mute gives a transmit level of
        /// 0 and unmute gives 255, since the stub reports the adjusted level times 255. button5
        /// ends the selected call.
        /// </summary>
        [Fact]
        public void TheSelectedCallIsMutedUnmutedAndEnded()
        {
            app.Dial("104");
            app.WaitFor(() => "Talk".Equals(app.CallRow("104")?.Cells["Status"].Value), "Talk");
            DataGridViewRow row = app.On(() => app.CallRow("104"));
            ActiveCall call = CallOf(row);
            AppFixture.On(app.Board, () => app.Board.dataGridViewContents.CurrentCell = row.Cells["Name"]);

            app.Click("buttonMuteActiveCall");
            Assert.Equal(0u, call.getAudioMedia(-1).getTxLevel());
            app.Click("buttonUnmuteActiveCall");
            Assert.Equal(255u, call.getAudioMedia(-1).getTxLevel());
            app.Click("button5");
            app.WaitFor(() => app.CallRow("104") == null, "the call to end");
        }

        /// <summary>
        /// Two calls are placed before the button is pressed, so a single press must end both.
        /// </summary>
        [Fact]
        public void DisconnectAllEndsEveryCall()
        {
            app.Dial("105");
            app.Dial("106");
            app.WaitFor(() => app.CallRow("105") != null && app.CallRow("106") != null, "two calls");
            app.Click("buttonDisconnect");
            app.WaitFor(() => app.CallRow("105") == null && app.CallRow("106") == null, "both calls to end");
        }

        /// <summary>
        /// The audio device is read by reflection and used as dynamic. Each click flips the
        /// endpoint's Mute: the button turns DarkRed when muted and Green when not, and a second
        /// click restores both.
        /// </summary>
        [Fact]
        public void TheMicrophoneButtonTogglesTheEndpointMute()
        {
            Button mike = AppFixture.Field<Button>(app.Board, "btn3Mike");
            dynamic device = AppFixture.Field<object>(app.Board, "device");
            bool muted = device.AudioEndpointVolume.Mute;
            app.Click("btn3Mike");
            Assert.Equal(!muted, device.AudioEndpointVolume.Mute);
            Assert.Equal(muted ? Color.Green : Color.DarkRed, app.On(() => mike.BackColor));
            app.Click("btn3Mike");
            Assert.Equal(muted, device.AudioEndpointVolume.Mute);
            Assert.Equal(muted ? Color.DarkRed : Color.Green, app.On(() => mike.BackColor));
        }
    }
}
