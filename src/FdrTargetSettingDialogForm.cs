/*
 * Lets the user pick a period of 1 to 99 and a unit for a folder, with the cleaning state shown in
 * a checkbox the designer leaves disabled. The caller sets FolderName, EnableCleaning, Period,
 * Unit and VelvodorKeepDataDl, calls SetControls, then shows the form. SetControls reads every
 * text from the glossary table by number and copies the fields into the controls. OK copies the
 * period and unit back into the fields and sets DialogResult. Cancel leaves the fields as they
 * were, so the caller can read Period and Unit in either case.
 */
using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Edits the target of a cleaning or purge: the age (period and unit) of the files it deletes.
    /// Whether cleaning or purge is on is only shown.
    /// </summary>
    public partial class FdrTargetSettingDialogForm : DialogForm
    {
        /// <summary>
        /// Write-only: it is copied to the checkbox and never read back, since the user cannot
        /// change it.
        /// </summary>
        private bool _blnEnableCleaning;
        /// <summary>
        /// The start values, 1 and Month, match the control's minimum and the first entry of the
        /// unit list.
        /// </summary>
        private int _intPeriod = 1;
        private FolderPeriodUnit _enmUnit = FolderPeriodUnit.Month;
        private string _strFolderName = "";
        /// <summary>
        /// Must be set before SetControls, which dereferences it for every caption and unit name.
        /// </summary>
        private GlossaryLibrary.api _objVelvodorKeepDataDl;

        private string _strTxtTitle = "";
        private string _strTxtchkEnableCleaning = "";
        private string _strTxtlblPeriod = "";
        private string _strTxtbtnOK = "";
        private string _strTxtbtnCancel = "";

        public bool EnableCleaning
        {
            set { _blnEnableCleaning = value; }
        }

        public int Period
        {
            get { return _intPeriod; }
            set { _intPeriod = value; }
        }

        public FolderPeriodUnit Unit
        {
            get { return _enmUnit; }
            set { _enmUnit = value; }
        }

        public string FolderName
        {
            get { return _strFolderName; }
            set { _strFolderName = value; }
        }

        public GlossaryLibrary.api VelvodorKeepDataDl
        {
            get { return _objVelvodorKeepDataDl; }
            set { _objVelvodorKeepDataDl = value; }
        }

        public FdrTargetSettingDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after the members are set and before the form is shown. The unit list is
        /// in code order, so list index + 1 is the code.
        /// </summary>
        public void SetControls()
        {
            GetStrings();
            this.Text = _strTxtTitle;
            chkEnableCleaning.Text = _strTxtchkEnableCleaning;
            lblFolderName.Text = _strFolderName;
            lblPeriod.Text = _strTxtlblPeriod;
            btnOK.Text = _strTxtbtnOK;
            btnCancel.Text = _strTxtbtnCancel;
            cmbUnit.Items.Clear();
            cmbUnit.Items.Add(_objVelvodorKeepDataDl.GetDataString(294));
            cmbUnit.Items.Add(_objVelvodorKeepDataDl.GetDataString(295));
            cmbUnit.Items.Add(_objVelvodorKeepDataDl.GetDataString(296));

            chkEnableCleaning.Checked = _blnEnableCleaning;
            // nudPeriod accepts 1 to 99, so a Period outside that range makes NumericUpDown throw
            // ArgumentOutOfRangeException here.
            nudPeriod.Value = _intPeriod;
            // For example, Week is 2, so index 1, the second entry.
            cmbUnit.SelectedIndex = (int)_enmUnit - 1;
        }

        private void GetStrings()
        {
            _strTxtTitle = _objVelvodorKeepDataDl.GetDataString(97);
            _strTxtchkEnableCleaning = _objVelvodorKeepDataDl.GetDataString(92);
            _strTxtlblPeriod = _objVelvodorKeepDataDl.GetDataString(93);
            _strTxtbtnOK = _objVelvodorKeepDataDl.GetDataString(42);
            _strTxtbtnCancel = _objVelvodorKeepDataDl.GetDataString(45);
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            _intPeriod = (int)nudPeriod.Value;
            // This is the reverse mapping: index 2, the third entry, gives 3, which is Day.
            _enmUnit = (FolderPeriodUnit)(cmbUnit.SelectedIndex + 1);
            // Setting DialogResult on a modally shown form closes it.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The designer also gives btnCancel a Cancel DialogResult and makes it the form's
            // CancelButton, so Esc ends the dialog the same way.
            DialogResult = DialogResult.Cancel;
        }
    }
}
