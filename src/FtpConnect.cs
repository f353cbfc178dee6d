/*
 * Holds the settings for one connection: host, port, protocol name, user name, password and the
 * passive flag. The protocol setter reduces any value to one of the four protocol constants, so
 * after an assignment the property never holds anything else. A default-constructed value still
 * returns null from protocol until it is first set.
 */
namespace OptionDialog
{
    public struct FtpConnect
    {
        public const string FtpProtocolTypeFtp = "FTP";    //非暗号化、標準ポート21
        public const string FtpProtocolTypeFtpS = "FTPS"; //SSL暗号化(暗黙的)、標準ポート990
        public const string FtpProtocolTypeFtpES = "FTPES"; //SSL暗号化(明示的)、標準ポート21
        public const string FtpProtocolTypeSFtp = "SFTP"; //SSH

        ///// <summary>
        ///// FTP/SFTPホスト名
        ///// </summary>
        public string hostName;
        ///// <summary>
        ///// FTP/SFTPポート
        ///// </summary>
        public uint port;
        /// <summary>
        /// FTP/FTPS/FTPES/SFTP
        /// </summary>
        private string _protocol;
        public string protocol
        {
            get { return _protocol; }
            set
            {
                // Comparison is ordinal and case-sensitive, so null, empty, misspelled or
                // lower-case input such as "ftps" falls back to plain "FTP".
                if ((value != FtpProtocolTypeFtpS) && (value != FtpProtocolTypeFtpES) &&
                    (value != FtpProtocolTypeSFtp))
                {
                    _protocol = FtpProtocolTypeFtp;
                }
                else
                {
                    _protocol = value;
                }
            }
        }
        ///// <summary>
        ///// FTP/SFTPユーザー名
        ///// </summary>
        public string userName;
        ///// <summary>
        ///// FTP/SFTPパスワード
        ///// </summary>
        public string password;
        ///// <summary>
        ///// FTP_PASSIVE
        ///// </summary>
        public bool isPassive;
    }
}
