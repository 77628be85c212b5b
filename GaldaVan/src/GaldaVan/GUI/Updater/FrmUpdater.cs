/*
 * A borderless splash form that, about one second after it appears, checks two SFTP servers for an
 * update manifest, downloads every listed file whose local copy is missing or has a different hash
 * into an "update" staging folder, checks the downloads by size, copies them over the live files
 * and then launches the main executable. Control runs timer1_Tick, DoUpdate, ValidateUpdate,
 * Update2Local, ProcessAfterSuccessUpdateFunction, _ValidationUpdateProcess, UpdateLocalFileUpdate
 * and finally KillMainApp. _fileUpdates, _updateManifest and _isUpdateServer1 carry state between
 * these steps, and _isUpdateServer1 decides which client every later download uses. The work runs
 * on a background thread and reaches the UI only through helpers that marshal onto the UI thread.
 * All relative paths resolve against the process's current directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using AppSettings;
using RemoteFiles;
using TraderVersion.Code.Utility;
using Updating;

namespace GaldaVan.GUI.Updater
{
    public class FrmUpdater : Form
    {
        /// <summary>
        /// Worker thread for the whole update run; it is marked as a background thread, so
        /// Application.Exit ends the process even while it is still working.
        /// </summary>
        private Thread thUpdate;
        /// <summary>
        /// DoUpdate compares this to a fixed string; on a match the form is only brought to the
        /// front and no update check runs.
        /// </summary>
        private string _scretKey = "";
        /// <summary>
        /// Rebuilt by Update2Local with the manifest entries whose local file is missing or differs
        /// by hash, then read by _ValidationUpdateProcess to pick what to download.
        /// </summary>
        private List<TraderVersion.Code.Utility.FileUpdater.FileUpdate> _fileUpdates = new List<TraderVersion.Code.Utility.FileUpdater.FileUpdate>();
        /// <summary>
        /// Local version record, created fresh in each ValidateUpdate call; it supplies the remote
        /// manifest name, the current and skipped version and date, and it is rewritten only after
        /// every staged file was copied.
        /// </summary>
        private UpdateStatus.UpdateInfo _updaterInfo;
        private VersionHistory.HistoryFile _versionHistory;
        /// <summary>
        /// Parsed from the downloaded manifest; it supplies the version, the release date, the
        /// remote update directory and the file list.
        /// </summary>
        private UpdateManifest _updateManifest;
        /// <summary>
        /// Client for the first server; it is used unless the manifest is missing there.
        /// </summary>
        private RemoteFileClient _ftpHandler;
        /// <summary>
        /// Client for the second server, used as the fallback when the first server lacks the
        /// manifest.
        /// </summary>
        private RemoteFileClient _ftpHandlerInactive;
        /// <summary>
        /// Cleared when the manifest is not on the first server; after that, downloads, size checks
        /// and history all go through _ftpHandlerInactive.
        /// </summary>
        private bool _isUpdateServer1 = true;
        /// <summary>
        /// True when the manifest exists on one of the servers; only then is the manifest parsed
        /// and the changed files queued.
        /// </summary>
        private bool _isDownloaded = false;
        /// <summary>
        /// Cleared when the history file is absent on the chosen server or there is no connection,
        /// which skips the history step.
        /// </summary>
        private bool _isHistoryDownloaded = true;
        private TraderVersion.Code.Utility.FileUtil _fUtil;
        /// <summary>
        /// Delegate for SetStatusText, so that the method can re-post itself onto the UI thread
        /// when a worker thread calls it.
        /// </summary>
        private delegate void StatusUpdateHandler(string message);
        private StatusUpdateHandler _statusHandler;
        /// <summary>
        /// Delegate for ResetProgress, so that ResetProgressSafe can run it on the UI thread.
        /// </summary>
        private delegate void ResetProgressHandler();
        private ResetProgressHandler _resetProgressHandler;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar pb1;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnExit;
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// timer1 starts enabled with a 1000 ms interval, so the update begins one second after the
        /// form is created without any user action. The form has no border, so btnExit is its only
        /// close control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdater));
            this.pb1 = new System.Windows.Forms.ProgressBar();
            this.lblDesc = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pb1
            // 
            this.pb1.Location = new System.Drawing.Point(12, 150);
            this.pb1.Name = "pb1";
            this.pb1.Size = new System.Drawing.Size(411, 17);
            this.pb1.TabIndex = 0;
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(13, 127);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(410, 20);
            this.lblDesc.TabIndex = 1;
            this.lblDesc.Text = "...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(85, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(209, 91);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.WaitOnLoad = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(377, 14);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(46, 23);
            this.btnExit.TabIndex = 16;
            this.btnExit.Text = "X";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(435, 181);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.pb1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmUpdater";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmUpdater";
            this.Load += new System.EventHandler(this.FrmUpdater_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Both remote clients are built before the UI exists, so their settings are fixed for the
        /// form's lifetime. The first server uses the GetLiteKey pair and the second uses the
        /// GetFullKey pair, and both use the same port. The flags preset here are reset by
        /// ValidateUpdate before they are read.
        /// </summary>
        public FrmUpdater(string scretParam)
        {
            //
            // Create SFTP Handler for server 1, port from the settings
            //
            _ftpHandler = new RemoteFileClient("sftp://" + StringCipher.SelectSetting() + ":" + StringCipher.GetPort(), StringCipher.GetLiteKey(), StringCipher.GetLiteKeyAlt(), RemoteFileClient.TransferProtocol.SFTP);

            //
            // Create SFTP INACTIVE Handler for server 2, port from the settings
            //
            _ftpHandlerInactive = new RemoteFileClient("sftp://" + StringCipher.SelectAltSetting() + ":" + StringCipher.GetPort(), StringCipher.GetFullKey(), StringCipher.GetFullKeyAlt(), RemoteFileClient.TransferProtocol.SFTP);

            _isDownloaded = true;
            _isHistoryDownloaded = true;

            _fUtil = new TraderVersion.Code.Utility.FileUtil();

            _scretKey = scretParam; //Read Secret Key

            InitializeComponent();
        }
        /// <summary>
        /// Left empty; the update is started from timer1_Tick, not from Load.
        /// </summary>
        private void FrmUpdater_Load(object sender, EventArgs e)
        {
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so the tick runs once; if it stayed enabled, a new
            // update thread would start every second.
            timer1.Enabled = false;
            // A marquee is used because no per-byte progress is ever reported to the bar.
            pb1.MarqueeAnimationSpeed = 20;
            pb1.Style = ProgressBarStyle.Marquee;

            // The update runs off the UI thread so the form keeps painting while it blocks on
            // network calls, message boxes and Sleep pauses.
            thUpdate = new Thread(new ThreadStart(DoUpdate));
            thUpdate.IsBackground = true;
            thUpdate.Start();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {

            // KillMainApp launches the main executable and exits on success. The extra
            // Application.Exit also closes the updater when the executable is missing or fails to
            // start.
            KillMainApp();

            Application.Exit();
        }

        /// <summary>
        /// Runs on the worker thread. Any exception is swallowed, which leaves the form open with
        /// its last status text.
        /// </summary>
        private void DoUpdate()
        {
            try
            {
                // The staging folder sits under the current directory and holds the downloaded
                // manifest, the history file and the pending files.
                if (!Directory.Exists("update"))
                {
                    Directory.CreateDirectory("update");
                }

                // A leftover file from an earlier run is removed; if it is locked, the failed
                // delete is ignored and the update continues.
                if (File.Exists("upd.qualefen"))
                {
                    try
                    {
                        File.Delete("upd.qualefen");
                    }
                    catch (System.Exception ex)
                    {

                    }
                }

                if ("$QualefenAppUpdate4teKey$".Equals(_scretKey))
                {
                    this.BringToFront();
                }
                else
                {
                    //download & update file for app updater
                    ValidateUpdate(false);
                }
            }
            catch (System.Exception ex)
            {

            }
        }
        /// <summary>
        /// Every manifest entry is checked at its relative path under the current directory. A
        /// missing file is always queued, and an existing file is queued only when its hash
        /// differs, ignoring case. For example, a local hash "ab12" against a manifest hash "AB12"
        /// is not queued.
        /// </summary>
        private void Update2Local(UpdateManifest manifest)
        {
            _fileUpdates.Clear();

            //
            // Check validation for download, compare local and remote by hash
            //
            foreach (TraderVersion.Code.Utility.FileUpdater.FileUpdate item in manifest.GetFiles())
            {
                if (_fUtil.IsFileExist(item.File))
                {
                    string hash = _fUtil.GetHashFile(item.File);

                    if (!hash.Equals(item.Hash, StringComparison.InvariantCultureIgnoreCase))
                    {
                        _fileUpdates.Add(item);
                    }
                }
                else
                {
                    _fileUpdates.Add(item);
                }
            }
        }
        /// <summary>
        /// Picks a reachable server, finds which one holds the manifest, parses the manifest,
        /// decides from version and date whether an update is needed, fills _fileUpdates, reads the
        /// history file and then hands off to ProcessAfterSuccessUpdateFunction. The default
        /// isForceUpdate = true skips the version comparison.
        /// </summary>
        private void ValidateUpdate(bool isForceUpdate = true)
        {
            bool isUpdateServerAvailable = false;

            try {
                //
                // Check remote connection
                //
                bool hasConnect = FileUtil.TestConnection(StringCipher.SelectSetting(), StringCipher.GetPort(), 2);
                if (!hasConnect)
                {
                    hasConnect = FileUtil.TestConnection(StringCipher.SelectAltSetting(), StringCipher.GetPort(), 2); //Try to test connection another server
                }

                //
                // Create new instance of Version-Control
                //
                _isDownloaded = true;
                _updaterInfo = new UpdateStatus.UpdateInfo();

                if (hasConnect)
                {
                    //
                    // Download update information from remote server
                    //
                    isUpdateServerAvailable = _ftpHandler.DownloadFile("", _updaterInfo.GetFileServer(), GetStrLocalFilename("cv.qualefen"));
                    if (!_RemoteTargetFileExist(_ftpHandler, _updaterInfo.GetFileServer()))
                    {
                        isUpdateServerAvailable = _ftpHandlerInactive.DownloadFile("", _updaterInfo.GetFileServer(), GetStrLocalFilename("cv.qualefen"));
                        if (!_RemoteTargetFileExist(_ftpHandlerInactive, _updaterInfo.GetFileServer()))
                        {
                            // When neither server has the manifest, nothing is parsed and
                            // _fileUpdates stays empty. ProcessAfterSuccessUpdateFunction then
                            // finds no files, reports "No file updated" and starts the main app.
                            _isDownloaded = false;
                            _isUpdateServer1 = false;

                            ShowMessage("Can't find update information (" + _updaterInfo.GetFileServer() + ") from server 2 !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            _isUpdateServer1 = false;
                            // The history file is expected on the same server as the manifest,
                            // under the manifest name prefixed with "history_".
                            if (!_RemoteTargetFileExist(_ftpHandlerInactive, "history_" + _updaterInfo.GetFileServer()))
                            {
                                _isHistoryDownloaded = false;
                            }
                        }
                    }
                    else
                    {
                        if (!_RemoteTargetFileExist(_ftpHandler, "history_" + _updaterInfo.GetFileServer()))
                        {
                            _isHistoryDownloaded = false;
                        }
                    }
                }
                else
                {
                    // With no connection at all, the main app is started and the method returns;
                    // on a successful start, Application.Exit ends the process.
                    ShowMessage("Can't connect to update server(s) [Server1] and [Server2] !", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                    _isDownloaded = false;
                    _isHistoryDownloaded = false;

                    KillMainApp();  //Start Main Application from Updater
                    return;
                }


                // From here on, the manifest retry and the history download use whichever server
                // held the manifest.
                RemoteFileClient ftpHandler = _ftpHandler;
                if (!_isUpdateServer1)
                {
                    ftpHandler = _ftpHandlerInactive;
                }

                if (_isDownloaded)
                {
                    if (!isUpdateServerAvailable)
                    {
                        isUpdateServerAvailable = ftpHandler.DownloadFile("", _updaterInfo.GetFileServer(), GetStrLocalFilename("cv.qualefen"));
                    }

                    //
                    // Compare versioning update vs local, Is updated!
                    //
                    _updateManifest = new UpdateManifest(GetStrLocalFilename("cv.qualefen"));
                    if (_fUtil.IsFileExist(GetStrLocalFilename("cv.qualefen")))
                    {
                        _fUtil.DeleteFile(GetStrLocalFilename("cv.qualefen"));
                    }
                    if (!isForceUpdate)
                    {
                        // The stored date has dashes and is compared with the dashes removed
                        // against the manifest date formatted as yyyyMMdd. The version strings and
                        // the day must both match to count as up to date.
                        if (_updaterInfo.GetCurrentVersion().Equals(_updateManifest.Version) &&
                                _updaterInfo.GetUpdateVersionDate().Replace("-", "").Equals(_updateManifest.GetReleaseDate().ToString("yyyyMMdd")))
                        {
                            KillMainApp();    //Current version is up to date, start Main Application.
                            return;
                        }
                        else
                        {
                            // A remote release that the user marked as skipped, matched by version
                            // and day, also ends the run without touching any files.
                            if (_updaterInfo.GetSkipVersion().Equals(_updateManifest.Version)
                                && _updaterInfo.GetSkipVersionDate().Replace("-", "").Equals(_updateManifest.GetReleaseDate().ToString("yyyyMMdd"))
                                )
                            {
                                KillMainApp(); //Remote version is skipped, start Main Application.
                                return;
                            }
                            else
                            {
                                 Update2Local(_updateManifest); //Update files to local from list remote files.
                            }
                        }
                    }
                    else
                    {
                        // A forced run queues changed files without looking at versions.
                        Update2Local(_updateManifest); //Update files to local from list remote files.
                    }
                }


                //
                // Download version history from remote server
                //
                if (_isHistoryDownloaded)
                {
                    bool isDownload;
                    isDownload = ftpHandler.DownloadFile("", "history_" + _updaterInfo.GetFileServer(), GetStrLocalFilename("histcv.qualefen"));
                    if (isDownload)
                    {
                        // If the download fails, a HistoryFile is built from an empty path
                        // instead; IsValid decides whether its entries are read.
                        _versionHistory = new VersionHistory.HistoryFile(GetStrLocalFilename("histcv.qualefen"));
                    }
                    else
                    {
                        _versionHistory = new VersionHistory.HistoryFile("");
                    }
                    
                    //
                    // Check supported version
                    //
                    bool supported = false;
                    bool latestSupported = false;
                    
                    // Both loops compare each history entry name with the current version,
                    // ignoring case; the first loop also requires a non-empty current version.
                    if (_versionHistory.IsValid())
                    {
                        //
                        // Check latest supported version
                        //
                        var hiremoteVersions = _versionHistory.Entries;
                        for (int i = 0; (i < hiremoteVersions.Count); i = (i + 1))
                        {
                            HistoryEntries.HistoryEntry hiremoteVersion = hiremoteVersions[i];
                            if (((hiremoteVersion != null)
                                        && (!string.IsNullOrEmpty(this._updaterInfo.GetCurrentVersion())
                                        && (this._updaterInfo.GetCurrentVersion().ToUpper() == hiremoteVersion.GetName().ToUpper()))))
                            {
                                latestSupported = true;
                            }
                        }

                        //
                        // Check version supported
                        //
                        for (int i = 0; (i < _versionHistory.Entries.Count); i = (i + 1))
                        {
                            HistoryEntries.HistoryEntry hiremoteVersion = _versionHistory.Entries[i];
                            if ((hiremoteVersion != null))
                            {
                                if (this._updaterInfo.GetCurrentVersion().ToUpper() == hiremoteVersion.GetName().ToUpper())
                                {
                                    supported = true;
                                }
                            }
                        }
                    }
                }

                // This runs even when the manifest was not found; in that case the empty file list
                // leads to the "No file updated" path.
                ProcessAfterSuccessUpdateFunction();    //Download, validate and apply the pending files
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Stage one downloads and size-checks the queued files. Stage two looks for target files
        /// held open by running processes and may kill them after asking the user. Stage three
        /// copies the staged files over the targets and updates the local version record only if
        /// every file was copied.
        /// </summary>
        private void ProcessAfterSuccessUpdateFunction()
        {
            //check exists
            FileUtil fUtil = new FileUtil();
            
            //
            // Validation Update
            //
            List<string> bakFiles = null;
            // bakFiles receives the relative names of the files that were downloaded and passed
            // the size check; only those names are checked and copied below.
            bool IsValidationSuccess = this._ValidationUpdateProcess(out bakFiles);

            //
            // Apply index files if validation update process is success
            //
            string logStrings = "";
            // When validation fails, nothing is copied and the main app is not started, so the
            // form stays open showing the failure summary.
            if (IsValidationSuccess)
            {
                _SetLabel("[Validation Update]", 25);
                // The lock check looks at the live target file under the current directory, not at
                // its staged copy.
                foreach (var bfile in bakFiles)
                {
                    if (fUtil.IsFileExist(bfile))
                    {
                        string targetFileName = bfile;
                        bool isLocked = !fUtil.IsFileEnableToWrite(bfile);
                        if (isLocked)
                        {
                            _SetLabel(" [INFO] - " + bfile + " (exist = true, locked = true)", 25);

                            //
                            // Prepared file name for terminate complete process name as target file
                            //
                            string fileNameWoExt = "";
                            try
                            {
                                // Only the directory part is stripped, and the extension stays. If
                                // the path has invalid characters, the value stays empty.
                                fileNameWoExt = Path.GetFileName(bfile);
                            }
                            catch (System.Exception ex)
                            {

                            }

                            // Whether the locked file belongs to the main application decides if
                            // an unresolved lock aborts the whole apply or only skips that file.
                            bool isMainApp = this.IsUpdateMainApplicationFile(fileNameWoExt);
                            Process process = FileUtil.FindProcessByName(fileNameWoExt);

                            //
                            // Process is Found
                            //
                            if (process != null)
                            {
                                // ShowMessage marshals onto the UI thread and blocks the worker
                                // until the user answers.
                                DialogResult result;
                                if (!isMainApp)
                                {
                                    result = ShowMessage(bfile + " >> process is still running." + Environment.NewLine + " Terminate this process ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    result = ShowMessage(bfile + " >> process of [Main Application] still running. You must terminate this process to continue update." + Environment.NewLine + "Terminate this process ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                }

                                if (result == DialogResult.Yes)
                                {
                                    try
                                    {
                                        // After a successful kill the file is not added to
                                        // logStrings, so it counts as free when the apply step
                                        // decides whether to warn.
                                        process.Kill();
                                        _SetLabel("[INFO] - " + bfile + " (process_kill = true, main_app = " + isMainApp + ")", 25);
                                        continue;
                                    }
                                    catch (System.Exception ex)
                                    {
                                        // A failed kill is recorded in logStrings, which later
                                        // turns the apply step into a Yes/No confirmation.
                                        logStrings = logStrings
                                            + " File [Target] : " + targetFileName
                                            + " is locked for being update, [kill_process: fail]"
                                            + Environment.NewLine;

                                        _SetLabel("[WARN] - " + bfile + " (process_kill = false, main_app = " + isMainApp + ")", 25);

                                        //
                                        // Jika hentikan proses fail dan updater adalah main application maka di rollback update
                                        //
                                        if (isMainApp)
                                        {
                                            _SetLabel("[ERR] - Result : Update Rolled Back..)", 25);
                                            _SetLabel("[INFO] - Please close this file : " + bfile, 25);
                                            return;
                                        }
                                        continue;
                                    }
                                }
                                else
                                {
                                    // The user declined to kill the process: a main-app file
                                    // aborts the run, and any other file is only skipped without
                                    // being logged.
                                    if (isMainApp)
                                    {
                                        _SetLabel("[ERR] - Result : Update Rolled Back..)", 25);
                                        _SetLabel("[INFO] - Please close this file : " + bfile, 25);
                                        return;
                                    }
                                    continue;
                                }
                            }

                            //
                            // Kalo file akses, Process akses tidak terdaftar
                            //
                            logStrings = logStrings
                                + "File [Target] : " + targetFileName
                                + " is locked for being update"
                                + Environment.NewLine;

                            _SetLabel("[WARN] - " + bfile + " (process_kill = cancel, main_app = " + isMainApp + ")", 25);

                            //
                            // Jika proses orang / task tidak diketahui, duh !
                            //
                            if (isMainApp)
                            {
                                _SetLabel("[ERR] - Result : Update Rolled Back..)", 25);
                                _SetLabel("[INFO] - Please close this file : " + bfile, 25);
                                return;
                            }
                            continue;
                        }
                        _SetLabel("[INFO] - " + bfile + " (exist = false, locked = false)", 25);
                    }
                }

                _SetLabel("[End Validation Update]", 25);


                //
                // Apply Update
                //
                _SetLabel("[Apply Update]", 25);
                
                int i_file = 0;
                // With no lock problems recorded, all staged files are copied without asking.
                if (String.IsNullOrEmpty(logStrings))
                {
                    i_file = UpdateLocalFileUpdate(bakFiles, "update");
                }
                else
                {
                    //
                    // Jika valid update, memungkinkan terkena restart lagi, maka :
                    // Tentukan apa yang di update dan tentukan apakah bisa di update dan restart!
                    //
                    DialogResult result;
                    // Yes copies every staged file, including the locked ones. Their copies may
                    // fail, and failed files stay in the staging folder.
                    logStrings = logStrings + "Update will be apply in next update time for file(s) above." + Environment.NewLine + "Continue for update ?";
                    result = ShowMessage(logStrings, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    if (result == DialogResult.Yes)
                    {
                        i_file = UpdateLocalFileUpdate(bakFiles, "update");
                    }
                    else
                    {
                        _SetLabel("[WARN] - Status Apply Update is Cancelled", 25);
                        ShowMessage("Apply update cancelled.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return;
                    }
                }
                
                //
                // Check successfully updated file(s)
                //
                if (i_file>0)
                {
                    _SetLabel("[INFO] - " + i_file + " file(s) updated", 25);
                }
                else
                {
                    _SetLabel("[WARN] - No file updated", 25);
                    KillMainApp();    //start main app after attempt to update
                    return;
                }

                //
                // Update version control local
                //
                if (i_file == bakFiles.Count)
                {
                    _updaterInfo.SetCurrentUpdate(_updateManifest.Version, _updateManifest.GetReleaseDate().ToString("yyyy-MM-dd"));
                    _SetLabel(" [INFO] - Local Version Updated : " + _updateManifest.Version, 0);
                }


                _SetLabel("[End Apply Update]", 25);
                KillMainApp();    //start main app after attempt to update
            }
        }
        /// <summary>
        /// Returns false when any queued file fails the path check, the download or the size check.
        /// Every file counts as mandatory because filenMandatory is fixed at true. A file missing
        /// on the server only logs a warning; it is not added to the list and does not clear the
        /// result.
        /// </summary>
        private bool _ValidationUpdateProcess(out List<string> listFileToUpdate)
        {
            //
            // List of file to process update -> copy file from $update$ folder to content directory
            //
            listFileToUpdate = new List<string>();

            string localStorePendingUpdateDir = "update";

            bool isSuccessDownloadMandatory = true; //will no be update when not success to download mandatory file(s)

            //
            // Listing file to process update
            //
            _SetLabel("[Listing File to Update]", 100);
            // This loop only displays the queued names, pausing 10 ms after each one.
            foreach (TraderVersion.Code.Utility.FileUpdater.FileUpdate item in _fileUpdates)
            {
                if (item.File != null)
                {
                    _SetLabel(item.File != null ? (item.File) : ("" + ""), 10);
                }
            }

            _SetLabel("[End Listing]", 0);
            _SetLabel(" ", 0);

            //
            // Downloading file to update into $update$ directory
            //
            _SetLabel("[Download File]", 100);

            int cntFilesToUpdateMandatory = 0;  //mandatory file(s) updated
            int cntDownloadFailFilesToUpdate = 0;    //error download file with mandatory
            int cntDownloadedFiles = 0;    //successfully downloaded file(s)
            foreach (var item in _fileUpdates)
            {
                {
                    if (item.File != null)
                    {
                        //
                        // Prepare filename handle
                        //
                        string fileNameSub = item.File;

                        // The manifest path must resolve inside both the staging folder and the
                        // current directory. For example, "bin/a.dll" passes, while "../x.dll"
                        // escapes the staging folder, is counted as a failed file and is never
                        // downloaded.
                        if (!IsPathInsideFolder(localStorePendingUpdateDir, fileNameSub)
                            || !IsPathInsideFolder(Directory.GetCurrentDirectory(), fileNameSub))
                        {
                            cntFilesToUpdateMandatory = cntFilesToUpdateMandatory + 1;
                            _SetLabel("[ERR] - " + fileNameSub + "  << invalid file path [mandatory = True]", 25);
                            isSuccessDownloadMandatory = false;
                            cntDownloadFailFilesToUpdate = cntDownloadFailFilesToUpdate + 1;
                            continue;
                        }

                        // The staged copy mirrors the relative path under the staging folder, so
                        // "bin/a.dll" is saved as update/bin/a.dll.
                        string localFilenPath = localStorePendingUpdateDir + Path.DirectorySeparatorChar + fileNameSub;
                        string localFilenPathDir = Path.GetDirectoryName(localFilenPath);
                        try
                        {
                            // A failure to create the subfolder is ignored; the download into it
                            // then fails and is counted as a failure.
                            if (!Directory.Exists(localFilenPathDir))
                            {
                                Directory.CreateDirectory(localFilenPathDir);
                            }
                        }
                        catch (System.Exception ex)
                        {

                        }
                        // This combined path is used only for the size query; _DoDownload receives
                        // the directory and the name separately.
                        string serverFilenPath = _updateManifest.GetUpdatePath() + "/" + fileNameSub;

                        //
                        // Download file process
                        //
                        long serverFileLength = -1;
                        // A negative size means the file is not on the server, the same rule
                        // _RemoteTargetFileExist uses.
                        if (_isUpdateServer1)
                        {
                            serverFileLength = _ftpHandler.GetFileSize(serverFilenPath);
                        }
                        else
                        {
                            serverFileLength = _ftpHandlerInactive.GetFileSize(serverFilenPath);
                        }

                        bool filenMandatory = true;
                        if (filenMandatory)
                        {
                            cntFilesToUpdateMandatory = cntFilesToUpdateMandatory + 1;
                        }

                        if (serverFileLength < 0)
                        {
                            if (filenMandatory)
                            {
                                _SetLabel("[WARN] - " + fileNameSub + "  << mandatory file is not found in server", 25);
                            }
                            else
                            {
                                _SetLabel("[WARN] - " + fileNameSub + "  << requested file is not found in server", 25);
                            }
                        }
                        else
                        {
                            bool isSuccessDownloaded = _DoDownload(_updateManifest.GetUpdatePath(), fileNameSub, localFilenPath);
                            if (!isSuccessDownloaded && filenMandatory == true)
                            {
                                _SetLabel("[ERR] - " + fileNameSub + "  << download file error [mandatory = " + filenMandatory + "]", 25);

                                isSuccessDownloadMandatory = false;
                                cntDownloadFailFilesToUpdate = cntDownloadFailFilesToUpdate + 1;
                            }
                            else if (isSuccessDownloaded)
                            {
                                cntDownloadedFiles = cntDownloadedFiles + 1;

                                // The local size must equal the server size; if it does not, the
                                // download is undone in the count and marked as failed. If it
                                // does, a mismatch with the manifest size only changes the log
                                // text. For example, server 1000, local 1000 and manifest 900 is
                                // accepted with list_size_check = false.
                                long localFileLength = _fUtil.GetFileSize(localFilenPath);
                                long controlRemoteFileLength = item.Size;
                                if (localFileLength != serverFileLength)
                                {
                                    cntDownloadedFiles = cntDownloadedFiles - 1;
                                    _SetLabel("[WARN] - " + fileNameSub + "  << downloaded not successfully - [server_size_check = false, mandatory = " + filenMandatory + "]", 25);
                                    if (filenMandatory == true)
                                    {
                                        isSuccessDownloadMandatory = false;
                                        cntDownloadFailFilesToUpdate = cntDownloadFailFilesToUpdate + 1;
                                    }
                                }
                                else if (serverFileLength != controlRemoteFileLength)
                                {
                                    _SetLabel("[INFO] - " + fileNameSub + "  << downloaded successfully - [list_size_check = false, mandatory = " + filenMandatory + "]", 25);
                                    listFileToUpdate.Add(fileNameSub);
                                }
                                else
                                {
                                    _SetLabel("[INFO] - " + fileNameSub + "  << downloaded successfully - [all_size_check = true, mandatory = " + filenMandatory + "]", 25);
                                    listFileToUpdate.Add(fileNameSub);
                                }
                            }
                        }
                    }
                }
            }
            _SetLabel("[End Download File]", 0);
            _SetLabel(" ", 100);

            //
            // Info Log
            //
            if (isSuccessDownloadMandatory)
            {
                _SetLabel("[Result]", 0);
                _SetLabel(cntDownloadedFiles + " file(s) downloaded successfully", 0);
            }
            else
            {
                _SetLabel("[Result]", 0);
                _SetLabel("Mandatory file(s) to downloaded successfully, " + cntFilesToUpdateMandatory + " file(s)", 0);
                _SetLabel("Failed to Download : " + cntDownloadFailFilesToUpdate, 0);
                _SetLabel("Update Process : FAIL", 0);
            }

            return isSuccessDownloadMandatory;
        }


        //
        // Thread-safe UI updates
        //
        private void SetStatusText(string message)
        {
            if (this.lblDesc.InvokeRequired)
            {
                this._statusHandler = new StatusUpdateHandler(SetStatusText);
                this.BeginInvoke(this._statusHandler, new object[] { message });
            }
            else
            {
                this.lblDesc.Text = message;
            }
        }

        /// <summary>
        /// The pause runs on the calling thread, normally the worker, so each message stays
        /// readable for at least that many milliseconds. A call from the UI thread would freeze the
        /// form for that time.
        /// </summary>
        private void _SetLabel(string msg, int intervalMiliSeconds = 0)
        {
            SetStatusText(msg);
            if ((intervalMiliSeconds > 0))
            {
                System.Threading.Thread.Sleep(intervalMiliSeconds);
            }
        }


        /// <summary>
        /// Invoke is synchronous, so a worker-thread caller receives the user's actual choice.
        /// Passing this as the owner keeps the box in front of the borderless form.
        /// </summary>
        private DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (this.InvokeRequired)
            {
                return (DialogResult)this.Invoke(new Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult>(ShowMessage), new object[] { text, caption, buttons, icon });
            }
            return MessageBox.Show(this, text, caption, buttons, icon);
        }


        /// <summary>
        /// Stops the marquee and returns the bar to empty block style; it must run on the UI
        /// thread, which ResetProgressSafe ensures.
        /// </summary>
        private void ResetProgress()
        {
            this.pb1.MarqueeAnimationSpeed = 0;
            this.pb1.Style = ProgressBarStyle.Blocks;
            this.pb1.Value = 0;
        }
        private void ResetProgressSafe()
        {
            if (this.pb1.InvokeRequired)
            {
                this._resetProgressHandler = new ResetProgressHandler(ResetProgress);
                this.BeginInvoke(this._resetProgressHandler, new object[] {  });
            }
            else
            {
                this.ResetProgress();
            }
        }



        //
        // Download file process
        //
        private bool _DoDownload(string remoteDir, string remoteFilename, string localFilename)
        {
            if (!_isUpdateServer1)
            {
                return _ftpHandlerInactive.DownloadFile(remoteDir, remoteFilename, localFilename);
            }
            else
            {
                return _ftpHandler.DownloadFile(remoteDir, remoteFilename, localFilename);
            }
        }
        /// <summary>
        /// A file counts as present when the client reports a size of zero or more; a null client
        /// counts as absent.
        /// </summary>
        private bool _RemoteTargetFileExist(RemoteFileClient handler, string filename)
        {
            if (handler != null)
            {
                if (handler.GetFileSize(filename) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
        private static bool IsPathInsideFolder(string baseFolder, string relativePath)
        {
            try
            {
                string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath));
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Maps a name under the staging folder and turns forward slashes into the platform
        /// separator: "sub/x.dat" becomes update\sub\x.dat, and "/sub/x.dat" becomes
        /// update\sub\x.dat without a doubled separator. An empty name throws from Substring; every
        /// call here passes a fixed non-empty name.
        /// </summary>
        private string GetStrLocalFilename(string strRelativeFilename)
        {
            if ((!(strRelativeFilename.Substring(0, 1) == "/")) 
                && (!(strRelativeFilename.Substring(0, 1) == "\\")))
            {
                return "update" + Path.DirectorySeparatorChar + strRelativeFilename.Replace('/', Path.DirectorySeparatorChar);
            }
            return "update" + strRelativeFilename.Replace('/', Path.DirectorySeparatorChar);
        }
        


        //
        // Utilities Process
        //
        private void KillMainApp()
        {
            //
            // Start the main application and close the updater
            //
            Process processMainApp = TraderVersion.Code.Utility.FileUtil.FindProcessByName(StringCipher.GetExecutableName());
            if (_fUtil.IsFileExist(StringCipher.GetExecutableName()))
            {
                try
                {
                    Process.Start(StringCipher.GetExecutableName(), StringCipher.GetDailyKeyHash());
                    Application.Exit();
                }
                catch (System.Exception ex)
                {
                    ShowMessage("Fail start application : " + StringCipher.GetExecutableName() + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                ShowMessage("Can't start main application, because file " + StringCipher.GetExecutableName() + " doesn't exist", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Compares base names without extensions, ignoring case. A file counts as part of the main
        /// application when its name contains the executable's name or starts with a fixed prefix.
        /// For example, with App.exe, both "app" and "AppCore" match.
        /// </summary>
        private bool IsUpdateMainApplicationFile(string filename)
        {
            string clientAppName = Path.GetFileNameWithoutExtension(StringCipher.GetExecutableName());

            string fileName = Path.GetFileNameWithoutExtension(filename);
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(clientAppName))
            {
                return false;
            }

            if (fileName.ToUpper().Contains(clientAppName.ToUpper()))
            {
                return true;
            }

            if (fileName.ToUpper().Contains(clientAppName.ToUpper()))
            {
                return true;
            }

            if ((fileName.Length >= "QUALEFEN".Length && fileName.ToUpper().StartsWith("QUALEFEN")))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Copies each file from the staging folder to the same relative path under the current
        /// directory. The staged copy is deleted only after a successful copy, and a failed copy
        /// stays staged. The result counts successful copies, whether or not the delete worked, and
        /// ProcessAfterSuccessUpdateFunction compares it with the list length.
        /// </summary>
        private int UpdateLocalFileUpdate(List<string> fileToUpdate, string fromPath)
        {
            int result = 0;
            bool ret = false;

            foreach (string item in fileToUpdate)
            {
                ret = false;
                if (_fUtil.CopyFile(fromPath + Path.DirectorySeparatorChar + item, item))
                {
                    ret = _fUtil.DeleteFile(fromPath + Path.DirectorySeparatorChar + item);
                    _SetLabel("[INFO] - " + item + " (copy = success, delete = " + ret + ")", 25);
                    result = result + 1;
                }
                else
                {
                    _SetLabel("[INFO] - " + item + " (copy = fail, status = keep)", 25);
                }
            }

            return result;
        }
    }
}
