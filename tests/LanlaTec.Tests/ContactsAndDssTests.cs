/*
 * Drives the running dashboard through the shared AppFixture to check several things: the contacts
 * grid and its search filter, the DSS settings saved to dss.json, and the DSS buttons' layout and
 * calls. It also covers group calls, busy and presence status, and the resync request. Every test
 * in the "App" collection works on the same dashboard and logged-in session. So tests that change
 * the search text, start calls or edit the directory file clear the text, end the calls or call
 * EditDirectory before they return. Grid rows, controls and private members are read and set
 * inside app.On and AppFixture.On calls, and private handlers are run through AppFixture.Invoke.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanlaTec.Model;
using Newtonsoft.Json;
using Xunit;

namespace LanlaTec.Tests
{
    /// <summary>
    /// J6 contacts, J7 DSS buttons, J8 busy lamps by the BLF API, J9 by presence, J10 resync.
    /// </summary>
    [Collection("App")]
    public class ContactsAndDssTests
    {
        private readonly AppFixture app;

        public ContactsAndDssTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Null until the grid's DataSource is a DataTable, which is why the tests wait on it
        /// before reading rows.
        /// </summary>
        private DataTable Contacts()
        {
            return app.On(() => app.Board.contactgrid.DataSource as DataTable);
        }

        private List<BuddyDssInfo> SavedDss()
        {
            // Reads the settings file as it stands at that moment, so each call sees what the last
            // tick wrote; a missing dss.json makes File.ReadAllText throw.
            return JsonConvert.DeserializeObject<List<BuddyDssInfo>>(File.ReadAllText(Path.Combine(app.WorkFolder, "dss.json")));
        }

        /// <summary>
        /// Ticks DSS for these contacts and opens the DSS view.
        /// </summary>
        private void ShowDss(params string[] contacts)
        {
            // Ticks each contact first and opens the DSS view once at the end; with no arguments
            // it only opens the view.
            foreach (string contact in contacts)
            {
                app.SetContactCell(contact, "DSS", true);
            }
            app.Click("btnDSS");
        }

        [Fact]
        public void ContactsShowThePbxDirectoryAndTheSearchFiltersThem()
        {
            app.ShowContacts();
            // The rows arrive after the view is shown, so the test waits for at least seven
            // instead of reading at once.
            app.WaitFor(() => Contacts() != null && Contacts().Rows.Count >= 7, "the contacts");
            Assert.True(app.On(() => AppFixture.Field<Panel>(app.Board, "contactspanal").Visible));
            DataRow fire = Contacts().Rows.Cast<DataRow>().Single(r => (string)r["Contact"] == "102");
            Assert.Equal("Fire Desk", fire["Name"]);
            Assert.Equal("Fire", fire["Department"]);
            Assert.DoesNotContain(Contacts().Rows.Cast<DataRow>(), r => (string)r["Contact"] == "100");
            Assert.True(app.On(() => app.Board.contactgrid.Columns["Speaker"].Visible));

            TextBox search = AppFixture.Field<TextBox>(app.Board, "textBox2");
            try
            {
                // The filter follows the text as soon as it is set; no contact number contains
                // "control", so a match on 101 shows the search also looks at another column.
                AppFixture.On(app.Board, () => search.Text = "control");
                // The "is string" test drops rows whose Contact is DBNull, such as a blank new-row
                // entry, so only real contacts are compared.
                Assert.Equal(new[] { "101" }, app.On(() => Contacts().DefaultView.Cast<DataRowView>().Where(r => r["Contact"] is string).Select(r => r["Contact"].ToString()).ToArray()));
                AppFixture.On(app.Board, () => search.Text = "Fire Desk");
                Assert.Equal(new[] { "102" }, app.On(() => Contacts().DefaultView.Cast<DataRowView>().Where(r => r["Contact"] is string).Select(r => r["Contact"].ToString()).ToArray()));
                // Going to the DSS view and back repaints the contacts view: the filter holds, and
                // the last row is that contact, not a blank row for a new one.
                app.Click("btnDSS");
                app.ShowContacts();
                Assert.Equal(new[] { "102" }, app.On(() => Contacts().DefaultView.Cast<DataRowView>().Where(r => r["Contact"] is string).Select(r => r["Contact"].ToString()).ToArray()));
                DataGridView grid = app.Board.contactgrid;
                // Clicking column index 2 of the last row saves that contact's DSS setting at
                // once, and the assert below finds 102 in the file.
                AppFixture.On(app.Board, () => AppFixture.Invoke(app.Board, "Contactgrid_CellClick", grid, new DataGridViewCellEventArgs(2, grid.Rows.Count - 1)));
                Assert.Contains(SavedDss(), b => b.Contact == "102");
                AppFixture.On(app.Board, () => search.Text = "10");
                // "10" starts every contact number counted here, so all seven come back.
                Assert.Equal(7, app.On(() => Contacts().DefaultView.Cast<DataRowView>().Count(r => r["Contact"].ToString().StartsWith("10"))));

                // The cross button empties the box, and with no filter the view shows as many rows
                // as the table holds.
                app.Click("btnCross");
                Assert.Equal("", app.On(() => search.Text));
                Assert.Equal(app.On(() => Contacts().Rows.Count), app.On(() => Contacts().DefaultView.Count));
            }
            finally
            {
                // Runs even when an assert fails, so later tests in the shared fixture see the
                // whole list.
                AppFixture.On(app.Board, () => search.Text = "");
            }
        }

        [Fact]
        public void TheSearchTakesQuotesAndWildcardsLiterally()
        {
            // EscapeLikeValue doubles a single quote and wraps *, %, [ and ] each in brackets:
            // "a'b*%[]" becomes a, two quotes, b, then [*], [%], [[] and []].
            Assert.Equal("a''b[*][%][[][]]", AppFixture.Invoke(app.Board, "EscapeLikeValue", "a'b*%[]"));
            app.ShowContacts();
            app.WaitFor(() => Contacts() != null, "the contacts");
            TextBox search = AppFixture.Field<TextBox>(app.Board, "textBox2");
            try
            {
                // Unescaped, the quote would end the filter's string literal and the * would act
                // as a wildcard; escaped, neither text matches any contact.
                AppFixture.On(app.Board, () => search.Text = "O'Brien*");
                Assert.Equal(0, app.On(() => Contacts().DefaultView.Cast<DataRowView>().Count(r => r["Contact"] is string)));
                AppFixture.On(app.Board, () => search.Text = "*");
                Assert.Equal(0, app.On(() => Contacts().DefaultView.Cast<DataRowView>().Count(r => r["Contact"] is string)));
                // Building the filter must not have thrown and been logged on the way.
                Assert.False(app.Logged("Exception"));
            }
            finally
            {
                AppFixture.On(app.Board, () => search.Text = "");
            }
        }

        [Fact]
        public void TickingAndUntickingDssSavesAtOnceAndKeepsTheSettings()
        {
            // Each cell change writes dss.json at once, with no separate save step, so the file is
            // read straight after.
            app.SetContactCell("106", "DSS", true);
            app.SetContactCell("106", "DTMF", true);
            BuddyDssInfo saved = SavedDss().Single(b => b.Contact == "106");
            Assert.False(saved.hideDss);
            Assert.True(saved.DTMF);

            // Unticking keeps the entry with hideDss set instead of removing it, so its name and
            // DTMF setting stay both in the file and in cachedBuddy.
            app.SetContactCell("106", "DSS", false);
            saved = SavedDss().Single(b => b.Contact == "106");
            Assert.True(saved.hideDss);
            Assert.Equal("Radio Room", saved.Name);
            Assert.True(app.On(() => app.Board.cachedBuddy.Single(b => b.Contact == "106").DTMF));
        }

        /// <summary>
        /// As at a start: the contacts view was built before the registration, and the settings
        /// that an earlier session saved are read when the registration succeeds.
        /// </summary>
        [Fact]
        public void TheContactsViewShowsTheSettingsReadAtRegistration()
        {
            // Builds on whatever file earlier tests left, first dropping any 103 and 104 entries
            // so that each contact has one entry.
            List<BuddyDssInfo> saved = File.Exists(Path.Combine(app.WorkFolder, "dss.json")) ? SavedDss() : new List<BuddyDssInfo>();
            saved.RemoveAll(b => b.Contact == "103" || b.Contact == "104");
            saved.Add(new BuddyDssInfo { Contact = "103", Name = "Ambulance", DSSGroup = "Rescue team", ExtensionType = "Phone" });
            saved.Add(new BuddyDssInfo { Contact = "104", Name = "Police Desk", hideDss = true, ExtensionType = "Phone" });
            // A group is saved as an entry whose Contact and Name are the group's name and whose
            // ExtensionType is "Group".
            saved.Add(new BuddyDssInfo { Contact = "Rescue team", Name = "Rescue team", ExtensionType = "Group" });
            File.WriteAllText(Path.Combine(app.WorkFolder, "dss.json"), JsonConvert.SerializeObject(saved));
            // The group must also be listed in dss-group.json.
            File.WriteAllText(Path.Combine(app.WorkFolder, "dss-group.json"), "[{\"Group\":\"Rescue team\"}]");
            app.ShowContacts();
            // Clearing the private dssLoaded flag lets the forced registration read both files
            // again, as at a start.
            AppFixture.On(app.Board, () => typeof(DashBoard).GetField("dssLoaded", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app.Board, false));

            TelephonyApplication.ForceRegistration();
            // The group reaching dSSGroups shows the files were read; the contacts view is then
            // shown again so it picks up the settings.
            app.WaitFor(() => app.Board.dSSGroups.Any(g => g.Group == "Rescue team"), "the settings read at registration");
            app.ShowContacts();
            // Once the view is rebuilt, the group itself gets a row in the contacts table.
            app.WaitFor(() => Contacts().Rows.Cast<DataRow>().Any(r => (string)r["Contact"] == "Rescue team"), "the group's row");
            DataRow[] rows = app.On(() => Contacts().Rows.Cast<DataRow>().ToArray());
            DataRow ambulance = rows.Single(r => (string)r["Contact"] == "103");
            Assert.True((bool)ambulance["DSS"]);
            Assert.Equal("Ambulance", ambulance["Name"]);
            Assert.Equal("Rescue team", ambulance["DSS Group"]);
            // 104 was saved with hideDss, so its row shows DSS unticked, while the group row shows
            // it ticked.
            Assert.False((bool)rows.Single(r => (string)r["Contact"] == "104")["DSS"]);
            Assert.True((bool)rows.Single(r => (string)r["Contact"] == "Rescue team")["DSS"]);
        }

        [Fact]
        public void DssButtonsAreLaidOutInRowsAndCallTheirNumber()
        {
            // Opening the DSS view hides the contacts panel and fills DashBoard.scrollPanel with
            // buttons for the ticked contacts.
            ShowDss("101", "102", "103");
            app.WaitFor(() => app.DssButton("103") != null, "the DSS buttons");
            Assert.False(app.On(() => AppFixture.Field<Panel>(app.Board, "contactspanal").Visible));
            List<DSS> buttons = app.On(() => DashBoard.scrollPanel.Controls.OfType<DSS>().ToList());
            int width = app.On(() => DashBoard.scrollPanel.Width);
            // Buttons are 180 by 100 on a 190 by 110 grid, a 10-pixel gap; each one either follows
            // the one before on its row or starts a new row at the left edge.
            for (int n = 0; n < buttons.Count; n++)
            {
                Assert.Equal(new Size(180, 100), buttons[n].Size);
                // A button's slot must end inside the panel unless it starts a row: in a 500-pixel
                // panel Left 0 and 190 pass (190 + 190 = 380 < 500) but Left 380 fails, so a third
                // button must go to Left 0 one row down.
                Assert.True(buttons[n].Left + 190 < width || buttons[n].Left == 0, "a button past the panel's edge");
                if (n > 0)
                {
                    bool sameRow = buttons[n].Top == buttons[n - 1].Top && buttons[n].Left == buttons[n - 1].Left + 190;
                    bool nextRow = buttons[n].Left == 0 && buttons[n].Top == buttons[n - 1].Top + 110;
                    Assert.True(sameRow || nextRow, "button " + n + " is out of the layout");
                }
            }
            // The button's text carries the contact's name from the directory.
            Assert.Contains("Dispatcher 2", app.On(() => app.DssButton("101").Text));

            // The call appears in the calls grid under the same name as the button.
            AppFixture.On(app.Board, () => app.DssButton("101").PerformClick());
            app.WaitFor(() => app.CallRow("101") != null, "the call to 101");
            Assert.Equal("Dispatcher 2", app.On(() => app.CallRow("101").Cells["Name"].Value));
            // Ends the call so later tests start with no call up.
            app.EndAllCalls();
        }

        [Fact]
        public void AGroupButtonCallsEveryMemberOfTheGroup()
        {
            // As if dss-group.json had named it at login: the table is built again, as its panel's
            // next paint does.
            AppFixture.On(app.Board, () =>
            {
                app.Board.dSSGroups.Add(new DSSGroup { Group = "Fire team" });
                AppFixture.Invoke(app.Board, "CreateTable");
            });
            // 104 and 105 join the group; 105 also has its own DSS unticked, which must not keep
            // it out of the group call.
            app.SetContactCell("104", "DSS Group", "Fire team");
            app.SetContactCell("105", "DSS Group", "Fire team");
            app.SetContactCell("105", "DSS", false);
            ShowDss("Fire team");
            app.WaitFor(() => app.DssButton("Fire team") != null, "the group button");
            Assert.Equal("Group", app.On(() => app.DssButton("Fire team").DSSType));

            AppFixture.On(app.Board, () => app.DssButton("Fire team").PerformClick());
            app.WaitFor(() => app.CallRow("104") != null && app.CallRow("105") != null, "calls to both members");
            // 103 is not in this group, so it must not be rung.
            Assert.Null(app.On(() => app.CallRow("103")));
            app.EndAllCalls();
        }

        [Fact]
        public void BusyLampsFromTheBlfApiFollowTheCalls()
        {
            ShowDss("102");
            // With "?." the wait stays false, instead of throwing, until the button exists.
            app.WaitFor(() => app.DssButton("102")?.DSSStatus == "Available", "102 available");
            // A call placed from the app itself turns the lamp Busy, and ending it turns it back.
            TelephonyApplication.MakeCall("102");
            app.WaitFor(() => app.DssButton("102").DSSStatus == "Busy", "102 busy");
            app.EndAllCalls();
            app.WaitFor(() => app.DssButton("102").DSSStatus == "Available", "102 available again");
        }

        [Fact]
        public void PresenceColoursTheButtonsGreenRedAndOrange()
        {
            ShowDss("103", "107");
            // 107 shows red and 103 green before any call; a call to 103 then turns its button
            // orange.
            app.WaitFor(() => app.DssButton("107")?.BackColor == Color.Red, "107 red");
            app.WaitFor(() => app.DssButton("103").BackColor == Color.Green, "103 green");
            TelephonyApplication.MakeCall("103");
            app.WaitFor(() => app.DssButton("103").BackColor == Color.Orange, "103 orange");
            app.EndAllCalls();
            app.WaitFor(() => app.DssButton("103").BackColor == Color.Green, "103 green again");
        }

        [Fact]
        public void ResyncAsksThePbxToReloadAndLogsTheAnswer()
        {
            try
            {
                // Puts a new extension 108 at the front of the directory's extensions array, so
                // the reload has something new to count.
                File.WriteAllText(app.DirectoryFile, File.ReadAllText(app.DirectoryFile).Replace("\"extensions\": [",
                    "\"extensions\": [ { \"extension\": \"108\", \"name\": \"Night Desk\", \"department\": \"Control Room\", \"password\": \"108pass\" },"));
                // Runs the context-menu handler directly, as a click on the menu would.
                AppFixture.On(app.Board, () => AppFixture.Invoke(app.Board, "ContextMenuStrip1_Click", null, System.EventArgs.Empty));
                // The PBX's answer is logged as it came back, with the number of extensions
                // reloaded.
                app.WaitFor(() => app.Logged("resyncAPIAsync response:{\"status\":\"success\",\"message\":\"configuration reloaded: 9 extensions\"}"), "the logged answer");
            }
            finally
            {
                // Runs even if the wait fails.
                app.EditDirectory();
            }
        }
    }
}
