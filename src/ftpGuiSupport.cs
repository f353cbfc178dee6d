/*
 * Translates between the protocol combo box index, the protocol name kept in FtpConnect.protocol,
 * and the default port text for each protocol. Entry i of selectListProtocol must stay at the same
 * position as value i of cmbValueProtocol, because both the display list and every switch here
 * rely on that shared order. GetFtpProtocolType and GetSelectedIndex map the four names to indexes
 * and back. GetDefaultFtpProtocol derives a name from a port string and an SSL flag, and its
 * result can be passed to GetSelectedIndex to choose the combo entry.
 */
using System;
using System.Linq;

namespace OptionDialog
{
    public static class FtpGuiSupport
    {

        //選択リスト
        //標準/暗黙的FTPS(over Port 990)/明示的FTPS(over Port 21)/SFTP

        //ftp標準ポート番号
        public static string cSTANDARDPORTNOFORFTP = "21";
        //ftps標準ポート番号暗黙
        public static string cSTANDARDPORTNOFORFTPS = "990";
        //sftp標準ポート番号
        public static string cSTANDARDPORTNOFORSFTP = "22";

        //コンボボックスに表示する項目のリスト。
        public static string[] selectListProtocol = { "FTP", "FTPS(over Implicit SSL)", "FTPS(over Explicit SSL)", "SFTP" };

        //コンボボックスのindex
        public enum cmbValueProtocol
        {
            //標準
            cmbValueProtocolFtp = 0,
            //暗黙的FTPS(over Port 990)
            cmbValueProtocolFtpS,
            //明示的FTPS(over Port 21)
            cmbValueProtocolFtpES,
            //SFTP
            cmbValueProtocolSftp,
            
            /// <summary>
            /// Not a protocol: it equals the number of real entries, 4, and is the exclusive upper
            /// bound in GetFtpProtocolType's range check.
            /// </summary>
            Count
        };

        /// <summary>
        /// プロトコルによる標準ポートの取得
        /// </summary>
        /// <param name="selectedIndex">プロトコルの選択値</param>
        /// <returns>プロトコルによる標準ポート</returns>
        public static string GetStandardPort(int selectedIndex)
        {
            string retPort = "";
            // An index with no case, such as -1 when nothing is selected, leaves retPort empty, so
            // the caller gets "" rather than a port.
            switch (selectedIndex)
            {
                case (int)cmbValueProtocol.cmbValueProtocolFtp:
                    retPort = cSTANDARDPORTNOFORFTP;
                    break;
                case (int)cmbValueProtocol.cmbValueProtocolFtpS:
                    retPort = cSTANDARDPORTNOFORFTPS;
                    break;
                // Explicit FTPS starts on the plain FTP port, 21.
                case (int)cmbValueProtocol.cmbValueProtocolFtpES:
                    retPort = cSTANDARDPORTNOFORFTP;
                    break;
                case (int)cmbValueProtocol.cmbValueProtocolSftp:
                    retPort = cSTANDARDPORTNOFORSFTP;
                    break;
            }

            // Example: index 2 (explicit FTPS) returns "21", and index 3 returns "22".
            return retPort;
        }

        /// <summary>
        /// 選択されているプロトコルに対応する文字列を取得する
        /// </summary>
        /// <param name="selectedIndex">プロトコルの選択値</param>
        /// <returns>対応する文字列</returns>
        public static string GetFtpProtocolType(int selectedIndex)
        {
            string retWord = "";

            // Indexes outside 0..3, e.g. -1 or 4, skip the switch and return "", which
            // FtpConnect.protocol would store as "FTP".
            if ((selectedIndex >= 0) && (selectedIndex < (int)cmbValueProtocol.Count))
            {
                switch (selectedIndex)
                {
                    case (int)cmbValueProtocol.cmbValueProtocolFtp:
                        retWord = FtpConnect.FtpProtocolTypeFtp;
                        break;
                    case (int)cmbValueProtocol.cmbValueProtocolFtpS:
                        retWord = FtpConnect.FtpProtocolTypeFtpS;
                        break;
                    case (int)cmbValueProtocol.cmbValueProtocolFtpES:
                        retWord = FtpConnect.FtpProtocolTypeFtpES;
                        break;
                    case (int)cmbValueProtocol.cmbValueProtocolSftp:
                        retWord = FtpConnect.FtpProtocolTypeSFtp;
                        break;
                }
            }
            return retWord;
        }

        /// <summary>
        /// 与えられた文字列に対応する選択値を取得する
        /// </summary>
        /// <param name="value">比較する文字列</param>
        /// <returns>対応する選択値</returns>
        public static int GetSelectedIndex(string value)
        {
            // Starting at index 0 makes null, empty or unknown text, and case variants such as
            // "sftp", select plain FTP.
            int retIndex = (int)cmbValueProtocol.cmbValueProtocolFtp;

            if (value == FtpConnect.FtpProtocolTypeFtp)
            {
                retIndex = (int)cmbValueProtocol.cmbValueProtocolFtp;
            }
            else if (value == FtpConnect.FtpProtocolTypeFtpS)
            {
                retIndex = (int)cmbValueProtocol.cmbValueProtocolFtpS;
            }
            else if (value == FtpConnect.FtpProtocolTypeFtpES)
            {
                retIndex = (int)cmbValueProtocol.cmbValueProtocolFtpES;
            }
            else if (value == FtpConnect.FtpProtocolTypeSFtp)
            {
                retIndex = (int)cmbValueProtocol.cmbValueProtocolSftp;
            }

            return retIndex;
        }

        /// <summary>
        /// 文字列値からプロトコルの文字列を取得
        /// </summary>
        /// <param name="port">ポート</param>
        /// <param name="sslFlag">SSL使用の有無</param>
        /// <returns>プロトコルの文字列(FTP,FTPS,FTPES)</returns>
        public static string GetDefaultFtpProtocol(string port, bool sslFlag)
        {
            string returnvalue = FtpConnect.FtpProtocolTypeFtp;

            // Without SSL the port is ignored, so ("990", false) still gives "FTP"; SFTP is never
            // returned by this method.
            if (sslFlag == true)
            {
                // SSL with port "990" gives implicit FTPS; SSL with any other port, such as "21",
                // gives explicit FTPES.
                if (port == cSTANDARDPORTNOFORFTPS)
                {
                    returnvalue = FtpConnect.FtpProtocolTypeFtpS;
                }
                else
                {
                    returnvalue = FtpConnect.FtpProtocolTypeFtpES;
                }
            }

            return returnvalue;
        }


    }
}
