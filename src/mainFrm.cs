/*
 * Main window of a bulk messaging tool. It collects phone numbers and names into lstPhoneNumbers,
 * loads settings, blocked numbers, message template titles and column-based fields at startup, and
 * asks for confirmation before closing. Form1_Load calls initialProcesses, which runs
 * loadInitialValues, loadSMSTemplate and loadCustomFields in that order. The first two swallow
 * their own errors; a throw in loadCustomFields skips the registration check after it. Number
 * entry goes through AddNumber, which keeps only the digits of the typed text. Handlers that
 * change the list first check the shared GlobalVariables.IsBusy flag, and RemoveDuplicate holds
 * that flag while it runs.
 */
namespace BulkSMSSender
{
    using Excel_Import;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Management;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    public partial class mainFrm : Form
    {
        private GetSheets gsl = new GetSheets();
        private GetSheets gsv = new GetSheets();
        private loginForm frmLogIn;
        private List<string> idDevice;
        private Point PanelMouseDownLocation;
        private Thread t1 = null;
        private Thread sendsms = null;
        public int msgpriority = 0;
        public bool setvalue = false;
        public bool stoploading = false;
        private int[] charray = new int[2];
        private int vh = 0;
        private int latestVersionModem = 0;

        public bool fmsg = false;

        public string prevkey = "";
        public string errorTrace = "";

        /// <summary>
        /// Filled by loadCustomFields: each lstPhoneNumbers column header except the first becomes
        /// a key mapped to 0. Keys must be unique.
        /// </summary>
        private Dictionary<string, int> vars = new Dictionary<string, int>();
        /// <summary>
        /// Set once the user confirms closing. A later FormClosing, such as one raised while
        /// Application.Exit closes the forms, then returns at once instead of asking again.
        /// </summary>
        private bool closeInitiated = false;

        private Int32 countSet = 0;

        private List<FinalList> finalList = new List<FinalList>();

        private bool autoClearList = true;
        private Int32 stind = 0;
        private string old_prefix = "";
        private string new_prefix = "";
        // Log file
        private string LogFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Printing.log";
        private ListViewItem.ListViewSubItem lvisub = null;
        private bool runOnlyOnce = true;
        private string source = "";

        private IContainer components = null;

        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private TextBox txtNumber;
        public ListView lstPhoneNumbers;
        private ColumnHeader columnHeader1;
        private CheckBox checkBox2;
        private Button btnRemoveAllNumbers;
        private Button btnRemoveSelectedNumber;
        private GroupBox groupBox13;
        private Button btnStopNumber;
        private Label label6;
        private PictureBox pictureBox1;
        private Label lblNumberCount;
        private Label label5;
        private RadioButton radiobtnFlashSMS;
        private RadioButton radionbtnSimpleSMS;
        private GroupBox groupBox15;
        private ComboBox cmbFieldName;
        private Label label8;
        private Button btnLoadValueFromFile;
        private GroupBox groupBox16;
        private Button btnAddField;
        private TextBox txtFieldname;
        private Button btnCustomFeildDone;
        private Button btnShowField;
        private Button btnInsertValueInField;
        private TextBox txtFieldValue;
        private Label label10;
        private Button btnDeleteField;
        private Button btnSendSMS;
        internal Panel panel5;
        internal Panel panel4;
        internal Panel panel2;
        internal Panel parentPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private SplitContainer splitContainer1;
        internal Panel panel6;
        internal Label label12;
        internal Panel panel7;
        internal Panel panel8;
        internal Panel panel9;
        internal Panel panel10;
        internal Panel panel16;
        internal Label label13;
        internal Panel panel17;
        internal Panel panel18;
        internal Panel panel19;
        internal Panel panel20;
        internal Panel panel26;
        internal Label label14;
        internal Panel panel27;
        internal Panel panel30;
        internal Panel panel31;
        internal Panel panel32;
        internal Panel panel33;
        internal Label label15;
        internal Panel panel34;
        internal Panel panel35;
        internal Panel panel38;
        internal Panel panel39;
        private TableLayoutPanel tableLayoutPanel3;
        private SplitContainer groupBox1;
        internal Panel panel12;
        internal Panel panel40;
        internal Panel panel41;
        internal Panel panel42;
        internal Panel panel22;
        internal Panel panel44;
        internal Panel panel45;
        internal Panel panel46;
        internal Panel panel43;
        internal Panel panel48;
        internal Panel panel49;
        internal Panel panel50;
        internal Panel panel47;
        internal Panel panel51;
        internal Panel panel52;
        internal Panel panel53;
        private Button btnShowPrefix;
        private Button btnViewLog;
        private Button btnRemoveDuplicate;
        private TableLayoutPanel tableLayoutPanel4;
        private SplitContainer splitContainer2;
        internal Panel panel55;
        internal Label label19;
        internal Panel panel56;
        internal Panel panel57;
        internal Panel panel58;
        internal Panel panel60;
        internal Panel panel61;
        internal Label label20;
        internal Panel panel62;
        internal Panel panel63;
        internal Panel panel64;
        internal Panel panel65;
        internal Panel groupBox5;
        internal Panel panel67;
        internal Panel panel68;
        internal Panel panel69;
        internal Panel panel70;
        internal Panel panel71;
        internal Panel panel72;
        internal Panel panel73;
        private GroupBox groupBox4;
        private Button btnInsetTemplete;
        private GroupBox groupBox6;
        private Button btnInsertCustomField;
        internal Panel panel75;
        internal Label label9;
        internal Panel panel76;
        internal Panel panel77;
        internal Panel panel78;
        internal Panel panel79;
        private PictureBox pictureBox3;
        internal Panel panel80;
        internal Panel panel82;
        internal Panel panel83;
        internal Panel panel84;
        private TableLayoutPanel tableStep1Left;
        internal Panel panel25;
        internal Panel panel24;
        internal Panel panel23;
        internal Panel panel21;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel13;
        private ToolTip toolTip1;
        internal Panel panel86;
        internal Label label16;
        internal Panel panel89;
        internal Panel panel90;
        internal Panel panel91;
        internal Panel panel92;
        internal Panel panelFields;
        internal Panel panel94;
        internal Panel panel95;
        internal Panel panel96;
        internal Panel panel97;
        private Button btnCloseFields;
        private Button btnSaveSMS;
        private Button btnApplySMS;
        private TableLayoutPanel tableLayoutPanel15;
        private ColumnHeader PortName;
        private ColumnHeader Model;
        private ColumnHeader Battery;
        private TextBox textBox3;
        private TableLayoutPanel tableLayoutPanel16;
        private Button BtnNumberFromFile;
        private Button btnpersonalizedMessage;
        private ColumnHeader columnHeader2;
        private GroupBox panelPhoneProcess;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TextBox txtName;
        private Label label23;
        private Label label24;
        private Button btnLoadSavedNo;
        private Button btnSaveContact;
        private Button btnStopSMS;
        private PictureBox pictureBox4;
        private Label label38;
        private Label label39;
        private Label label37;
        private Label label35;
        private Label lblfailed;
        private Label lblsent;
        private Label lblsmsinQueue;
        private Label lbltotalsms;
        private Button btnAddNumber;
        private ListBox cmbTemplate;
        private ListBox cmbCustomField;
        private TableLayoutPanel tableLayoutPanel12;
        private TableLayoutPanel tableLayoutPanel17;
        private TableLayoutPanel tableLayoutPanel18;
        private Label lblperc;
        private Label label21;
        private Label lblprocessing;
        private Label label22;
        private Panel groupBoxsendsms;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem addFilesToolStripMenuItem;
        private ToolStripMenuItem addFolderToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem toolToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem viewLogToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem buynow_menu;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem customizeSMSUsingExcelToolStripMenuItem;
        internal Panel panelPrefix;
        internal Panel panel98;
        private Button btnClosePrefix;
        internal Label label11;
        internal Panel panel99;
        internal Panel panel100;
        internal Panel panel101;
        internal Panel panel102;
        private Button btnDonePrefix;
        private GroupBox groupPrefix2;
        private TextBox txtCountry;
        private Label label17;
        private Label label25;
        private Button btnDeletePrefix;
        private Button btnEditPrefix;
        private Button btnAddNewPrfix;
        private GroupBox groupPrefix1;
        private Label label34;
        private ComboBox cmbPrefix;
        private Label label27;
        private Label label26;
        private Label lblCountry;
        internal Panel panel93;
        internal Panel panel103;
        internal Panel panel104;
        internal Panel panel105;
        internal Panel SavePanel;
        internal Panel panel74;
        private Button button24;
        internal Label label32;
        internal Panel panel106;
        internal Panel panel116;
        internal Panel panel117;
        internal Panel panel118;
        private GroupBox groupBox10;
        private ListBox checkedListBox1;
        private Button button25;
        internal Panel panel119;
        internal Panel panel120;
        internal Panel panel121;
        internal Panel panel122;
        internal Panel EditSMS;
        private TextBox textBox10;
        private Label label33;
        private TextBox txtMobileNumber;
        private Label label30;
        private RichTextBox txtEditSMS;
        private Button button22;
        private Label label28;
        internal Panel panel107;
        private Button button23;
        internal Label label29;
        internal Panel panel108;
        internal Panel panel109;
        internal Panel panel110;
        internal Panel panel111;
        internal Panel panel112;
        internal Panel panel113;
        internal Panel panel114;
        internal Panel panel115;
        private TextBox txtPrefix;
        private Label lbl_stopped;
        internal Panel panel11;
        private Button btnConnectPhones;
        internal Panel panel13;
        internal Panel panel14;
        internal Panel panel15;
        private Button btnFilter;
        private ContextMenuStrip contextMenuStrip1;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem blockNumbersToolStripMenuItem;
        private ToolStripMenuItem remSelCM;
        internal Panel panel1;
        private Label label1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private TableLayoutPanel tableLayoutPanel11;
        private Label lblVariant;
        internal RichTextBox rtfErrorTraceLog;
        private ToolStripMenuItem viewResultToolStripMenuItem;
        private ToolStripMenuItem checkUpdateToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem sdsToolStripMenuItem;
        private Panel panelUpdate;
        private Label label3;
        private Label label4;
        private Button button1;
        private GroupBox groupBox7;
        private Button btnAddDevice;
        private Label label7;
        private TextBox textBox2;
        private Label label18;
        private TextBox textBox1;
        private ColumnHeader columnHeader3;
        private Button button2;
        private Button button3;
        private ToolStripMenuItem editSMSTemplatesToolStripMenuItem;
        private Button button4;
        private Label label36;
        private CheckBox chkSignatureAdd;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private System.Windows.Forms.Timer timer1;
        private Button button6;
        private TableLayoutPanel tableLayoutPanel19;
        private Button button7;
        private TextBox txtSMSLimit;
        private CheckBox checkBox1;
        private Label label40;
        private ColumnHeader columnHeader6;
        private PictureBox pictureBox2;
        private ToolTip toolTip2;
        private PictureBox pictureBox5;
        internal ListView lstPhoneListMain;
        internal Panel panel29;
        private CheckedListBox chkDeviceList;
        private Label label41;
        private Button button5;
        internal Panel panel36;
        private Button button8;
        internal Label label43;
        internal Panel panel37;
        internal Panel panel54;
        internal Panel panel59;
        internal Panel panel66;
        internal Panel panel81;
        internal Panel panel85;
        internal Panel panel87;
        internal Panel panel88;
        private Label label2;
        private ProgressBar pbProcess;
        internal Panel panel3;
        internal Panel panel123;
        internal Panel panel124;
        internal Panel panel125;
        private TextBox txtSMSText;
        private TableLayoutPanel tableLayoutPanel20;
        private Label lblEncoding;
        private Panel panel126;
        private Label lblMaxChars;
        private Label lblSMSChars;
        private Label lblSMSCount;
        private CheckBox chkAutoClear;

        public mainFrm()
        {
            // Creates the controls declared above. Every handler in this class depends on them, so
            // nothing may touch a control before this call.
            this.InitializeComponent();
        }

        /// <summary>
        /// Asks the user before the window closes. Yes leaves the application through
        /// Application.Exit or Environment.Exit; No or any exception cancels the close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close the user has already confirmed goes through without showing the question
            // again.
            if (this.closeInitiated)
            {
                return;
            }
            try
            {
                // Read before asking: under Mono the message box's own modal loop leaves
                // MessageLoop false when it ends, though this thread's loop still runs.
                bool messageLoop = Application.MessageLoop;
                if (MessageBox.Show("Do you want to close this application?", "Closing Bulk SMS Sender", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // With a running message loop, Application.Exit closes the forms and ends the
                    // loop normally. closeInitiated is set first so the FormClosing events this
                    // raises pass straight through.
                    if (messageLoop)
                    {
                        closeInitiated = true;
                        Application.Exit();
                    }
                    else
                    {
                        // Without a message loop, the process ends immediately with exit code 1.
                        // No further FormClosing handlers or finally blocks on other threads run.
                        Environment.Exit(1);
                    }
                }
                else
                {
                    // Choosing No keeps the form open.
                    e.Cancel = true;
                }
                return;
            }
            catch
            {
                // If showing the question or exiting throws, the form stays open rather than
                // closing in an unknown state.
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Copies stored settings from the key returned by GlobalRegistry.OpenRegistry into static
        /// fields. Missing values fall back to defaults: autoDetect true, delaySMScheck true,
        /// delayinSMS 10, delayinTIME 1, defaultCode "India". It also merges the blocked numbers
        /// into GlobalVariables.BlockedNumbers and reads the user's email. Any exception ends the
        /// reads early, and the values already copied are kept.
        /// </summary>
        private void loadInitialValues()
        {
            RegistryKey key = null;
            RegistryKey blockedKey = null;
            RegistryKey userInfoKey=null;

            try
            {

                key = GlobalRegistry.OpenRegistry();
                if (key != null)
                {
                    // Convert.ToBoolean accepts a stored bool or a string such as "True". Text it
                    // cannot parse throws, and every read below it is skipped.
                    GlobalVariables.AutoDetect = Convert.ToBoolean(key.GetValue("autoDetect", true));
                    GlobalVariables.DelaySMsCheck = Convert.ToBoolean(key.GetValue("delaySMScheck", true));
                    GatewayClass.delayinsms = Convert.ToInt32(key.GetValue("delayinSMS", 10));
                    GatewayClass.delayintime = Convert.ToInt32(key.GetValue("delayinTIME", 1));
                    GatewayClass.Countrycode = key.GetValue("defaultCode", "India").ToString();
                    // On a first run the subkey does not exist yet, so it is created and no
                    // blocked numbers are read.
                    blockedKey = key.OpenSubKey("blockednumbers");
                    if (blockedKey == null)
                    {
                        blockedKey = key.CreateSubKey("blockednumbers");
                    }
                    else
                    {
                        string[] valueNames = blockedKey.GetValueNames();
                        string number = "";
                        // The list is created only when absent, so entries already present are
                        // kept and later calls add to them.
                        if (GlobalVariables.BlockedNumbers == null)
                        {
                            GlobalVariables.BlockedNumbers = new List<string>();
                        }
                        foreach (string name in valueNames)
                        {
                            number = blockedKey.GetValue(name, "").ToString();
                            // Values whose data is empty are skipped, so no empty string ends up
                            // in the blocked list.
                            if ((number == null) || (number == ""))
                            {
                                continue;
                            }
                            // The Contains check keeps each number at most once, even if it is
                            // stored under several value names.
                            if (!GlobalVariables.BlockedNumbers.Contains(number))
                            {
                                GlobalVariables.BlockedNumbers.Add(number);
                            }
                        }
                    }

                    // If the "User Info" subkey or its "email" value is missing, the line below
                    // throws on a null reference. The empty catch then leaves
                    // EvaluationClass.email as it was.
                    userInfoKey = key.OpenSubKey("User Info");                    
                    EvaluationClass.email = userInfoKey.GetValue("email").ToString();
                }
            }
            catch
            {
            }
            finally
            {
                // The finally block closes each key that was opened, even after an exception, with
                // the subkeys closed before their parent.
                if (blockedKey != null)
                {
                    blockedKey.Close();
                }
                if (userInfoKey != null)
                {
                    userInfoKey.Close();
                }
                if (key != null)
                {
                    key.Close();
                }
            }
        }

        /// <summary>
        /// Fills cmbTemplate with template titles from smstemplate.log. Blocks in the file are
        /// split by a dashed separator line, and the first line of each block is its title. For
        /// example, the lines "Greeting", "Hello", separator, "Offer", "Sale today" add the titles
        /// "Greeting" and "Offer".
        /// </summary>
        private void loadSMSTemplate()
        {
            try
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\smstemplate.log";
                // Without the file, the method returns before clearing the list box, so any titles
                // already shown stay.
                if (!File.Exists(path))
                {
                    return;
                }
                // Clearing before reading means a second call replaces the titles instead of
                // appending duplicates.
                this.cmbTemplate.Items.Clear();
                string line = "";
                string body = "";
                int titleCount = 0;
                int lineInBlock = 0;
                // The file is opened read-only. The using block disposes the reader and its stream
                // even when reading throws.
                using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read)))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The separator must match the whole line exactly; a line with extra
                        // spaces counts as a title or body line.
                        if (line == "--------------------------------------")
                        {
                            body = "";
                            lineInBlock = 0;
                        }
                        if (line != "--------------------------------------")
                        {
                            // lineInBlock is 0 only for the first line of a block: the first line
                            // of the file, or the line after a separator.
                            if (lineInBlock == 0)
                            {
                                this.cmbTemplate.Items.Add(line);
                                titleCount++;
                            }
                            else
                            {
                                // Lines after the title are joined with no separator, so line
                                // breaks inside a template body are lost.
                                body = body + line;
                            }
                            lineInBlock++;
                        }
                    }
                }
                return;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Turns on double buffering for lstPhoneNumbers, then builds the field pickers from its
        /// column headers. The first column goes to cmbCustomField; every other column goes into
        /// vars and cmbFieldName. For columns Number, Name, Message Preview, cmbCustomField gets
        /// "Number", vars gets Name and Message Preview, and cmbFieldName lists "Name" and "Select
        /// Column" with "Name" selected.
        /// </summary>
        private void loadCustomFields()
        {

            // DoubleBuffered is protected on Control, so it is reached through reflection. If
            // GetProperty finds nothing, the SetValue call below throws a NullReferenceException
            // that is not caught here.
            PropertyInfo doubleBufferPropertyInfo = typeof(System.Windows.Forms.ListView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            doubleBufferPropertyInfo.SetValue(this.lstPhoneNumbers, true, null);

            for (int i = 0; i < this.lstPhoneNumbers.Columns.Count; i++)
            {
                if (i == 0)
                {
                    this.cmbCustomField.Items.Add(this.lstPhoneNumbers.Columns[0].Text);
                    // Setting Text on the list box selects the item with that text, so the first
                    // column starts selected.
                    this.cmbCustomField.Text = this.lstPhoneNumbers.Columns[0].Text;
                }
                if (i != 0)
                {
                    // Dictionary.Add throws on a key it already holds. A repeated header, or a
                    // second call of this method, raises ArgumentException, which
                    // initialProcesses swallows.
                    this.vars.Add(this.lstPhoneNumbers.Columns[i].Text, 0);
                    if (this.lstPhoneNumbers.Columns[i].Text == "Message Preview")
                    {
                        // The "Message Preview" column appears as the placeholder "Select Column"
                        // and never becomes the selected text.
                        this.cmbFieldName.Items.Add("Select Column");
                    }
                    else
                    {
                        this.cmbFieldName.Items.Add(this.lstPhoneNumbers.Columns[i].Text);
                        // Each pass overwrites the selection, so the last header that is not the
                        // preview column ends up selected.
                        this.cmbFieldName.Text = this.lstPhoneNumbers.Columns[i].Text;
                    }
                }
            }

            // Runs only when the column loop completed without throwing.
            CountryInfoClass.FillCountryByName(ref cmbPrefix);
        }

        /// <summary>
        /// Runs the startup steps in order inside one catch-all, so a failure anywhere is silent.
        /// </summary>
        private void initialProcesses()
        {
            try
            {
                loadInitialValues();
                loadSMSTemplate();
                this.loadCustomFields();
                // Only reached if loadCustomFields did not throw. When unregistered, the menu item
                // reads "Active" and the signature checkbox is hidden.
                if (!GlobalVariables.IsRegistered)
                {
                    buynow_menu.Text = "Active";
                    chkSignatureAdd.Visible = false;
                }
            }
            catch
            {
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.lblVariant.Text = "Unlimited Phone Support - v" + Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
            this.initialProcesses();
        }


        /// <summary>
        /// Shows the custom-fields panel on top of the other controls and disables the main layout.
        /// Until btnCloseFields_Click runs, only the panel can be used.
        /// </summary>
        private void btnShowField_Click(object sender, EventArgs e)
        {
            this.panelFields.Show();
            this.panelFields.BringToFront();
            this.tableLayoutPanel1.Enabled = false;
        }

        private void btnCloseFields_Click(object sender, EventArgs e)
        {
            // Re-enables the main layout that btnShowField_Click disabled. The two handlers must
            // stay paired, or the form stays locked.
            this.panelFields.Hide();
            this.tableLayoutPanel1.Enabled = true;
        }

        /// <summary>
        /// Removes later rows whose number text matches an earlier row, keeping the first. Only the
        /// first column is compared, so names are ignored. For example, rows 5551, 5552, 5551 leave
        /// 5551 and 5552. Invoke runs the body on the thread that owns btnAddNumber, so the method
        /// also works from a worker thread.
        /// </summary>
        private void RemoveDuplicate()
        {
            this.btnAddNumber.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    // IsBusy stays set while the message box below is open, so the other handlers
                    // refuse to start during that time.
                    GlobalVariables.IsBusy = true;
                    bool removed = false;
                    // List.Contains scans the whole list, so the work grows with the square of the
                    // row count. The match is exact text, so "0123" and "123" both stay.
                    List<string> seen = new List<string>();
                    // The rows are copied into an ArrayList first. Removing an item from a
                    // collection while enumerating it directly would throw.
                    foreach (ListViewItem item in new System.Collections.ArrayList(lstPhoneNumbers.Items))
                    {
                        if (!seen.Contains(item.Text))
                        {
                            seen.Add(item.Text);
                            continue;
                        }
                        this.lstPhoneNumbers.Items.Remove(item);
                        removed = true;
                    }
                    this.lblNumberCount.Text = this.lstPhoneNumbers.Items.Count.ToString();
                    if (removed)
                    {
                        MessageBox.Show("Duplicate number(s) has been removed", "Bulk SMS Sender", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("No duplicate number found.", "Bulk SMS Sender", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                finally
                {
                    // The finally block clears the busy flag even if removal or the message box
                    // throws, so later actions are not blocked forever.
                    GlobalVariables.IsBusy = false;
                }
            }));
        }

        private void btnRemoveDuplicate_Click(object sender, EventArgs e)
        {
            // IsBusy is checked here on the UI thread; if it is set, nothing is changed and the
            // user is told to wait.
            if (GlobalVariables.IsBusy)
            {
                MessageBox.Show("Process is busy, Please stop all running process.", "Busy / Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                try
                {
                    // The empty catch also swallows exceptions passed back through Invoke, so a
                    // failed removal shows no error.
                    this.RemoveDuplicate();
                }
                catch
                {
                }
            }
        }

        private void txtNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter adds the number just as the Add button does. Exceptions from AddNumber are not
            // caught here, unlike in btnAddNumber_Click.
            if (e.KeyCode == Keys.Return)
            {
                if (GlobalVariables.IsBusy)
                {
                    MessageBox.Show("Process is busy, Please stop all running process.", "Busy / Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                    AddNumber();
            }
        }

        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While busy, every key is rejected. Otherwise only digits and control characters
            // pass, so Backspace and Ctrl+V still work. Pasted text can contain other characters,
            // which GetNumberFrom drops. char.IsDigit also accepts non-ASCII digits, and
            // GetNumberFrom drops those as well.
            if (GlobalVariables.IsBusy || (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Return is the carriage return Enter sends. It is swallowed so Enter neither adds
            // a line nor leaves txtName.
            if (GlobalVariables.IsBusy || (e.KeyChar == (char)Keys.Return))
            {
                // While busy, every key is swallowed as well, so the name cannot be edited during
                // a run.
                e.Handled = true;
                txtName.Focus();
            }
        }

        private void btnAddNumber_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.IsBusy)
            {
                MessageBox.Show("Process is busy, Please stop all running process.", "Busy / Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                try
                {
                    // Any exception from AddNumber is swallowed, and the text boxes keep what the
                    // user typed.
                    this.AddNumber();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Adds one row of number and name from the text boxes. Only the digits of the number are
        /// kept: "+1 (555) 010" becomes "1555010". Input without any digits is rejected with a
        /// message. Length is not checked, and duplicates are allowed; RemoveDuplicate deals with
        /// them later.
        /// </summary>
        private void AddNumber()
        {
            string number = this.GetNumberFrom(this.txtNumber.Text);
            if (number == "")
            {
                MessageBox.Show("Please enter a valid mobile number.", "Bulk SMS Sender", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtNumber.Focus();
                return;
            }
            // The row is the number in the first column and the name in the second; the name may
            // be empty.
            this.lstPhoneNumbers.Items.Add(new ListViewItem(new string[] { number, this.txtName.Text }));
            this.lblNumberCount.Text = this.lstPhoneNumbers.Items.Count.ToString();
            // Clearing and refocusing only after a successful add leaves invalid input in place
            // for correction.
            this.txtNumber.Clear();
            this.txtName.Clear();
            this.txtNumber.Focus();
        }

        /// <summary>
        /// Joins every run of ASCII digits in the string, in order: "abc 12-34" becomes "1234".
        /// Null input or input without digits gives "", which AddNumber treats as invalid.
        /// </summary>
        private string GetNumberFrom(string str)
        {
            string text = "";
            if (str != null)
            {
                foreach (Match match in Regex.Matches(str, "[0-9]+"))
                {
                    text = text + match.Value;
                }
            }
            return text;
        }
    }
}
