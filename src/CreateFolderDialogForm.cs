/*
 * Collects a folder name from the user and checks it before the dialog closes with OK. The caller
 * sets OlyKeepDataDl, BasePath and RegisteredPaths, then calls SetControls, which fills the
 * captions and the warning texts from the glossary. On OK the typed name is trimmed and refused
 * when it is empty or invalid. Otherwise the full path is built from BasePath and refused when it
 * matches a registered path, and only an accepted name reaches FolderName.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Asks for the name of a new folder under the base path. A name that is not a valid folder
    /// name, or whose path is already registered, is refused with a message.
    /// </summary>
    public partial class CreateFolderDialogForm : DialogForm
    {
        private GlossaryLibrary.api _objVelvodorKeepDataDl;
        /// <summary>
        /// Starts as an empty array, so when the caller sets no paths the duplicate check loops
        /// over nothing.
        /// </summary>
        private string[] _aryRegisteredPaths = new string[0];
        private string _strBasePath = string.Empty;
        private string _strFolderName = string.Empty;

        private string _strTxtTitle = "";
        private string _strTxtlblFolderName = "";
        private string _strTxtbtnOK = "";
        private string _strTxtbtnCancel = "";
        private string _strTxtMsgInvalidName = "";
        private string _strTxtMsgRegistered = "";

        public CreateFolderDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The paths of the folders already set up.
        /// </summary>
        public string[] RegisteredPaths
        {
            get { return _aryRegisteredPaths; }
            set { _aryRegisteredPaths = value; }
        }

        /// <summary>
        /// The path the new folder is made in.
        /// </summary>
        public string BasePath
        {
            get { return _strBasePath; }
            set { _strBasePath = value; }
        }

        public GlossaryLibrary.api OlyKeepDataDl
        {
            get { return _objVelvodorKeepDataDl; }
            set { _objVelvodorKeepDataDl = value; }
        }

        /// <summary>
        /// The name given, after OK.
        /// </summary>
        public string FolderName
        {
            get { return _strFolderName; }
        }

        /// <summary>
        /// Needs OlyKeepDataDl set first. The warning texts that OK shows are also read here, so
        /// this must run before the user can press OK.
        /// </summary>
        public void SetControls()
        {
            GetStrings();
            this.Text = _strTxtTitle;
            lblFolderName.Text = _strTxtlblFolderName;
            btnOK.Text = _strTxtbtnOK;
            btnCancel.Text = _strTxtbtnCancel;
        }

        private void GetStrings()
        {
            _strTxtTitle = _objVelvodorKeepDataDl.GetDataString(311);
            _strTxtlblFolderName = _objVelvodorKeepDataDl.GetDataString(312);
            _strTxtbtnOK = _objVelvodorKeepDataDl.GetDataString(42);
            _strTxtbtnCancel = _objVelvodorKeepDataDl.GetDataString(45);
            _strTxtMsgInvalidName = _objVelvodorKeepDataDl.GetDataString(313);
            _strTxtMsgRegistered = _objVelvodorKeepDataDl.GetDataString(314);
        }

        /// <summary>
        /// The path of the new folder, built as the page builds it.
        /// </summary>
        private string GetNewFolderPath(string strName)
        {
            // With no base path the result is empty, which makes btnOK_Click skip the
            // registered-path check.
            if (string.IsNullOrEmpty(_strBasePath))
            {
                return string.Empty;
            }
            // A backslash is added only when the base lacks a trailing separator: base C:\Data
            // with name Work gives C:\Data\Work, and base C:\Data\ gives the same path.
            if (_strBasePath.EndsWith(Convert.ToString(Path.DirectorySeparatorChar)))
            {
                return _strBasePath + strName;
            }
            return _strBasePath + "\\" + strName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Leading and trailing blanks are dropped before the checks, and the trimmed name is
            // what FolderName returns.
            string strName = txtFolderName.Text.Trim();
            // Besides being non-empty, the name must hold no character invalid in a file name and
            // no backslash, so it stays a single path segment.
            if (strName.Length == 0 || strName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || strName.IndexOf('\\') >= 0)
            {
                CommonMessageBox.Show(_strTxtMsgInvalidName, _strTxtTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string strPath = GetNewFolderPath(strName);
            foreach (string strRegistered in _aryRegisteredPaths)
            {
                // The match ignores case, so C:\Data\work counts as registered when C:\Data\Work
                // is listed.
                if (strPath.Length > 0 && string.Compare(strRegistered, strPath, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    CommonMessageBox.Show(_strTxtMsgRegistered, _strTxtTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // FolderName is set only here, so after Cancel or a refused name it keeps its previous
            // value.
            _strFolderName = strName;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
