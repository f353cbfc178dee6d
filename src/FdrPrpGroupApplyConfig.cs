/*
 * Holds a flat set of yes/no switches, one per folder attribute and one per action. The attributes
 * are enable, name, path, encryption, password and ownership. The actions are auto download,
 * format conversion, the two email sends, the two FTP sends, backup and cleaning. The names mirror
 * the properties exposed by the folder group classes in this namespace. A new instance starts with
 * every switch off through Reset, while the copying constructor takes each value from another
 * instance instead.
 */
namespace OptionDialog
{
    class FdrPrpGroupApplyConfig
    {
        /// <summary>
        /// Fields prefixed _isAttributes_ match the settings the group classes place under the
        /// "Attribute" category, and those prefixed _isActions_ match the ones under "Actions".
        /// </summary>
        private bool _isAttributes_Enable;
        public bool Enable
        {
            set { _isAttributes_Enable = value; }
            get { return _isAttributes_Enable; }
        }

        private bool _isAttributes_Name;
        public bool Name
        {
            set { _isAttributes_Name = value; }
            get { return _isAttributes_Name; }
        }

        private bool _isAttributes_Path;
        public bool Path
        {
            set { _isAttributes_Path = value; }
            get { return _isAttributes_Path; }
        }

        private bool _isAttributes_Encryption;
        public bool Encryption
        {
            set { _isAttributes_Encryption = value; }
            get { return _isAttributes_Encryption; }
        }

        private bool _isAttributes_Password;
        public bool Password
        {
            set { _isAttributes_Password = value; }
            get { return _isAttributes_Password; }
        }

        private bool _isAttributes_Ownership;
        public bool Ownership
        {
            set { _isAttributes_Ownership = value; }
            get { return _isAttributes_Ownership; }
        }

        private bool _isActions_AutoDownload;
        public bool AutoDownload
        {
            get { return _isActions_AutoDownload; }
            set { _isActions_AutoDownload = value; }
        }

        private bool _isActions_FormatConversion;
        public bool FormatConversion
        {
            set { _isActions_FormatConversion = value; }
            get { return _isActions_FormatConversion; }
        }

        private bool _isActions_SendviaEmail;
        public bool AutoSendViaEmail
        {
            set { _isActions_SendviaEmail = value; }
            get { return _isActions_SendviaEmail; }
        }

        /// <summary>
        /// The Alt email and FTP switches are independent of their primary counterparts, so setting
        /// one leaves the other as it was.
        /// </summary>
        private bool _isActions_SendviaEmailAlt;
        public bool AutoSendViaEmailAlt
        {
            set { _isActions_SendviaEmailAlt = value; }
            get { return _isActions_SendviaEmailAlt; }
        }

        private bool _isActions_SendviaFTP;
        public bool AutoSendViaFTP
        {
            set { _isActions_SendviaFTP = value; }
            get { return _isActions_SendviaFTP; }
        }

        private bool _isActions_SendviaFTPAlt;
        public bool AutoSendViaFTPAlt
        {
            set { _isActions_SendviaFTPAlt = value; }
            get { return _isActions_SendviaFTPAlt; }
        }

        private bool _isActions_Backup;
        public bool Backup
        {
            set { _isActions_Backup = value; }
            get { return _isActions_Backup; }
        }

        private bool _isActions_Clean;
        public bool Cleaning
        {
            set { _isActions_Clean = value; }
            get { return _isActions_Clean; }
        }

        /// <summary>
        /// Runs Reset so every switch is explicitly false, which for bool fields is also the value
        /// C# gives them by default.
        /// </summary>
        public FdrPrpGroupApplyConfig()
        {
            Reset();
        }

        /// <summary>
        /// Copies each of the fourteen switches from src, so later changes to src do not affect
        /// this instance. A null src throws NullReferenceException on the first read.
        /// </summary>
        public FdrPrpGroupApplyConfig(FdrPrpGroupApplyConfig src)
        {
            Copy(src);
        }

        /// <summary>
        /// Assigns through the public properties rather than the fields, which is equivalent here
        /// because every setter only stores its value. Returns this so the call can be chained.
        /// </summary>
        private FdrPrpGroupApplyConfig Copy(FdrPrpGroupApplyConfig src)
        {
            Enable = src.Enable;
            Name = src.Name;
            Path = src.Path;
            Encryption = src.Encryption;
            Password = src.Password;
            Ownership = src.Ownership;
            AutoDownload = src.AutoDownload;
            FormatConversion = src.FormatConversion;
            AutoSendViaEmail = src.AutoSendViaEmail;
            AutoSendViaEmailAlt = src.AutoSendViaEmailAlt;
            AutoSendViaEmailAlt = src.AutoSendViaEmailAlt;
            AutoSendViaFTP = src.AutoSendViaFTP;
            AutoSendViaFTPAlt = src.AutoSendViaFTPAlt;
            Backup = src.Backup;
            Cleaning = src.Cleaning;
            return this;
        }

        /// <summary>
        /// Clears every switch to false and can be called at any time to return an existing
        /// instance to the state a fresh one has.
        /// </summary>
        public void Reset()
        {
            _isAttributes_Enable = false;
            _isAttributes_Name = false;
            _isAttributes_Path = false;
            _isAttributes_Encryption = false;
            _isAttributes_Password = false;
            _isAttributes_Ownership = false;
            _isActions_AutoDownload = false;
            _isActions_FormatConversion = false;
            _isActions_AutoDownload = false;
            _isActions_FormatConversion = false;
            _isActions_SendviaEmail = false;
            AutoSendViaEmailAlt = false;
            _isActions_SendviaFTP = false;
            _isActions_SendviaFTPAlt = false;          
            _isActions_Backup = false;
            _isActions_Clean = false;
        }
    }
}
