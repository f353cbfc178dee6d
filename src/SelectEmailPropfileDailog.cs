/*
 * The caller sets arProfileList, strSelectedProfile and VelvodorKeepDataDl, then calls SetControls
 * before showing the form. SetControls fills the texts, lists each profile by name and preselects
 * strSelectedProfile. OK stores the selected name in strSelectedProfile, which the caller reads
 * after DialogResult.OK.
 */
using System.Collections;
using System.Windows.Forms;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// Lets the user pick one of several e-mail profiles.
    /// </summary>
    public partial class SelectEmailPropfileDailog : Form
    {
        /// <summary>
        /// The foreach in SetControls casts each element to CfgMfEmailProfile, so an element of any
        /// other type throws.
        /// </summary>
        private ArrayList _arProfileList = new ArrayList();
        private string _strSelectedProfile = "";
        private GlossaryLibrary.api _objVelvodorKeepDataDl;

        private string _strTxtTitle = "";
        private string _strTxtlblProfile = "";
        private string _strTxtbtnOK = "";
        private string _strTxtbtnCancel = "";

        /// <summary>
        /// The profiles to choose from (CfgMfEmailProfile).
        /// </summary>
        public ArrayList arProfileList
        {
            get { return _arProfileList; }
            set { _arProfileList = value; }
        }

        public string strSelectedProfile
        {
            get { return _strSelectedProfile; }
            set { _strSelectedProfile = value; }
        }

        public GlossaryLibrary.api VelvodorKeepDataDl
        {
            get { return _objVelvodorKeepDataDl; }
            set { _objVelvodorKeepDataDl = value; }
        }

        public SelectEmailPropfileDailog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after the members are set and before the form is shown. The profile
        /// named strSelectedProfile is selected, if it is in the list.
        /// </summary>
        public void SetControls()
        {
            // GetStrings must run before its fields are assigned to the controls.
            GetStrings();
            this.Text = _strTxtTitle;
            lblProfile.Text = _strTxtlblProfile;
            btnOK.Text = _strTxtbtnOK;
            btnCancel.Text = _strTxtbtnCancel;
            lstProfile.Items.Clear();
            // Only the names go into the list, so two profiles with the same name show as two rows
            // that return the same string.
            foreach (CfgMfEmailProfile objProfile in _arProfileList)
            {
                lstProfile.Items.Add(objProfile.strProfileName);
            }
            // The selection is matched by name string, not by profile object.
            lstProfile.SelectedItem = _strSelectedProfile;
        }

        private void GetStrings()
        {
            _strTxtTitle = _objVelvodorKeepDataDl.GetDataString(72);
            _strTxtlblProfile = _objVelvodorKeepDataDl.GetDataString(73);
            _strTxtbtnOK = _objVelvodorKeepDataDl.GetDataString(42);
            _strTxtbtnCancel = _objVelvodorKeepDataDl.GetDataString(45);
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // With no row selected, the name passed in stays unchanged, and OK still returns
            // DialogResult.OK.
            if (lstProfile.SelectedItem != null)
            {
                _strSelectedProfile = (string)lstProfile.SelectedItem;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The designer also gives btnCancel DialogResult.Cancel, and strSelectedProfile keeps
            // the name the caller set.
            DialogResult = DialogResult.Cancel;
        }
    }
}
