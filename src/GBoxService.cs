/*
 * Runs as a Windows service that works in passes on a timer. On each tick it reloads the ini
 * settings, uploads every file in the out folder to the configured FTP servers, downloads the
 * enabled zip packages into the in folder, and forwards files from activata\out to a third server.
 * All configuration comes from static fields on Program, which GetSettings refreshes before each
 * pass. Each FTP helper opens its own connection, checks every step, logs through the shared
 * logger, and disconnects before returning once a connection has been attempted. A failed upload
 * ends the current pass over its folder, leaving the remaining files for the next tick.
 */
using System;
using System.ServiceProcess;
using System.IO;

namespace GBox
{
    public partial class GBoxService : ServiceBase
    {
        string m_sLastCheckTime = "";

        public GBoxService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            // g_nInterval is in minutes, so the default 3 becomes 3 * 1000 * 60 = 180000 ms. The
            // interval is applied only here, so a changed value in the ini file takes effect at
            // the next service start, even though each tick reloads the setting.
            timer1.Interval = Program.g_nInterval * 1000 * 60;
            timer1.Start();
            Program.g_log.Log("Service started");
        }
        protected override void OnStop()
        {
            timer1.Stop();
            Program.g_log.Log("Service stopped");
        }
        bool DoTrigger()
        {
            StartSync();
            return true;
        }
        private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Reloading before every pass lets edits to the ini file, such as server addresses or
            // package flags, apply on the next tick without restarting the service.
            Program.GetSettings();
            // The timer is stopped while the pass runs and restarted in finally. A slow FTP
            // transfer therefore cannot overlap with a second Elapsed callback, and an exception
            // from the sync still leaves the timer running.
            timer1.Stop();
            try
            {
                DoTrigger();
            }
            finally
            {
                timer1.Start();
            }
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
        }
        //
        //  main functions
        //
        public void StartSync()
        {
            // Uploads come first. SendFile keeps a file unless it reached the configured servers,
            // so after a failure the loop breaks, and that file and every file after it stay in
            // out for the next tick.
            string s = System.AppDomain.CurrentDomain.BaseDirectory + @"\out";
            System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(s);
            foreach (System.IO.FileInfo file in info.GetFiles("*.*"))
            {
                string sFullName = file.FullName;
                string sName = file.Name;
                Program.g_log.Log("Found one file:" + sName);
                bool bSent = SendFile(sFullName);
                if (!bSent) break;
            }
            // Each enabled package is requested separately and GetFile's result is ignored, so a
            // missing or failed download does not stop the others. With branch id 1, for example,
            // this block asks server 1 for item_1.zip and stock_1.zip.
            if (Program.g_bItem1)
            {
                string sFileName = "item_" + Program.g_sBranchId1 + ".zip";
                GetFile(1, sFileName);
                sFileName = "stock_" + Program.g_sBranchId1 + ".zip";
                GetFile(1, sFileName);
            }
            if (Program.g_bButton1)
            {
                string sFileName = "MenuButton_" + Program.g_sBranchId1 + ".zip";
                GetFile(1, sFileName);
                sFileName = "MenuPopup_" + Program.g_sBranchId1 + ".zip";
                GetFile(1, sFileName);
            }
            if (Program.g_bExtra1)
            {
                string sFileName = "extra_" + Program.g_sBranchId1 + ".zip";
                GetFile(1, sFileName);
            }
            if (Program.g_bVip1)
            {
                string sFileName = "card_" + Program.g_sBranchId1 + ".zip";
                GetFile(1, sFileName);
            }
            // The server 2 requests also build their names from g_sBranchId1, except the button
            // packages, which use fixed names.
            if (Program.g_bItem2)
            {
                string sFileName = "item_" + Program.g_sBranchId1 + ".zip";
                GetFile(2, sFileName);
                sFileName = "stock_" + Program.g_sBranchId1 + ".zip";
                GetFile(2, sFileName);
            }
            if (Program.g_bButton2)
            {
                string sFileName = "item_MenuButton.zip";
                GetFile(2, sFileName);
                sFileName = "item_MenuPopup.zip";
                GetFile(2, sFileName);
            }
            if (Program.g_bExtra2)
            {
                string sFileName = "extra_" + Program.g_sBranchId1 + ".zip";
                GetFile(2, sFileName);
            }
            if (Program.g_bVip2)
            {
                string sFileName = "card_" + Program.g_sBranchId1 + ".zip";
                GetFile(2, sFileName);
            }

            // This runs after the main folders whether or not any upload or download above failed.
            DoSyncActivata();
        }
        public void DoSyncActivata()
        {
            // The folder is optional; when activata\out does not exist, nothing is forwarded.
            string s1 = System.AppDomain.CurrentDomain.BaseDirectory + @"\activata\out";
            if (!System.IO.Directory.Exists(s1))
            {
                return;
            }

            System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(s1);
            // GetFiles returns an array taken before any rename, so a file renamed in this loop is
            // not visited again in the same pass.
            foreach (System.IO.FileInfo file in info.GetFiles("*.*"))
            {
                string sFullName = file.FullName;
                string sName = file.Name;
                string sDest = s1 + @"\" + sName;
                // Each file is renamed in place to carry the store code as a prefix unless its
                // name already contains the code. With store code 123, report.csv becomes
                // 123_report.csv, while for 123_report.csv the destination is its own path. A file
                // left behind by a failed upload is therefore not prefixed twice on the next pass.
                if (sName.IndexOf(Program.g_sStoreCode) < 0)
                {
                    sDest = s1 + @"\" + Program.g_sStoreCode + "_" + sName;
                }
                try
                {
                    System.IO.File.Move(sFullName, sDest);
                }
                catch (System.Exception)
                {
                    // A file that cannot be moved ends the whole pass over this folder, not just
                    // this file.
                    return;
                }
                Program.g_log.Log("Found one file:" + sDest);
                // Forwarding needs both a server 3 address and the invoice 3 flag. Without them,
                // files are only renamed and stay in the folder.
                if (Program.g_sServer3 != "" && Program.g_bInvoice3)
                {
                    string s = "";
                    if (Program.g_sCompany3 != "")
                    {
                        s = Program.g_sCompany3;
                    }
                    // The local file is deleted only after a successful upload. A failure ends the
                    // pass, leaving this file and the later ones for the next tick.
                    if (!FtpSendFile(Program.g_sServer3, Program.g_sUser3, Program.g_sPassword3, s, sDest))
                    {
                        return;
                    }
                    System.IO.File.Delete(sDest);
                }
            }
        }
        void ShowMsg(string s)
        {
            Program.g_log.Log(s);
        }
        /// <summary>
        /// Uploads one file to server 1 when it has an address, then to server 2 when it has an
        /// address and the invoice 2 flag is set. Any failure returns false with the file kept, so
        /// the next attempt sends it again to every server, including one that already accepted it.
        /// </summary>
        bool SendFile( string sFileName )
        {
            bool bOk = false;
            if (Program.g_sServer1 != "")
            {
                string sCompany = "";
                if (Program.g_sCompany1 != "")
                {
                    sCompany = Program.g_sCompany1;
                }
                bOk = FtpSendFile(Program.g_sServer1, Program.g_sUser1, Program.g_sPassword1, sCompany, sFileName);
                if (!bOk) return false;
            }
            if (Program.g_sServer2 != "" && Program.g_bInvoice2)
            {
                string sCompany = "";
                if (Program.g_sCompany2 != "")
                {
                    sCompany = Program.g_sCompany2;
                }
                bOk = FtpSendFile(Program.g_sServer2, Program.g_sUser2, Program.g_sPassword2, sCompany, sFileName);
                if (!bOk) return false;
            }
            // bOk is true only if at least one upload ran. With neither server configured, the
            // method returns true and the file stays in out, so StartSync moves on to the next
            // file.
            if (bOk)
            {
                System.IO.File.Delete(sFileName);
            }
            return true;
        }
        /// <summary>
        /// Downloads one named package from server 1 or 2. An unconfigured server, or any other
        /// server number, counts as success. False therefore means a configured server failed or
        /// did not list the file.
        /// </summary>
        bool GetFile(int nServer, string sFileName)
        {
            bool bOk = false;
            if (nServer == 1)
            {
                if (Program.g_sServer1 != "")
                {
                    bOk = FtpGetFile(Program.g_sServer1, Program.g_sUser1, Program.g_sPassword1, Program.g_sCompany1, sFileName);
                    if (!bOk) return false;
                }
            }
            else if (nServer == 2)
            {
                if (Program.g_sServer2 != "")
                {
                    bOk = FtpGetFile(Program.g_sServer2, Program.g_sUser2, Program.g_sPassword2, Program.g_sCompany2, sFileName);
                    if (!bOk) return false;
                }
            }
            return true;
        }
        //
        //  FTP functions
        //
        //method to uplod file on FTP server  
        bool FtpSendFile(string uri, string user, string pwd, string remote_path, string sFileName)
        {
            //remove ftp://

            uri = uri.ToLower().Trim();
            // The server string is lowercased and trimmed before this check, so blank or
            // whitespace-only input is rejected here.
            if (uri == "")
            {
                ShowMsg("Invalid FTP URL");
                return false;
            }
            uri = uri.Replace("ftp://", "");
            int n = uri.IndexOf(":");
            int nPort = 21;
            if (n > 0)
            {
                nPort = int.Parse(uri.Substring(n + 1));
                uri = uri.Substring(0, n);
            }
            string strFile = sFileName;
            OpenFTP ftp = new OpenFTP();
            try
            {
                ftp.Connect(uri, nPort, user, pwd);
            }
            catch (Exception ex)
            {
                ShowMsg("Connect to " + uri + ":" + nPort.ToString() + " falied:" + ex.ToString());
                ftp.Disconnect();
                return false;
            }
            // An empty remote_path skips the directory change entirely.
            if (remote_path != "")
            {
                try
                {
                    ftp.ChangeDirectory(remote_path);
                }
                catch (Exception ex)
                {
                    ShowMsg("change directory failed, remote_path=" + remote_path + ", e=" + ex.ToString());
                    ftp.Disconnect();
                    return false;
                }
            }
            try
            {
                ftp.Files.Upload(Path.GetFileName(strFile), strFile);
            }
            catch (Exception ex)
            {
                ShowMsg("Upload file " + strFile + " falied:" + ex.ToString());
                ftp.Disconnect();
                return false;
            }
            // UploadComplete is polled with no delay between checks. The counter allows 10000
            // polls and the single retry another 10000, so the upload is abandoned after 20000
            // polls that never report completion. This is a count limit, not a time limit.
            int nRetry = 1;
            int nMaxCount = 10000;
            bool IsTransferCompleted = false;
            while (!IsTransferCompleted)
            {
                try
                {
                    IsTransferCompleted = ftp.Files.UploadComplete;
                }
                catch (Exception ex)
                {
                    ShowMsg("Upload failed, e=" + ex.ToString());
                    ftp.Disconnect();
                    return false;
                }
                nMaxCount--;
                if (nMaxCount <= 0)
                {
                    nRetry--;
                    if (nRetry < 0)
                    {
                        ShowMsg("Upload timedout, diisconnecting...");
                        ftp.Disconnect();
                        ShowMsg("Disconnected.");
                        return false;
                    }
                    nMaxCount = 10000;
                }
            }
            ftp.Disconnect();
            ShowMsg("Uploaded file " + strFile);
            return true;
        }
        bool FtpGetFile(string uri, string user, string pwd, string remote_path, string sFileName)
        {
            //remove ftp://

            uri = uri.ToLower().Trim();
            if (uri == "")
            {
                ShowMsg("Invalid FTP URL");
                return false;
            }
            uri = uri.Replace("ftp://", "");
            int n = uri.IndexOf(":");
            int nPort = 21;
            if (n > 0)
            {
                nPort = int.Parse(uri.Substring(n + 1));
                uri = uri.Substring(0, n);
            }
            string strFile = sFileName;
            OpenFTP ftp = new OpenFTP();
            try
            {
                ftp.Connect(uri, nPort, user, pwd);
            }
            catch (Exception ex)
            {
                ShowMsg("\r\nConnect to " + uri + ":" + nPort.ToString() + " falied:" + ex.ToString());
                ftp.Disconnect();
                return false;
            }
            try
            {
                // Unlike the upload path, the directory change is made even when remote_path is
                // empty.
                ftp.ChangeDirectory(remote_path);
            }
            catch (Exception ex)
            {
                ShowMsg("change directory failed, e=" + ex.ToString());
                ftp.Disconnect();
                return false;
            }
            try
            {
                // RebuildDirectoryList runs before the name search below reads ftp.Files.
                ftp.RebuildDirectoryList();
            }
            catch (Exception ex)
            {
                ShowMsg("rebuild directory list failed, e=" + ex.ToString());
                ftp.Disconnect();
                return false;
            }
            bool bFound = false;
            // The name must match exactly, including case. A file that is not listed returns false
            // without writing a log entry.
            for (int i = 0; i < ftp.Files.Count; i++)
            {
                string fn = ftp.Files[i].FileName;
                if (fn == strFile)
                {
                    bFound = true;
                    break;
                }
            }
            if (!bFound)
            {
                ftp.Disconnect();
                return false;
            }
            // The local copy goes into the in folder with the current time, as an OLE Automation
            // date number, inserted before .zip. item_1.zip thus becomes item_1_<number>.zip, and
            // repeated downloads of the same package get distinct names. Every ".zip" in the name
            // is replaced, not only the extension.
            sFileName = System.AppDomain.CurrentDomain.BaseDirectory + "\\in\\" +
            strFile.Replace(".zip", "_"+System.DateTime.Now.ToOADate().ToString()+".zip");
            try
            {
                ftp.Files.Download(strFile, sFileName);
            }
            catch (Exception ex)
            {
                ShowMsg("\r\nDownload file " + strFile + " falied:" + ex.ToString());
                // Any failed or unfinished download removes the partial local file, so no
                // incomplete package is left in the in folder.
                FtpRemoveLocalFile(sFileName);
                ftp.Disconnect();
                return false;
            }
            // Same 20000-poll limit as the upload loop, with the partial local file removed on
            // timeout.
            int nRetry = 1;
            int nMaxCount = 10000;
            bool IsTransferCompleted = false;
            while (!IsTransferCompleted)
            {
                try
                {
                    IsTransferCompleted = ftp.Files.DownloadComplete;
                }
                catch (Exception ex)
                {
                    ShowMsg("Download failed, e=" + ex.ToString());
                    FtpRemoveLocalFile(sFileName);
                    ftp.Disconnect();
                    return false;
                }
                nMaxCount--;
                if (nMaxCount <= 0)
                {
                    nRetry--;
                    if (nRetry < 0)
                    {
                        FtpRemoveLocalFile(sFileName);
                        ShowMsg("Download timedout, diisconnecting...");
                        ftp.Disconnect();
                        ShowMsg("Disconnected.");
                        return false;
                    }
                    nMaxCount = 10000;
                }
            }
            try
            {
                // The remote copy is deleted after a complete download so the package is not
                // fetched again on the next tick. If that delete fails, false is returned, but the
                // downloaded local copy is kept.
                ftp.Files.RemoveFile(strFile);
            }
            catch (Exception ex)
            {
                ShowMsg("remove file " + strFile + " falied:" + ex.ToString());
                ftp.Disconnect();
                return false;
            }
            ftp.Disconnect();
            ShowMsg("\r\nDownloaded file " + strFile);
            return true;
        }
        /// <summary>
        /// Returns false only when an existing file cannot be deleted; a missing file counts as
        /// success.
        /// </summary>
        bool FtpRemoveLocalFile(string fn)
        {
            if (File.Exists(fn))
            {
                try
                {
                    File.Delete(fn);
                }
                catch (Exception ex)
                {
                    ShowMsg("delete partial download local file " + fn + " falied:" + ex.ToString());
                    return false;
                }
                ShowMsg("partial download local file " + fn + " deleted");
            }
            return true;
        }
        /// <summary>
        /// Deletes one named file from a server directory. It uses the same address parsing,
        /// directory change and exact-name search as FtpGetFile, and returns false when the file is
        /// not listed.
        /// </summary>
        bool FtpRemoveFile(string uri, string user, string pwd, string remote_path, string sFileName)
        {
            //remove ftp://

            uri = uri.ToLower().Trim();
            if (uri == "")
            {
                ShowMsg("Invalid FTP URL");
                return false;
            }
            uri = uri.Replace("ftp://", "");
            int n = uri.IndexOf(":");
            int nPort = 21;
            if (n > 0)
            {
                nPort = int.Parse(uri.Substring(n + 1));
                uri = uri.Substring(0, n);
            }
            string strFile = sFileName;
            OpenFTP ftp = new OpenFTP();
            try
            {
                ftp.Connect(uri, nPort, user, pwd);
            }
            catch (Exception ex)
            {
                ShowMsg("\r\nConnect to " + uri + ":" + nPort.ToString() + " falied:" + ex.ToString());
                ftp.Disconnect();
                return false;
            }
            try
            {
                ftp.ChangeDirectory(remote_path);
            }
            catch (Exception ex)
            {
                ShowMsg("change directory failed, e=" + ex.ToString());
                ftp.Disconnect();
                return false;
            }
            try
            {
                ftp.RebuildDirectoryList();
            }
            catch (Exception ex)
            {
                ShowMsg("rebuild directory list failed, e=" + ex.ToString());
                ftp.Disconnect();
                return false;
            }
            bool bFound = false;
            for (int i = 0; i < ftp.Files.Count; i++)
            {
                string fn = ftp.Files[i].FileName;
                if (fn == strFile)
                {
                    bFound = true;
                    break;
                }
            }
            if (!bFound)
            {
                ShowMsg("remove file failed, file found on server");
                ftp.Disconnect();
                return false;
            }

            try
            {
                ftp.Files.RemoveFile(strFile);
            }
            catch (Exception ex)
            {
                ShowMsg("remove file " + strFile + " falied:" + ex.ToString());
                ftp.Disconnect();
                return false;
            }
            ftp.Disconnect();
            ShowMsg("done");
            return true;
        }
    }
}
