/*
 * Wraps remote file operations (download, upload, delete, rename, create directory, modified time,
 * size, and file or directory listing) behind one API that works over either SFTP or FTP, chosen
 * once by the constructor's protocol. Each public method first maps its path through
 * NormalizePath, which puts it under "/updatefile", and then either calls its Sftp counterpart or
 * builds a one-shot FtpWebRequest. The SFTP counterparts share one cached SftpClient from
 * GetSftpClient, which reconnects when the cached client is missing or disconnected. FTP
 * operations reuse the request, response and stream fields, overwriting them on every call.
 * Failures are handled per operation: some show a message box, some log and rethrow, and others
 * log and return a sentinel value.
 */
using Renci.SshNet;
using Renci.SshNet.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using Renci.SshNet.Sftp;
using System.Windows.Forms;

namespace RemoteFiles
{
    internal partial class RemoteFileClient
    {
        /// <summary>
        /// Base address used for every FTP request and, through Uri parsing, the SFTP host and
        /// port; FTP paths are appended to it after a "/".
        /// </summary>
        private string serverUrl;
        private string userName;
        private string password;
        /// <summary>
        /// The FTP request, response and stream fields hold only the objects of the latest FTP
        /// operation; each operation overwrites them and sets ftpRequest back to null once it is
        /// done.
        /// </summary>
        private FtpWebRequest ftpRequest;
        private FtpWebResponse ftpResponse;
        private Stream ftpStream;
        /// <summary>
        /// Number of bytes moved per Read/Write in the FTP download and upload loops.
        /// </summary>
        private int bufferSize = 2048;
        /// <summary>
        /// The single SFTP connection reused across calls; it is set only after Connect succeeds,
        /// so it is never an unconnected new client.
        /// </summary>
        private SftpClient cachedSftpClient;
        /// <summary>
        /// The constructor always overwrites this default, so it applies to every call made through
        /// the instance.
        /// </summary>
        private TransferProtocol protocol = TransferProtocol.SFTP;

        /// <summary>
        /// Only stores the settings; no connection is opened until the first operation runs.
        /// </summary>
        public RemoteFileClient(string url, string user, string pass, TransferProtocol transferProtocol)
        {
            serverUrl = url;
            userName = user;
            password = pass;
            protocol = transferProtocol;
        }
        /// <summary>
        /// Returns the cached client when it is still connected; otherwise it builds and connects a
        /// new one from serverUrl. On a connection error it shows the message and returns whatever
        /// client it reached, which may be null or unconnected, so every caller checks both null
        /// and IsConnected.
        /// </summary>
        private SftpClient GetSftpClient()
        {
            SftpClient sftpClient = null;
            try
            {
                sftpClient = cachedSftpClient;
                if (sftpClient == null || !sftpClient.IsConnected)
                {
                    // Defaults that reach PasswordConnectionInfo unchanged when serverUrl is null
                    // or empty.
                    string host = "";
                    int port = 0;

                    if (!string.IsNullOrEmpty(serverUrl))
                    {
                        // Only the host and port of the URL are used for SFTP, so any path part of
                        // serverUrl plays no role in SFTP paths.
                        var uri = new Uri(serverUrl);
                        if (uri != null)
                        {
                            host = uri.Host;
                            port = uri.Port;
                        }
                    }

                    var pci = new PasswordConnectionInfo(host, port, userName, password);
                    sftpClient = new SftpClient(pci);

                    if (sftpClient != null)
                    {
                        // A one-minute limit per SFTP operation and a keep-alive every minute,
                        // which helps the cached connection stay open between calls.
                        sftpClient.OperationTimeout = new TimeSpan(0, 1, 0);
                        sftpClient.KeepAliveInterval = new TimeSpan(0, 1, 0);
                        sftpClient.Connect();
                        // Caching happens after Connect, so a failed Connect leaves the earlier
                        // cached client in place.
                        cachedSftpClient = sftpClient;
                    }
                }
            }
            catch (Exception e)
            {
                ShowMessage(e.ToString());
            }

            return sftpClient;
        }

        /// <summary>
        /// Shows an error on the thread of the open form: transfers may run on a worker thread.
        /// </summary>
        private static void ShowMessage(string text)
        {
            Form form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (form != null && form.InvokeRequired)
            {
                form.Invoke(new Action<string>(ShowMessage), new object[] { text });
                return;
            }
            MessageBox.Show(text);
        }

