/*
 * Runs the main phone window. It holds a call grid with one row per channel, a keypad, a contacts
 * grid filled from the PBX API, and a panel of DSS buttons saved in dss.json and dss-group.json.
 * EnqueueGUIUpdate queues call-state updates and the one-second duration tick, and a separate
 * thread running StartSIPInterface carries them out in order on the UI thread. After a successful
 * registration, registrationStatus calls loadDSS, which reads the saved files, builds the buttons
 * and starts BLF polling. panel8's paint builds the contacts table whenever contactgrid has no
 * data source, and edits in that grid update cachedBuddy and rewrite dss.json.
 */
using log4net;
using Newtonsoft.Json;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using pjsua2xamarin;
using pjsua2xamarin.pjsua2;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LanlaTec.Model;
using DataTable = System.Data.DataTable;

namespace LanlaTec
{
    public class DashBoard : Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DashBoard));
        /// <summary>
        /// Auto-scrolling host for the DSS buttons, which the constructor docks inside dsspanal.
        /// GenerateButtons places buttons on it and UpdateButtonColor searches it.
        /// </summary>
        public static Panel scrollPanel = new Panel();
        /// <summary>
        /// True from the moment ringback starts until stopRingback runs or MonitorPlayback's wait
        /// for one pass of the tone ends. PlayRingBack will not start the tone again while it is
        /// set.
        /// </summary>
        private static bool IsPlaying = false;
        /// <summary>
        /// Recomputed by updateDuration each second: true when a visible row is in Talk and playRBT
        /// is rbtonidle. It starts true, so no idle ringback can play before the first tick.
        /// </summary>
        private static volatile bool activeCallExist = true;
        /// <summary>
        /// Number of rows in Talk at the last updateDuration tick, shown in the ActiveCalls label.
        /// </summary>
        private static volatile int activeCallCount = 0;
        /// <summary>
        /// Wakes the SIP interface thread. An AutoResetEvent folds several Set calls into one
        /// wake-up, so the thread empties the whole queue each time it wakes.
        /// </summary>
        private static AutoResetEvent guiUpdateAvailable = new AutoResetEvent(false);
        /// <summary>
        /// Pending UI actions, run first in, first out on the UI thread.
        /// </summary>
        private static ConcurrentQueue<Action> uiTaskQueue = new ConcurrentQueue<Action>();
        private static volatile bool running = true;
        /// <summary>
        /// Set by dataGridViewContents_CellClick to the ActiveCall at the clicked row's index in
        /// the list last passed to updateCallList.
        /// </summary>
        public static ActiveCall dashboardCalls;
        /// <summary>
        /// Pixels added to the font height to give each call row's height in updateDataGridRows.
        /// </summary>
        private static int activeCallRowPadding = 25;
        /// <summary>
        /// Point size of the bold Nirmala UI font applied to call rows.
        /// </summary>
        private static int activeCallFontHeight = 15;
        public DataGridView dataGridViewContents = new DataGridView();
        public DataGridView contactgrid = new DataGridView();
        /// <summary>
        /// Contacts from the getstatuslist API, filled by GetDataFromApi in the constructor.
        /// CreateTable turns each one into a Phone row.
        /// </summary>
        List<ContactInfo> contactList = new List<ContactInfo>();
        /// <summary>
        /// Saved per-contact DSS settings, matched by Contact. loadDSS fills it from dss.json,
        /// updateDSSList changes it, and both updateDSSList and GenerateButtons write it back.
        /// </summary>
        public List<BuddyDssInfo> cachedBuddy = new List<BuddyDssInfo>();
        /// <summary>
        /// Groups from dss-group.json. Each one becomes a Group row in the contacts grid and an
        /// item in its DSS Group combo box.
        /// </summary>
        public List<DSSGroup> dSSGroups = new List<DSSGroup>();
        /// <summary>
        /// Contacts that already have a button on scrollPanel. GenerateButtons skips them, so
        /// repeated calls add no second button for a contact.
        /// </summary>
        public List<string> listBuddy = new List<string>();
        /// <summary>
        /// Taken by updateCallList while it replaces _list.
        /// </summary>
        private readonly object _callListLock = new object();
        /// <summary>
        /// Set on the UI thread by the first loadDSS run; later calls return at once.
        /// </summary>
        private bool dssLoaded;
        /// <summary>
        /// Cancels MonitorPlayback's wait for the current ringback; a new source is made each time
        /// ringback starts.
        /// </summary>
        private CancellationTokenSource cancelTokenForThread;
        /// <summary>
        /// Buddy list text from activeBuddy.getBuddies(), refreshed by GenerateButtons and posted
        /// as blfList by the BLF polling thread. While it is empty the thread sends nothing.
        /// </summary>
        private string buddies = "";
        /// <summary>
        /// Plays the outgoing ringing tone. GetSoundDuration reads this file's length, which sets
        /// how long IsPlaying stays true.
        /// </summary>
        private SoundPlayer player = new SoundPlayer(ConfigureProperties.TONES_RINGING_OUTGOING);
        /// <summary>
        /// Column indexes of the four icon columns, found by CreateTable. At -1 they match no cell,
        /// so Contactgrid_CellPainting draws no icons before the table exists.
        /// </summary>
        private int registrationColumnIndex = -1;
        private int speakerColumnIndex = -1;
        private int arrowColumnIndex = -1;
        private int towerColumnIndex = -1;
        /// <summary>
        /// 1-based slot in the current DSS button row; GenerateButtons resets it to 1 when it
        /// wraps.
        /// </summary>
        private int dssColumn = 1;
        private int locations = 190;
        /// <summary>
        /// Top edge in pixels of the current DSS button row. It starts 20 from the panel top and
        /// grows by height plus gap on each wrap.
        /// </summary>
        private int yaxis = 20;
        /// <summary>
        /// Foreground thread running StartSIPInterface, started by the constructor.
        /// </summary>
        private static Thread sipInterfaceThread;
        private IContainer components;
        private Panel TopPanel;
        private Label label1;
        private PictureBox pictureBox1;
        private BindingSource bindingSource1;
        private Panel panel2;
        private Panel Dailer;
        private Panel panel9;
        private Panel panel11;
        private Button Contactsall;
        private Button btnDSS;
        private Button button2;
        public Panel dsspanal;
        private Panel contactspanal;
        private Panel contactTopPanel;
        private Button btnCross;
        private Button btnRefresh;
        private TextBox textBox2;
        private Button btnSearch;
        private System.Windows.Forms.Timer timer1;
        private Panel panel3;
        private Panel panel1;
        private Panel panel6;
        private Panel panel5;
        private Button buttonUnmuteActiveCall;
        private Button buttonMuteActiveCall;
        private Button button5;
        private Panel panel7;
        private Label label4;
        private Panel panel4;
        private Label ActiveCalls;
        private Panel panel8;
        private Button buttonDisconnect;
        private Panel panel15;
        private Button buttonBackspace;
        private Panel panel14;
        private Panel panel12;
        private Button btndailPlus;
        private Button btndailZero;
        private Button btndail5;
        private Panel panel10;
        private Button btndailR;
        private Button btndailStar;
        private Button btndail7;
        private Button btndail4;
        private Button btndail1;
        private Panel panel13;
        private Button btndailC;
        private Button btndailHash;
        private Button btndail9;
        private Button btndail6;
        private Button btndail3;
        private Button btndail8;
        private Button btndail2;
        private Panel panel16;
        private Button btnCall;
        private Button btn3Mike;
        private Panel userActivityPanel;
        private Label label3;
        private ListBox listBox1;
        private Button buttonColumn1;
        private Button buttonColumn2;
        private ComboBox comboBox;
        private Button userActivity;
        private Panel panel17;
        private Label label2;
        private Panel panel18;
        private TextBox textBox1;
        private Panel panel19;

        public DashBoard()
        {
            InitializeComponent();
            // The call grid's columns must exist before the rows are counted below and before any
            // call update addresses a cell by name.
            InitializeDataGridView();

            panel1.Controls.Add(dataGridViewContents);
            dataGridViewContents.Visible = true;
            dataGridViewContents.RowTemplate.Height = 30;

            // Blocks the constructor on a synchronous HTTP call. On failure a message box is shown
            // and contactList stays empty.
            GetDataFromApi();

            this.Text = ConfigureProperties.appName;
            // The worker starts before the form is shown; the actions it runs reach the UI thread
            // through this.Invoke.
            sipInterfaceThread = new Thread(new ThreadStart(StartSIPInterface));
            sipInterfaceThread.Start();
            label1.Text = ConfigureProperties.appName;            
            label2.Text = Login.loginExtension;

            scrollPanel.AutoScroll = true;
            scrollPanel.Dock = DockStyle.Fill;
            dsspanal.Controls.Add(scrollPanel);
            userActivityPanel.Visible = false;

            // Mute toggling acts on the system's default capture device for the Communications
            // role, not on a single call.
            enumerator = new MMDeviceEnumerator();
            device = enumerator.GetDefaultAudioEndpoint(DataFlow.Capture, Role.Communications);

            UpdateButtonStatus();
            // rowFont must exist before updateDataGridRows runs, because that method sets each
            // updated row's font and height from it.
            rowFont = new System.Drawing.Font("Nirmala UI", activeCallFontHeight, FontStyle.Bold);

            FormClosed += MainForm_FormClosed;
            // One row per call channel, because updateDataGridRows uses the channel id as the row
            // index, so ids must be below maxCalls. All rows start hidden and appear as calls
            // arrive.
            dataGridViewContents.RowCount = TelephonyApplication.maxCalls;
            resetGridView();

            // A WinForms timer ticks on the UI thread, yet onTimer still goes through the queue,
            // so duration updates keep their order with call-state updates.
            var durationTimer = new System.Windows.Forms.Timer { Interval = 1000 };
            durationTimer.Tick += onTimer;
            durationTimer.Start();                                    
        }

        /// <summary>
        /// Blocks until signalled, then runs every queued action through Invoke, which waits for
        /// each one to finish on the UI thread before taking the next. An exception in one action
        /// is logged and the remaining actions still run.
        /// </summary>
        public void StartSIPInterface()
        {
            while (running)
            {
                guiUpdateAvailable.WaitOne();

                while (uiTaskQueue.TryDequeue(out Action updateAction))
                {
                    try
                    {
                        this.Invoke(updateAction);
                    }
                    catch (Exception e)
                    {
                        log.Error("Error while executing GUI Update event : ", e);
                    }
                }
            }
            log.Info("Exiting SIP Interface Thread");
        }

        private void EnqueueGUIUpdate(Action updateAction)
        {
            // The action is enqueued before Set, so it is already in the queue when the worker
            // wakes.
            uiTaskQueue.Enqueue(updateAction);
            guiUpdateAvailable.Set();
        }

        /// <summary>
        /// Logs the state, then queues the activity line and the grid update as one action, so both
        /// run on the UI thread in that order. stateEpoch travels as text and updateDuration parses
        /// it back.
        /// </summary>
        public void updateCallState(int channelId, string uuid, string number, string stateText, int state, string name,long stateEpoch, int status)
        {
            log.Info($"Update Call State Channel Id : {channelId}, UUID : {uuid}, Number : {number}, State : {state}");

           EnqueueGUIUpdate(() =>
           {
                addUserActivity(channelId, uuid, number, stateText, state);
                updateDataGridRows(channelId, uuid, number, stateText, name, stateEpoch.ToString(), status);
           });
        }

        /// <summary>
        /// Keeps at most 101 lines: with 101 items the oldest is removed before the new one is
        /// added. Selecting the last item scrolls the list to the newest entry.
        /// </summary>
        private void addUserActivity(int channelId, string uuid, string number, string stateText, int state)
        {
            if (listBox1.Items.Count > 100)
            {
                listBox1.Items.RemoveAt(0);
            }
            listBox1.Items.Add($"{System.DateTime.Now} : {stateText} : {number}");
            listBox1.SelectedIndex = listBox1.Items.Count - 1;
        }
        /// <summary>
        /// StateEpoch is a hidden column holding the call's start time in Unix seconds as text, and
        /// updateDuration derives Duration from it. Other methods address these columns by name, so
        /// renaming one here breaks those lookups.
        /// </summary>
        private void InitializeDataGridView()
        {
            dataGridViewContents.Font = new System.Drawing.Font("Nirmala UI", 10, FontStyle.Bold);

            dataGridViewContents.Dock = DockStyle.Fill;
            dataGridViewContents.ColumnCount = 5;
            dataGridViewContents.Columns[0].Name = "Name";
            dataGridViewContents.Columns[1].Name = "Number";
            dataGridViewContents.Columns[2].Name = "Duration";
            dataGridViewContents.Columns[3].Name = "StateEpoch";
            dataGridViewContents.Columns[4].Name = "Status";
            dataGridViewContents.Columns[3].Visible = false;
            dataGridViewContents.AllowUserToAddRows = false;
            dataGridViewContents.ScrollBars = ScrollBars.Both;
            dataGridViewContents.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewContents.CellClick += DataGridViewContents_CellClick;
            dataGridViewContents.CellBeginEdit += DataGridViewContents_CellBeginEdit;
        }

        /// <summary>
        /// Cancelling every edit keeps the user from typing into the call grid, while code can
        /// still set cell values.
        /// </summary>
        private void DataGridViewContents_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Clears the selection on every row except the clicked one, so a single call row stays
        /// highlighted.
        /// </summary>
        private void DataGridViewContents_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewContents.Rows)
            {
                if (row.Index != e.RowIndex)
                {
                    row.Selected = false;
                }
            }
        }

        /// <summary>
        /// Shows the device's current mute state: red with the mute icon when muted, green with the
        /// microphone icon otherwise.
        /// </summary>
        private void UpdateButtonStatus()
        {
            if (device.AudioEndpointVolume.Mute)
            {
                btn3Mike.Image = Properties.Resources.icons8_mute_unmute_30__1_;
                btn3Mike.BackColor = Color.DarkRed;
            }
            else
            {
                btn3Mike.Image = Properties.Resources.icons8_mike_30__1_;
                btn3Mike.BackColor = Color.Green;
            }
        }

        /// <summary>
        /// Flips the mute state of the device chosen in the constructor, then redraws the button
        /// from the state read back.
        /// </summary>
        private void btn3Mike_Click(object sender, EventArgs e)
        {
            device.AudioEndpointVolume.Mute = !device.AudioEndpointVolume.Mute;
            UpdateButtonStatus();
        }

        private MMDeviceEnumerator enumerator;

        private MMDevice device;

        private List<ActiveCall> _list;
        private static Font rowFont;

        /// <summary>
        /// Runs once per form; later calls return at the first check. A call from another thread is
        /// re-run through Invoke before the flag is set, so the flag and the controls change on the
        /// UI thread. An error in either file is logged, and any file after it is not read.
        /// </summary>
        private void loadDSS()
        {
            if (dssLoaded)
            {
                // loadDSS already called once
                return;
            }
            if (InvokeRequired)
            {
                this.Invoke(new Action(loadDSS));
                return;
            }
            dssLoaded = true;
            try
            {
                if (File.Exists("dss.json"))
                {
                    string json = File.ReadAllText("dss.json");
                    cachedBuddy = JsonConvert.DeserializeObject<List<BuddyDssInfo>>(json);
                }
                else
                {
                    log.Info("No DSS found");
                }

                if (File.Exists("dss-group.json"))
                {
                    string json = File.ReadAllText("dss-group.json");
                    dSSGroups = JsonConvert.DeserializeObject<List<DSSGroup>>(json);
                }
                else
                {
                    log.Info("No DSS Group Found");
                }
            }
            catch (JsonSerializationException ex)
            {
                // Handle the specific error related to JSON serialization
                log.Error("Error while reading DSS, invalid data content", ex);
            }
            catch (IOException ex)
            {
                // Handle the specific error related to file I/O
                log.Error("Error while reading DSS, invalid file", ex);
            }
            catch (Exception ex)
            {
                // Handle any other unexpected errors
                log.Error("Error while reading DSS, unkonw error", ex);
            }

            // The contacts view's next paint builds its table again with these settings.
            contactgrid.DataSource = null;
            // GenerateButtons(true) only places buttons and starts BLF polling; it does not
            // rewrite the files just read.
            dsspanal.Show();
            GenerateButtons(true);
        }

        /// <summary>
        /// Environment.Exit ends the process, including the SIP interface thread, a foreground
        /// thread that waits on guiUpdateAvailable.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// The Call button is visible only while the number box has text; textBox1_TextChanged
        /// calls this on every change.
        /// </summary>
        public void showdail()
        {
            if (string.IsNullOrEmpty(textBox1.Text))
            {
                btnCall.Hide();
            }
            else
            {
                btnCall.Show();
            }

        }
        private void DashBoard_Load(object sender, EventArgs e)
        {
            showdail();
        }

        /// <summary>
        /// Same exit as MainForm_FormClosed, taken earlier, while the form is closing.
        /// </summary>
        private void DashBoard_FormClosing(object sender, FormClosingEventArgs e)
        {
            Environment.Exit(0);
        }

        private void logOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TelephonyApplication.closeDashboard();
        }

        /// <summary>
        /// Invalidating panel8 makes it repaint, and panel8_Paint builds the contacts table if
        /// contactgrid has no data source yet.
        /// </summary>
        private void Contactsall_Click(object sender, EventArgs e)
        {
            dsspanal.Hide();
            contactspanal.Show();
            panel8.Invalidate();
        }
        private void DynamicButton_Click(object sender, EventArgs e)
        {
            // Handle button click event here
            MessageBox.Show("Button clicked!");
        }

        /// <summary>
        /// Attached to dsspanal's Paint. Whenever the DSS panel draws, the contacts panel is
        /// hidden, so the two panels, which both fill panel9, never show together.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            contactspanal.Hide();
        }

        /// <summary>
        /// Each keypad button appends its character to the end of the text, wherever the caret is.
        /// </summary>
        private void btndail1_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "1";
        }

        private void btndail2_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "2";
        }
        private void btndail3_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "3";
        }

        private void btndail4_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "4";
        }

        private void btndail5_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "5";
        }

        private void btndail6_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "6";
        }

        private void btndail7_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "7";
        }

        private void btndail8_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "8";
        }

        private void btndail9_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "9";
        }

        private void btndailStar_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "*";
        }

        private void btndailZero_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "0";
        }

        private void btndailHash_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "#";
        }

        /// <summary>
        /// Redials the last number held by TelephonyApplication without using the number box;
        /// nothing happens when no number has been dialed.
        /// </summary>
        private void btndailR_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(TelephonyApplication.lastdialed))
            {
                TelephonyApplication.MakeCall(TelephonyApplication.lastdialed);
            }
        }

        private void btndailPlus_Click(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text + "+";
        }

        /// <summary>
        /// Clearing the text also hides the Call button through textBox1_TextChanged.
        /// </summary>
        private void btndailC_Click(object sender, EventArgs e)
        {
            textBox1.Text = "";
        }

        private void textBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Dials exactly what was typed. Clearing the box afterwards hides the Call button.
        /// </summary>
        private void btnCall_Click(object sender, EventArgs e)
        {
            TelephonyApplication.MakeCall(textBox1.Text);
            textBox1.Text = "";
        }

        /// <summary>
        /// Waits up to one second for the lock. If the lock is not obtained, this list is dropped
        /// and _list keeps the earlier one. Only the reference is stored, so later changes to the
        /// caller's list are seen through _list.
        /// </summary>
        public void updateCallList(List<ActiveCall> activeCalls)
        {
            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(_callListLock, TimeSpan.FromSeconds(1), ref lockTaken);
                if (lockTaken)
                {
                    _list = activeCalls;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_callListLock);
            }
        }

        /// <summary>
        /// True while a shown row of the call grid holds this number. CallMonitorService asks from
        /// its timer thread, so the grid is read on the UI thread.
        /// </summary>
        public bool IsNumberActiveInGrid(string number)
        {
            if (InvokeRequired)
            {
                // Invoke runs this same method on the UI thread and waits for its answer.
                return (bool)Invoke(new Func<string, bool>(IsNumberActiveInGrid), number);
            }
            foreach (DataGridViewRow row in dataGridViewContents.Rows)
            {
                // Hidden rows belong to ended calls and are skipped. string.Equals(object) is true
                // only for a string cell with the same characters, so a null cell never matches.
                if (row.Visible && number.Equals(row.Cells["Number"].Value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the PBX's host name beside the app name; HostnameBackgroundService calls it from
        /// a pool thread.
        /// </summary>
        public void updateHostName(string hostName)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the update and returns without waiting for the UI thread.
                BeginInvoke(new Action<string>(updateHostName), hostName);
                return;
            }
            label1.Text = ConfigureProperties.appName + " - " + hostName;
        }

        private void panel1_Paint_1(object sender, PaintEventArgs e)
        {
            // The subscription is made in panel1's Paint event, and so is made again on each
            // repaint.
            dataGridViewContents.CellClick += dataGridViewContents_CellClick;
        }

        private void dataGridViewContents_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Maps the clicked row to the entry at the same index in _list, so it relies on grid
            // rows and list entries sharing one order.
            dashboardCalls = _list[e.RowIndex];
        }

        /// <summary>
        /// Builds the ActiveBuddy record that ties a contact to its button. With DSS_BLF on it also
        /// creates a pjsua2 buddy subscribed to presence for sip:user@domain on the account. With
        /// DSS_API on it only logs, since GetBLFStatus then supplies the status. Both flags may be
        /// on at once.
        /// </summary>
        private ActiveBuddy addBuddyInfo(String user, string buddyType, string buddyName, DSS buddyButton)
        {
            ActiveBuddy activeBuddy = new ActiveBuddy();
            activeBuddy.buddyNumber = user;
            activeBuddy.buddyName = buddyName;
            activeBuddy.buddyType = buddyType;
            activeBuddy.buddyDSS = buddyButton;

            if (ConfigureProperties.DSS_API)
            {
                log.Info("API DSS Created for " + user + " ");
            }

            if (ConfigureProperties.DSS_BLF)
            {
                log.Info("PRESENCE DSS Created for " + user + " ");
                BuddyConfig cfgBuddy = new BuddyConfig();
                cfgBuddy.uri = "sip:" + user + "@" + ConfigureProperties.domain;
                cfgBuddy.subscribe = true;
                activeBuddy.create(TelephonyApplication.acc, cfgBuddy);
            }

            return activeBuddy;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // End: the selected row's Tag holds the call UUID set by updateDataGridRows, and that
            // UUID is sent for disconnect.
            if(dataGridViewContents.CurrentRow != null)
            {
                log.Info("Request disconnect for " + dataGridViewContents.CurrentRow.Tag);
                TelephonyApplication.RequestDisconnect((String)dataGridViewContents.CurrentRow.Tag);
            }            
        }
        
        private void GetDataFromApi()
        {
            try
            {
                string url = "http://" + ConfigureProperties.domain + "/api/v2/phone/getstatuslist/" + Login.loginExtension;
                string responseContent;

                using (WebClient client = new WebClient())
                {
                    responseContent = client.DownloadString(url);
                }

                // The response is a JSON object whose data property holds the contact array. That
                // array is turned back into text with ToString and parsed again as a ContactInfo
                // list. Nothing is added if any step fails.
                var responseObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseContent);
                var dataArray = JsonConvert.DeserializeObject<List<ContactInfo>>(responseObject["data"].ToString());

                contactList.AddRange(dataArray);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the contacts table from contactList and dSSGroups, merged with the saved settings
        /// in cachedBuddy. It binds the table to contactgrid and swaps the DSS Group text column
        /// for a combo box. panel8_Paint calls it whenever the grid has no data source.
        /// </summary>
        private void CreateTable()
        {
            // Create ComboBox column for DSS Group
            DataGridViewComboBoxColumn groupColumn = new DataGridViewComboBoxColumn();
            groupColumn.Name = "DSS Group";
            groupColumn.HeaderText = "DSS Group";
            groupColumn.DataPropertyName = "DSS Group";
            // Add option for null
            groupColumn.Items.Add("");

            dSSGroups.ForEach(row =>
            {
                groupColumn.Items.Add(row.Group);
            });

            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("ExtensionType");
            dataTable.Columns.Add("Contact");
            dataTable.Columns.Add("Name");
            dataTable.Columns.Add("DSS", typeof(bool));
            dataTable.Columns.Add("DTMF", typeof(bool));
            dataTable.Columns.Add("Department");
            dataTable.Columns.Add("Registration Status");
            dataTable.Columns.Add("Speaker");
            dataTable.Columns.Add("Arrow");
            dataTable.Columns.Add("Tower");
            dataTable.Columns.Add("DSS Group");
            dataTable.Columns.Add(" ");

            // For a contact with a saved entry that is not hidden, the saved name and DTMF flag
            // take precedence over the API values. A hidden or unsaved contact shows the API name
            // with DSS and DTMF off. The saved group is kept even when the contact is hidden.
            foreach (ContactInfo data in contactList)
            {
                // Find matching cached data row
                BuddyDssInfo foundData = null;
                foreach (BuddyDssInfo row in cachedBuddy)
                {
                    if (row.Contact == data.Contact)
                    {
                        foundData = row;
                        break;
                    }
                }

                // Example: a saved entry with hideDss false and Name Reception gives DSS checked
                // and the name Reception. With hideDss true the row shows the API name and DSS
                // unchecked.
                bool dssChecked = foundData != null ? !foundData.hideDss : false;
                string name = dssChecked ? foundData.Name : data.Name; // use name present in json
                bool dtmfChecked = dssChecked ? foundData.DTMF : false;
                bool registrationStatus = true;
                string dssGroup = foundData != null && foundData.DSSGroup != null ? foundData.DSSGroup : "";

                DataRow row1 = dataTable.NewRow();
                row1["ExtensionType"] = "Phone";
                row1["Contact"] = data.Contact;
                row1["Name"] = name;
                row1["DSS"] = dssChecked;
                row1["DTMF"] = dtmfChecked;
                row1["Department"] = data.Department;
                row1["Registration Status"] = registrationStatus;
                row1["Speaker"] = "";
                row1["Arrow"] = "";
                row1["Tower"] = "";
                row1["DSS Group"] = dssGroup;
                dataTable.Rows.Add(row1);
            }

            // Groups are listed as rows too, so a group can become a DSS button. The group name
            // serves as both Contact and Name, and the group's saved settings are looked up by
            // that name.
            foreach(DSSGroup group in dSSGroups)
            {
                // Find matching cached data row
                BuddyDssInfo foundData = null;
                foreach (BuddyDssInfo row in cachedBuddy)
                {
                    if (row.Contact == group.Group)
                    {
                        foundData = row;
                        break;
                    }
                }

                bool dssChecked = foundData != null ? !foundData.hideDss : false;
                
                DataRow row1 = dataTable.NewRow();
                row1["ExtensionType"] = "Group";
                row1["Contact"] = group.Group;
                row1["Name"] = group.Group;
                row1["DSS"] = dssChecked;
                row1["DTMF"] =false;
                // Registration Status, Speaker, Arrow, Tower and DSS Group are left unset on group
                // rows and hold DBNull, which updateDSSList reads back as an empty string.
                row1["Department"] = "";
                dataTable.Rows.Add(row1);
            }
         

            // Each handler is detached before it is attached, so a rebuild leaves one of each.
            contactgrid.DataSource = dataTable;

            contactgrid.CellClick -= Contactgrid_CellClick;
            contactgrid.CellClick += Contactgrid_CellClick;
            contactgrid.CurrentCellDirtyStateChanged -= Contactgrid_CurrentCellDirtyStateChanged;
            contactgrid.CurrentCellDirtyStateChanged += Contactgrid_CurrentCellDirtyStateChanged;
            contactgrid.CellValueChanged -= Contactgrid_CellValueChanged;
            contactgrid.CellValueChanged += Contactgrid_CellValueChanged;
            contactgrid.DataError -= Contactgrid_DataError;
            contactgrid.DataError += Contactgrid_DataError;
            contactgrid.CellPainting -= Contactgrid_CellPainting;
            contactgrid.CellPainting += Contactgrid_CellPainting;

            contactgrid.AllowUserToAddRows = false;
            contactgrid.Columns["Contact"].ReadOnly = true;
            contactgrid.Columns["Department"].ReadOnly = true;
            contactgrid.Columns[" "].ReadOnly = true;
            contactgrid.Columns["ExtensionType"].Visible = false; // hide the column

            // hide the column
            contactgrid.Columns["Registration Status"].Visible = ConfigureProperties.showContactRegistrationStatus.Equals("true");
            // These settings are compared with the exact lowercase text true, so True or TRUE
            // hides the column, as for Registration Status above.
            contactgrid.Columns["Speaker"].Visible = ConfigureProperties.showContactSpeaker.Equals("true");
            contactgrid.Columns["Arrow"].Visible = ConfigureProperties.showContactArrow.Equals("true");
            contactgrid.Columns["Tower"].Visible = ConfigureProperties.showContactTower.Equals("true");

            // The indexes are taken after binding, so they match the columns being painted, and
            // Contactgrid_CellPainting compares against them.
            registrationColumnIndex = contactgrid.Columns["Registration Status"].Index;
            speakerColumnIndex = contactgrid.Columns["Speaker"].Index;
            arrowColumnIndex = contactgrid.Columns["Arrow"].Index;
            towerColumnIndex = contactgrid.Columns["Tower"].Index;

            // Replace with ComboBox column
            int dssColumnIndex = contactgrid.Columns["DSS Group"].Index;
            // The combo box column's DataPropertyName is DSS Group, so once inserted it binds to
            // the same table column that the removed text column showed.
            contactgrid.Columns.Remove("DSS Group");
            contactgrid.Columns.Insert(dssColumnIndex, groupColumn); // Insert the ComboBox column at the previous position

            // Takes the grid width, minus the row header, minus the widths of all visible columns
            // except the last, and gives the rest to the last column as its minimum fill width.
            // For example, 604 - 41 - 500 = 63. When the other columns are wider than the grid,
            // the last keeps the smallest width a column may have, 2.
            int remainingColumnWidth = contactgrid.Width - contactgrid.RowHeadersWidth;
            for (int i = 0; i < contactgrid.ColumnCount - 1; i++)
            {
                if (contactgrid.Columns[i].Visible)
                {
                    remainingColumnWidth -= contactgrid.Columns[i].Width;
                }
            }

            contactgrid.Columns[contactgrid.ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            contactgrid.Columns[contactgrid.ColumnCount - 1].MinimumWidth = Math.Max(remainingColumnWidth, 2);
        }

        /// <summary>
        /// Left empty so that errors from bound cells do not bring up the grid's default error
        /// dialog. One such error is a saved DSS Group value that is not among the combo box items.
        /// </summary>
        private void Contactgrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void Contactgrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Fires for every committed cell change, including check boxes and the combo box once
            // committed below, and saves the row through updateDSSList.
            updateDSSList(e.RowIndex);
        }

        private void Contactgrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commit the change immediately when any cell's value changes
            if (contactgrid.CurrentCell is DataGridViewCheckBoxCell || contactgrid.CurrentCell is DataGridViewComboBoxCell)
            {
                // Without this commit, a check box or combo box change would stay pending until
                // the cell lost focus, and the CellValueChanged save would wait until then.
                contactgrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }   
        }

        /// <summary>
        /// Draws a fixed icon centered in each data cell of the four icon columns and sets Handled,
        /// so the cell's own content is not drawn; cell values do not change the icon. Example: a
        /// 100-pixel cell at left 300 with a 15-pixel icon gets x = 300 + (100 - 15) / 2 = 342,
        /// with integer division dropping the half pixel.
        /// </summary>
        private void Contactgrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == registrationColumnIndex)
            {
                // Draw the background
                e.PaintBackground(e.CellBounds, true);

                // Load the image
                Image image = Properties.Resources.icons8_square_15__1_;

                // Calculate the position to center the image
                int x = e.CellBounds.Left + (e.CellBounds.Width - image.Width) / 2;
                int y = e.CellBounds.Top + (e.CellBounds.Height - image.Height) / 2;

                // Draw the image
                e.Graphics.DrawImage(image, new Point(x, y));

                // Mark the event as handled
                e.Handled = true;
            }

            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == speakerColumnIndex)
            {
                // Draw the background
                e.PaintBackground(e.CellBounds, true);

                // Load the image
                Image image = Properties.Resources.icons8_speaker_15__2_;

                // Calculate the position to center the image
                int x = e.CellBounds.Left + (e.CellBounds.Width - image.Width) / 2;
                int y = e.CellBounds.Top + (e.CellBounds.Height - image.Height) / 2;

                // Draw the image
                e.Graphics.DrawImage(image, new Point(x, y));

                // Mark the event as handled
                e.Handled = true;
            }

            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == arrowColumnIndex)
            {
                // Draw the background
                e.PaintBackground(e.CellBounds, true);

                // Load the image
                Image image = Properties.Resources.icons8_enter_15;

                // Calculate the position to center the image
                int x = e.CellBounds.Left + (e.CellBounds.Width - image.Width) / 2;
                int y = e.CellBounds.Top + (e.CellBounds.Height - image.Height) / 2;

                // Draw the image
                e.Graphics.DrawImage(image, new Point(x, y));

                // Mark the event as handled
                e.Handled = true;
            }

            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == towerColumnIndex)
            {
                // Draw the background
                e.PaintBackground(e.CellBounds, true);

                // Load the image
                Image image = Properties.Resources.icons8_signal_15;

                // Calculate the position to center the image
                int x = e.CellBounds.Left + (e.CellBounds.Width - image.Width) / 2;
                int y = e.CellBounds.Top + (e.CellBounds.Height - image.Height) / 2;

                // Draw the image
                e.Graphics.DrawImage(image, new Point(x, y));

                // Mark the event as handled
                e.Handled = true;
            }
        }

        private void Contactgrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click also saves the row, so even a click that changes nothing rewrites dss.json.
            // Header clicks pass -1, which updateDSSList ignores.
            updateDSSList(e.RowIndex);
        }

        /// <summary>
        /// Copies one grid row into cachedBuddy, updating the entry with the same Contact or
        /// appending a new one, then writes the whole list to dss.json. DataBoundItem gives the
        /// underlying table row, so the right row is saved while the search filter hides others.
        /// </summary>
        private void updateDSSList(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < contactgrid.Rows.Count)
            {
                // Get the row data
                DataRowView rowView = (DataRowView)contactgrid.Rows[rowIndex].DataBoundItem;
                DataRow row = rowView.Row;
                string contact = row["Contact"].ToString();
                // The DSS check box is stored inverted. Example: a checked box reads as True,
                // which parses to true, so hideDss is false.
                bool hideDss = !bool.Parse(row["DSS"].ToString());

                BuddyDssInfo info = null;
                foreach (BuddyDssInfo data in cachedBuddy)
                {
                    if (data.Contact == contact)
                    {
                        info = data;
                        break;
                    }
                }

                if (info != null)
                {
                    info.Name = row["Name"].ToString();
                    info.Department = row["Department"].ToString();
                    info.DTMF = bool.Parse(row["DTMF"].ToString());
                    info.hideDss = hideDss;
                    info.DSSGroup = row["DSS Group"].ToString();
                    info.ExtensionType = row["ExtensionType"].ToString();
                }
                else
                {
                    cachedBuddy.Add(new BuddyDssInfo
                    {
                        Contact = contact,
                        Name = row["Name"].ToString(),
                        Department = row["Department"].ToString(),
                        DTMF = bool.Parse(row["DTMF"].ToString()),
                        hideDss = hideDss,
                        DSSGroup = row["DSS Group"].ToString(),
                        ExtensionType = row["ExtensionType"].ToString()
                    });
                }

                // Overwrites the file with the whole list on each call.
                string json = JsonConvert.SerializeObject(cachedBuddy, Formatting.Indented);
                File.WriteAllText("dss.json", json);
            }
        }

        /// <summary>
        /// Shows the DSS panel, saves cachedBuddy and dSSGroups, and adds buttons for contacts
        /// newly marked for DSS. Buttons already placed stay, even if their contact was unmarked
        /// since.
        /// </summary>
        private void btnDSS_Click(object sender, EventArgs e)
        {
            contactspanal.Hide();
            dsspanal.Show();
            GenerateButtons(false);
        }

        private void contactspanal_Paint_1(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Lays out speed-dial buttons left to right and wraps to a new row when the next one would
        /// not fit. The fields dssColumn (1-based) and yaxis keep their values between calls, so
        /// later calls continue after the last button placed.
        /// </summary>
        private void GenerateButtons(bool isInit)
        {
            // write the cachedBuddy to the file
            if(!isInit)
            {
                // Only non-initial calls save, because the initial call comes from loadDSS right
                // after the files were read.
                try
                {
                    string json = JsonConvert.SerializeObject(cachedBuddy, Formatting.Indented);
                    File.WriteAllText("dss.json", json);

                    json = JsonConvert.SerializeObject(dSSGroups, Formatting.Indented);
                    File.WriteAllText("dss-group.json", json);
                }
                catch (JsonSerializationException ex)
                {
                    // Handle the specific error related to JSON serialization
                    log.Error("Error while writing dss invalid content ", ex);
                }
                catch (IOException ex)
                {
                    // Handle the specific error related to file I/O
                    log.Error("Error while writing dss unable to write ", ex);
                }
                catch (Exception ex)
                {
                    // Handle any other unexpected errors
                    log.Error("Error while writing dss ", ex);
                }
            }

            int gap = 10;
            int width, height;
            // When both settings are empty the size is 180 by 100. Set values are used only when
            // the width is under 360 and the height under 200; otherwise the default applies.
            // Example: 200 and 150 are used as given, while 400 and 150 fall back to 180 by 100.
            if (ConfigureProperties.dssWidth.Equals("") && ConfigureProperties.dssHeight.Equals(""))
            {
                width = 180;
                height = 100;
            }
            else if (int.Parse(ConfigureProperties.dssWidth) < 360 && int.Parse(ConfigureProperties.dssHeight) < 200)
            {
                width = int.Parse(ConfigureProperties.dssWidth);
                height = int.Parse(ConfigureProperties.dssHeight);
            }
            else
            {
                width = 180;
                height = 100;
            }

            // Loop to create and position DSS instances
            foreach (BuddyDssInfo data in cachedBuddy)
            {
                // Hidden contacts and contacts that already have a button are skipped.
                if (!listBuddy.Contains(data.Contact) && !data.hideDss)
                {
                    // Check if there's enough space in the current row
                    if ((width + gap) * dssColumn >= scrollPanel.Width)
                    {
                        // Move to the next row
                        yaxis += height + gap;
                        dssColumn = 1; // Reset the position index
                    }

                    int locationx = (width + gap) * (dssColumn - 1);

                    DSS btn = new DSS();
                    // Phone entries, and entries saved with no type, become DTMF or VOIP buttons
                    // according to their DTMF flag; other types, such as Group, keep their type
                    // name.
                    if (data.ExtensionType == null || data.ExtensionType == "Phone")
                    {
                        btn.DSSType = data.DTMF ? "DTMF" : "VOIP";
                    }
                    else
                    {
                        btn.DSSType = data.ExtensionType;
                    }

                    btn.DSSName = data.Name;
                    btn.DSSNumber = data.Contact;
                    btn.DSSStatus = "Idle";
                    btn.DSSTalkingTo = "Available";
                    btn.Tag = data; // used in the button click event
                    btn.Size = new Size(width, height);
                    btn.Location = new Point(locationx, yaxis);
                    btn.Click += Btn_Click;
                    scrollPanel.Controls.Add(btn);
                    // Recording the contact here keeps later calls from placing a second button
                    // for it.
                    listBuddy.Add(data.Contact);
                    // Each button's buddy record is added to TelephonyApplication.activeBuddy,
                    // whose getBuddies result below feeds BLF polling.
                    TelephonyApplication.activeBuddy.Add(addBuddyInfo(data.Contact, btn.DSSType, data.Name, btn));

                    ++dssColumn;
                }
            }
            buddies = TelephonyApplication.activeBuddy.getBuddies();
            // Polling starts only from the initial call, and loadDSS runs that call once, so one
            // polling thread runs per form.
            if (isInit)
            {
                GetBLFStatus();
            }
        }

        /// <summary>
        /// A Group button calls every saved contact whose DSSGroup equals the group's name, one
        /// MakeCall each, including contacts hidden from DSS. Any other button calls its own
        /// contact.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            Button triggerButton = (Button)sender;
            BuddyDssInfo buddy = (BuddyDssInfo)triggerButton.Tag;

            if (buddy.ExtensionType == "Group")
            {
                cachedBuddy.ForEach(member =>
                {
                    if (member.DSSGroup != null && member.DSSGroup.Equals(buddy.Contact))
                    {
                        TelephonyApplication.MakeCall(member.Contact);
                    }
                });
            }
            else
            {
                TelephonyApplication.MakeCall(buddy.Contact);
            }
        }

        /// <summary>
        /// Finds the first button on scrollPanel whose saved contact appears anywhere in the
        /// presence URI. It colors that button red when the status text contains Unregister, green
        /// when it contains Available, and orange otherwise. The info object is disposed only when
        /// a button matched; otherwise it is not disposed here.
        /// </summary>
        public void UpdateButtonColor(pjsua2xamarin.pjsua2.BuddyInfo info)
        {
            foreach (Control control in scrollPanel.Controls)
            {
                if (control is Button button)
                {
                    // Access the tag of the button to check if it's the target button
                    var data = button.Tag as BuddyDssInfo;
                    if (data != null && info.uri.Contains(data.Contact))
                    {
                        // Change the color of the button
                        if (info.presStatus.statusText.Contains("Unregister"))
                        {
                            button.BackColor = Color.Red;
                        }
                        else if (info.presStatus.statusText.Contains("Available"))
                        {
                            button.BackColor = Color.Green;
                        }
                        else
                        {
                            button.BackColor = Color.Orange;
                        }
                        info.Dispose();
                        return; // Exit the loop once the button is found and updated
                    }
                }
            }
        }

        /// <summary>
        /// Only the exact text PJSIP_SC_OK counts as registered: the labels turn green and the DSS
        /// buttons load, once per form. Any other value turns the labels red and plays the failure
        /// tone.
        /// </summary>
        public void registrationStatus(String isRegistered)
        {
            log.Info($"Registration Status : {isRegistered}");
            if(isRegistered.Equals("PJSIP_SC_OK"))
            {
                label1.ForeColor = Color.FromArgb(0, 192, 0);
                label2.ForeColor= Color.FromArgb(0, 192, 0);
                loadDSS();
            }
            else
            {
                label1.ForeColor = Color.Red;
                label2.ForeColor = Color.Red;
                new SoundPlayer(ConfigureProperties.TONES_REGISTRATION_FAILURE).Play();
            }
        }

        private void btnMessage_Click(object sender, EventArgs e)
        {

        }

        private void Dailer_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            showdail();
        }

        private void btnCross_Click(object sender, EventArgs e)
        {
            // Emptying the search box fires textBox2_TextChanged, and with an empty pattern LIKE
            // '%%' matches any non-null text.
            textBox2.Text = "";
        }

        /// <summary>
        /// The first tick comes after the designer's 5000 ms. Every later tick comes 10 s apart. A
        /// new registration is forced once the last successful one is more than 30 s old.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Interval = 10000;
            if (TelephonyApplication.registrationSuccessUpdate.GetDurationSinceLastEpoch() > 30)
            {
                log.Info("Sending for force registration");
                TelephonyApplication.ForceRegistration();
            }
        }

        /// <summary>
        /// Runs on every paint of panel8. It docks and adds the contacts grid, and builds the table
        /// when there is no data source, which is the case before the first build and after loadDSS
        /// clears it.
        /// </summary>
        private void panel8_Paint(object sender, PaintEventArgs e)
        {
            contactgrid.BackgroundColor = Color.White;
            contactgrid.Dock = DockStyle.Fill;
            panel8.Controls.Add(contactgrid);
            if (contactgrid.DataSource == null)
            {
                CreateTable();
            }
        }

        /// <summary>
        /// Starts a background thread that, while DSS_API is on, posts the buddy list to the getBLF
        /// API and passes each returned entry to activeBuddy.updateStatus. Passes are 1.5 seconds
        /// apart plus request time. Errors are logged and polling continues. If DSS_API is off at
        /// start the thread ends at once, and as a background thread it does not keep the process
        /// alive.
        /// </summary>
        private void GetBLFStatus()
        {
            Thread thread = new Thread(() =>
            {
                while (ConfigureProperties.DSS_API)
                {
                    try
                    {
                        // buddies is read fresh on each pass, so buttons added later by
                        // GenerateButtons are included.
                        if (!string.IsNullOrEmpty(buddies))
                        {
                            System.Net.WebRequest request = System.Net.WebRequest.Create("http://" + ConfigureProperties.domain + "/api/v2/realtime/getBLF");
                            request.Method = "POST";
                            request.ContentType = "application/x-www-form-urlencoded";
                            string postData = "blfList=" + buddies;
                            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                            {
                                streamWriter.Write(postData);
                                streamWriter.Flush();
                                // The request body must be complete before GetResponse sends the
                                // request, so the writer is closed first.
                                streamWriter.Close();

                                using (var httpResponse = (HttpWebResponse)request.GetResponse())
                                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                                {
                                    string responseText = streamReader.ReadToEnd();
                                    var itemModelList = JsonConvert.DeserializeObject<List<BLFDataModel>>(responseText);
                                    foreach (BLFDataModel currData in itemModelList)
                                    {
                                        TelephonyApplication.activeBuddy.updateStatus(currData);
                                    }
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("Error while fetching BLF Data", ex);
                    }
                    Thread.Sleep(1500); // in milliseconds -> 1.5 seconds
                }
            })
            { IsBackground = true };
            thread.Start();
        }

        private void disconnect_Click_1(object sender, EventArgs e)
        {
            // Disconnect All in the top bar hangs up every call, unlike End, which acts on the
            // selected row.
            log.Info("Requesting all call hangup");
            TelephonyApplication.HangupAllCalls();
        }

        private void panel10_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Removes the character before the caret and moves the caret back one place, since
        /// assigning Text moves it to the start. Example: 1234 with the caret after 2 becomes 134
        /// with the caret after 1. With the caret at the start, where keypad input leaves it
        /// because each key assigns Text, the last character is removed instead.
        /// </summary>
        private void buttonBackspace_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.Length > 0 && textBox1 != null)
            {
                // Get the current cursor position
                if (textBox1.Text.Length > 0)
                {
                    int selectionStart = textBox1.SelectionStart;

                    if (selectionStart > 0)
                    {
                        // Remove the character before the cursor position
                        textBox1.Text = textBox1.Text.Remove(selectionStart - 1, 1);

                        // Update the cursor position after removing the character
                        textBox1.SelectionStart = selectionStart - 1;
                    }
                    else
                    {
                        textBox1.Text = textBox1.Text.Remove(textBox1.Text.Length - 1, 1);
                    }
                }
            }
        }

        private void panel15_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel14_Paint(object sender, PaintEventArgs e)
        {
            // Makes Enter press the Call button; it is set on each paint of the keypad panel.
            AcceptButton = btnCall;
        }

        /// <summary>
        /// Mutes only the selected call, by the UUID in its row Tag, whereas the top-bar microphone
        /// button mutes the whole capture device. Errors are logged, not shown.
        /// </summary>
        private void buttonMuteActiveCall_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewContents.CurrentRow != null)
                {
                    String uuid = (string)dataGridViewContents.CurrentRow.Tag;
                    if (uuid != null)
                    {
                        TelephonyApplication.RequestMute(uuid);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("error in function buttonMuteActiveCall_Click:  Error:" + ex.ToString());
            }
        }

        /// <summary>
        /// Unmutes the selected call by UUID; the reverse of buttonMuteActiveCall_Click.
        /// </summary>
        private void buttonUnmuteActiveCall_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewContents.CurrentRow != null)
                {
                    String uuid = (string)dataGridViewContents.CurrentRow.Tag;
                    if (uuid != null)
                    {
                        TelephonyApplication.RequestUnmute(uuid);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("error in function buttonUnmuteActiveCall_Click:  Error:" + ex.ToString());
            }

        }

        private void userActivity_Click(object sender, EventArgs e)
        {
            // Shows or hides the activity log panel inside the DSS panel.
            userActivityPanel.Visible = !userActivityPanel.Visible;
        }

        private void resetGridView()
        {
            // Hides every channel row; rows reappear as updateDataGridRows receives their calls.
            foreach (DataGridViewRow row in dataGridViewContents.Rows)
            {
                row.Visible = false;
            }
        }

        /// <summary>
        /// Updates the row whose index is the channel id. DISCONNCTD hides and clears the row and
        /// stops ringback. EARLY, CALLING, CONNECTING and CONFIRMED show it with number, name,
        /// start epoch and the UUID in Tag. Any other state only refreshes the row's font and
        /// height.
        /// </summary>
        private void updateDataGridRows(int _channelId, string _uuid, string _number, string _state,string _name,string _stateEpoch,int status)
        {

            if (_state.Equals("DISCONNCTD"))
            {
                stopRingback();
                dataGridViewContents.Rows[_channelId].Visible = false;
                dataGridViewContents.Rows[_channelId].Cells["Number"].Value = "";
                dataGridViewContents.Rows[_channelId].Cells["Name"].Value = "";
                // Clearing does not disturb duration updates: updateDuration reads only visible
                // rows, so the empty StateEpoch is never parsed.
                dataGridViewContents.Rows[_channelId].Tag = "";
                dataGridViewContents.Rows[_channelId].Cells["StateEpoch"].Value = "";
                dataGridViewContents.Rows[_channelId].Cells["Duration"].Value = "";
            }
            else if (_state.Equals("EARLY") || _state.Equals("CALLING") || _state.Equals("CONNECTING") || _state.Equals("CONFIRMED"))
            {
                dataGridViewContents.Rows[_channelId].Visible = true;
                dataGridViewContents.Rows[_channelId].Cells["Number"].Value = _number;
                dataGridViewContents.Rows[_channelId].Cells["Name"].Value = _name;
                dataGridViewContents.Rows[_channelId].Tag = _uuid;
                dataGridViewContents.Rows[_channelId].Cells["StateEpoch"].Value = _stateEpoch;
                // Status text: CALLING shows Trying, CONFIRMED shows Talk and CONNECTING shows its
                // own name. EARLY with 180 shows Ring and starts ringback; EARLY with 183 shows
                // Progress and stops it. Other EARLY codes leave Status as it was.
                if (_state == "CALLING") {
                    dataGridViewContents.Rows[_channelId].Cells["Status"].Value = "Trying";
                }
                else if(_state == "EARLY")
                {
                    
                    if(status == 180)
                    {
                        dataGridViewContents.Rows[_channelId].Cells["Status"].Value = "Ring";
                        PlayRingBack();
                    }else if(status == 183)
                    {
                        dataGridViewContents.Rows[_channelId].Cells["Status"].Value = "Progress";
                        stopRingback();
                    }
                }
                else if (_state == "CONFIRMED")
                {
                    dataGridViewContents.Rows[_channelId].Cells["Status"].Value = "Talk";
                    stopRingback();
                }
                else
                {
                    dataGridViewContents.Rows[_channelId].Cells["Status"].Value = _state;
                }
               
            }

            dataGridViewContents.Rows[_channelId].DefaultCellStyle.Font = rowFont;
            // Example: a font whose GetHeight is 27 pixels gives a row 27 + 25 = 52 pixels high.
            dataGridViewContents.Rows[_channelId].Height = (int)rowFont.GetHeight() + activeCallRowPadding;
        }

        /// <summary>
        /// With playRBT set to rbtonidle, the tone plays only when no call was in Talk at the last
        /// duration tick; with rbtondial it plays whenever it is not already playing; any other
        /// setting plays nothing. SoundPlayer.Play plays the file once, and MonitorPlayback clears
        /// IsPlaying after that pass, so a later 180 can start the tone again.
        /// </summary>
        private void PlayRingBack()
        {
            if (ConfigureProperties.playRBT.Equals("rbtonidle") && !activeCallExist && !IsPlaying)
            {
                player.Play();
                IsPlaying = true;

                cancelTokenForThread = new CancellationTokenSource();
                MonitorPlayback(cancelTokenForThread.Token);
            }
            else if(ConfigureProperties.playRBT.Equals("rbtondial") && !IsPlaying)
            {
                player.Play();
                IsPlaying = true;

                cancelTokenForThread = new CancellationTokenSource();
                MonitorPlayback(cancelTokenForThread.Token);
            }
            
        }

        /// <summary>
        /// Acts only while IsPlaying is set. Cancelling the token ends MonitorPlayback's wait
        /// early.
        /// </summary>
        private void stopRingback()
        {
            if (IsPlaying)
            {
                player.Stop();
                IsPlaying = false;
                cancelTokenForThread.Cancel();
            } 
        }

        /// <summary>
        /// Waits for the tone file's length, then clears IsPlaying. A cancellation by stopRingback
        /// lands in the empty catch, and the finally clears the flag either way. It is started from
        /// updateDataGridRows on the UI thread, and its continuation resumes there.
        /// </summary>
        private async void MonitorPlayback(CancellationToken token)
        {
            try
            {
                // Wait for the length of the ringback tone file
                await Task.Delay(GetSoundDuration(player.SoundLocation), token); // Delay for the total sound duration
                IsPlaying = false;
            }
            catch(TaskCanceledException)
            {
                // nothing to do, expected error when task cancelled
            }
            finally
            {
                IsPlaying = false;
            }
            
        }

        /// <summary>
        /// Reads the file's length with NAudio, opening and closing a reader on each call.
        /// </summary>
        private int GetSoundDuration(string soundFilePath)
        {
            using (var reader = new AudioFileReader(soundFilePath))
            {
                return (int)reader.TotalTime.TotalMilliseconds;
            }
        }

        private void onTimer(object sender, EventArgs e)
        {
            EnqueueGUIUpdate(() =>
            {
                updateDuration();                
            });
        }

        /// <summary>
        /// Runs once a second. For each visible row it recomputes Duration from StateEpoch, counts
        /// rows whose Status is Talk, and sets activeCallExist for the rbtonidle ringback rule. An
        /// error on one row is logged and the other rows still update. Example: an epoch 3650
        /// seconds in the past shows 01:00:50.
        /// </summary>
        public void updateDuration()
        {
            // Reset on each tick, so a call that has left Talk stops blocking idle ringback after
            // the next tick.
            activeCallExist = false;
            int activeCallsCount = 0;
  
            foreach (DataGridViewRow row in dataGridViewContents.Rows)
            {
                if (row.Visible)
                {
                    try
                    {
                        if (row.Cells["StateEpoch"].Value != null)
                        {
                            DateTimeOffset dt = DateTimeOffset.FromUnixTimeSeconds(long.Parse(row.Cells["StateEpoch"].Value.ToString()));
                            TimeSpan span = DateTimeOffset.Now - dt;
                            row.Cells["Duration"].Value = ChangeSecInTimeFormat((long)span.TotalSeconds);
                        }
                        if (row.Cells["Status"].Value.Equals("Talk") && ConfigureProperties.playRBT.Equals("rbtonidle") && !activeCallExist)
                        {
                            activeCallExist = true;
                        }
                        if (row.Cells["Status"].Value.Equals("Talk"))
                        {
                            activeCallsCount++;
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("Error in Ontimer for channel: " + row + " Error:" + ex.ToString());
                    }
                }
            }
            activeCallCount = activeCallsCount;
            ActiveCalls.Text = "Active/Direct Calls {" + activeCallCount.ToString() + "}";
        }
        /// <summary>
        /// Splits the seconds into hours, minutes and seconds, padding each to two digits when it
        /// is under 10. Example: 200 gives 0 hours and 3 minutes with 20 seconds left, so 00:03:20.
        /// Hours of 100 or more print with three digits.
        /// </summary>
        private String ChangeSecInTimeFormat(long seconds)
        {
            try
            {
                String hh = "";
                String mm = "";
                String ss = "";
                long quotient = 0;

                //to get the hour
                quotient = seconds / 3600;
                if (quotient < 10)
                    hh = "0" + quotient;
                else
                    hh = quotient.ToString();

                //to reset second according to the hour eg If second is 3650 then 3600 second will be reduced
                if (quotient > 0)
                    seconds = seconds - (3600 * quotient);

                //to get the minutes
                quotient = seconds / 60;
                if (quotient < 10)
                    mm = "0" + quotient;
                else
                    mm = quotient.ToString();

                //to reset second according to the minutes eg If second is 200 then 120 second will be reduced
                if (quotient > 0)
                    seconds = seconds - (60 * quotient);

                //to get the seconds the remaining count
                quotient = seconds;
                if (quotient < 10)
                    ss = "0" + quotient;
                else
                    ss = quotient.ToString();

                return hh + ":" + mm + ":" + ss;
            }
            catch (Exception ex)
            {
                log.Error("Error in ChangeSecInTimeFormat() Function...Error:" + ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// Filters the contacts view to rows whose Name, Contact or Department contains the typed
        /// text. If the table is not built yet, DataSource is null and the resulting exception is
        /// logged.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string filterText = EscapeLikeValue(textBox2.Text);
                (contactgrid.DataSource as DataTable).DefaultView.RowFilter = string.Format("Name LIKE '%{0}%' OR Contact LIKE '%{0}%' OR Department LIKE '%{0}%'", filterText);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Makes text literal inside a DataColumn LIKE pattern: a single quote is doubled so it
        /// cannot end the string, and each of [, ], * and % is wrapped in brackets. Example: O'Neil
        /// 50% becomes O''Neil 50[%]. Null becomes an empty string.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char ch in value ?? "")
            {
                if (ch == '\'')
                    escaped.Append("''");
                else if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    escaped.Append('[').Append(ch).Append(']');
                else
                    escaped.Append(ch);
            }
            return escaped.ToString();
        }

        /// <summary>
        /// A new menu is created on each click and disposed once it has closed. The handler is
        /// attached to the whole strip, so a click anywhere on it triggers the resync.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip
            {
                Items = { "Resync" }
            };
            contextMenuStrip1.Show(button2, new Point(0, button2.Height));
            contextMenuStrip1.Click += ContextMenuStrip1_Click;
            contextMenuStrip1.Closed += (s, a) => BeginInvoke(new Action(contextMenuStrip1.Dispose));
        }

        private void ContextMenuStrip1_Click(object sender, EventArgs e)
        {
            // The task is not awaited; ResyncApiAsync logs its own HTTP errors.
            ResyncApiAsync();
        }

        /// <summary>
        /// Sends a GET to the realtime configure endpoint and logs the reply body. A non-success
        /// status makes EnsureSuccessStatusCode throw HttpRequestException, which is logged like a
        /// network failure.
        /// </summary>
        async Task ResyncApiAsync()
        {
            using (HttpClient client = new HttpClient())
            {
                string URL = "http://" + ConfigureProperties.domain + "/api/v2/realtime/configure/";
                try
                {
                    HttpResponseMessage response = await client.GetAsync(URL);
                    response.EnsureSuccessStatusCode(); // Throws an exception if the response status code is not successful

                    string responseBody = await response.Content.ReadAsStringAsync();
                    log.Info("resyncAPIAsync response:" + responseBody);
                }
                catch (HttpRequestException ex)
                {
                    log.Error("resyncAPIAsync error:" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Disposes the designer's components container, which holds timer1 and bindingSource1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The top bar holds the logo, app name, extension label, microphone
        /// button and Disconnect All. The right side holds the active-call header, the panel
        /// hosting the call grid, the End, Mute and Un Mute bar, and the keypad. The left side
        /// holds a tab bar above the DSS and contacts panels. timer1 is enabled here with a 5000 ms
        /// first interval.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DashBoard));
            TopPanel = new Panel();
            panel17 = new Panel();
            label2 = new Label();
            btn3Mike = new Button();
            buttonDisconnect = new Button();
            label1 = new Label();
            pictureBox1 = new PictureBox();
            panel2 = new Panel();
            panel3 = new Panel();
            panel1 = new Panel();
            panel6 = new Panel();
            panel5 = new Panel();
            buttonUnmuteActiveCall = new Button();
            buttonMuteActiveCall = new Button();
            button5 = new Button();
            panel7 = new Panel();
            label4 = new Label();
            panel4 = new Panel();
            ActiveCalls = new Label();
            Dailer = new Panel();
            panel16 = new Panel();
            btnCall = new Button();
            panel15 = new Panel();
            buttonBackspace = new Button();
            panel14 = new Panel();
            panel12 = new Panel();
            btndailPlus = new Button();
            btndailZero = new Button();
            btndail8 = new Button();
            btndail5 = new Button();
            btndail2 = new Button();
            panel10 = new Panel();
            btndailR = new Button();
            btndailStar = new Button();
            btndail7 = new Button();
            btndail4 = new Button();
            btndail1 = new Button();
            panel13 = new Panel();
            btndailC = new Button();
            btndailHash = new Button();
            btndail9 = new Button();
            btndail6 = new Button();
            btndail3 = new Button();
            buttonColumn1 = new Button();
            buttonColumn2 = new Button();
            comboBox = new ComboBox();
            panel9 = new Panel();
            contactspanal = new Panel();
            panel8 = new Panel();
            contactTopPanel = new Panel();
            btnCross = new Button();
            btnRefresh = new Button();
            textBox2 = new TextBox();
            btnSearch = new Button();
            dsspanal = new Panel();
            userActivityPanel = new Panel();
            label3 = new Label();
            listBox1 = new ListBox();
            panel11 = new Panel();
            userActivity = new Button();
            Contactsall = new Button();
            btnDSS = new Button();
            button2 = new Button();
            panel18 = new Panel();
            timer1 = new System.Windows.Forms.Timer(components);
            bindingSource1 = new BindingSource(components);
            panel19 = new Panel();
            textBox1 = new TextBox();
            TopPanel.SuspendLayout();
            panel17.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel5.SuspendLayout();
            panel7.SuspendLayout();
            panel4.SuspendLayout();
            Dailer.SuspendLayout();
            panel16.SuspendLayout();
            panel15.SuspendLayout();
            panel14.SuspendLayout();
            panel12.SuspendLayout();
            panel10.SuspendLayout();
            panel13.SuspendLayout();

            panel9.SuspendLayout();
            contactspanal.SuspendLayout();
            contactTopPanel.SuspendLayout();
            dsspanal.SuspendLayout();
            userActivityPanel.SuspendLayout();
            panel11.SuspendLayout();
            ((ISupportInitialize)bindingSource1).BeginInit();
            SuspendLayout();
            // 
            // TopPanel
            // 
            TopPanel.BackColor = Color.Gray;
            TopPanel.Controls.Add(panel17);
            TopPanel.Controls.Add(btn3Mike);
            TopPanel.Controls.Add(buttonDisconnect);
            TopPanel.Controls.Add(label1);
            TopPanel.Controls.Add(pictureBox1);
            TopPanel.Dock = DockStyle.Top;
            TopPanel.Location = new Point(0, 0);
            TopPanel.Name = "TopPanel";
            TopPanel.Size = new Size(1024, 60);
            TopPanel.TabIndex = 1;
            // 
            // panel17
            // 
            panel17.Controls.Add(label2);
            panel17.Dock = DockStyle.Right;
            panel17.Location = new Point(772, 0);
            panel17.Name = "panel17";
            panel17.Size = new Size(87, 60);
            panel17.TabIndex = 21;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.Red;
            label2.Location = new Point(26, 24);
            label2.Name = "label2";
            label2.Size = new Size(52, 18);
            label2.TabIndex = 21;
            label2.Text = "label2";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn3Mike
            // 
            btn3Mike.BackColor = Color.Green;
            btn3Mike.Dock = DockStyle.Right;
            btn3Mike.FlatStyle = FlatStyle.Flat;
            btn3Mike.ForeColor = Color.Gray;
            btn3Mike.Location = new Point(859, 0);
            btn3Mike.Name = "btn3Mike";
            btn3Mike.Size = new Size(90, 60);
            btn3Mike.TabIndex = 19;
            btn3Mike.UseVisualStyleBackColor = false;
            btn3Mike.Click += btn3Mike_Click;
            // 
            // buttonDisconnect
            // 
            buttonDisconnect.BackColor = Color.FromArgb(192, 0, 0);
            buttonDisconnect.Dock = DockStyle.Right;
            buttonDisconnect.FlatAppearance.BorderColor = Color.Gray;
            buttonDisconnect.FlatAppearance.BorderSize = 0;
            buttonDisconnect.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 0, 0);
            buttonDisconnect.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 0, 0);
            buttonDisconnect.FlatStyle = FlatStyle.Flat;
            buttonDisconnect.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonDisconnect.ForeColor = Color.White;
            buttonDisconnect.Image = Properties.Resources.icons8_end_call_30;
            buttonDisconnect.ImageAlign = ContentAlignment.TopCenter;
            buttonDisconnect.Location = new Point(949, 0);
            buttonDisconnect.Name = "buttonDisconnect";
            buttonDisconnect.Size = new Size(75, 60);
            buttonDisconnect.TabIndex = 7;
            buttonDisconnect.Text = "Disconnect All";
            buttonDisconnect.TextAlign = ContentAlignment.BottomCenter;
            buttonDisconnect.UseVisualStyleBackColor = false;
            buttonDisconnect.Click += disconnect_Click_1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Red;
            label1.Location = new Point(98, 16);
            label1.Name = "label1";
            label1.Size = new Size(92, 31);
            label1.TabIndex = 1;
            label1.Text = "label1";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.logoLight;
            pictureBox1.Location = new Point(3, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(89, 54);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(Dailer);
            panel2.Dock = DockStyle.Right;
            panel2.Location = new Point(604, 60);
            panel2.Name = "panel2";
            panel2.Size = new Size(420, 545);
            panel2.TabIndex = 7;
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(224, 224, 224);
            panel3.Controls.Add(panel1);
            panel3.Controls.Add(panel6);
            panel3.Controls.Add(panel5);
            panel3.Controls.Add(panel7);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 26);
            panel3.Name = "panel3";
            panel3.Size = new Size(420, 157);
            panel3.TabIndex = 13;
            // 
            // panel1
            // 
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 8);
            panel1.Margin = new Padding(2);
            panel1.Name = "panel1";
            panel1.Size = new Size(420, 76);
            panel1.TabIndex = 13;
            panel1.Paint += panel1_Paint_1;
            // 
            // panel6
            // 
            panel6.Dock = DockStyle.Top;
            panel6.Location = new Point(0, 0);
            panel6.Margin = new Padding(2);
            panel6.Name = "panel6";
            panel6.Size = new Size(420, 8);
            panel6.TabIndex = 9;
            // 
            // panel5
            // 
            panel5.BackColor = Color.Black;
            panel5.Controls.Add(buttonUnmuteActiveCall);
            panel5.Controls.Add(buttonMuteActiveCall);
            panel5.Controls.Add(button5);
            panel5.Dock = DockStyle.Bottom;
            panel5.Location = new Point(0, 84);
            panel5.Name = "panel5";
            panel5.Padding = new Padding(5);
            panel5.Size = new Size(420, 45);
            panel5.TabIndex = 8;
            // 
            // buttonUnmuteActiveCall
            // 
            buttonUnmuteActiveCall.Dock = DockStyle.Left;
            buttonUnmuteActiveCall.Font = new Font("Nirmala UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonUnmuteActiveCall.Location = new Point(5, 5);
            buttonUnmuteActiveCall.Name = "buttonUnmuteActiveCall";
            buttonUnmuteActiveCall.Size = new Size(78, 35);
            buttonUnmuteActiveCall.TabIndex = 0;
            buttonUnmuteActiveCall.Text = "Un Mute";
            buttonUnmuteActiveCall.UseVisualStyleBackColor = true;
            buttonUnmuteActiveCall.Click += buttonUnmuteActiveCall_Click;
            // 
            // buttonMuteActiveCall
            // 
            buttonMuteActiveCall.Dock = DockStyle.Right;
            buttonMuteActiveCall.Font = new Font("Nirmala UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonMuteActiveCall.Location = new Point(340, 5);
            buttonMuteActiveCall.Margin = new Padding(10);
            buttonMuteActiveCall.Name = "buttonMuteActiveCall";
            buttonMuteActiveCall.Size = new Size(75, 35);
            buttonMuteActiveCall.TabIndex = 0;
            buttonMuteActiveCall.Text = "Mute";
            buttonMuteActiveCall.UseVisualStyleBackColor = true;
            buttonMuteActiveCall.Click += buttonMuteActiveCall_Click;
            // 
            // button5
            // 
            button5.Dock = DockStyle.Fill;
            button5.Font = new Font("Nirmala UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button5.Location = new Point(5, 5);
            button5.Name = "button5";
            button5.Size = new Size(410, 35);
            button5.TabIndex = 0;
            button5.Text = "End";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // 
            // panel7
            // 
            panel7.BackColor = Color.Black;
            panel7.Controls.Add(label4);
            panel7.Dock = DockStyle.Bottom;
            panel7.Location = new Point(0, 129);
            panel7.Margin = new Padding(3, 3, 10, 0);
            panel7.Name = "panel7";
            panel7.Size = new Size(420, 28);
            panel7.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Nirmala UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.White;
            label4.Location = new Point(197, 3);
            label4.Name = "label4";
            label4.Size = new Size(34, 20);
            label4.TabIndex = 0;
            label4.Text = "Idle";
            // 
            // panel4
            // 
            panel4.BackColor = Color.Black;
            panel4.Controls.Add(ActiveCalls);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new Size(420, 26);
            panel4.TabIndex = 12;
            // 
            // ActiveCalls
            // 
            ActiveCalls.AutoSize = true;
            ActiveCalls.Font = new Font("Nirmala UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ActiveCalls.ForeColor = Color.White;
            ActiveCalls.Location = new Point(167, 2);
            ActiveCalls.Name = "ActiveCalls";
            ActiveCalls.Size = new Size(136, 21);
            ActiveCalls.TabIndex = 0;
            ActiveCalls.Text = "Active/Direct Calls {0}";
            // 
            // Dailer
            // 
            Dailer.BackColor = Color.Gray;
            Dailer.Controls.Add(panel16);
            Dailer.Controls.Add(panel15);
            Dailer.Controls.Add(panel14);
            Dailer.Dock = DockStyle.Bottom;
            Dailer.Location = new Point(0, 183);
            Dailer.Margin = new Padding(100, 0, 100, 100);
            Dailer.Name = "Dailer";
            Dailer.Size = new Size(420, 362);
            Dailer.TabIndex = 10;
            Dailer.Paint += Dailer_Paint;
            // 
            // panel16
            // 
            panel16.Controls.Add(btnCall);
            panel16.Dock = DockStyle.Bottom;
            panel16.Location = new Point(0, 312);
            panel16.Name = "panel16";
            panel16.Size = new Size(420, 50);
            panel16.TabIndex = 4;
            // 
            // btnCall
            // 
            btnCall.BackColor = Color.Green;
            btnCall.FlatStyle = FlatStyle.Flat;
            btnCall.ForeColor = Color.Gray;
            btnCall.Image = Properties.Resources.icons8_call_30__1_;
            btnCall.Location = new Point(180, 5);
            btnCall.Margin = new Padding(2);
            btnCall.Name = "btnCall";
            btnCall.Size = new Size(90, 35);
            btnCall.TabIndex = 17;
            btnCall.UseVisualStyleBackColor = false;
            btnCall.Click += btnCall_Click;
            // 
            // panel15
            // 
            panel15.Controls.Add(textBox1);
            panel15.Controls.Add(panel19);
            panel15.Controls.Add(buttonBackspace);
            panel15.Dock = DockStyle.Top;
            panel15.Location = new Point(0, 0);
            panel15.Name = "panel15";
            panel15.Padding = new Padding(10, 5, 0, 0);
            panel15.Size = new Size(420, 42);
            panel15.TabIndex = 3;
            panel15.Paint += panel15_Paint;
            // 
            // buttonBackspace
            // 
            buttonBackspace.Dock = DockStyle.Right;
            buttonBackspace.FlatAppearance.BorderSize = 0;
            buttonBackspace.FlatStyle = FlatStyle.Flat;
            buttonBackspace.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonBackspace.ForeColor = Color.Gray;
            buttonBackspace.Image = Properties.Resources.icons8_clear_30;
            buttonBackspace.Location = new Point(381, 5);
            buttonBackspace.Name = "buttonBackspace";
            buttonBackspace.Size = new Size(56, 37);
            buttonBackspace.TabIndex = 1;
            buttonBackspace.UseVisualStyleBackColor = true;
            buttonBackspace.Click += buttonBackspace_Click;
            // 
            // panel14
            // 
            panel14.Controls.Add(panel12);
            panel14.Controls.Add(panel10);
            panel14.Controls.Add(panel13);
            panel14.Location = new Point(56, 42);
            panel14.Name = "panel14";
            panel14.Padding = new Padding(10);
            panel14.Size = new Size(320, 335);
            panel14.TabIndex = 10;
            panel14.Paint += panel14_Paint;
            // 
            // panel12
            // 
            panel12.Controls.Add(btndailPlus);
            panel12.Controls.Add(btndailZero);
            panel12.Controls.Add(btndail8);
            panel12.Controls.Add(btndail5);
            panel12.Controls.Add(btndail2);
            panel12.Dock = DockStyle.Fill;
            panel12.Location = new Point(115, 10);
            panel12.Name = "panel12";
            panel12.Size = new Size(98, 315);
            panel12.TabIndex = 3;
            // 
            // btndailPlus
            // 
            btndailPlus.Dock = DockStyle.Top;
            btndailPlus.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndailPlus.Location = new Point(0, 208);
            btndailPlus.Name = "btndailPlus";
            btndailPlus.Size = new Size(98, 52);
            btndailPlus.TabIndex = 15;
            btndailPlus.Text = "+";
            btndailPlus.UseVisualStyleBackColor = true;
            btndailPlus.Click += btndailPlus_Click;
            // 
            // btndailZero
            // 
            btndailZero.Dock = DockStyle.Top;
            btndailZero.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndailZero.Location = new Point(0, 156);
            btndailZero.Name = "btndailZero";
            btndailZero.Size = new Size(98, 52);
            btndailZero.TabIndex = 12;
            btndailZero.Text = "0";
            btndailZero.UseVisualStyleBackColor = true;
            btndailZero.Click += btndailZero_Click;
            // 
            // btndail8
            // 
            btndail8.Dock = DockStyle.Top;
            btndail8.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndail8.Location = new Point(0, 104);
            btndail8.Name = "btndail8";
            btndail8.Size = new Size(98, 52);
            btndail8.TabIndex = 9;
            btndail8.Text = "8";
            btndail8.UseVisualStyleBackColor = true;
            btndail8.Click += btndail8_Click;
            // 
            // btndail5
            // 
            btndail5.Dock = DockStyle.Top;
            btndail5.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndail5.Location = new Point(0, 52);
            btndail5.Name = "btndail5";
            btndail5.Size = new Size(98, 52);
            btndail5.TabIndex = 6;
            btndail5.Text = "5";
            btndail5.UseVisualStyleBackColor = true;
            btndail5.Click += btndail5_Click;
            // 
            // btndail2
            // 
            btndail2.Dock = DockStyle.Top;
            btndail2.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndail2.Location = new Point(0, 0);
            btndail2.Name = "btndail2";
            btndail2.Size = new Size(98, 52);
            btndail2.TabIndex = 3;
            btndail2.Text = "2";
            btndail2.UseVisualStyleBackColor = true;
            btndail2.Click += btndail2_Click;
            // 
            // panel10
            // 
            panel10.Controls.Add(btndailR);
            panel10.Controls.Add(btndailStar);
            panel10.Controls.Add(btndail7);
            panel10.Controls.Add(btndail4);
            panel10.Controls.Add(btndail1);
            panel10.Dock = DockStyle.Left;
            panel10.ImeMode = ImeMode.Off;
            panel10.Location = new Point(10, 10);
            panel10.Name = "panel10";
            panel10.Size = new Size(105, 315);
            panel10.TabIndex = 0;
            panel10.Paint += panel10_Paint;
            // 
            // btndailR
            // 
            btndailR.Dock = DockStyle.Top;
            btndailR.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndailR.Location = new Point(0, 208);
            btndailR.Margin = new Padding(10);
            btndailR.Name = "btndailR";
            btndailR.Size = new Size(105, 52);
            btndailR.TabIndex = 14;
            btndailR.Text = "R";
            btndailR.UseVisualStyleBackColor = true;
            btndailR.Click += btndailR_Click;
            // 
            // btndailStar
            // 
            btndailStar.Dock = DockStyle.Top;
            btndailStar.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndailStar.Location = new Point(0, 156);
            btndailStar.Name = "btndailStar";
            btndailStar.Size = new Size(105, 52);
            btndailStar.TabIndex = 11;
            btndailStar.Text = "*";
            btndailStar.UseVisualStyleBackColor = true;
            btndailStar.Click += btndailStar_Click;
            // 
            // btndail7
            // 
            btndail7.Dock = DockStyle.Top;
            btndail7.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndail7.Location = new Point(0, 104);
            btndail7.Name = "btndail7";
            btndail7.Size = new Size(105, 52);
            btndail7.TabIndex = 8;
            btndail7.Text = "7";
            btndail7.UseVisualStyleBackColor = true;
            btndail7.Click += btndail7_Click;
            // 
            // btndail4
            // 
            btndail4.Dock = DockStyle.Top;
            btndail4.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndail4.Location = new Point(0, 52);
            btndail4.Name = "btndail4";
            btndail4.Size = new Size(105, 52);
            btndail4.TabIndex = 5;
            btndail4.Text = "4";
            btndail4.UseVisualStyleBackColor = true;
            btndail4.Click += btndail4_Click;
            // 
            // btndail1
            // 
            btndail1.Dock = DockStyle.Top;
            btndail1.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndail1.Location = new Point(0, 0);
            btndail1.Name = "btndail1";
            btndail1.Size = new Size(105, 52);
            btndail1.TabIndex = 2;
            btndail1.Text = "1";
            btndail1.UseVisualStyleBackColor = true;
            btndail1.Click += btndail1_Click;
            // 
            // panel13
            // 
            panel13.Controls.Add(btndailC);
            panel13.Controls.Add(btndailHash);
            panel13.Controls.Add(btndail9);
            panel13.Controls.Add(btndail6);
            panel13.Controls.Add(btndail3);
            panel13.Dock = DockStyle.Right;
            panel13.Location = new Point(213, 10);
            panel13.Name = "panel13";
            panel13.Size = new Size(97, 315);
            panel13.TabIndex = 2;
            // 
            // btndailC
            // 
            btndailC.Dock = DockStyle.Top;
            btndailC.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndailC.Location = new Point(0, 208);
            btndailC.Name = "btndailC";
            btndailC.Size = new Size(97, 52);
            btndailC.TabIndex = 16;
            btndailC.Text = "C";
            btndailC.UseVisualStyleBackColor = true;
            btndailC.Click += btndailC_Click;
            // 
            // btndailHash
            // 
            btndailHash.Dock = DockStyle.Top;
            btndailHash.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndailHash.Location = new Point(0, 156);
            btndailHash.Name = "btndailHash";
            btndailHash.Size = new Size(97, 52);
            btndailHash.TabIndex = 13;
            btndailHash.Text = "#";
            btndailHash.UseVisualStyleBackColor = true;
            btndailHash.Click += btndailHash_Click;
            // 
            // btndail9
            // 
            btndail9.Dock = DockStyle.Top;
            btndail9.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndail9.Location = new Point(0, 104);
            btndail9.Name = "btndail9";
            btndail9.Size = new Size(97, 52);
            btndail9.TabIndex = 10;
            btndail9.Text = "9";
            btndail9.UseVisualStyleBackColor = true;
            btndail9.Click += btndail9_Click;
            // 
            // btndail6
            // 
            btndail6.Dock = DockStyle.Top;
            btndail6.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndail6.Location = new Point(0, 52);
            btndail6.Name = "btndail6";
            btndail6.Size = new Size(97, 52);
            btndail6.TabIndex = 7;
            btndail6.Text = "6";
            btndail6.UseVisualStyleBackColor = true;
            btndail6.Click += btndail6_Click;
            // 
            // btndail3
            // 
            btndail3.Dock = DockStyle.Top;
            btndail3.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btndail3.Location = new Point(0, 0);
            btndail3.Name = "btndail3";
            btndail3.Size = new Size(97, 52);
            btndail3.TabIndex = 4;
            btndail3.Text = "3";
            btndail3.UseVisualStyleBackColor = true;
            btndail3.Click += btndail3_Click;
            // 
            // buttonColumn1
            // 
            buttonColumn1.Location = new Point(0, 0);
            buttonColumn1.Name = "buttonColumn1";
            buttonColumn1.Size = new Size(75, 23);
            buttonColumn1.TabIndex = 0;
            // 
            // buttonColumn2
            // 
            buttonColumn2.Location = new Point(0, 0);
            buttonColumn2.Name = "buttonColumn2";
            buttonColumn2.Size = new Size(75, 23);
            buttonColumn2.TabIndex = 0;
            // 
            // comboBox
            // 
            comboBox.Location = new Point(0, 0);
            comboBox.Name = "comboBox";
            comboBox.Size = new Size(121, 21);
            comboBox.TabIndex = 0;
            // 
            // panel9
            // 
            panel9.Controls.Add(contactspanal);
            panel9.Controls.Add(dsspanal);
            panel9.Controls.Add(panel11);
            panel9.Dock = DockStyle.Fill;
            panel9.Location = new Point(0, 60);
            panel9.Name = "panel9";
            panel9.Size = new Size(604, 545);
            panel9.TabIndex = 9;
            // 
            // contactspanal
            // 
            contactspanal.Controls.Add(panel8);
            contactspanal.Controls.Add(contactTopPanel);
            contactspanal.Dock = DockStyle.Fill;
            contactspanal.Location = new Point(0, 43);
            contactspanal.Name = "contactspanal";
            contactspanal.Size = new Size(604, 502);
            contactspanal.TabIndex = 7;
            contactspanal.Paint += contactspanal_Paint_1;
            // 
            // panel8
            // 
            panel8.Dock = DockStyle.Fill;
            panel8.ForeColor = Color.FromArgb(64, 64, 64);
            panel8.Location = new Point(0, 37);
            panel8.Margin = new Padding(2);
            panel8.Name = "panel8";
            panel8.Size = new Size(604, 465);
            panel8.TabIndex = 1;
            panel8.Paint += panel8_Paint;
            // 
            // contactTopPanel
            // 
            contactTopPanel.BackColor = Color.Silver;
            contactTopPanel.BorderStyle = BorderStyle.FixedSingle;
            contactTopPanel.Controls.Add(btnCross);
            contactTopPanel.Controls.Add(btnRefresh);
            contactTopPanel.Controls.Add(textBox2);
            contactTopPanel.Controls.Add(btnSearch);
            contactTopPanel.Dock = DockStyle.Top;
            contactTopPanel.Location = new Point(0, 0);
            contactTopPanel.Name = "contactTopPanel";
            contactTopPanel.Size = new Size(604, 37);
            contactTopPanel.TabIndex = 0;
            // 
            // btnCross
            // 
            btnCross.Dock = DockStyle.Right;
            btnCross.FlatStyle = FlatStyle.Flat;
            btnCross.ForeColor = Color.Silver;
            btnCross.Image = Properties.Resources.icons8_cross_20;
            btnCross.Location = new Point(564, 0);
            btnCross.Name = "btnCross";
            btnCross.Size = new Size(38, 35);
            btnCross.TabIndex = 3;
            btnCross.UseVisualStyleBackColor = true;
            btnCross.Click += btnCross_Click;
            // 
            // btnRefresh
            // 
            btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRefresh.FlatStyle = FlatStyle.Flat;
            btnRefresh.ForeColor = Color.Silver;
            btnRefresh.Image = Properties.Resources.icons8_refresh_20;
            btnRefresh.Location = new Point(567, 6);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(37, 28);
            btnRefresh.TabIndex = 2;
            btnRefresh.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            textBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox2.Location = new Point(69, 6);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(488, 20);
            textBox2.TabIndex = 1;
            textBox2.TextChanged += textBox2_TextChanged;
            // 
            // btnSearch
            // 
            btnSearch.Dock = DockStyle.Left;
            btnSearch.FlatStyle = FlatStyle.Flat;
            btnSearch.ForeColor = Color.Silver;
            btnSearch.Image = Properties.Resources.icons8_search_20__1_;
            btnSearch.Location = new Point(0, 0);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(52, 35);
            btnSearch.TabIndex = 0;
            btnSearch.UseVisualStyleBackColor = true;
            // 
            // dsspanal
            // 
            dsspanal.Controls.Add(userActivityPanel);
            dsspanal.Dock = DockStyle.Fill;
            dsspanal.ForeColor = SystemColors.ControlDark;
            dsspanal.Location = new Point(0, 43);
            dsspanal.Name = "dsspanal";
            dsspanal.Padding = new Padding(22, 24, 22, 24);
            dsspanal.Size = new Size(604, 502);
            dsspanal.TabIndex = 6;
            dsspanal.Paint += panel1_Paint;
            // 
            // userActivityPanel
            // 
            userActivityPanel.Controls.Add(label3);
            userActivityPanel.Controls.Add(listBox1);
            userActivityPanel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            userActivityPanel.Location = new Point(3, 198);
            userActivityPanel.Name = "userActivityPanel";
            userActivityPanel.Size = new Size(429, 264);
            userActivityPanel.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.White;
            label3.Location = new Point(9, 9);
            label3.Name = "label3";
            label3.Size = new Size(94, 16);
            label3.TabIndex = 1;
            label3.Text = "User Activity";
            // 
            // listBox1
            // 
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 16;
            listBox1.Location = new Point(3, 44);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(423, 212);
            listBox1.TabIndex = 0;
            // 
            // panel11
            // 
            panel11.BackColor = Color.Silver;
            panel11.BorderStyle = BorderStyle.FixedSingle;
            panel11.Controls.Add(userActivity);
            panel11.Controls.Add(Contactsall);
            panel11.Controls.Add(btnDSS);
            panel11.Controls.Add(button2);
            panel11.Dock = DockStyle.Top;
            panel11.Location = new Point(0, 0);
            panel11.Name = "panel11";
            panel11.Size = new Size(604, 43);
            panel11.TabIndex = 5;
            // 
            // userActivity
            // 
            userActivity.Dock = DockStyle.Left;
            userActivity.FlatStyle = FlatStyle.Flat;
            userActivity.Location = new Point(176, 0);
            userActivity.Name = "userActivity";
            userActivity.Size = new Size(59, 41);
            userActivity.TabIndex = 12;
            userActivity.Text = "User Activity";
            userActivity.UseVisualStyleBackColor = true;
            userActivity.Click += userActivity_Click;
            // 
            // Contactsall
            // 
            Contactsall.Dock = DockStyle.Left;
            Contactsall.FlatStyle = FlatStyle.Flat;
            Contactsall.Location = new Point(117, 0);
            Contactsall.Name = "Contactsall";
            Contactsall.Size = new Size(59, 41);
            Contactsall.TabIndex = 11;
            Contactsall.Text = "Contacts";
            Contactsall.UseVisualStyleBackColor = true;
            Contactsall.Click += Contactsall_Click;
            // 
            // btnDSS
            // 
            btnDSS.Dock = DockStyle.Left;
            btnDSS.FlatStyle = FlatStyle.Flat;
            btnDSS.Location = new Point(58, 0);
            btnDSS.Name = "btnDSS";
            btnDSS.Size = new Size(59, 41);
            btnDSS.TabIndex = 9;
            btnDSS.Text = "DSS";
            btnDSS.UseVisualStyleBackColor = true;
            btnDSS.Click += btnDSS_Click;
            // 
            // button2
            // 
            button2.BackColor = Color.Silver;
            button2.BackgroundImageLayout = ImageLayout.None;
            button2.Dock = DockStyle.Left;
            button2.FlatStyle = FlatStyle.Flat;
            button2.Image = Properties.Resources.icons8_about_20;
            button2.Location = new Point(0, 0);
            button2.Margin = new Padding(0);
            button2.Name = "button2";
            button2.Size = new Size(58, 41);
            button2.TabIndex = 8;
            button2.UseVisualStyleBackColor = false;
            button2.Click += button2_Click;
            // 
            // panel18
            // 
            panel18.Location = new Point(0, 0);
            panel18.Name = "panel18";
            panel18.Size = new Size(200, 100);
            panel18.TabIndex = 0;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 5000;
            timer1.Tick += timer1_Tick;
            // 
            // panel19
            // 
            panel19.Dock = DockStyle.Left;
            panel19.Location = new Point(10, 5);
            panel19.Name = "panel19";
            panel19.Size = new Size(56, 37);
            panel19.TabIndex = 12;
            // 
            // textBox1
            // 
            textBox1.BackColor = Color.Silver;
            textBox1.BorderStyle = BorderStyle.None;
            textBox1.Dock = DockStyle.Fill;
            textBox1.Font = new Font("Nirmala UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBox1.Location = new Point(210, 5);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(171, 36);
            textBox1.TabIndex = 13;
            textBox1.TabStop = false;
            textBox1.Click += textBox1_Click;
            textBox1.TextChanged += textBox1_TextChanged;
            // 
            // DashBoard
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(1024, 605);
            Controls.Add(panel9);
            Controls.Add(panel2);
            Controls.Add(TopPanel);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimizeBox = false;
            Name = "DashBoard";
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            Load += DashBoard_Load;
            FormClosing += DashBoard_FormClosing;
            TopPanel.ResumeLayout(false);
            TopPanel.PerformLayout();
            panel17.ResumeLayout(false);
            panel17.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            Dailer.ResumeLayout(false);
            panel16.ResumeLayout(false);
            panel15.ResumeLayout(false);
            panel15.PerformLayout();
            panel14.ResumeLayout(false);
            panel12.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel13.ResumeLayout(false);
            panel9.ResumeLayout(false);
            contactspanal.ResumeLayout(false);
            contactTopPanel.ResumeLayout(false);
            contactTopPanel.PerformLayout();
            dsspanal.ResumeLayout(false);
            userActivityPanel.ResumeLayout(false);
            userActivityPanel.PerformLayout();
            panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
