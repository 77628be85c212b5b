using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

using TraderVersion.Code.Utility;
using TraderVersion.Code.Utility.FileUpdater;

using AppSettings;
using System.Drawing;
using System.Diagnostics;
using System.Threading;

namespace TraderVersion.GUI.Updater
{
    public class FrmListClientUpdate : Form
    {
        private System.Collections.Generic.List<FileUpdate> _lstFileUpdate = null;

        private UpdateStatus.UpdateInfo _oXmlParamMemory = null;
        private VersionHistory.HistoryFile _oXmlParamHistory = null;
        private Updating.UpdateManifest _oUpdateManifest = null;

        private RemoteFiles.RemoteFileClient _oSftpClient = null;
        private RemoteFiles.RemoteFileClient _oSftpClient2 = null;

        private bool _bUseConnection2 = false;
        private bool _bUpdateAvailable = true;
        private bool _bHistExist = true;

        private FileUtil _oFileUtil = null;

        private String _sSecretKey = "";

        #region INIT FORM
        public FrmListClientUpdate(String _scretParam)
            : base()
        {
            InitializeComponent();

            _lstFileUpdate = new System.Collections.Generic.List<FileUpdate>();

            _oSftpClient = new RemoteFiles.RemoteFileClient("sftp://" + StringCipher.SelectSetting() + ":" + StringCipher.GetPort(), StringCipher.GetLiteKey(), StringCipher.GetLiteKeyAlt(), RemoteFiles.RemoteFileClient.TransferProtocol.Sftp);
            _oSftpClient2 = new RemoteFiles.RemoteFileClient("sftp://" + StringCipher.SelectAltSetting() + ":" + StringCipher.GetPort(), StringCipher.GetFullKey(), StringCipher.GetFullKeyAlt(), RemoteFiles.RemoteFileClient.TransferProtocol.Sftp);

            _bUpdateAvailable = true;
            _bHistExist = true;

            _oFileUtil = new FileUtil();

            _sSecretKey = "";
            _sSecretKey = _scretParam;
        }

        private bool DownloadFile(String o, String s, String t)
        {
            if (_bUseConnection2 == false)
            {
                return _oSftpClient.DownloadFile(o, s, t);
            }
            else
            {
                return _oSftpClient2.DownloadFile(o, s, t);
            }
        }

