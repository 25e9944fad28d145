using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net.Appender;
using log4net.Config;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanlaTec.Tests
{
    /// <summary>
    /// Starts the PBX stand-in on 127.0.0.2 and the program as a user does: the login form runs on
    /// its own UI thread and extension 100 logs in through it. One instance serves every test; the
    /// dashboard is never closed, since closing it ends the process.
    /// </summary>
    public class AppFixture
    {
        public const string PbxAddress = "127.0.0.2";
        public readonly string DirectoryFile;
        public readonly string WorkFolder;
        public readonly MemoryAppender Log = new MemoryAppender();
        public readonly Login Login;
        private readonly string directoryText;

        public DashBoard Board => TelephonyApplication.dashBoard;

        public AppFixture()
        {
            BasicConfigurator.Configure(Log);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            WorkFolder = Path.Combine(Path.GetTempPath(), "lanlatec-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkFolder);
            Environment.CurrentDirectory = WorkFolder;
            DirectoryFile = Path.Combine(WorkFolder, "directory.json");
            File.Copy(Path.Combine(bin, "directory.json"), DirectoryFile);
            directoryText = File.ReadAllText(DirectoryFile);
            Pbx.PbxServer.Start(new[] { "--bind", PbxAddress, "--ring-ms", "1000", "--directory", DirectoryFile });

            ConfigureProperties.domain = PbxAddress;
            ConfigureProperties.registrarPrimaryIp = PbxAddress;
            ConfigureProperties.activeRegistrarIp = PbxAddress;
            ConfigureProperties.registrarSecondaryIp = "";
            ConfigureProperties.localSipPort = 5072;
            ConfigureProperties.keepalivetimer = "1";
            ConfigureProperties.HOSTNAME_POLL_SECONDS = 1;
            ConfigureProperties.TONES_RINGING_OUTGOING = Path.Combine(bin, "tones", "ringback.wav");
            ConfigureProperties.TONES_REGISTRATION_FAILURE = Path.Combine(bin, "tones", "registration_failure.wav");

            var shown = new ManualResetEvent(false);
            Login login = null;
            var ui = new Thread(() =>
            {
                login = new Login();
                login.Shown += (s, e) => shown.Set();
                Application.Run(login);
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            shown.WaitOne();
            Login = login;

            On(Login, () =>
            {
                Field<TextBox>(Login, "textBoxExtension").Text = "100";
                Field<TextBox>(Login, "textBoxPassword").Text = "100pass";
                Field<Button>(Login, "buttonLogin").PerformClick();
            });
            WaitFor(() => Board != null && Board.IsHandleCreated, "the dashboard");
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
        }

        public static object Invoke(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(owner, args);
        }

        public static void On(Control control, Action action)
        {
            control.Invoke(action);
        }

        public T On<T>(Func<T> func)
        {
            return (T)Board.Invoke(func);
        }

        /// <summary>
        /// Clicks a button of the dashboard on its UI thread.
        /// </summary>
        public void Click(string button)
        {
            On(Board, () => Field<Button>(Board, button).PerformClick());
        }

        /// <summary>
        /// Polls a condition on the UI thread until it holds.
        /// </summary>
        public void WaitFor(Func<bool> condition, string what, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (Board != null && Board.IsHandleCreated ? On(condition) : condition())
                {
                    return;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("Waited in vain for " + what);
        }

        public bool Logged(string text)
        {
            return Log.GetEvents().Any(e => e.RenderedMessage.Contains(text));
        }

        /// <summary>
        /// The PBX's administrator edits its directory file and has it reloaded; no edit puts the
        /// shipped file back.
        /// </summary>
        public void EditDirectory(Func<string, string> edit = null)
        {
            File.WriteAllText(DirectoryFile, edit == null ? directoryText : edit(directoryText));
            using (var client = new WebClient())
            {
                client.DownloadString("http://" + PbxAddress + "/api/v2/realtime/configure/");
            }
        }

        /// <summary>
        /// The grid row that shows a call to this number, or null.
        /// </summary>
        public DataGridViewRow CallRow(string number)
        {
            return Board.dataGridViewContents.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Visible && number.Equals(r.Cells["Number"].Value));
        }

        public List<string> Activity()
        {
            return Field<ListBox>(Board, "listBox1").Items.Cast<string>().ToList();
        }

        /// <summary>
        /// Dials a number on the keypad and presses the call button.
        /// </summary>
        public void Dial(string number)
        {
            foreach (char digit in number)
            {
                Click(digit == '0' ? "btndailZero" : "btndail" + digit);
            }
            Click("btnCall");
        }

        /// <summary>
        /// Opens the contacts view and lets its table be built, as the panel's paint does.
        /// </summary>
        public void ShowContacts()
        {
            Click("Contactsall");
            On(Board, () => Field<Panel>(Board, "panel8").Update());
        }

        /// <summary>
        /// Opens the contacts view and sets one cell of a contact's row, as a user ticks or picks it.
        /// </summary>
        public void SetContactCell(string contact, string column, object value)
        {
            ShowContacts();
            DataGridView grid = Board.contactgrid;
            WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Any(r => contact.Equals(r.Cells["Contact"].Value)), "contact " + contact + " in the table");
            On(Board, () =>
            {
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => contact.Equals(r.Cells["Contact"].Value));
                row.Cells[column].Value = value;
            });
        }

        public DSS DssButton(string number)
        {
            return On(() => DashBoard.scrollPanel.Controls.OfType<DSS>().FirstOrDefault(b => b.DSSNumber == number));
        }

        /// <summary>
        /// Ends every call and waits until the grid shows none.
        /// </summary>
        public void EndAllCalls()
        {
            TelephonyApplication.HangupAllCalls();
            WaitFor(() => Board.dataGridViewContents.Rows.Cast<DataGridViewRow>().All(r => !r.Visible), "no call in the grid");
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
