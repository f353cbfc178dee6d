/*
 * Lets the user choose which notification items are shown, in what order, and whether the
 * notification closes itself after a set number of seconds. The caller sets the store and the
 * Notification* properties, calls SetControls to load captions from the store and fill the checked
 * list, and then shows the form. The Load handler copies the auto-closing settings into their
 * controls. While the form is open, the up, down and reset buttons rearrange rows, and selection
 * changes enable each arrow button only where a move is possible. On OK the list is read back in
 * display order, and each row's check state and 1-based position are written into the matching
 * fields that the properties expose.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace OptionDialog
{
    public partial class CustomizeNotificationDialogForm : DialogForm
    {
        /// <summary>
        /// Show flags, one per list row, paired by name with the row texts and order fields below.
        /// They are read when the list is built and are rewritten only by the OK handler.
        /// </summary>
        private bool _blnNotificationPriorityLevel;
        private bool _blnNotificationFileName;
        private bool _blnNotificationAuthorID;
        private bool _blnNotificationWorkTypeID;
        private bool _blnNotificationOptionItem;
        private bool _blnNotificationAutoClosingEnable;
        /// <summary>
        /// Kept as decimal so it can be assigned directly to and from the NumericUpDown value. The
        /// NotificationClosingTime property converts it to and from uint.
        /// </summary>
        private decimal _dcmlNotificationClosingTime;
        /// <summary>
        /// Source of every caption and row text. GetStrings reads from it without a null check, so
        /// it must be set before SetControls runs.
        /// </summary>
        private GlossaryLibrary.api _objVelvodorKeepDataDl;

        private bool _blnNotificationFolder;
        private bool _blnNotificationReceived;
        private bool _blnNotificationSender;
        private bool _blnNotificationOptionItem2;
        private bool _blnNotificationOptionItem3;
        private bool _blnNotificationOptionItem4;
        private bool _blnNotificationOptionItem5;
        private bool _blnNotificationOptionItem6;
        private bool _blnNotificationOptionItem7;
        private bool _blnNotificationOptionItem8;
        private bool _blnNotificationOptionItem9;
        private bool _blnNotificationOptionItem10;

        /// <summary>
        /// 1-based row positions. SetListItem sorts the rows by these when the list is built, and
        /// the OK handler overwrites them with each row's final index plus one.
        /// </summary>
        private uint _uiNotificationPriorityLevel;
        private uint _uiNotificationFileName;
        private uint _uiNotificationAuthorID;
        private uint _uiNotificationWorkTypeID;
        private uint _uiNotificationOptionItem;

        private uint _uiNotificationFolder;
        private uint _uiNotificationReceived;
        private uint _uiNotificationSender;
        private uint _uiNotificationOptionItem2;
        private uint _uiNotificationOptionItem3;
        private uint _uiNotificationOptionItem4;
        private uint _uiNotificationOptionItem5;
        private uint _uiNotificationOptionItem6;
        private uint _uiNotificationOptionItem7;
        private uint _uiNotificationOptionItem8;
        private uint _uiNotificationOptionItem9;
        private uint _uiNotificationOptionItem10;

        /// <summary>
        /// These properties are plain pass-throughs. The caller writes the current settings before
        /// SetControls and reads them back after the dialog returns OK.
        /// </summary>
        public bool NotificationPriorityLevel
        {
            get { return _blnNotificationPriorityLevel; }
            set { _blnNotificationPriorityLevel = value; }
        }

        public bool NotificationFileName
        {
            get { return _blnNotificationFileName; }
            set { _blnNotificationFileName = value; }
        }

        public bool NotificationAuthorID
        {
            get { return _blnNotificationAuthorID; }
            set { _blnNotificationAuthorID = value; }
        }

        public bool NotificationWorkTypeID
        {
            get { return _blnNotificationWorkTypeID; }
            set { _blnNotificationWorkTypeID = value; }
        }

        public bool NotificationOptionItem
        {
            get { return _blnNotificationOptionItem; }
            set { _blnNotificationOptionItem = value; }
        }

        public bool NotificationAutoClosingEnable
        {
            get { return _blnNotificationAutoClosingEnable; }
            set { _blnNotificationAutoClosingEnable = value; }
        }


        /// <summary>
        /// The getter truncates the decimal towards zero. The spinner sets no decimal places, so
        /// any value it produces is a whole number. A value set here outside 3 to 30 is clamped
        /// only when the form loads.
        /// </summary>
        public uint NotificationClosingTime
        {
            get { return (uint)_dcmlNotificationClosingTime; }
            set { _dcmlNotificationClosingTime = value; }
        }

        /// <summary>
        /// Has to be assigned before SetControls, because GetStrings dereferences it for every
        /// caption.
        /// </summary>
        public GlossaryLibrary.api VelvodorKeepDataDl
        {
            get { return _objVelvodorKeepDataDl; }
            set { _objVelvodorKeepDataDl = value; }
        }

        public bool NotificationFolder
        {
            get { return _blnNotificationFolder; }
            set { _blnNotificationFolder = value; }
        }

        public bool NotificationReceived
        {
            get { return _blnNotificationReceived; }
            set { _blnNotificationReceived = value; }
        }

        public bool NotificationSender
        {
            get { return _blnNotificationSender; }
            set { _blnNotificationSender = value; }
        }

        public bool NotificationOptionItem2
        {
            get { return _blnNotificationOptionItem2; }
            set { _blnNotificationOptionItem2 = value; }
        }

        public bool NotificationOptionItem3
        {
            get { return _blnNotificationOptionItem3; }
            set { _blnNotificationOptionItem3 = value; }
        }

        public bool NotificationOptionItem4
        {
            get { return _blnNotificationOptionItem4; }
            set { _blnNotificationOptionItem4 = value; }
        }

        public bool NotificationOptionItem5
        {
            get { return _blnNotificationOptionItem5; }
            set { _blnNotificationOptionItem5 = value; }
        }

        public bool NotificationOptionItem6
        {
            get { return _blnNotificationOptionItem6; }
            set { _blnNotificationOptionItem6 = value; }
        }

        public bool NotificationOptionItem7
        {
            get { return _blnNotificationOptionItem7; }
            set { _blnNotificationOptionItem7 = value; }
        }

        public bool NotificationOptionItem8
        {
            get { return _blnNotificationOptionItem8; }
            set { _blnNotificationOptionItem8 = value; }
        }

        public bool NotificationOptionItem9
        {
            get { return _blnNotificationOptionItem9; }
            set { _blnNotificationOptionItem9 = value; }
        }

        public bool NotificationOptionItem10
        {
            get { return _blnNotificationOptionItem10; }
            set { _blnNotificationOptionItem10 = value; }
        }

        /// <summary>
        /// The order properties match the flags above by name. Equal orders are allowed, and
        /// SetListItem places tied rows in the fixed sequence in which SetControls adds them.
        /// </summary>
        public uint NotificationPriorityLevelOrder
        {
            get { return _uiNotificationPriorityLevel; }
            set { _uiNotificationPriorityLevel = value; }
        }

        public uint NotificationFileNameOrder
        {
            get { return _uiNotificationFileName; }
            set { _uiNotificationFileName = value; }
        }

        public uint NotificationAuthorIDOrder
        {
            get { return _uiNotificationAuthorID; }
            set { _uiNotificationAuthorID = value; }
        }

        public uint NotificationWorkTypeIDOrder
        {
            get { return _uiNotificationWorkTypeID; }
            set { _uiNotificationWorkTypeID = value; }
        }

        public uint NotificationFolderOrder
        {
            get { return _uiNotificationFolder; }
            set { _uiNotificationFolder = value; }
        }

        public uint NotificationReceivedOrder
        {
            get { return _uiNotificationReceived; }
            set { _uiNotificationReceived = value; }
        }

        public uint NotificationSenderOrder
        {
            get { return _uiNotificationSender; }
            set { _uiNotificationSender = value; }
        }

        public uint NotificationOptionItemOrder
        {
            get { return _uiNotificationOptionItem; }
            set { _uiNotificationOptionItem = value; }
        }

        public uint NotificationOptionItem2Order
        {
            get { return _uiNotificationOptionItem2; }
            set { _uiNotificationOptionItem2 = value; }
        }

        public uint NotificationOptionItem3Order
        {
            get { return _uiNotificationOptionItem3; }
            set { _uiNotificationOptionItem3 = value; }
        }

        public uint NotificationOptionItem4Order
        {
            get { return _uiNotificationOptionItem4; }
            set { _uiNotificationOptionItem4 = value; }
        }

        public uint NotificationOptionItem5Order
        {
            get { return _uiNotificationOptionItem5; }
            set { _uiNotificationOptionItem5 = value; }
        }

        public uint NotificationOptionItem6Order
        {
            get { return _uiNotificationOptionItem6; }
            set { _uiNotificationOptionItem6 = value; }
        }

        public uint NotificationOptionItem7Order
        {
            get { return _uiNotificationOptionItem7; }
            set { _uiNotificationOptionItem7 = value; }
        }

        public uint NotificationOptionItem8Order
        {
            get { return _uiNotificationOptionItem8; }
            set { _uiNotificationOptionItem8 = value; }
        }

        public uint NotificationOptionItem9Order
        {
            get { return _uiNotificationOptionItem9; }
            set { _uiNotificationOptionItem9 = value; }
        }

        public uint NotificationOptionItem10Order
        {
            get { return _uiNotificationOptionItem10; }
            set { _uiNotificationOptionItem10 = value; }
        }

        /// <summary>
        /// Caption and row texts, filled by GetStrings. The row texts also identify rows: the OK
        /// and ItemCheck handlers find a row by comparing its display text with these fields.
        /// </summary>
        private string _strTxtTitle = "";
        private string _strTxtgrpDisplayItems = "";
        private string _strTxtlblDisplayItems = "";
        private string _strTxtlstPriorityLevel = "";
        private string _strTxtlstFileName = "";
        private string _strTxtlstAuthorID = "";
        private string _strTxtlstWorkTypeID = "";
        private string _strTxtlstOptionItem = "";
        private string _strTxtgrpAutomaticClosing = "";
        private string _strTxtchkAutoClosingEnable = "";
        private string _strTxtlblAutomaticClosing = "";
        private string _strTxtlblSecond = "";
        private string _strTxtbtnOK = "";
        private string _strTxtbtnCancel = "";

        private string _strTxtlstFolder = "";
        private string _strTxtlstReceived = "";
        private string _strTxtlstSender = "";
        private string _strTxtlstOptionItem2 = "";
        private string _strTxtlstOptionItem3 = "";
        private string _strTxtlstOptionItem4 = "";
        private string _strTxtlstOptionItem5 = "";
        private string _strTxtlstOptionItem6 = "";
        private string _strTxtlstOptionItem7 = "";
        private string _strTxtlstOptionItem8 = "";
        private string _strTxtlstOptionItem9 = "";
        private string _strTxtlstOptionItem10 = "";

        // Up/Down buttons
        private string _strTxtbtnUp = "";
        private string _strTxtbtnDown = "";
        // Reset button
        private string _strTxtbtnReset = "";

        private string _strTxtbtnPreview = "";


        /// <summary>
        /// Only builds the controls. Captions, button texts and list rows stay blank until
        /// SetControls runs.
        /// </summary>
        public CustomizeNotificationDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after VelvodorKeepDataDl and the Notification* properties are set and
        /// before the form is shown. GetStrings dereferences the store, and the list is built from
        /// the field values as they stand at that moment.
        /// </summary>
        public void SetControls()
        {

            // The strings are fetched first because every caption below and every SetListItem call
            // reads them.
            GetStrings();

            this.Text = _strTxtTitle;
            grpDisplayItems.Text = _strTxtgrpDisplayItems;
            lblDisplayItems.Text = _strTxtlblDisplayItems;
            grpAutoClosing.Text = _strTxtgrpAutomaticClosing;
            chkAutoClosingEnable.Text = _strTxtchkAutoClosingEnable;
            lblAutoClosing.Text = _strTxtlblAutomaticClosing;
            lblSecond.Text = _strTxtlblSecond;
            btnOK.Text = _strTxtbtnOK;
            btnCancel.Text = _strTxtbtnCancel;

            btnUp.Text = _strTxtbtnUp;
            btnDown.Text = _strTxtbtnDown;
            btnReset.Text = _strTxtbtnReset;

            btnPreview.Text = _strTxtbtnPreview;

            // Rows are added in this fixed sequence and each one is slotted by its saved order;
            // rows with the same order keep this sequence.
            SetListItem(_strTxtlstPriorityLevel, _blnNotificationPriorityLevel, _uiNotificationPriorityLevel);
            SetListItem(_strTxtlstFileName, _blnNotificationFileName, _uiNotificationFileName);
            SetListItem(_strTxtlstAuthorID, _blnNotificationAuthorID, _uiNotificationAuthorID);
            SetListItem(_strTxtlstWorkTypeID, _blnNotificationWorkTypeID, _uiNotificationWorkTypeID);
            SetListItem(_strTxtlstFolder, _blnNotificationFolder, _uiNotificationFolder);
            SetListItem(_strTxtlstReceived, _blnNotificationReceived, _uiNotificationReceived);
            SetListItem(_strTxtlstSender, _blnNotificationSender, _uiNotificationSender);
            SetListItem(_strTxtlstOptionItem, _blnNotificationOptionItem, _uiNotificationOptionItem);
            SetListItem(_strTxtlstOptionItem2, _blnNotificationOptionItem2, _uiNotificationOptionItem2);
            SetListItem(_strTxtlstOptionItem3, _blnNotificationOptionItem3, _uiNotificationOptionItem3);
            SetListItem(_strTxtlstOptionItem4, _blnNotificationOptionItem4, _uiNotificationOptionItem4);
            SetListItem(_strTxtlstOptionItem5, _blnNotificationOptionItem5, _uiNotificationOptionItem5);
            SetListItem(_strTxtlstOptionItem6, _blnNotificationOptionItem6, _uiNotificationOptionItem6);
            SetListItem(_strTxtlstOptionItem7, _blnNotificationOptionItem7, _uiNotificationOptionItem7);
            SetListItem(_strTxtlstOptionItem8, _blnNotificationOptionItem8, _uiNotificationOptionItem8);
            SetListItem(_strTxtlstOptionItem9, _blnNotificationOptionItem9, _uiNotificationOptionItem9);
            SetListItem(_strTxtlstOptionItem10, _blnNotificationOptionItem10, _uiNotificationOptionItem10);


        }


        private void GetStrings()
        {
            // Each caption is fetched from the store by an integer key. Changing a key changes
            // which text the control shows, and for row texts it also changes which row the OK and
            // ItemCheck handlers recognise.
            _strTxtTitle = _objVelvodorKeepDataDl.GetDataString(12);
            _strTxtgrpDisplayItems = _objVelvodorKeepDataDl.GetDataString(13);
            _strTxtlblDisplayItems = _objVelvodorKeepDataDl.GetDataString(15);
            _strTxtgrpAutomaticClosing = _objVelvodorKeepDataDl.GetDataString(30);
            _strTxtchkAutoClosingEnable = _objVelvodorKeepDataDl.GetDataString(33);
            _strTxtlblAutomaticClosing = _objVelvodorKeepDataDl.GetDataString(36);
            _strTxtlblSecond = _objVelvodorKeepDataDl.GetDataString(39);
            _strTxtbtnOK = _objVelvodorKeepDataDl.GetDataString(42);
            _strTxtbtnCancel = _objVelvodorKeepDataDl.GetDataString(45);
            _strTxtbtnUp = _objVelvodorKeepDataDl.GetDataString(54);
            _strTxtbtnDown = _objVelvodorKeepDataDl.GetDataString(49);
            _strTxtbtnReset = _objVelvodorKeepDataDl.GetDataString(50);
            _strTxtbtnPreview = _objVelvodorKeepDataDl.GetDataString(46);

            // Row texts. Besides labelling the rows, they are compared with each row's text when
            // OK is pressed and whenever a checkbox is about to change.
            _strTxtlstPriorityLevel = _objVelvodorKeepDataDl.GetDataString(17);
            _strTxtlstFileName = _objVelvodorKeepDataDl.GetDataString(19);
            _strTxtlstAuthorID = _objVelvodorKeepDataDl.GetDataString(22);
            _strTxtlstWorkTypeID = _objVelvodorKeepDataDl.GetDataString(26);

            _strTxtlstFolder = _objVelvodorKeepDataDl.GetDataString(23);
            _strTxtlstReceived = _objVelvodorKeepDataDl.GetDataString(20);
            _strTxtlstSender = _objVelvodorKeepDataDl.GetDataString(24);
            _strTxtlstOptionItem = _objVelvodorKeepDataDl.GetDataString(28);
            _strTxtlstOptionItem2 = _objVelvodorKeepDataDl.GetDataString(34);
            _strTxtlstOptionItem3 = _objVelvodorKeepDataDl.GetDataString(37);
            _strTxtlstOptionItem4 = _objVelvodorKeepDataDl.GetDataString(40);
            _strTxtlstOptionItem5 = _objVelvodorKeepDataDl.GetDataString(43);
            _strTxtlstOptionItem6 = _objVelvodorKeepDataDl.GetDataString(47);
            _strTxtlstOptionItem7 = _objVelvodorKeepDataDl.GetDataString(51);
            _strTxtlstOptionItem8 = _objVelvodorKeepDataDl.GetDataString(55);
            _strTxtlstOptionItem9 = _objVelvodorKeepDataDl.GetDataString(58);
            _strTxtlstOptionItem10 = _objVelvodorKeepDataDl.GetDataString(31);

        }

        /// <summary>
        /// Places one row after the rows already added whose saved order is not higher (the order
        /// is kept in the row's Tag), so the rows come out sorted by their saved 1-based order.
        /// Example: rows with orders 3 and 1 present, order 2 goes between them.
        /// </summary>
        private void SetListItem(string text, bool check, uint order)
        {
            ListViewItem lvi;
            int index = 0;
            // The loop skips past rows whose Tag is at most the new order; using <= puts an equal
            // order after the existing one, so ties keep the add sequence. Trace: adding orders 3,
            // 1, 2 gives [3]; then 1 stops at index 0, giving [1,3]; then 2 passes 1 and stops at
            // 3, giving [1,2,3]. The cast unboxes Tag as uint, which holds only because every row
            // is created here with a uint Tag.
            while (index < lvwItems.Items.Count && (uint)lvwItems.Items[index].Tag <= order)
            {
                index++;
            }
            // Insert returns the item it created, so Tag and Checked are set on the row that is
            // already in the list.
            lvi = lvwItems.Items.Insert(index, text);
            lvi.Tag = order;
            lvi.Checked = check;
        }

        /// <summary>
        /// Applies the auto-closing settings when the form is first shown, which is after the
        /// caller has run SetControls.
        /// </summary>
        private void CustomizeNotificationDialogForm_Load(object sender, System.EventArgs e)
        {
            chkAutoClosingEnable.Checked = _blnNotificationAutoClosingEnable;
            // The stored time is clamped into the spinner's designer range of 3 to 30, because
            // assigning Value outside Minimum and Maximum throws ArgumentOutOfRangeException.
            // Example: 0 becomes 3, 45 becomes 30 and 10 stays 10.
            if (nduAutoClosing.Minimum > _dcmlNotificationClosingTime)
            {
                nduAutoClosing.Value = nduAutoClosing.Minimum;
            }
            else if (nduAutoClosing.Maximum < _dcmlNotificationClosingTime)
            {
                nduAutoClosing.Value = nduAutoClosing.Maximum;
            }
            else
            {
                nduAutoClosing.Value = _dcmlNotificationClosingTime;
            }

            // Needed because the checkbox starts unchecked. Assigning false to Checked changes
            // nothing and raises no CheckedChanged, so without this line the spinner would stay
            // enabled.
            nduAutoClosing.Enabled = _blnNotificationAutoClosingEnable;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The fields are written only here, so after Cancel every property returns exactly
            // what the caller set.
            _blnNotificationAutoClosingEnable = chkAutoClosingEnable.Checked;
            _dcmlNotificationClosingTime = nduAutoClosing.Value;

            // Get the checkbox status of the list
            for (int ii = 0; ii < lvwItems.Items.Count; ii++)
            {
                // Rows are matched by display text, and each position is saved as the current
                // index plus one. SetListItem therefore rebuilds the same order next time; for
                // example, a row the user moved to the top is saved as 1. Tags of moved rows are
                // not updated, and they are not read here.
                ListViewItem lvi = lvwItems.Items[ii];
                // The else-if chain stops at the first field whose text matches. A row whose text
                // matches none of the fields leaves every field unchanged.
                if (lvi.Text == _strTxtlstPriorityLevel)
                {
                    _blnNotificationPriorityLevel = lvi.Checked;
                    _uiNotificationPriorityLevel = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstFileName)
                {
                    _blnNotificationFileName = lvi.Checked;
                    _uiNotificationFileName = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstAuthorID)
                {
                    _blnNotificationAuthorID = lvi.Checked;
                    _uiNotificationAuthorID = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstWorkTypeID)
                {
                    _blnNotificationWorkTypeID = lvi.Checked;
                    _uiNotificationWorkTypeID = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstFolder)
                {
                    _blnNotificationFolder = lvi.Checked;
                    _uiNotificationFolder = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstReceived)
                {
                    _blnNotificationReceived = lvi.Checked;
                    _uiNotificationReceived = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstSender)
                {
                    _blnNotificationSender = lvi.Checked;
                    _uiNotificationSender = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstOptionItem)
                {
                    _blnNotificationOptionItem = lvi.Checked;
                    _uiNotificationOptionItem = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstOptionItem2)
                {
                    _blnNotificationOptionItem2 = lvi.Checked;
                    _uiNotificationOptionItem2 = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstOptionItem3)
                {
                    _blnNotificationOptionItem3 = lvi.Checked;
                    _uiNotificationOptionItem3 = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstOptionItem4)
                {
                    _blnNotificationOptionItem4 = lvi.Checked;
                    _uiNotificationOptionItem4 = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstOptionItem5)
                {
                    _blnNotificationOptionItem5 = lvi.Checked;
                    _uiNotificationOptionItem5 = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstOptionItem6)
                {
                    _blnNotificationOptionItem6 = lvi.Checked;
                    _uiNotificationOptionItem6 = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstOptionItem7)
                {
                    _blnNotificationOptionItem7 = lvi.Checked;
                    _uiNotificationOptionItem7 = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstOptionItem8)
                {
                    _blnNotificationOptionItem8 = lvi.Checked;
                    _uiNotificationOptionItem8 = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstOptionItem9)
                {
                    _blnNotificationOptionItem9 = lvi.Checked;
                    _uiNotificationOptionItem9 = (uint)(ii + 1);
                }
                else if (lvi.Text == _strTxtlstOptionItem10)
                {
                    _blnNotificationOptionItem10 = lvi.Checked;
                    _uiNotificationOptionItem10 = (uint)(ii + 1);
                }

            }


            // Setting DialogResult on a modal form closes it and returns OK to ShowDialog. The
            // caller should read the properties only after that result.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // btnCancel is also the form's CancelButton and carries DialogResult Cancel, so
            // pressing Esc closes the form the same way.
            DialogResult = DialogResult.Cancel;
        }

        private void chkAutoClosingEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the seconds spinner usable only while auto-closing is on. Its value is still
            // saved on OK either way.
            nduAutoClosing.Enabled = chkAutoClosingEnable.Checked;
        }

        private void lvwItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Forbids reversing the checkbox of 'PriorityLevel' and 'FileName'
            if (lvwItems.Items[e.Index].Text == _strTxtlstPriorityLevel || lvwItems.Items[e.Index].Text == _strTxtlstFileName)
            {
                // Replacing NewValue before the change is applied keeps these two rows checked,
                // whatever the user clicks.
                e.NewValue = CheckState.Checked;
            }
        }


        private void btnUp_Click(object sender, System.EventArgs e)
        {
            // Check if an item is selected
            if (lvwItems.SelectedIndices.Count == 0)
            {
                return;
            }

            // Move the selected item up
            int i = lvwItems.SelectedIndices[0];
            // The top row cannot move up. Removing and re-inserting the same ListViewItem object
            // keeps its Checked state and Tag.
            if (i == (0)) { return; }
            ListViewItem lvi = lvwItems.Items[i];
            // Layout of the form is suspended around the remove and the insert, so both steps are
            // laid out together.
            this.SuspendLayout();
            lvwItems.Items.Remove(lvi);
            lvwItems.Items.Insert(i - 1, lvi);
            this.ResumeLayout();

        }

        private void btnDown_Click(object sender, System.EventArgs e)
        {
            // Check if an item is selected
            if (lvwItems.SelectedIndices.Count == 0)
            {
                return;
            }

            // Move the selected item down
            int i = lvwItems.SelectedIndices[0];
            // The last row cannot move down. Any other row is taken out and put back one index
            // later; with 17 rows, index 2 goes to 3.
            if (i == (lvwItems.Items.Count - 1)) { return; }
            ListViewItem lvi = lvwItems.Items[i];
            this.SuspendLayout();
            lvwItems.Items.Remove(lvi);
            lvwItems.Items.Insert(i + 1, lvi);
            this.ResumeLayout();

        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            // Rebuilds the list with fixed defaults. Because the orders 1 to 17 rise with each
            // call, every SetListItem appends at the end and the rows appear in exactly this
            // sequence. Only the list is reset; the auto-closing controls are left as they are,
            // and nothing is stored until OK.
            this.SuspendLayout();

            // Items and checkboxes are initialized to the factory default state
            lvwItems.Items.Clear();

            SetListItem(_strTxtlstPriorityLevel, true, 1);
            SetListItem(_strTxtlstFileName, true, 2);
            SetListItem(_strTxtlstAuthorID, true, 3);
            SetListItem(_strTxtlstWorkTypeID, false, 4);
            SetListItem(_strTxtlstFolder, true, 5);
            SetListItem(_strTxtlstReceived, true, 6);
            SetListItem(_strTxtlstSender, false, 7);
            SetListItem(_strTxtlstOptionItem, false, 8);
            SetListItem(_strTxtlstOptionItem2, false, 9);
            SetListItem(_strTxtlstOptionItem3, false, 10);
            SetListItem(_strTxtlstOptionItem4, false, 11);
            SetListItem(_strTxtlstOptionItem5, false, 12);
            SetListItem(_strTxtlstOptionItem6, false, 13);
            SetListItem(_strTxtlstOptionItem7, false, 14);
            SetListItem(_strTxtlstOptionItem8, false, 15);
            SetListItem(_strTxtlstOptionItem9, false, 16);
            SetListItem(_strTxtlstOptionItem10, false, 17);

            // Clearing the list drops the selection, so both arrow buttons stay disabled until a
            // row is selected again.
            btnUp.Enabled = false;
            btnDown.Enabled = false;
            this.ResumeLayout();

        }

        private void lvwItems_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Check if an item is selected
            ListView lv = (ListView)sender;
            // With no selection the buttons keep their current state. The event also fires when a
            // selection is cleared just before a new one is set.
            if (lv.SelectedIndices.Count == 0)
            {
                return;
            }

            // MultiSelect is off, so index 0 of SelectedIndices is the only selected row.
            int i = lv.SelectedIndices[0];

            // "▲" button enables
            if (i == 0)
            {
                // Example with 17 rows: selecting index 0 disables Up and enables Down, selecting
                // index 16 does the reverse, and any index in between enables both.
                btnUp.Enabled = false;
            }
            else
            {
                btnUp.Enabled = true;
            }
            // "▼" button enables
            if (i == (lvwItems.Items.Count - 1))
            {
                btnDown.Enabled = false;
            }
            else
            {
                btnDown.Enabled = true;
            }
        }
    }
}
