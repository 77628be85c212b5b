/*
 * Provides file helpers: existence and size checks, copying, deleting, reading byte ranges as
 * text, size formatting, process lookup, TCP reachability and a content fingerprint. Before most
 * file access, paths are normalised by turning '/' into the platform separator. GetHashFile builds
 * its fingerprint by calling IsFilePE, GetFileSize and ReadFile, then passes the joined text to
 * CalculateMD5Hash. Most methods catch exceptions and report failure through their return value
 * instead: false, 0, an empty string or null.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace TraderVersion.Code.Utility
{
    public class FileUtil
    {
        /// <summary>
        /// Returns false both when the file is absent and when the check throws, for example on a
        /// null path, because Replace is called on it.
        /// </summary>
        public bool IsFileExist(string filePathRelative)
        {
            try
            {
                if (File.Exists(filePathRelative.Replace('/', Path.DirectorySeparatorChar)))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns 0 on any failure, so to callers such as GetHashFile a missing file looks the
        /// same as an empty one.
        /// </summary>
        public long GetFileSize(string filePathRelative)
        {
            try
            {
                FileInfo info = new FileInfo(filePathRelative.Replace('/', Path.DirectorySeparatorChar));
                return info.Length;
            }
            catch
            {
            }
            return 0L;
        }

        /// <summary>
        /// Expects a name with a four-character extension, so "Tool.exe" becomes "Tool"; names of
        /// four characters or fewer are used as given. The first process whose name matches
        /// case-insensitively, or that IsMonoProcessOf accepts, is returned; otherwise, or if
        /// enumeration throws, the result is null.
        /// </summary>
        public static System.Diagnostics.Process FindProcessByName(string name)
        {
            try
            {
                if (name.Length > 4)
                {
                    name = name.Substring(0, name.Length - 4);
                }
                foreach (var item in System.Diagnostics.Process.GetProcesses())
                {
                    if (item.ProcessName.ToUpper().Equals(name.ToUpper()) || IsMonoProcessOf(item, name))
                    {
                        return item;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Under Mono a program runs as "mono NAME.exe": the process bears mono's name and NAME is in its command line.
        /// </summary>
        private static bool IsMonoProcessOf(System.Diagnostics.Process process, string name)
        {
            // Linux procfs file whose arguments are separated by NUL characters, hence the split
            // below; on systems without it the File.Exists check makes the method return false.
            string commandLine = "/proc/" + process.Id + "/cmdline";
            if (!process.ProcessName.StartsWith("mono") || !File.Exists(commandLine))
            {
                return false;
            }
            foreach (string arg in File.ReadAllText(commandLine).Split('\0'))
            {
                // Both the suffix and the base name ignore case, so an argument "/opt/x/TOOL.EXE"
                // matches the name "Tool".
                if (arg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) && Path.GetFileNameWithoutExtension(arg).Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Produces a lowercase MD5 hex string from a sample of the file rather than its whole
        /// content, or an empty string if any step throws.
        /// </summary>
        public string GetHashFile(string filePathRelative)
        {
            var fileHash = "";

            try
            {
                var fileSize = GetFileSize(filePathRelative);
                if (IsFilePE(filePathRelative))
                {
                    PeHeaderReader pehead = new PeHeaderReader(filePathRelative.Replace('/', Path.DirectorySeparatorChar));
                    string head = "";
                    // For PE files the head is up to 4096 bytes starting at the entry-point value
                    // used as a file offset, and the tail is the last 5000 bytes, or the whole
                    // file when it is smaller.
                    int bytesToHash = 4096;
                    string tail = "";

                    if (fileSize > 5000)
                    {
                        tail = ReadFile(filePathRelative, Convert.ToInt32(fileSize) - 5000, 5000);
                    }
                    else
                    {
                        tail = ReadFile(filePathRelative, 0, Convert.ToInt32(fileSize));
                    }

                    if (pehead.Is32BitHeader)
                    {
                        // Shortens the head so the read stops at end of file: for a 3000-byte file
                        // with an entry-point value of 1000, bytesToHash becomes 2000.
                        if ((fileSize - pehead.OptionalHeader32.AddressOfEntryPoint) < bytesToHash)
                        {
                            bytesToHash = (int)fileSize - (int)pehead.OptionalHeader32.AddressOfEntryPoint;
                        }
                        head = ReadFile(filePathRelative, (int)pehead.OptionalHeader32.AddressOfEntryPoint, bytesToHash);
                    }
                    else
                    {
                        if ((fileSize - pehead.OptionalHeader64.AddressOfEntryPoint) < bytesToHash)
                        {
                            bytesToHash = (int)fileSize - (int)pehead.OptionalHeader64.AddressOfEntryPoint;
                        }
                        head = ReadFile(filePathRelative, (int)pehead.OptionalHeader64.AddressOfEntryPoint, bytesToHash);
                    }

                    // append filesize at the end...
                    head += fileSize;
                    // The hash input is the head, then the file size as decimal text, then the
                    // tail; changing this order changes every fingerprint.
                    fileHash = CalculateMD5Hash(head + tail);
                }
                else
                {
                    // NON PE FILE

                    if (fileSize <= 256000)
                    {
                        // Files up to 256000 bytes are hashed whole, with the size written as
                        // decimal text in front.
                        string strData = ReadFile(filePathRelative, 0, Convert.ToInt32(fileSize));
                        fileHash = CalculateMD5Hash(fileSize + strData);
                    }
                    else
                    {
                        // Larger files contribute their size, the first 256 bytes and the last
                        // 20000 bytes: a 300000-byte file is read at offsets 0–255 and
                        // 280000–299999. Sizes above int.MaxValue make Convert.ToInt32 throw,
                        // which the catch turns into "".
                        var fileLen = Convert.ToInt32(fileSize);
                        string data1 = ReadFile(filePathRelative, 0, 256);
                        string data2 = ReadFile(filePathRelative, fileLen - (20 * 1000), (20 * 1000));
                        fileHash = CalculateMD5Hash(fileLen + data1 + data2);
                    }
                }


            }
            catch (Exception ex)
            {
                fileHash = "";
            }

            return fileHash;
        }


        /// <summary>
        /// Has no catch, so a missing file throws to the caller; FileVersion is null when the file
        /// carries no version resource.
        /// </summary>
        public string GetPEFileVersion(string filePathRelative)
        {
            var pFilePath = filePathRelative.Replace('/', Path.DirectorySeparatorChar);
            var myFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(pFilePath);
            return myFileVersionInfo.FileVersion;
        }

        /// <summary>
        /// Calculates the md5 hash of a sting input.
        /// </summary>
        /// <param name="input">any string</param>
        /// <returns>lower case hash</returns>
        public string CalculateMD5Hash(string input)
        {
            // step 1, calculate MD5 hash from input
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            // ASCII encoding turns every non-ASCII character into '?', so such characters in text
            // decoded by ReadFile all contribute the same byte.
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // step 2, convert byte array to hex string
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "X2" writes two hex digits per byte, which are lowered at the end: the 16-byte
                // digest gives 32 characters.
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString().ToLower();
        }


        public bool IsFileEnableToWrite(string strFilePath)
        {
            try
            {
                // Opening for read-write while letting others only read fails if the file is
                // locked, read-only or missing; nothing is written, and closing the reader also
                // closes the stream.
                BinaryReader br = new BinaryReader(new FileStream(strFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read));
                br.Close();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Returns true when the file did not exist as well; false only when deletion throws.
        /// </summary>
        public bool DeleteFile(string strFileSource)
        {
            try
            {
                if (IsFileExist(strFileSource))
                {
                    File.Delete(strFileSource);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        public bool CopyFile(string fileSource, string fileTarget)
        {
            try
            {
                // An absent target gets its directory created first; an existing target is
                // overwritten only if IsFileEnableToWrite can open it.
                if (!IsFileExist(fileTarget))
                {
                    var filePath = Path.GetDirectoryName(fileTarget);
                    try
                    {
                        // Errors here are ignored; if the directory is still missing, File.Copy
                        // throws and the method returns false.
                        if (!Directory.Exists(filePath))
                            Directory.CreateDirectory(filePath);
                    }
                    catch (Exception ex)
                    {

                    }

                    File.Copy(fileSource, fileTarget, true);
                    return true;
                }

                if (IsFileEnableToWrite(fileTarget))
                {
                    File.Copy(fileSource, fileTarget, true);
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads length bytes from startOffset and decodes them as UTF-8, returning "" on any
        /// failure.
        /// </summary>
        public string ReadFile(string filePathRelative, int startOffset, int length)
        {
            string data = "";
            string filePath = filePathRelative.Replace('/', Path.DirectorySeparatorChar);

            try
            {
                using (BinaryReader br = new BinaryReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    br.BaseStream.Position = startOffset;
                    // Passing the requested length to GetString throws when fewer bytes were read
                    // near end of file, so a short read yields "" rather than partial text.
                    data = System.Text.Encoding.UTF8.GetString(br.ReadBytes(length), 0, length);
                    br.Close();
                }
            }
            catch (Exception ex)
            {
                return "";
            }
            return data;
        }
        /// <summary>
        /// Bytes switch to KB at 1024, but MB and GB switch at 1024000 and 1024000000: 2048 gives
        /// "2.00 KB" and 1536000 gives "1.500 MB". Digit grouping and the decimal mark follow the
        /// current culture.
        /// </summary>
        public string FormatSize(double size)
        {
            double size_Kb, size_Mb, size_Gb;
            size_Kb = 0;
            if (size < 1024d)
            {
                return size.ToString("N0") + " B";
            }

            if (size < 1024000d)
            {
                size_Kb = size / 1024d;
                return size_Kb.ToString("N2") + " KB";
            }

            if (size < 1024000000d)
            {
                size_Mb = size / 1024000d;
                return size_Mb.ToString("N3") + " MB";
            }

            size_Gb = size / 1024000000d;
            return size_Gb.ToString("N3") + " GB";
        }


        /// <summary>
        /// this is exe/dll pe type
        /// </summary>
        /// <param name="filePathRelative"></param>
        /// <returns></returns>
        public bool IsFilePE(string filePathRelative)
        {
            string data = "";
            string filePath = filePathRelative.Replace('/', Path.DirectorySeparatorChar);
            FileInfo info = new FileInfo(filePath);
            // Files under 1024 bytes are never treated as PE; otherwise the result is true only
            // when the first two bytes decode to "MZ". A missing file throws here, which
            // GetHashFile catches.
            if (info.Length < 1024)
            {
                return false;
            }
            data = ReadFile(filePathRelative, 0, 2);
            if (data.Equals("MZ"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Waits up to timeOut seconds, 3 by default, and returns true only when EndConnect
        /// completes without throwing.
        /// </summary>
        public static bool TestConnection(string strIpAddress, int port, int timeOut = 3)
        {
            try
            {
                System.Net.Sockets.TcpClient client = new System.Net.Sockets.TcpClient();
                var result = client.BeginConnect(strIpAddress, port, null, null);
                bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(timeOut));

                if (!success)
                {
                    return false;
                }
                client.EndConnect(result);
            }
            catch
            {
                return false;
            }
            return true;
        }

    }


}