        /// <summary>
        /// Returns true only when the chosen transfer completes. Web and other exceptions are shown
        /// in a message box rather than thrown, so callers see only false.
        /// </summary>
        public bool DownloadFile(string remoteDir, string fileName, string localPath)
        {
            // Normalizing here, and not in DownloadFileSftp, means a direct call to the Sftp
            // variant gets its directory unchanged.
            remoteDir = NormalizePath(remoteDir);
            bool result = false;
            try
            {
                if (protocol == TransferProtocol.SFTP)
                {
                    result = DownloadFileSftp(remoteDir, fileName, localPath);
                }
                else
                {
                    // remoteDir already begins with "/" after normalizing, and the full URL is
                    // server, directory and file name joined with "/".
                    ftpRequest = (FtpWebRequest)WebRequest.Create(serverUrl + "/" + remoteDir + "/" + fileName);
                    ftpRequest.Credentials = new NetworkCredential(userName, password);
                    // Binary mode sends the bytes unchanged, passive mode has the client open the
                    // data connection, and KeepAlive leaves the control connection open after the
                    // response is closed.
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;
                    ftpRequest.KeepAlive = true;
                    ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;

                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpStream = ftpResponse.GetResponseStream();
                    // FileMode.Create truncates an existing local file, so a download that fails
                    // after this point leaves a partial or empty file.
                    FileStream fileStream = new FileStream(localPath, FileMode.Create);

                    byte[] array = new byte[bufferSize];

                    // The first read happens before the loop; a return of 0 marks the end of the
                    // stream, so an empty remote file produces an empty local file.
                    int num = ftpStream.Read(array, 0, bufferSize);
                    // This inner catch only logs, so an error while copying does not skip the
                    // Close calls that follow.
                    try
                    {
                        while (num > 0)
                        {
                            fileStream.Write(array, 0, num);
                            num = ftpStream.Read(array, 0, bufferSize);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                    fileStream.Close();
                    ftpStream.Close();
                    ftpResponse.Close();
                    ftpRequest = null;

                    result = true;
                }

            }
            catch (WebException ex2)
            {
                ShowMessage(ex2.Message.ToString());
            }
            catch (Exception e)
            {
                ShowMessage(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Reads the whole remote file into memory, then replaces the local file. It returns false
        /// when the client is not connected, when the remote file is empty, or when localPath is
        /// empty. In each of these cases nothing is written locally.
        /// </summary>
        public bool DownloadFileSftp(string remoteDir, string fileName, string localPath)
        {
            bool result = false;
            try
            {
                SftpClient sftpClient = GetSftpClient();
                
                if (sftpClient != null && sftpClient.IsConnected)
                {
                    // The path is joined as given. Only DownloadFile prefixes it with
                    // "/updatefile".
                    byte[] mm = sftpClient.ReadAllBytes(remoteDir + "/" + fileName);

                    if (mm != null && mm.Length > 0 && !string.IsNullOrEmpty(localPath))
                    {
                        // Deleting first makes WriteAllBytes write a new file and not reuse the
                        // old one. This runs only after the bytes have arrived, so a failed read
                        // leaves the old local file untouched.
                        if (File.Exists(localPath))
                            File.Delete(localPath);

                        File.WriteAllBytes(localPath, mm);

                        // Success is judged by the file existing after the write, not by its
                        // length.
                        if (File.Exists(localPath))
                            result = true;
                    }
                }
                else
                    ShowMessage("sftp is null");

            }
            catch (Exception e)
            {
                ShowMessage(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Unlike DownloadFile, errors are logged to the console and rethrown, so callers must
        /// catch them; nothing is returned on success.
        /// </summary>
        public void UploadFile(string remoteDir, string fileName, string localPath)
        {
            remoteDir = NormalizePath(remoteDir);
            try
            {
                if (protocol == TransferProtocol.SFTP)
                {
                    UploadFileSftp(remoteDir, fileName, localPath);
                }
                else
                {
                    ftpRequest = (FtpWebRequest)WebRequest.Create(serverUrl + "/" + remoteDir + "/" + fileName);
                    ftpRequest.Credentials = new NetworkCredential(userName, password);
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;
                    ftpRequest.KeepAlive = true;
                    ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                    // Opening the request stream before the local file means a missing local file
                    // throws only after the FTP upload has started.
                    ftpStream = ftpRequest.GetRequestStream();
                    // FileMode.Open requires the local file to exist; a missing file throws
                    // FileNotFoundException, which the outer catch logs and rethrows.
                    FileStream fileStream = new FileStream(localPath, FileMode.Open);
                    byte[] array = new byte[bufferSize];
                    // The read-then-write loop copies at most bufferSize bytes per pass; a
                    // 5000-byte file takes passes of 2048, 2048 and 904 bytes, and the next read
                    // returns 0.
                    int num = fileStream.Read(array, 0, bufferSize);
                    try
                    {
                        while (num != 0)
                        {
                            ftpStream.Write(array, 0, num);
                            num = fileStream.Read(array, 0, bufferSize);
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    fileStream.Close();
                    ftpStream.Close();
                    ftpRequest = null;
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Paths are used as given. A disconnected client becomes an InvalidOperationException so
        /// the caller sees the failure the same way as other upload errors, through the rethrow
        /// below.
        /// </summary>
        public void UploadFileSftp(string remoteDir, string fileName, string localPath)
        {
            try
            {
                SftpClient sftpClient = GetSftpClient();
                if (sftpClient != null && sftpClient.IsConnected)
                {
                    FileStream fileStream = new FileStream(localPath, FileMode.Open);
                    sftpClient.UploadFile(fileStream, remoteDir + "/" + fileName);
                    fileStream.Close();
                }
                else
                    throw new InvalidOperationException("sftp is not connected");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Deletes a file. Every error is logged and swallowed, so the caller cannot tell whether
        /// the file was removed.
        /// </summary>
        public void DeleteFile(string remotePath)
        {
            remotePath = NormalizePath(remotePath);
            try
            {
                if (protocol == TransferProtocol.SFTP)
                {
                    DeleteFileSftp(remotePath);
                }
                else
                {
                    // 删除文件
                    ftpRequest = (FtpWebRequest)WebRequest.Create(serverUrl + "/" + remotePath);
                    ftpRequest.Credentials = new NetworkCredential(userName, password);
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;   // 设置传送模式为：被动
                    ftpRequest.KeepAlive = true;    // 操作完毕后，连接持续
                    ftpRequest.Method = WebRequestMethods.Ftp.DeleteFile;
                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpResponse.Close();
                    ftpRequest = null;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// A disconnected client is skipped without any message, and errors are only logged.
        /// </summary>
        public void DeleteFileSftp(string remotePath)
        {
            try
            {
                SftpClient sftpClient = GetSftpClient();
                if (sftpClient != null && sftpClient.IsConnected)
                {
                    sftpClient.DeleteFile(remotePath);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Both paths are normalized, so each gains the "/updatefile" prefix before the rename is
        /// issued.
        /// </summary>
        public void RenameFile(string oldPath, string newPath)
        {
            oldPath = NormalizePath(oldPath);
            newPath = NormalizePath(newPath);
            try
            {
                if (protocol == TransferProtocol.SFTP)
                {
                    RenameFileSftp(oldPath, newPath);
                }
                else
                {
                    ftpRequest = (FtpWebRequest)WebRequest.Create(serverUrl + "/" + oldPath);
                    ftpRequest.Credentials = new NetworkCredential(userName, password);
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;   // 设置传送模式为：被动
                    ftpRequest.KeepAlive = true;    // 操作完毕后，连接持续
                    ftpRequest.Method = WebRequestMethods.Ftp.Rename;
                    // RenameTo gets the normalized new path, while the old path travels in the
                    // request URL.
                    ftpRequest.RenameTo = newPath;

                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpResponse.Close();
                    ftpRequest = null;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Paths go to the client as given, with no normalizing. A missing connection or a failed
        /// rename is only logged, or passes silently.
        /// </summary>
        public void RenameFileSftp(string oldPath, string newPath)
        {
            try
            {
                SftpClient sftpClient = GetSftpClient();
                if (sftpClient != null && sftpClient.IsConnected)
                {
                    sftpClient.RenameFile(oldPath, newPath);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Creates a single directory. Errors, including a directory that already exists on the
        /// server, are logged and swallowed.
        /// </summary>
        public void CreateDirectory(string remotePath)
        {
            remotePath = NormalizePath(remotePath);
            try
            {
                if (protocol == TransferProtocol.SFTP)
                {
                    CreateDirectorySftp(remotePath);
                }
                else
                {
                    ftpRequest = (FtpWebRequest)WebRequest.Create(serverUrl + "/" + remotePath);
                    ftpRequest.Credentials = new NetworkCredential(userName, password);
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;   // 设置传送模式为：被动
                    ftpRequest.KeepAlive = true;    // 操作完毕后，连接持续
                    ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;

                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpResponse.Close();
                    ftpRequest = null;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// With no connection this does nothing, and errors are only logged, so the caller cannot
        /// tell if the directory was made.
        /// </summary>
        public void CreateDirectorySftp(string remotePath)
        {
            try
            {
                SftpClient sftpClient = GetSftpClient();
                if (sftpClient != null && sftpClient.IsConnected)
                {
                    sftpClient.CreateDirectory(remotePath);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Returns the modified time as text in the "yyyy-MM-dd HH:mm:ss" format, or an empty
        /// string when the lookup fails.
        /// </summary>
        public string GetModifiedTime(string remotePath)
        {
            remotePath = NormalizePath(remotePath);
            string result = "";
            try
            {
                if (protocol == TransferProtocol.SFTP)
                {
                    result = GetModifiedTimeSftp(remotePath);
                }
                else
                {
                    ftpRequest = (FtpWebRequest)WebRequest.Create(serverUrl + "/" + remotePath);
                    ftpRequest.Credentials = new NetworkCredential(userName, password);
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;   // 设置传送模式为：被动
                    ftpRequest.KeepAlive = true;    // 操作完毕后，连接持续
                    // The raw FTP "MDTM" command is given as the method name because
                    // WebRequestMethods.Ftp has no constant for it.
                    ftpRequest.Method = "MDTM";

                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpStream = ftpResponse.GetResponseStream();
                    StreamReader streamReader = new StreamReader(ftpStream);
                    string s = null;
                    try
                    {
                        s = streamReader.ReadToEnd();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                    streamReader.Close();
                    ftpStream.Close();
                    ftpResponse.Close();
                    ftpRequest = null;
                    // The time comes from the response's LastModified property, not from the text
                    // read from the stream.
                    result = ftpResponse.LastModified.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Formats GetLastWriteTime with the same pattern as the FTP branch. An empty string means
        /// it was not connected or an error occurred.
        /// </summary>
        public string GetModifiedTimeSftp(string remotePath)
        {
            string result = "";
            try
            {
                SftpClient sftpClient = GetSftpClient();
                if (sftpClient != null && sftpClient.IsConnected)
                {
                    result = sftpClient.GetLastWriteTime(remotePath).ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns the size in bytes, or -1 on any exception. In the SFTP branch a missing
        /// connection gives 0 instead.
        /// </summary>
        public long GetFileSize(string remotePath)
        {
            remotePath = NormalizePath(remotePath);
            long result = 0L;
            try
            {
                if (protocol == TransferProtocol.SFTP)
                {
                    result = GetFileSizeSftp(remotePath);
                }
                else
                {
                    ftpRequest = (FtpWebRequest)WebRequest.Create(serverUrl + "/" + remotePath);
                    ftpRequest.Credentials = new NetworkCredential(userName, password);
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;
                    ftpRequest.KeepAlive = true;
                    ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;

                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    // The size reported by the server's SIZE reply is exposed as the response's
                    // ContentLength.
                    long contentLength = ftpResponse.ContentLength;
                    ftpResponse.Close();
                    ftpRequest = null;
                    result = contentLength;
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return result;
        }

        /// <summary>
        /// 0 means no connected client, and -1 means the attributes lookup failed, for example on a
        /// missing path.
        /// </summary>
        public long GetFileSizeSftp(string remotePath)
        {
            long result = 0L;
            try
            {
                SftpClient sftpClient = GetSftpClient();
                if (sftpClient != null && sftpClient.IsConnected)
                {
                    result = sftpClient.GetAttributes(remotePath).Size;
                }
            }
            catch (Exception)
            {
                result = -1L;
            }
            return result;
        }

        /// <summary>
        /// The default result is an array holding one empty string, not an empty array, so callers
        /// get that value when the listing fails.
        /// </summary>
        public string[] ListFileNames(string remotePath)
        {
            remotePath = NormalizePath(remotePath);
            string[] result = new string[] {
                ""
            };
            try
            {
                if (protocol == TransferProtocol.SFTP)
                {
                    result = ListFileNamesSftp(remotePath);
                }
                else
                {
                    ftpRequest = (FtpWebRequest)WebRequest.Create(serverUrl + "/" + remotePath);
                    ftpRequest.Credentials = new NetworkCredential(userName, password);
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;   // 设置传送模式为：被动
                    ftpRequest.KeepAlive = true;    // 操作完毕后，连接持续
                    ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpStream = ftpResponse.GetResponseStream();
                    StreamReader streamReader = new StreamReader(ftpStream);
                    string currentValue = null;
                    try
                    {
                        // Lines are gathered into one "|"-separated string. Peek returning -1 ends
                        // the loop once the stream is exhausted.
                        while (streamReader.Peek() != -1)
                        {
                            currentValue = currentValue + streamReader.ReadLine() + "|";
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                    streamReader.Close();
                    ftpStream.Close();
                    ftpResponse.Close();
                    ftpRequest = null;
                    try
                    {
                        // Each name is followed by "|", so the split leaves a trailing empty
                        // entry: lines "a.txt" and "b.txt" become "a.txt|b.txt|" and then
                        // {"a.txt", "b.txt", ""}. If no line was read, currentValue is still null,
                        // Split throws, the catch logs it, and result stays the default.
                        string[] array = currentValue.Split("|".ToCharArray());
                        result = array;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Keeps only entries that are not directories and skips "." and "..". Unlike the FTP
        /// branch, the array has no trailing empty entry and is empty when no files match.
        /// </summary>
        public string[] ListFileNamesSftp(string remotePath)
        {
            string[] result = new string[] {
                ""
            };
            try
            {
                SftpClient sftpClient = GetSftpClient();
                
                if (sftpClient != null && sftpClient.IsConnected)
                {
                    var s = sftpClient.ListDirectory(remotePath);

                    if (s != null)
                    {
                        var list = new List<string>();
                        foreach (var item in s)
                        {
                            if (item != null && !item.Name.Equals(".") && !item.Name.Equals("..") && !item.IsDirectory)
                            {
                                list.Add(item.Name);
                            }
                        }
                        result = list.ToArray();
                    }
                }
            }
            catch (Exception e)
            {

                Console.WriteLine(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Uses the detailed listing so directories can be told apart by the first character of
        /// each line; the result has the same "|" joining and trailing empty entry as
        /// ListFileNames.
        /// </summary>
        public string[] ListDirectoryNames(string remotePath)
        {
            remotePath = NormalizePath(remotePath);
            string[] result = new string[] {
                ""
            };
            try
            {
                if (protocol == TransferProtocol.SFTP)
                {
                    result = ListDirectoryNamesSftp(remotePath);
                }
                else
                {
                    ftpRequest = (FtpWebRequest)WebRequest.Create(serverUrl + "/" + remotePath);
                    ftpRequest.Credentials = new NetworkCredential(userName, password);
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;
                    ftpRequest.KeepAlive = true;
                    ftpRequest.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpStream = ftpResponse.GetResponseStream();
                    StreamReader streamReader = new StreamReader(ftpStream);
                    string currentValue = null;
                    try
                    {
                        while (streamReader.Peek() != -1)
                        {
                            // A detail line ("drwxr-xr-x 2 user group 4096 Dec 15 10:00 name") of a
                            // directory starts with "d"; its name is what follows the eighth field.
                            string line = streamReader.ReadLine();
                            if (line.StartsWith("d"))
                            {
                                // Limiting the split to 9 parts keeps a name that contains spaces
                                // whole: "drwxr-xr-x 2 u g 4096 Dec 15 10:00 my dir" gives "my
                                // dir" at index 8. A "d" line with fewer than nine fields throws
                                // here, which ends the loop through the catch below.
                                currentValue = currentValue + line.Split(new char[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries)[8] + "|";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                    streamReader.Close();
                    ftpStream.Close();
                    ftpResponse.Close();
                    ftpRequest = null;
                    try
                    {
                        // If no directory line was found, currentValue is null and the split
                        // throws, so the default one-empty-string array is returned.
                        string[] array = currentValue.Split("|".ToCharArray());
                        result = array;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// The same walk as ListFileNamesSftp with the IsDirectory test reversed, so only
        /// subdirectory names are returned, without "." or "..".
        /// </summary>
        public string[] ListDirectoryNamesSftp(string remotePath)
        {
            string[] result = new string[] {
                ""
            };
            try
            {
                SftpClient sftpClient = GetSftpClient();

                if (sftpClient != null && sftpClient.IsConnected)
                {
                    var s = sftpClient.ListDirectory(remotePath);

                    if (s != null)
                    {
                        var list = new List<string>();
                        foreach (var item in s)
                        {
                            if (item != null && !item.Name.Equals(".") && !item.Name.Equals("..") && item.IsDirectory)
                            {
                                list.Add(item.Name);
                            }
                        }
                        result = list.ToArray();
                    }
                }
            }
            catch (Exception e)
            {

                Console.WriteLine(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Makes the path start with "/" and sit under "/updatefile": null or "" gives
        /// "/updatefile/", "docs/a.txt" gives "/updatefile/docs/a.txt", and "/UpdateFile/x" stays
        /// as is because the prefix test ignores case.
        /// </summary>
        public string NormalizePath(string path)
        {
            string result = path;
            
            if (string.IsNullOrEmpty(result))
                result = "/";
            else if(!result.StartsWith("/"))
                result = "/" + result;

            // Checking for the prefix means a path that is already normalized is not prefixed
            // twice, so the dispatching methods can receive either form.
            if (!result.StartsWith("/updatefile", StringComparison.InvariantCultureIgnoreCase))
                result = "/updatefile" + result;

            return result;
        }
    }
}