        private bool IsFileExist(RemoteFiles.RemoteFileClient o, String s)
        {
            if (o == null)
            {
                return false;
            }

            if (o.GetFileSize(s) >= 0)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region FUNCTION
        private String GetUpdatePathXml(String p)
        {
            if ((p.Substring(0, 1) == "/") || (p.Substring(0, 1) == "\\"))
            {
                return "update" + p.Replace('/', Path.DirectorySeparatorChar);
            }
            else
            {
                return "update" + Path.DirectorySeparatorChar + p.Replace('/', Path.DirectorySeparatorChar);
            }
        }

        private void CallMainApplication()
        {
            Process oProcess = FileUtil.FindProcessByName(StringCipher.GetExecutableName());

            if (_oFileUtil.IsFileExist(StringCipher.GetExecutableName()))
            {
                try
                {
                    Process.Start(StringCipher.GetExecutableName(), StringCipher.GetDailyKeyHash());
                    Application.Exit();
                }
                catch (Exception e)
                {
                    MessageBox.Show("Fail start application : " + StringCipher.GetExecutableName() + Environment.NewLine + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show("Can't start main application, because file " + StringCipher.GetExecutableName() + " doesn't exist", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CheckServerUpdate(bool o = true)
        {
            try
            {
                bool bXml = false;

                bool bServerConnect = false;

                bServerConnect = FileUtil.TestConnection(StringCipher.SelectSetting(), StringCipher.GetPort(), 2);
                if (bServerConnect == false) { bServerConnect = FileUtil.TestConnection(StringCipher.SelectAltSetting(), StringCipher.GetPort(), 2); }

                _bUpdateAvailable = true;

                this.iGridClientUpdate.Rows.Clear();
                this.iGridVersionHist.Rows.Clear();

                _oXmlParamMemory = null;
                _oXmlParamMemory = new UpdateStatus.UpdateInfo();

                if (bServerConnect == true)
                {
                    bXml = _oSftpClient.DownloadFile("", _oXmlParamMemory.GetFileServer(), GetUpdatePathXml("cv.qualefen"));
                    if (IsFileExist(_oSftpClient, _oXmlParamMemory.GetFileServer()) == false)
                    {
                        MessageBox.Show("Can't find update information (" + _oXmlParamMemory.GetFileServer() + ") from server 1 !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        bXml = _oSftpClient2.DownloadFile("", _oXmlParamMemory.GetFileServer(), GetUpdatePathXml("cv.qualefen"));
                        if (IsFileExist(_oSftpClient2, _oXmlParamMemory.GetFileServer()) == false)
                        {
                            _bUseConnection2 = true;
                            _bUpdateAvailable = false;
                            MessageBox.Show("Can't find update information (" + _oXmlParamMemory.GetFileServer() + ") from server 2 !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            _bUseConnection2 = true;
                            if (IsFileExist(_oSftpClient2, "history_" + _oXmlParamMemory.GetFileServer()) == false)
                            {
                                _bHistExist = false;
                            }
                        }
                    }
                    else
                    {
                        if (IsFileExist(_oSftpClient, "history_" + _oXmlParamMemory.GetFileServer()) == false)
                        {
                            _bHistExist = false;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Can't connect to update server(s) [Server1] and [Server2] !", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _bUpdateAvailable = false;
                    _bHistExist = false;
                }

                RemoteFiles.RemoteFileClient oSftp = _oSftpClient;

                if (_bUseConnection2 == true)
                {
                    oSftp = _oSftpClient2;
                }

                if (_bUpdateAvailable == true)
                {
                    if (bXml == false)
                    {
                        bXml = oSftp.DownloadFile("", _oXmlParamMemory.GetFileServer(), GetUpdatePathXml("cv.qualefen"));
                    }
                    _oUpdateManifest = new Updating.UpdateManifest(GetUpdatePathXml("cv.qualefen"));
                    if (_oFileUtil.IsFileExist(GetUpdatePathXml("cv.qualefen")) == true)
                    {
                        _oFileUtil.DeleteFile(GetUpdatePathXml("cv.qualefen"));
                    }

                    if (o == false)
                    {
                        if (((_oXmlParamMemory.GetCurrentVersion().Equals(_oUpdateManifest.Version) == false) ||
                            (_oXmlParamMemory.GetUpdateVersionDate().Replace("-", "").Equals(_oUpdateManifest.GetReleaseDate().ToString("yyyyMMdd")) == false)))
                        {
                            if (((_oXmlParamMemory.GetSkipVersion().Equals(_oUpdateManifest.Version) == false) || 
                                (_oXmlParamMemory.GetSkipVersionDate().Replace("-", "").Equals(_oUpdateManifest.GetReleaseDate().ToString("yyyyMMdd")) == false)))
                            {
                                SetServerUpdateInfo(_oUpdateManifest);
                            }
                            else
                            {
                                CallMainApplication();
                            }
                        }
                        else
                        {
                            CallMainApplication();
                        }
                    }
                    else
                    {
                        SetServerUpdateInfo(_oUpdateManifest);
                    }
                    
                    RefreshFileVersion();
                    SetVersionInfo();
                }

                bool bVersionLatestApp = false;
                bool bHistXml = false;
                if (_bHistExist == true)
                {
                    bHistXml = oSftp.DownloadFile("", "history_" + _oXmlParamMemory.GetFileServer(), GetUpdatePathXml("histcv.qualefen"));
                    if (bHistXml == true)
                    {
                        _oXmlParamHistory = new VersionHistory.HistoryFile(GetUpdatePathXml("histcv.qualefen"));
                    }
                    else
                    {
                        _oXmlParamHistory = new VersionHistory.HistoryFile("");
                    }

                    bool bVersionAppExist = false;
                    bool bVersionFound = false;
                    if (_oXmlParamHistory.IsValid() == true)
                    {
                        for (int intLoop = 0; intLoop < _oXmlParamHistory.Entries.Count; intLoop++)
                        {
                            HistoryEntries.HistoryEntry oItem = _oXmlParamHistory.Entries[intLoop];
                            if (oItem != null)
                            {
                                if ((String.IsNullOrEmpty(_oXmlParamMemory.GetCurrentVersion()) == false) && (_oXmlParamMemory.GetCurrentVersion().ToUpper() == oItem.GetName().ToUpper()))
                                {
                                    bVersionFound = true;
                                }
                            }
                        }

                        for (int intLoop = 0; intLoop < _oXmlParamHistory.Entries.Count; intLoop++)
                        {
                            HistoryEntries.HistoryEntry oItem = _oXmlParamHistory.Entries[intLoop];
                            if (oItem != null)
                            {
                                EvteRio.Windows.iGridLib.iGRow oRow = iGridVersionHist.Rows.Add();
                                oRow.Cells["No"].Value = (oRow.Index + 1);
                                oRow.Cells["Name"].Value = ((oItem.GetEnabled() == true) ? (oItem.GetName() + " **") : (oItem.GetName()));
                                oRow.Cells["Date"].Value = ((oItem.GetCode().Length == 8) ? (oItem.GetCode().Substring(6, 2) + "-" + oItem.GetCode().Substring(4, 2) + "-" + oItem.GetCode().Substring(0, 4)) : oItem.GetCode());
                                oRow.Cells["Mandatory"].Value = oItem.GetEnabled();
                                oRow.Cells["Log"].Value = oItem.GetDescription().Replace("//", Environment.NewLine);

                                if (_oXmlParamMemory.GetCurrentVersion().ToUpper() == oItem.GetName().ToUpper())
                                {
                                    oRow.CellStyle.ForeColor = Color.Red;
                                    oRow.CellStyle.BackColor = Color.LightGray;
                                    bVersionAppExist = true;
                                }
                                else
                                {
                                    if (_oUpdateManifest != null && _oUpdateManifest.Version != null && (_oUpdateManifest.Version.ToUpper() == oItem.GetName().ToUpper()))
                                    {
                                        oRow.CellStyle.ForeColor = Color.Blue;
                                        oRow.CellStyle.BackColor = Color.LightGray;
                                    }
                                    if (oItem.GetEnabled() == true)
                                    {
                                        if (bVersionAppExist == true)
                                        {
                                            bVersionLatestApp = true;
                                        }
                                    }
                                }

                                if (bVersionFound == true && bVersionAppExist == false)
                                {
                                    iGridVersionHist.Rows.RemoveAt(oRow.Index);
                                }
                            }
                        }
                    }
                }

                if (iGridClientUpdate.Rows.Count > 0)
                {
                    btnUpdate.Enabled = true;
                }
                else
                {
                    btnUpdate.Enabled = false;
                }

                if ((GetMandatoryFileCount() > 0) || (bVersionLatestApp == true))
                {
                    btnSkip.Enabled = false;

                    if (_bUpdateAvailable == true && iGridClientUpdate.Rows.Count <= 0)
                    {
                        btnSkip.Enabled = true;
                    }
                }
                else
                {
                    btnSkip.Enabled = true;
                }
            }
            catch (Exception)
            {

            }
        }

        private void InitForm()
        {
            cboServer.SelectedIndex = 0;

            try
            {
                if (Directory.Exists("update") == false)
                {
                    Directory.CreateDirectory("update");
                }
                if (File.Exists("upd.qualefen") == true)
                {
                    try
                    {
                        File.Delete("upd.qualefen");
                    }
                    catch (Exception)
                    {

                    }
                }
                if ("$QualefenAppUpdate4teKey$".Equals(_sSecretKey) == true)
                {
                    btnUpdate.Enabled = false;
                    btnSkip.Enabled = false;
                    BringToFront();
                }
                else
                {
                    CheckServerUpdate(false);
                }
            }
            catch (Exception)
            {
            }
            pictureBox1.Visible = false;
        }
        #endregion

        #region EVENT

        private void SetVersionInfo()
        {
            txtCurrentVersion.Text = _oXmlParamMemory.GetCurrentVersion();
            txtServerVersion.Text = _oUpdateManifest.Version;
            txtServerVersionDate.Text = _oUpdateManifest.GetReleaseDate().ToString("yyyy-MM-dd");
            txtCurrentVersionDate.Text = _oXmlParamMemory.GetUpdateVersionDate();
            txtLog.Text = _oUpdateManifest.Log;
        }

        private void RefreshFileVersion()
        {
            foreach (FileUpdate p in _lstFileUpdate)
            {
                SetFileLstGrid(p);
            }
        }

        private void SetServerUpdateInfo(Updating.UpdateManifest o) 
        {
            _lstFileUpdate.Clear();
            foreach (FileUpdate p in o.GetFiles())
            {
                if (_oFileUtil.IsFileExist(p.File))
                {
                    if (_oFileUtil.GetHashFile(p.File).Equals(p.Hash, StringComparison.InvariantCultureIgnoreCase) == false)
                    {
                        _lstFileUpdate.Add(p);
                    }
                }
                else
                {
                    _lstFileUpdate.Add(p);
                }
            }
        }

        private void SetFileLstGrid(FileUpdate p)
        {
            EvteRio.Windows.iGridLib.iGRow oRow = iGridClientUpdate.Rows.Add();

            RemoteFiles.RemoteFileClient oSrv = _oSftpClient;

            if (_bUseConnection2 == true)
            {
                oSrv = _oSftpClient2;
            }

            bool bSvrExist = IsFileExist(oSrv, _oUpdateManifest.GetUpdatePath() + "/" + p.File);            

            oRow.Cells["Check"].Value = true;
            oRow.Cells["File"].Value = p.File;
            oRow.Cells["ServerExist"].Value = bSvrExist;
            oRow.Cells["Size"].Value = p.Size;
            oRow.Cells["SizeB"].Value = _oFileUtil.FormatSize(p.Size);
            oRow.Cells["Hash"].Value = p.Hash;
            oRow.Cells["Version"].Value = p.Version;

            bool bLocalExist = _oFileUtil.IsFileExist(p.File);
            if (bLocalExist == true)
            {
                oRow.Cells["LocalExist"].Value = bLocalExist;
                oRow.Cells["LocalSize"].Value = _oFileUtil.GetFileSize(p.File);
                oRow.Cells["LocalSizeB"].Value = _oFileUtil.FormatSize(_oFileUtil.GetFileSize(p.File));
                oRow.Cells["LocalHash"].Value = _oFileUtil.GetHashFile(p.File);
                oRow.Cells["LocalVersion"].Value = _oFileUtil.GetPEFileVersion(p.File);
            }
            else
            {
                p.Mandatory = true;
            }
            oRow.Cells["Mandatory"].Value = p.Mandatory;

            oRow.Cells["LastUpdate"].Value = p.LastUpdate.ToString("yyyy-MM-dd");

            if (p.Mandatory == true)
            {
                oRow.CellStyle.ForeColor = Color.Red;
                oRow.Cells["Check"].Value = true;
            }
            else if (bLocalExist == false)
            {
                oRow.CellStyle.ForeColor = Color.Blue;
                oRow.Cells["Check"].Value = true;
            }
            else 
            {
                if (!String.IsNullOrEmpty(p.Version))
                {
                    oRow.Cells["Check"].Value = true;
                }
                else
                {
                    oRow.Cells["Check"].Value = true;
                }
            }
            if (bSvrExist == false)
            {
                oRow.CellStyle.ForeColor = Color.Gray;
            }          

            if (bSvrExist == false)
            {
                oRow.Cells["Reason"].Value = "Missing Server File";
                p.Mandatory = false;
                oRow.Cells["Mandatory"].Value = p.Mandatory;
                oRow.Cells["Check"].Value = false;
                return;
            }

            if (bLocalExist == false)
            {
                oRow.Cells["Reason"].Value = "New File";
            }
            else
            {
                oRow.Cells["Reason"].Value = "Different Hash";
            }            
        }

        private void btnUpdate_Click(object o, EventArgs s)
        {
            btnUpdate.Enabled = false;
            DialogResult oRes;

            foreach (iGRow oRow in iGridClientUpdate.Rows)
            {
                if (oRow == null || oRow.Cells["Mandatory"].Value == null || oRow.Cells["Check"].Value == null)
                {
                    continue;
                }
                bool bMand = (bool)oRow.Cells["Mandatory"].Value;
                bool bCheck = (bool)oRow.Cells["Check"].Value;

                if (bMand == true && bMand != bCheck)
                {
                    MessageBox.Show("All mandatory file is must be checked to download", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnUpdate.Enabled = true;
                    return;
                }
            }

            oRes = MessageBox.Show("Are you sure to update program ?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (oRes != DialogResult.Yes) { btnUpdate.Enabled = true; return; }


            var fileUtil = new FileUtil();
            lstInfo.Items.Clear();
            List<String> fileToUpdate = new List<String>();
            if (DownloadUpdateFiles(out fileToUpdate) == true)
            {
                String sNotUpdate = "";
                String sPath;
                UpdateUtil("[Validation Update]", 25);
                foreach (String sFile in fileToUpdate)
                {
                    if (fileUtil.IsFileExist(sFile) == true)
                    {
                        sPath = sFile;

                        bool bLocked = false;
                        bLocked = (fileUtil.IsFileEnableToWrite(sFile) == false);
                        if (bLocked == true)
                        {
                            UpdateUtil(" > [INFO]" + "\t" + @" - " + sFile + " (exist = true, locked = true)", 25);

                            String sFileName = "";
                            try
                            {
                                sFileName = Path.GetFileName(sFile);
                            }
                            catch (Exception)
                            {
                            }
                            bool bMainApp = IsMainAppProcess(sFileName);
                            Process oProcess = FileUtil.FindProcessByName(sFileName);

                            if (oProcess != null)
                            {
                                DialogResult oKill;
                                if (bMainApp == false)
                                {
                                    oKill = MessageBox.Show(sFile + " >> process is still running." + Environment.NewLine + " Terminate this process ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    oKill = MessageBox.Show(sFile + " >> process of [Main Application] still running. You must terminate this process to continue update." + Environment.NewLine + "Terminate this process ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                }

                                if (oKill == DialogResult.Yes)
                                {
                                    try
                                    {
                                        oProcess.Kill();
                                        UpdateUtil(" > [INFO]" + "\t" + @" - " + sFile + " (process_kill = true, main_app = " + bMainApp + @")", 25);
                                        continue;
                                    }
                                    catch (Exception)
                                    {
                                        sNotUpdate += " > File [Target] : " + sPath + " is locked for being update, [kill_process: fail]" + Environment.NewLine;
                                        UpdateUtil(" > [WARN]" + "\t" + @" - " + sFile + " (process_kill = false, main_app = " + bMainApp + @")", 25);
                                        if (bMainApp == true)
                                        {
                                            UpdateUtil(" > [ERR]" + "\t" + @" - " + "Result : Update Rolled Back..)", 25);
                                            UpdateUtil(" > [INFO]" + "\t" + @" - " + "Please close this file : " + sFile, 25);
                                            btnUpdate.Enabled = true;
                                            return;
                                        }
                                        continue;
                                    }
                                }

                                if (bMainApp == true)
                                {
                                    UpdateUtil(" > [ERR]" + "\t" + @" - " + "Result : Update Rolled Back..)", 25);
                                    UpdateUtil(" > [INFO]" + "\t" + @" - " + "Please close this file : " + sFile, 25);
                                    btnUpdate.Enabled = true;
                                    return;
                                }
                                continue;
                            }

                            sNotUpdate += " > File [Target] : " + sPath + " is locked for being update" + Environment.NewLine;
                            UpdateUtil(" > [WARN]" + "\t" + @" - " + sFile + " (process_kill = cancel, main_app = " + bMainApp + @")", 25);
                            if (bMainApp == true)
                            {
                                UpdateUtil(" > [ERR]" + "\t" + @" - " + "Result : Update Rolled Back..)", 25);
                                UpdateUtil(" > [INFO]" + "\t" + @" - " + "Please close this file : " + sFile, 25);
                                btnUpdate.Enabled = true;
                                return;
                            }
                        }
                        else
                        {
                            UpdateUtil(" > [INFO]" + "\t" + @" - " + sFile + " (exist = false, locked = false)", 25);
                        }
                    }
                }
                UpdateUtil("[End Validation Update]", 25);
                UpdateUtil(" ", 0);
                UpdateUtil("[Apply Update]", 25);

                int iCountUpdated = 0;
                if (sNotUpdate.Length > 0)
                {
                    sNotUpdate += "Update will be apply in next update time for file(s) above." + "\r\n" + "Continue for update ?";
                    DialogResult dres = MessageBox.Show(sNotUpdate, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    if (dres == DialogResult.Yes)
                    {
                        iCountUpdated = ApplyRun(fileToUpdate, "update");
                    }
                    else
                    {
                        UpdateUtil(" > [WARN]" + "\t" + @" - " + "Status Apply Update is Cancelled", 25);
                        MessageBox.Show("Apply update cancelled.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    iCountUpdated = ApplyRun(fileToUpdate, "update");
                }
                if (iCountUpdated > 0)
                {
                    UpdateUtil(" > [INFO]" + "\t" + @" - " + iCountUpdated + @" file(s) updated", 25);
                    MessageBox.Show("Update process completed, " + iCountUpdated + " file(s) updated successfully", "Information");
                }
                else
                {
                    UpdateUtil(" > [WARN]" + "\t" + @" - " + "No file updated", 25);
                    MessageBox.Show("Update process completed, no file updated", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (iCountUpdated == fileToUpdate.Count)
                {
                    _oXmlParamMemory.SetCurrentUpdate(_oUpdateManifest.Version, _oUpdateManifest.GetReleaseDate().ToString("yyyy-MM-dd"));
                    UpdateUtil(@"  > [INFO]" + "\t" + @" - " + "Local Version Updated : " + _oUpdateManifest.Version, 0);
                }
                UpdateUtil("[End Apply Update]", 25);

                CallMainApplication();
            }

            btnUpdate.Enabled = true;
        }

        private bool IsMainAppProcess(String o)
        {
            String sFileName = Path.GetFileNameWithoutExtension(StringCipher.GetExecutableName());
            o = Path.GetFileNameWithoutExtension(o);

            if (String.IsNullOrEmpty(o) || String.IsNullOrEmpty(sFileName))
            {
                return false;
            }

            if (o.ToUpper().Contains(sFileName.ToUpper()))
            {
                return true;
            }

            if(o.Length >= "QUALEFEN".Length)
            {
                if (o.ToUpper().StartsWith("QUALEFEN"))
                {
                    return true;
                }
            }

            return false;
        }

        private int ApplyRun(List<String> fileToUpdate, String source)
        {
            FileUtil fileUtil = new FileUtil();
            int iUpdated = 0;
            foreach (String sFile in fileToUpdate)
            {
                bool bDeleteTemp = false;
                if (fileUtil.CopyFile(source + Path.DirectorySeparatorChar + sFile, sFile) == true)
                {
                    bDeleteTemp = fileUtil.DeleteFile(source + Path.DirectorySeparatorChar + sFile);
                    UpdateUtil(" > [INFO]" + "\t" + @" - " + sFile + " (copy = success, delete = " + bDeleteTemp + @")", 25);
                    iUpdated++;
                }
                else
                {
                    UpdateUtil(" > [INFO]" + "\t" + @" - " + sFile + " (copy = fail, status = keep)", 25);
                }                
            }
            return iUpdated;
        }

        private bool DownloadUpdateFiles(out List<String> o)
        {
            o = new List<string>();
            int iCountMandatory = 0;

            List<iGRow> oSelectedRow = GetSelectedRow();
            List<String> lMandatory = GetMandatoryList();
            String sUpdateSource = "update";

            bool bStatusUpdate = true;

            UpdateUtil("[Listing File to Update]", 100);
            foreach (iGRow oRow in oSelectedRow)
            {
                if (oRow.Cells["File"].Value != null)
                {
                    UpdateUtil("  > " + oRow.Cells["File"].Value.ToString(), 10);
                }
            }
            UpdateUtil("[End Listing]", 0);
            UpdateUtil(" ", 0);

            UpdateUtil("[Download File]", 100);
            pbProcess.Value = 0;
            pbProcess.Maximum = _lstFileUpdate.Count;
            int iFailed = 0;
            int iSuccess = 0;
            foreach (iGRow oRow in oSelectedRow)
            {
                if (oRow.Cells["File"].Value != null)
                {
                    String sFile = oRow.Cells["File"].Value.ToString();
                    String sFilePath = sUpdateSource + Path.DirectorySeparatorChar + sFile;

                    if (IsPathInFolder(".", sFile) == false || IsPathInFolder(sUpdateSource, sFilePath) == false)
                    {
                        bool bMandatoryPath = (oRow.Cells["Mandatory"].Value != null ? (bool)(oRow.Cells["Mandatory"].Value) : false);
                        UpdateUtil(@"  > [ERR] " + "\t" + @"- " + sFile + "  << file path is outside application folder [mandatory = " + bMandatoryPath + @"]", 25);
                        if (bMandatoryPath == true)
                        {
                            bStatusUpdate = false;
                            iFailed++;
                        }
                        pbProcess.Value += 1;
                        continue;
                    }

                    try
                    {
                        String sDirName = Path.GetDirectoryName(sFilePath);
                        if (Directory.Exists(sDirName) == false)
                        {
                            Directory.CreateDirectory(sDirName);
                        }
                    }
                    catch (Exception e)
                    {
                    }

                    String sServerFile = _oUpdateManifest.GetUpdatePath() + "/" + sFile;
                    RemoteFiles.RemoteFileClient oSrv = _oSftpClient;
                    if (_bUseConnection2 == true)
                    {
                        oSrv = _oSftpClient2;
                    }
                    long lServerSize = oSrv.GetFileSize(sServerFile);
                    bool bMandatory = (oRow.Cells["Mandatory"].Value != null ? (bool)(oRow.Cells["Mandatory"].Value) : false);
                    if (bMandatory == true)
                    {
                        iCountMandatory++;
                    }
                    if (lServerSize < 0)
                    {
                        if (bMandatory == true)
                        {
                            UpdateUtil(@"  > [WARN] " + "\t" + @"- " + sFile + "  << mandatory file is not found in server", 25);
                        }
                        else
                        {
                            UpdateUtil(@"  > [WARN] " + "\t" + @"- " + sFile + "  << requested file is not found in server", 25);
                        }
                    }
                    else
                    {
                        bool bDownloaded = DownloadFile(_oUpdateManifest.GetUpdatePath(), sFile, sFilePath);
                        if (bDownloaded == false && bMandatory == true)
                        {
                            UpdateUtil(@"  > [ERR] " + "\t" + @"- " + sFile + "  << download file error [mandatory = " + bMandatory + @"]", 25);
                            bStatusUpdate = false;
                            iFailed++;
                        }
                        else if (bDownloaded == true)
                        {
                            iSuccess++;
                            long lLocalSize = _oFileUtil.GetFileSize(sFilePath);
                            long lListSize = (int)(oRow.Cells["Size"].Value);

                            if (lLocalSize != lServerSize)
                            {
                                iSuccess--;
                                UpdateUtil(@"  > [WARN] " + "\t" + @"- " + sFile + "  << downloaded not successfully - [server_size_check = false, mandatory = " + bMandatory + @"]", 25);
                                if (bMandatory == true)
                                {
                                    bStatusUpdate = false;
                                    iFailed++;
                                }
                            }
                            else if (String.IsNullOrEmpty(Convert.ToString(oRow.Cells["Hash"].Value)) == false &&
                                _oFileUtil.GetHashFile(sFilePath).Equals(Convert.ToString(oRow.Cells["Hash"].Value), StringComparison.InvariantCultureIgnoreCase) == false)
                            {
                                iSuccess--;
                                UpdateUtil(@"  > [WARN] " + "\t" + @"- " + sFile + "  << downloaded not successfully - [hash_check = false, mandatory = " + bMandatory + @"]", 25);
                                if (bMandatory == true)
                                {
                                    bStatusUpdate = false;
                                    iFailed++;
                                }
                            }
                            else
                            {
                                if (lServerSize != lListSize)
                                {
                                    UpdateUtil(@"  > [INFO] " + "\t" + @"- " + sFile + "  << downloaded successfully - [list_size_check = false, mandatory = " + bMandatory + @"]", 25);
                                    o.Add(sFile);
                                }
                                else
                                {
                                    UpdateUtil(@"  > [INFO] " + "\t" + @"- " + sFile + "  << downloaded successfully - [all_size_check = true, mandatory = " + bMandatory + @"]", 25);
                                    o.Add(sFile);
                                }
                            }
                        }
                    }
                }
                pbProcess.Value += 1;
            }
            UpdateUtil("[End Download File]", 0);
            UpdateUtil(" ", 100);

            if ((lMandatory.Count == iCountMandatory) && (bStatusUpdate != false))
            {
                UpdateUtil("[Result]", 0);
                UpdateUtil(@"  > " + iSuccess + @" file(s) downloaded successfully", 0);
                lstInfo.Items.Add(" ");
            }
            else
            {
                UpdateUtil("[Result]", 0);
                UpdateUtil(@"  > Mandatory file(s) to downloaded successfully, " + iCountMandatory + @" file(s)", 0);
                UpdateUtil(@"  > Failed to Download : " + iFailed, 0);
                UpdateUtil("  > Update Process : FAIL", 0);
                lstInfo.Items.Add(" ");
            }
            return bStatusUpdate;
        }

        private bool IsPathInFolder(String sFolder, String sPath)
        {
            try
            {
                String sBase = Path.GetFullPath(String.IsNullOrEmpty(sFolder) ? "." : sFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                String sFull = Path.GetFullPath(sPath);
                return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void UpdateUtil(String sLog, int iSleep = 0)
        {
            lstInfo.Items.Add(sLog);
            lstInfo.SelectedIndex = lstInfo.Items.Count - 1;
            if (iSleep > 0)
            {
                Thread.Sleep(iSleep);
            }
        }

        private List<iGRow> GetSelectedRow()
        {
            List<iGRow> oSelectedRow = new List<iGRow>();
            for (int iLoop = 0; iLoop < iGridClientUpdate.Rows.Count; iLoop++)
            {
                iGRow oRow = iGridClientUpdate.Rows[iLoop];
                if (oRow != null)
                {
                    bool bCheckVal = false;
                    if ((oRow.Cells["Check"].Value != null) && (Boolean.TryParse(oRow.Cells["Check"].Value.ToString(), out bCheckVal) == true))
                    {
                        if ((bCheckVal == true) && (oRow.Cells["File"].Value != null))
                        {
                            oSelectedRow.Add(oRow);
                        }
                    }
                }
            }
            return oSelectedRow;
        }

        private List<String> GetMandatoryList()
        {
            List<String> o = new List<String>();
            for (int iLoop = 0; iLoop < iGridClientUpdate.Rows.Count; iLoop++)
            {
                iGRow oRow = iGridClientUpdate.Rows[iLoop];
                if (oRow != null)
                {
                    bool bCheckVal = false;
                    if ((oRow.Cells["Mandatory"].Value != null) && (Boolean.TryParse(oRow.Cells["Mandatory"].Value.ToString(), out bCheckVal) == true))
                    {
                        if ((bCheckVal == true) && (oRow.Cells["File"].Value != null))
                        {
                            o.Add(oRow.Cells["File"].Value.ToString());
                        }
                    }
                }
            }
            return o;
        }

        private int GetMandatoryFileCount()
        {
            int iTotal = 0;
            foreach (iGRow oRow in iGridClientUpdate.Rows)
            {
                if (oRow == null || oRow.Cells["Mandatory"].Value == null || oRow.Cells["Check"].Value == null)
                {
                    continue;
                }
                bool bMandotory = (bool)oRow.Cells["Mandatory"].Value;
                bool bCheck = (bool)oRow.Cells["Check"].Value;

                if(bMandotory == true)
                {
                    iTotal += 1;
                }
            }
            return iTotal;
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            int iCount = GetMandatoryFileCount();
            String sMsg = "";

            if (iCount > 1)
            {
                sMsg = "There are " + iCount + " file(s) in server, update unable to skip.";
            }
            else if (iCount == 1)
            {
                sMsg = "There is file in server, update unable to skip.";
            }

            if (String.IsNullOrEmpty(sMsg) == false)
            {
                System.Windows.Forms.MessageBox.Show(sMsg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (_bUpdateAvailable == false)
            {
                CallMainApplication();
                return;
            }
            DialogResult _oResult;

            _oResult = MessageBox.Show("Are you sure to skip update [server_version = " + txtServerVersion.Text + @"] ? " + Environment.NewLine + " -This reminder will not show again until next update version-", "Reminder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (_oResult == DialogResult.Yes)
            {
                if (String.IsNullOrEmpty(_oUpdateManifest.Version) == false)
                {
                    _oXmlParamMemory.SetSkipUpdate(_oUpdateManifest.Version, _oUpdateManifest.GetReleaseDate().ToString("yyyy-MM-dd"));
                }
                CallMainApplication();
            }
        }

        private void btnCheckUpdate_Click(object sender, EventArgs e)
        {
            this.btnCheckUpdate.Enabled = false;
            CheckServerUpdate(true);
            if (this.iGridClientUpdate.Rows.Count <= 0)
            {
                MessageBox.Show("No required update list found from server");
            }
            this.btnCheckUpdate.Enabled = true;
        }

        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            bool bStatus = false;
            if (cboServer.Text.ToUpper().Equals("[SERVER 1]") == true)
            {
                bStatus = FileUtil.TestConnection(StringCipher.SelectSetting(), StringCipher.GetPort(), 3);
            }
            else if (cboServer.Text.ToUpper().Equals("[SERVER 2]") == true)
            {
                bStatus = FileUtil.TestConnection(StringCipher.SelectAltSetting(), StringCipher.GetPort(), 3);
            }

            if (bStatus == true)
            {
                MessageBox.Show("Test Connection : " + cboServer.Text + " is success", "Test Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Test Connection : " + cboServer.Text + " is fail", "Test Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FrmListClientUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void FrmListClientUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Directory.Exists("update") == true)
                {
                    Directory.Delete("update", true);
                }
            }
            catch (Exception o)
            {
                MessageBox.Show("An error occured when clear update temporary data.." + Environment.NewLine + "ErrMsg: " + o.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region CHECK_ALL
        private void ckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (iGRow oRow in iGridClientUpdate.Rows)
            {
                oRow.Cells["Check"].Value = ckAll.Checked;
            }
        }
        #endregion
        #endregion

        private void iGridVersionHist_SelectionChanged(object o, EventArgs s)
        {
        }

        private void iGridVersionHist_Click(object o, EventArgs s)
        {
             EvteRio.Windows.iGridLib.iGRow oCurRow = iGridVersionHist.CurRow;
             if ((oCurRow != null) && (oCurRow.Cells["Log"].Value != null))
             {
                 txtLog.Text = oCurRow.Cells["Log"].Value.ToString().Replace("//", Environment.NewLine);
             }
        }

        private void bwInit_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        private void FrmListClientUpdate_Load(object o, EventArgs s) 
        {
        }

        private void tmrStart_Tick(Object o, EventArgs s)
        {
            tmrStart.Enabled = false;
            InitForm();
        }

        #region DESIGNER

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern9 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern10 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern11 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern12 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern13 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern14 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern15 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern16 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern17 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern18 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern19 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern20 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.iGridClientUpdateCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol5CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol5ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol6CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol6ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol7CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol7ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol8CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol8ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol9CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol9ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol10CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol10ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol11CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol11ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol12CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol12ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol13CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol13ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridClientUpdateCol14CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGridClientUpdateCol14ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridVersionHistCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.iGridVersionHistCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.iGridVersionHistCol2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.iGridVersionHistCol3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.iGridVersionHistCol4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.iGridClientUpdate = new EvteRio.Windows.iGridLib.iGrid();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtServerVersion = new System.Windows.Forms.TextBox();
            this.lblServerVersion = new System.Windows.Forms.Label();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.txtCurrentVersion = new System.Windows.Forms.TextBox();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.lblServerVersionDate = new System.Windows.Forms.Label();
            this.txtServerVersionDate = new System.Windows.Forms.TextBox();
            this.btnSkip = new System.Windows.Forms.Button();
            this.lblCurrentVersionDate = new System.Windows.Forms.Label();
            this.txtCurrentVersionDate = new System.Windows.Forms.TextBox();
            this.pbProcess = new System.Windows.Forms.ProgressBar();
            this.lstInfo = new System.Windows.Forms.ListBox();
            this.btnCheckUpdate = new System.Windows.Forms.Button();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.cboServer = new System.Windows.Forms.ComboBox();
            this.ckAll = new System.Windows.Forms.CheckBox();
            this.iGridVersionHist = new EvteRio.Windows.iGridLib.iGrid();
            this.bwInit = new System.ComponentModel.BackgroundWorker();
            this.tmrStart = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.iGridClientUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGridVersionHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // iGridClientUpdateCol0CellStyle
            // 
            this.iGridClientUpdateCol0CellStyle.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.iGridClientUpdateCol0CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.iGridClientUpdateCol0CellStyle.Type = EvteRio.Windows.iGridLib.iGCellType.Check;
            // 
            // iGridClientUpdateCol1CellStyle
            // 
            this.iGridClientUpdateCol1CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            // 
            // iGridClientUpdateCol2CellStyle
            // 
            this.iGridClientUpdateCol2CellStyle.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.iGridClientUpdateCol2CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridClientUpdateCol2CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.iGridClientUpdateCol2CellStyle.Type = EvteRio.Windows.iGridLib.iGCellType.Check;
            // 
            // iGridClientUpdateCol3CellStyle
            // 
            this.iGridClientUpdateCol3CellStyle.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.iGridClientUpdateCol3CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridClientUpdateCol3CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.iGridClientUpdateCol3CellStyle.Type = EvteRio.Windows.iGridLib.iGCellType.Check;
            // 
            // iGridClientUpdateCol4CellStyle
            // 
            this.iGridClientUpdateCol4CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            // 
            // iGridClientUpdateCol5CellStyle
            // 
            this.iGridClientUpdateCol5CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            // 
            // iGridClientUpdateCol6CellStyle
            // 
            this.iGridClientUpdateCol6CellStyle.FormatString = "{0:N0}";
            this.iGridClientUpdateCol6CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridClientUpdateCol6CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGridClientUpdateCol7CellStyle
            // 
            this.iGridClientUpdateCol7CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridClientUpdateCol7CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGridClientUpdateCol8CellStyle
            // 
            this.iGridClientUpdateCol8CellStyle.FormatString = "{0:N0}";
            this.iGridClientUpdateCol8CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridClientUpdateCol8CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGridClientUpdateCol9CellStyle
            // 
            this.iGridClientUpdateCol9CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridClientUpdateCol9CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGridClientUpdateCol10CellStyle
            // 
            this.iGridClientUpdateCol10CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridClientUpdateCol10CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGridClientUpdateCol11CellStyle
            // 
            this.iGridClientUpdateCol11CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridClientUpdateCol11CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGridClientUpdateCol12CellStyle
            // 
            this.iGridClientUpdateCol12CellStyle.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.iGridClientUpdateCol12CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridClientUpdateCol12CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.iGridClientUpdateCol12CellStyle.Type = EvteRio.Windows.iGridLib.iGCellType.Check;
            // 
            // iGridClientUpdateCol13CellStyle
            // 
            this.iGridClientUpdateCol13CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridClientUpdateCol13CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.iGridClientUpdateCol13CellStyle.ValueType = typeof(string);
            // 
            // iGridClientUpdateCol14CellStyle
            // 
            this.iGridClientUpdateCol14CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            // 
            // iGridVersionHistCol0CellStyle
            // 
            this.iGridVersionHistCol0CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            // 
            // iGridVersionHistCol1CellStyle
            // 
            this.iGridVersionHistCol1CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            // 
            // iGridVersionHistCol2CellStyle
            // 
            this.iGridVersionHistCol2CellStyle.ImageAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.iGridVersionHistCol2CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridVersionHistCol2CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.iGridVersionHistCol2CellStyle.Type = EvteRio.Windows.iGridLib.iGCellType.Check;
            // 
            // iGridVersionHistCol3CellStyle
            // 
            this.iGridVersionHistCol3CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            this.iGridVersionHistCol3CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGridVersionHistCol4CellStyle
            // 
            this.iGridVersionHistCol4CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.True;
            // 
            // iGridClientUpdate
            // 
            this.iGridClientUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iGridClientUpdate.AutoResizeCols = true;
            iGColPattern1.CellStyle = this.iGridClientUpdateCol0CellStyle;
            iGColPattern1.ColHdrStyle = this.iGridClientUpdateCol0ColHdrStyle;
            iGColPattern1.Key = "Check";
            iGColPattern1.MaxWidth = 45;
            iGColPattern1.MinWidth = 45;
            iGColPattern1.Text = "Check";
            iGColPattern1.Width = 45;
            iGColPattern2.CellStyle = this.iGridClientUpdateCol1CellStyle;
            iGColPattern2.ColHdrStyle = this.iGridClientUpdateCol1ColHdrStyle;
            iGColPattern2.Key = "File";
            iGColPattern2.Text = "File";
            iGColPattern2.Width = 107;
            iGColPattern3.CellStyle = this.iGridClientUpdateCol2CellStyle;
            iGColPattern3.ColHdrStyle = this.iGridClientUpdateCol2ColHdrStyle;
            iGColPattern3.Key = "LocalExist";
            iGColPattern3.MaxWidth = 80;
            iGColPattern3.MinWidth = 70;
            iGColPattern3.Text = "LocalExist";
            iGColPattern3.Width = 80;
            iGColPattern4.CellStyle = this.iGridClientUpdateCol3CellStyle;
            iGColPattern4.ColHdrStyle = this.iGridClientUpdateCol3ColHdrStyle;
            iGColPattern4.Key = "ServerExist";
            iGColPattern4.MaxWidth = 80;
            iGColPattern4.MinWidth = 70;
            iGColPattern4.Text = "ServerExist";
            iGColPattern4.Width = 80;
            iGColPattern5.CellStyle = this.iGridClientUpdateCol4CellStyle;
            iGColPattern5.ColHdrStyle = this.iGridClientUpdateCol4ColHdrStyle;
            iGColPattern5.Key = "Hash";
            iGColPattern5.Text = "Hash";
            iGColPattern5.Visible = false;
            iGColPattern5.Width = 138;
            iGColPattern6.CellStyle = this.iGridClientUpdateCol5CellStyle;
            iGColPattern6.ColHdrStyle = this.iGridClientUpdateCol5ColHdrStyle;
            iGColPattern6.Key = "LocalHash";
            iGColPattern6.Text = "Local Hash";
            iGColPattern6.Visible = false;
            iGColPattern6.Width = 104;
            iGColPattern7.CellStyle = this.iGridClientUpdateCol6CellStyle;
            iGColPattern7.ColHdrStyle = this.iGridClientUpdateCol6ColHdrStyle;
            iGColPattern7.Key = "Size";
            iGColPattern7.Text = "Size (B)";
            iGColPattern7.Visible = false;
            iGColPattern7.Width = 88;
            iGColPattern8.CellStyle = this.iGridClientUpdateCol7CellStyle;
            iGColPattern8.ColHdrStyle = this.iGridClientUpdateCol7ColHdrStyle;
            iGColPattern8.Key = "SizeB";
            iGColPattern8.Text = "Size";
            iGColPattern8.Width = 94;
            iGColPattern9.CellStyle = this.iGridClientUpdateCol8CellStyle;
            iGColPattern9.ColHdrStyle = this.iGridClientUpdateCol8ColHdrStyle;
            iGColPattern9.Key = "LocalSize";
            iGColPattern9.Text = "Local Size (B)";
            iGColPattern9.Visible = false;
            iGColPattern9.Width = 96;
            iGColPattern10.CellStyle = this.iGridClientUpdateCol9CellStyle;
            iGColPattern10.ColHdrStyle = this.iGridClientUpdateCol9ColHdrStyle;
            iGColPattern10.Key = "LocalSizeB";
            iGColPattern10.Text = "Local Size";
            iGColPattern10.Width = 38;
            iGColPattern11.CellStyle = this.iGridClientUpdateCol10CellStyle;
            iGColPattern11.ColHdrStyle = this.iGridClientUpdateCol10ColHdrStyle;
            iGColPattern11.Key = "Version";
            iGColPattern11.Text = "Version";
            iGColPattern11.Width = 46;
            iGColPattern12.CellStyle = this.iGridClientUpdateCol11CellStyle;
            iGColPattern12.ColHdrStyle = this.iGridClientUpdateCol11ColHdrStyle;
            iGColPattern12.Key = "LocalVersion";
            iGColPattern12.Text = "Local Version";
            iGColPattern12.Width = 81;
            iGColPattern13.CellStyle = this.iGridClientUpdateCol12CellStyle;
            iGColPattern13.ColHdrStyle = this.iGridClientUpdateCol12ColHdrStyle;
            iGColPattern13.Key = "Mandatory";
            iGColPattern13.MaxWidth = 80;
            iGColPattern13.MinWidth = 60;
            iGColPattern13.Text = "(Mandatory)";
            iGColPattern13.Width = 80;
            iGColPattern14.CellStyle = this.iGridClientUpdateCol13CellStyle;
            iGColPattern14.ColHdrStyle = this.iGridClientUpdateCol13ColHdrStyle;
            iGColPattern14.Key = "LastUpdate";
            iGColPattern14.Text = "Last Update";
            iGColPattern14.Width = 87;
            iGColPattern15.CellStyle = this.iGridClientUpdateCol14CellStyle;
            iGColPattern15.ColHdrStyle = this.iGridClientUpdateCol14ColHdrStyle;
            iGColPattern15.Key = "Reason";
            iGColPattern15.Text = "Reason";
            iGColPattern15.Width = 94;
            this.iGridClientUpdate.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9,
            iGColPattern10,
            iGColPattern11,
            iGColPattern12,
            iGColPattern13,
            iGColPattern14,
            iGColPattern15});
            this.iGridClientUpdate.Header.Height = 20;
            this.iGridClientUpdate.HighlightSelCells = false;
            this.iGridClientUpdate.HotTracking = false;
            this.iGridClientUpdate.Location = new System.Drawing.Point(12, 37);
            this.iGridClientUpdate.Name = "iGridListClientUpdate";
            this.iGridClientUpdate.Size = new System.Drawing.Size(836, 123);
            this.iGridClientUpdate.TabIndex = 0;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(668, 503);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(87, 26);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "Update Now";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // txtServerVersion
            // 
            this.txtServerVersion.Location = new System.Drawing.Point(104, 11);
            this.txtServerVersion.Name = "txtServerVersion";
            this.txtServerVersion.ReadOnly = true;
            this.txtServerVersion.Size = new System.Drawing.Size(100, 20);
            this.txtServerVersion.TabIndex = 2;
            this.txtServerVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblServerVersion
            // 
            this.lblServerVersion.AutoSize = true;
            this.lblServerVersion.Location = new System.Drawing.Point(13, 14);
            this.lblServerVersion.Name = "lblServerVersion";
            this.lblServerVersion.Size = new System.Drawing.Size(85, 13);
            this.lblServerVersion.TabIndex = 3;
            this.lblServerVersion.Text = "Server Version : ";
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.Location = new System.Drawing.Point(431, 14);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(88, 13);
            this.lblCurrentVersion.TabIndex = 5;
            this.lblCurrentVersion.Text = "Current Version : ";
            // 
            // txtCurrentVersion
            // 
            this.txtCurrentVersion.Location = new System.Drawing.Point(525, 11);
            this.txtCurrentVersion.Name = "txtCurrentVersion";
            this.txtCurrentVersion.ReadOnly = true;
            this.txtCurrentVersion.Size = new System.Drawing.Size(100, 20);
            this.txtCurrentVersion.TabIndex = 4;
            this.txtCurrentVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.Location = new System.Drawing.Point(12, 310);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(836, 57);
            this.txtLog.TabIndex = 7;
            // 
            // lblServerVersionDate
            // 
            this.lblServerVersionDate.AutoSize = true;
            this.lblServerVersionDate.Location = new System.Drawing.Point(211, 14);
            this.lblServerVersionDate.Name = "lblServerVersionDate";
            this.lblServerVersionDate.Size = new System.Drawing.Size(111, 13);
            this.lblServerVersionDate.TabIndex = 9;
            this.lblServerVersionDate.Text = "Server Version Date : ";
            // 
            // txtServerVersionDate
            // 
            this.txtServerVersionDate.Location = new System.Drawing.Point(328, 11);
            this.txtServerVersionDate.Name = "txtServerVersionDate";
            this.txtServerVersionDate.ReadOnly = true;
            this.txtServerVersionDate.Size = new System.Drawing.Size(97, 20);
            this.txtServerVersionDate.TabIndex = 8;
            this.txtServerVersionDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSkip
            // 
            this.btnSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSkip.Location = new System.Drawing.Point(761, 503);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(87, 26);
            this.btnSkip.TabIndex = 10;
            this.btnSkip.Text = "Skip Update";
            this.btnSkip.UseVisualStyleBackColor = true;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // lblCurrentVersionDate
            // 
            this.lblCurrentVersionDate.AutoSize = true;
            this.lblCurrentVersionDate.Location = new System.Drawing.Point(631, 14);
            this.lblCurrentVersionDate.Name = "lblCurrentVersionDate";
            this.lblCurrentVersionDate.Size = new System.Drawing.Size(114, 13);
            this.lblCurrentVersionDate.TabIndex = 12;
            this.lblCurrentVersionDate.Text = "Current Version Date : ";
            // 
            // txtCurrentVersionDate
            // 
            this.txtCurrentVersionDate.Location = new System.Drawing.Point(751, 11);
            this.txtCurrentVersionDate.Name = "txtCurrentVersionDate";
            this.txtCurrentVersionDate.ReadOnly = true;
            this.txtCurrentVersionDate.Size = new System.Drawing.Size(97, 20);
            this.txtCurrentVersionDate.TabIndex = 11;
            this.txtCurrentVersionDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pbProcess
            // 
            this.pbProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbProcess.Location = new System.Drawing.Point(12, 374);
            this.pbProcess.Name = "pbProcess";
            this.pbProcess.Size = new System.Drawing.Size(836, 19);
            this.pbProcess.TabIndex = 13;
            // 
            // lstInfo
            // 
            this.lstInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstInfo.FormattingEnabled = true;
            this.lstInfo.Location = new System.Drawing.Point(12, 400);
            this.lstInfo.Name = "lstInfo";
            this.lstInfo.Size = new System.Drawing.Size(836, 95);
            this.lstInfo.TabIndex = 14;
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckUpdate.Location = new System.Drawing.Point(575, 503);
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Size = new System.Drawing.Size(87, 26);
            this.btnCheckUpdate.TabIndex = 15;
            this.btnCheckUpdate.Text = "CheckUpdate";
            this.btnCheckUpdate.UseVisualStyleBackColor = true;
            this.btnCheckUpdate.Click += new System.EventHandler(this.btnCheckUpdate_Click);
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTestConnection.Location = new System.Drawing.Point(12, 503);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(101, 26);
            this.btnTestConnection.TabIndex = 16;
            this.btnTestConnection.Text = "Test Connection";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // cboServer
            // 
            this.cboServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboServer.FormattingEnabled = true;
            this.cboServer.Items.AddRange(new object[] {
            "[Server 1]",
            "[Server 2]"});
            this.cboServer.Location = new System.Drawing.Point(120, 506);
            this.cboServer.Name = "cboServer";
            this.cboServer.Size = new System.Drawing.Size(96, 21);
            this.cboServer.TabIndex = 17;
            // 
            // ckAll
            // 
            this.ckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckAll.AutoSize = true;
            this.ckAll.Location = new System.Drawing.Point(13, 161);
            this.ckAll.Name = "ckAll";
            this.ckAll.Size = new System.Drawing.Size(90, 17);
            this.ckAll.TabIndex = 18;
            this.ckAll.Text = "Check All List";
            this.ckAll.UseVisualStyleBackColor = true;
            this.ckAll.Visible = false;
            this.ckAll.CheckedChanged += new System.EventHandler(this.ckAll_CheckedChanged);
            // 
            // iGridVersionHist
            // 
            this.iGridVersionHist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iGridVersionHist.AutoResizeCols = true;
            iGColPattern16.CellStyle = this.iGridVersionHistCol0CellStyle;
            iGColPattern16.Key = "No";
            iGColPattern16.MaxWidth = 35;
            iGColPattern16.MinWidth = 35;
            iGColPattern16.SortType = EvteRio.Windows.iGridLib.iGSortType.None;
            iGColPattern16.Text = "No";
            iGColPattern16.Width = 35;
            iGColPattern17.CellStyle = this.iGridVersionHistCol1CellStyle;
            iGColPattern17.Key = "Name";
            iGColPattern17.MaxWidth = 166;
            iGColPattern17.SortType = EvteRio.Windows.iGridLib.iGSortType.None;
            iGColPattern17.Text = "Version (History)";
            iGColPattern17.Width = 166;
            iGColPattern18.CellStyle = this.iGridVersionHistCol2CellStyle;
            iGColPattern18.Key = "Mandatory";
            iGColPattern18.MaxWidth = 80;
            iGColPattern18.MinWidth = 80;
            iGColPattern18.SortType = EvteRio.Windows.iGridLib.iGSortType.None;
            iGColPattern18.Text = "[Mandatory]";
            iGColPattern18.Width = 80;
            iGColPattern19.CellStyle = this.iGridVersionHistCol3CellStyle;
            iGColPattern19.Key = "Date";
            iGColPattern19.MaxWidth = 90;
            iGColPattern19.MinWidth = 80;
            iGColPattern19.SortType = EvteRio.Windows.iGridLib.iGSortType.None;
            iGColPattern19.Text = "Version Date";
            iGColPattern19.Width = 90;
            iGColPattern20.CellStyle = this.iGridVersionHistCol4CellStyle;
            iGColPattern20.Key = "Log";
            iGColPattern20.SortType = EvteRio.Windows.iGridLib.iGSortType.None;
            iGColPattern20.Text = "Version Log";
            iGColPattern20.Width = 460;
            this.iGridVersionHist.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern16,
            iGColPattern17,
            iGColPattern18,
            iGColPattern19,
            iGColPattern20});
            this.iGridVersionHist.Header.Height = 20;
            this.iGridVersionHist.HighlightSelCells = false;
            this.iGridVersionHist.HotTracking = false;
            this.iGridVersionHist.Location = new System.Drawing.Point(13, 180);
            this.iGridVersionHist.Name = "iGridVersionHist";
            this.iGridVersionHist.RowMode = true;
            this.iGridVersionHist.Size = new System.Drawing.Size(835, 123);
            this.iGridVersionHist.TabIndex = 19;
            this.iGridVersionHist.SelectionChanged += new System.EventHandler(this.iGridVersionHist_SelectionChanged);
            this.iGridVersionHist.Click += new System.EventHandler(this.iGridVersionHist_Click);
            // 
            // bwInit
            // 
            this.bwInit.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwInit_DoWork);
            // 
            // tmrStart
            // 
            this.tmrStart.Enabled = true;
            this.tmrStart.Interval = 1500;
            this.tmrStart.Tick += new System.EventHandler(this.tmrStart_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (Image)GaldaVan.Properties.Resources.LoadingImage();
            this.pictureBox1.Location = new System.Drawing.Point(298, 139);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(198, 67);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // FrmListClientUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 535);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.iGridVersionHist);
            this.Controls.Add(this.ckAll);
            this.Controls.Add(this.cboServer);
            this.Controls.Add(this.btnTestConnection);
            this.Controls.Add(this.btnCheckUpdate);
            this.Controls.Add(this.lstInfo);
            this.Controls.Add(this.pbProcess);
            this.Controls.Add(this.lblCurrentVersionDate);
            this.Controls.Add(this.txtCurrentVersionDate);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.lblServerVersionDate);
            this.Controls.Add(this.txtServerVersionDate);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.lblCurrentVersion);
            this.Controls.Add(this.txtCurrentVersion);
            this.Controls.Add(this.lblServerVersion);
            this.Controls.Add(this.txtServerVersion);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.iGridClientUpdate);
            this.Name = "FrmListClientUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Talvalix Next-G Update Manager - 1.0.0.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmListClientUpdate_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmListClientUpdate_FormClosed);
            this.Load += new System.EventHandler(this.FrmListClientUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iGridClientUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGridVersionHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private EvteRio.Windows.iGridLib.iGrid iGridClientUpdate;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol4ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol6CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol6ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol10CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol10ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol12CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol12ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol13CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol13ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol0ColHdrStyle;
        private System.Windows.Forms.Button btnUpdate;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol5CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol5ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol8CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol8ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol11CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol11ColHdrStyle;
        private System.Windows.Forms.TextBox txtServerVersion;
        private System.Windows.Forms.Label lblServerVersion;
        private System.Windows.Forms.Label lblCurrentVersion;
        private System.Windows.Forms.TextBox txtCurrentVersion;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Label lblServerVersionDate;
        private System.Windows.Forms.TextBox txtServerVersionDate;
        private System.Windows.Forms.Button btnSkip;
        private System.Windows.Forms.Label lblCurrentVersionDate;
        private System.Windows.Forms.TextBox txtCurrentVersionDate;
        private System.Windows.Forms.ProgressBar pbProcess;
        private System.Windows.Forms.ListBox lstInfo;
        private System.Windows.Forms.Button btnCheckUpdate;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol7CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol7ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol9CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol9ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol3ColHdrStyle;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.ComboBox cboServer;
        private EvteRio.Windows.iGridLib.iGCellStyle iGridClientUpdateCol14CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGridClientUpdateCol14ColHdrStyle;
        private System.Windows.Forms.CheckBox ckAll;
        private EvteRio.Windows.iGridLib.iGrid iGridVersionHist;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGridVersionHistCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGridVersionHistCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGridVersionHistCol2CellStyle;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGridVersionHistCol3CellStyle;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGridVersionHistCol4CellStyle;
        private System.ComponentModel.BackgroundWorker bwInit;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer tmrStart;

        #endregion
    }
}
