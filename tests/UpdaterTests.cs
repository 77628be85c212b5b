/*
 * Tests the updater's readers and file helpers against inputs each test writes to the temp folder:
 * a release manifest with a header and CSV rows, a fixed-width version-history file, file hashes
 * for three kinds of file, and a lookup of a running process by its exe name. Each test builds its
 * input, calls the code, deletes what it made and only then asserts, so a failing assertion leaves
 * no files behind.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.CSharp;
using TraderVersion.Code.Utility;
using Updating;
using VersionHistory;
using Xunit;

namespace TraderVersion.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public void ManifestIsReadFromItsHeaderAndRows()
        {
            string path = Path.GetTempFileName();
            // The two-field row "short,row" is expected to be skipped, and the "//" in the log
            // line is expected to come back as a line break.
            File.WriteAllLines(path, new[]
            {
                "Update Version : 1.2.0",
                "Date : 2026-12-01",
                "Log : first//second",
                "Update Path : rel120",
                "-------------------------------------------",
                "File,Size,Hash,Version,Mandatory,LastUpdate",
                "ASET.exe,2048,abc123,1.2.0,Y,2026-11-30",
                "short,row",
                "notes.txt,9,def456,1.0,N,2026-01-02"
            });

            UpdateManifest manifest = new UpdateManifest(path);
            File.Delete(path);

            Assert.Equal("1.2.0", manifest.Version);
            Assert.Equal(new DateTime(2026, 12, 1), manifest.GetReleaseDate());
            Assert.Equal("first\r\nsecond", manifest.Log);
            Assert.Equal("rel120", manifest.GetUpdatePath());
            Assert.Equal(new[] { "ASET.exe", "notes.txt" }, manifest.GetFiles().Select(f => f.File));
            Assert.True(manifest.GetFiles()[0].Mandatory);
            Assert.False(manifest.GetFiles()[1].Mandatory);
            Assert.Equal(2048, manifest.GetFiles()[0].Size);
            Assert.Equal(new DateTime(2026, 11, 30), manifest.GetFiles()[0].LastUpdate);
        }

        [Fact]
        public void HistoryFileNeedsItsHeaderAndReadsFixedWidthLines()
        {
            string path = Path.GetTempFileName();
            // The expected columns are: name padded to 16 characters, a Y flag, an 8-character
            // code, then the description; "too short" cannot fill them and is expected to be
            // dropped.
            File.WriteAllText(path, "[GaldaVanr::HistVersionHeader]\r\n1.1.0           Y20261101Old release\r\ntoo short\r\n");
            HistoryFile history = new HistoryFile(path);
            // The same path is rewritten without the header line, which should make the file
            // invalid.
            File.WriteAllText(path, "1.1.0           Y20261101Old release\r\n");
            HistoryFile noHeader = new HistoryFile(path);
            File.Delete(path);

            Assert.True(history.IsValid());
            Assert.Single(history.Entries);
            Assert.Equal("1.1.0", history.Entries[0].GetName());
            Assert.True(history.Entries[0].GetEnabled());
            Assert.Equal("20261101", history.Entries[0].GetCode());
            Assert.Equal("Old release", history.Entries[0].GetDescription());
            Assert.False(noHeader.IsValid());
        }

        [Fact]
        public void FileHashFollowsTheRuleForEachKindOfFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string small = Path.Combine(folder, "small.txt");
            string big = Path.Combine(folder, "big.bin");
            string pe = Path.Combine(folder, "pe.dll");
            File.WriteAllText(small, "update me");
            // The three files are a short text file, a 300000-byte file and a minimal PE image,
            // one for each case the hash rule treats differently.
            File.WriteAllBytes(big, Letters(300000));
            byte[] peBytes = Letters(2048);
            peBytes[0] = (byte)'M';
            peBytes[1] = (byte)'Z';
            // e_lfanew at 0x3C points to 0x40, where the "PE\0\0" signature and the 20-byte COFF
            // header place the optional header at 0x58. Magic 0x10B there marks PE32, and offset
            // 16 is its entry-point field.
            BitConverter.GetBytes(0x40).CopyTo(peBytes, 0x3C);
            new byte[] { (byte)'P', (byte)'E', 0, 0 }.Concat(new byte[20]).ToArray().CopyTo(peBytes, 0x40);
            BitConverter.GetBytes((ushort)0x10B).CopyTo(peBytes, 0x58);
            BitConverter.GetBytes(1024).CopyTo(peBytes, 0x58 + 16);
            File.WriteAllBytes(pe, peBytes);

            FileUtil fileUtil = new FileUtil();
            string[] hashes = { fileUtil.GetHashFile(small), fileUtil.GetHashFile(big), fileUtil.GetHashFile(pe) };
            Directory.Delete(folder, true);

            // The digests are fixed, so changing either the hash rule or Letters breaks this test.
            Assert.Equal(new[] { "412e195aedf895912d130db749a91e35", "d1dc79e64289f3ce195c9b9f5534090b", "28d5c2d8ca1b5b30d89ac2cbf07f14fc" }, hashes);
        }

        [Fact]
        public void ProgramRunByMonoIsFoundByItsExeName()
        {
            string name = "w" + Guid.NewGuid().ToString("N");
            string path = Path.Combine(Path.GetTempPath(), name + ".exe");
            // The compiled program only sleeps for 20 seconds, which keeps it alive while the
            // search runs.
            CompilerParameters program = new CompilerParameters { GenerateExecutable = true, OutputAssembly = path };
            Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(program, "class W { static void Main() { System.Threading.Thread.Sleep(20000); } }").Errors);
            using (Process waiter = Process.Start(new ProcessStartInfo("mono", path) { UseShellExecute = false }))
            {
                Process found = null;
                // Polls up to 50 times at 100 ms intervals, about 5 seconds in all, because mono
                // may not have started the program when the first check runs.
                for (int wait = 0; wait < 50 && found == null; wait++)
                {
                    Thread.Sleep(100);
                    found = FileUtil.FindProcessByName(name + ".exe");
                }
                waiter.Kill();
                File.Delete(path);

                // A missing process compares as 0, so a failure reports the expected id instead of
                // throwing on null.
                Assert.Equal(waiter.Id, found != null ? found.Id : 0);
            }
        }

        private static byte[] Letters(int count)
        {
            // Gives a repeatable run of lowercase letters: 7 and 26 share no factor, so i*7%26
            // visits all 26 letters every 26 bytes, e.g. i=0 gives 'a', i=1 gives 'h' and i=4
            // gives 'c'.
            return Enumerable.Range(0, count).Select(i => (byte)(i * 7 % 26 + 97)).ToArray();
        }
    }
}
