/*
 * Checks saving and help on the options window, and the FTP protocol helpers. Saving through
 * OptionBaseForm writes the manager's data back to the file, and ShowHelp runs for each listed
 * category. FtpGuiSupport maps protocol index, standard port and name to one another, with plain
 * FTP as the fallback.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OptionDialog;
using OptionManagement;
using Xunit;

// The tests drive Windows Forms controls, which must not run side by side under Mono.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OptionDialog.Tests
{
    public class StartTests
    {
        [Fact]
        public void OkWritesTheOptionsFileBack()
        {
            string strFile = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "options.xml"), strFile, true);
            CacheOptionManager objMgr = new CacheOptionManager();
            // Load gives Success for a present file; the last line checks NotFound for a missing
            // one.
            Assert.Equal(Return.Success, objMgr.Load(strFile));
            using (OptionBaseForm form = new OptionBaseForm(objMgr, OptionBaseForm.ProfileType.Author, "tester"))
            {
                CfgWfRouting objRouting;
                objMgr.GetCfgWfRouting(out objRouting);
                // The routing is changed in the manager after the form is built, and ApplyOptions
                // still writes it.
                objRouting.strAddUser = "tester";
                objMgr.SetCfgWfRouting(objRouting);
                Assert.True(form.ApplyOptions());
            }

            // A fresh manager shows that the value reached the file.
            CacheOptionManager objReloaded = new CacheOptionManager();
            Assert.Equal(Return.Success, objReloaded.Load(strFile));
            CfgWfRouting objStored;
            objReloaded.GetCfgWfRouting(out objStored);
            Assert.Equal("tester", objStored.strAddUser);
            Assert.Equal(Return.NotFound, new CacheOptionManager().Load(strFile + ".missing"));
        }

        [Fact]
        public void HelpAnswersEveryListedCategory()
        {
            CacheOptionManager objMgr = new CacheOptionManager();
            objMgr.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "options.xml"));
            using (OptionBaseForm form = new OptionBaseForm(objMgr, OptionBaseForm.ProfileType.Author, "tester"))
            {
                form.Show();
                ListBox lstCategory = (ListBox)form.Controls["lstCategory"];
                // The author profile lists three categories; each one is selected in turn, and
                // ShowHelp must not throw for any of them.
                Assert.Equal(3, lstCategory.Items.Count);
                for (int i = 0; i < lstCategory.Items.Count; i++)
                {
                    lstCategory.SelectedIndex = i;
                    form.ShowHelp();
                }
            }
        }

        /// <summary>
        /// Index, port and name must round-trip: 0 is FTP on 21, 1 FTPS on 990, 2 FTPES on 21 and 3
        /// SFTP on 22.
        /// </summary>
        [Theory]
        [InlineData(0, "21", "FTP")]
        [InlineData(1, "990", "FTPS")]
        [InlineData(2, "21", "FTPES")]
        [InlineData(3, "22", "SFTP")]
        public void ProtocolIndexPortAndNameAgree(int index, string port, string protocol)
        {
            Assert.Equal(port, FtpGuiSupport.GetStandardPort(index));
            Assert.Equal(protocol, FtpGuiSupport.GetFtpProtocolType(index));
            Assert.Equal(index, FtpGuiSupport.GetSelectedIndex(protocol));
            // Only the two TLS kinds are checked for the default by port with the flag true, e.g.
            // 990 gives FTPS.
            if (index == 1 || index == 2)
            {
                Assert.Equal(protocol, FtpGuiSupport.GetDefaultFtpProtocol(port, true));
            }
        }

        /// <summary>
        /// Unknown input falls back: port 990 with the flag false gives FTP, an unknown name gives
        /// index 0, index 4 gives an empty name, and FtpConnect's setter turns an unknown protocol
        /// into FTP.
        /// </summary>
        [Fact]
        public void UnknownProtocolFallsBackToPlainFtp()
        {
            Assert.Equal("FTP", FtpGuiSupport.GetDefaultFtpProtocol("990", false));
            Assert.Equal(0, FtpGuiSupport.GetSelectedIndex("HTTP"));
            Assert.Equal("", FtpGuiSupport.GetFtpProtocolType(4));
            FtpConnect objConnect = new FtpConnect();
            objConnect.protocol = "HTTP";
            Assert.Equal("FTP", objConnect.protocol);
        }
    }
}
