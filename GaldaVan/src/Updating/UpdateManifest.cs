/*
 * Reads and writes a plain-text update manifest with four header lines (version, release date,
 * change log, update path), a dashed separator, a column header, then one comma-separated row per
 * file. The constructor parses that layout and keeps defaults for anything missing or malformed.
 * SaveManifest writes the same layout back from the current fields and the FileUpdate list. The
 * change log is kept on one line, with "//" marking its line breaks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TraderVersion.Code.Utility.FileUpdater;

namespace Updating
{
    class UpdateManifest
    {
        private string _log;
        private string _version;

        private string _updatePath;

        private DateTime _releaseDate;

        private List<FileUpdate> _files;

        /// <summary>
        /// The getter turns "//" into CRLF, and SaveManifest turns CRLF back into "//", so the log
        /// round-trips through a single line.
        /// </summary>
        public string Log { get { if (string.IsNullOrEmpty(_log)) return ""; var text = _log.Replace("//", "\r\n"); return text; } set { _log = value; } }
        public string Version { get { if (_version != null) return _version; return ""; } set { _version = value; } }

        public string GetUpdatePath() { if (_updatePath != null) return _updatePath; return ""; }
        public void SetUpdatePath(string value) { _updatePath = value; }

        /// <summary>
        /// Returns false if anything throws, for example when SetFiles was given null.
        /// </summary>
        public bool SaveManifest(string FilePath)
        {
            try
            {
                var content = "";
                content = "Update Version : " + Version + Environment.NewLine;
                content = content + "Date : " + GetReleaseDate().ToString("yyyy-MM-dd") + Environment.NewLine;
                content = content + "Log : " + Log.Replace("\r\n", "//") + Environment.NewLine;
                content = content + "Update Path : " + GetUpdatePath() + Environment.NewLine;
                content = content + "-------------------------------------------" + Environment.NewLine;
                content = content + "File,Size,Hash,Version,Mandatory,LastUpdate" + Environment.NewLine;

                foreach (var item in GetFiles())
                {
                    var line = "";
                    // Backslashes become '/' and leading slashes are dropped: "\bin\app.dll" is
                    // written as "bin/app.dll".
                    line = item.File.Replace("\\", "/").TrimStart('/') + ",";
                    line = line + item.Size + ",";
                    line = line + item.Hash + ",";
                    line = line + item.Version + ",";
                    line = line + (item.Mandatory ? "Y" : "N") + ",";
                    line = line + item.LastUpdate.ToString("yyyy-MM-dd") + Environment.NewLine;
                    content += line;
                }

                try
                {
                    // A failed delete is ignored, because WriteAllText creates or overwrites the
                    // file anyway.
                    File.Delete(FilePath);
                }
                catch (Exception) { }

                File.WriteAllText(FilePath, content);
                
            }
            catch (Exception)
            {
                return false;

            }
            return true;
        }
        public DateTime GetReleaseDate() { return _releaseDate; }
        public void SetReleaseDate(DateTime value) { _releaseDate = value; }

        public List<FileUpdate> GetFiles() { return _files; }
        public void SetFiles(List<FileUpdate> value) { _files = value; }

        public UpdateManifest(string FilePath)
        {

            _files = new List<FileUpdate>();
            // Any read or parse exception ends parsing and keeps whatever was read so far.
            try
            {
                var lines = File.ReadAllLines(FilePath);
                // Each header line is parsed only if at least one more line follows it: the
                // version needs two lines, the date three.
                if (lines.Length > 1)
                {
                    // Splits on every colon and needs exactly two parts, so "Update Version : 1.2"
                    // gives "1.2" but a value containing a colon is skipped.
                    var versionParts = lines[0].Split(':');
                    if (versionParts.Length == 2)
                        _version = versionParts[1].Trim();
                }

                if (lines.Length > 2)
                {
                    var dateParts = lines[1].Split(':');
                    if (dateParts.Length == 2)
                    {
                        var dateText = dateParts[1].Trim();
                        // If parsing fails, TryParseExact sets _releaseDate to DateTime.MinValue.
                        DateTime.TryParseExact(dateText, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None,out _releaseDate);                       
                    }
                }
                if (lines.Length > 3)
                {
                    // Drops the six characters "Log : " that SaveManifest writes; a line of five
                    // characters or fewer leaves _log null.
                    if (lines[2].Length > 5)
                        _log = lines[2].Remove(0, 6);
                }
                if (lines.Length > 4)
                {
                    // Splits into at most two parts, so a value such as "C:\Updates" keeps its
                    // drive colon.
                    var pathParts = lines[3].Split(new[] { ':' }, 2);
                    if (pathParts.Length == 2)
                        SetUpdatePath(pathParts[1].Trim());

                }
                if (lines.Length > 6)
                {
                    // Rows start at index 6, after the four header lines, the separator and the
                    // column header; rows with fewer than six comma fields are skipped.
                    for (int index = 6; index < lines.Length; index++)
                    {
                        var fields = lines[index].Split(',');
                        if (fields.Length > 5)
                        {
                            var fileUpdate = new FileUpdate(fields);
                            _files.Add(fileUpdate);
                        }
                    }
                }
                
            }
            catch (Exception)
            {

            }

        }
    }

}
