/*
 * Each test builds a scratch folder holding an "app" program folder. That folder gets the built
 * updater and its libraries, a version.dat holding Version, and a shell-script PipeData.exe. The
 * test inserts updatefile rows under Lang on the local MySQL server, runs the updater under mono
 * with a time limit, and then checks which files were written, what version.dat holds, and whether
 * the script left "started". Dispose deletes this Lang's rows and the scratch folder. The chmod
 * call and the shell script need a Unix-like host.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using MySql.Data.MySqlClient;
using Xunit;

namespace PipeData.Tests
{
    /// <summary>
    /// The updater as it runs: the built AutoUpdate.exe copied into a scratch program folder, started
    /// with its one argument against the test server's Sicasmaster.updatefile. The PipeData.exe it
    /// starts there is a script that leaves the file "started".
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// Used by Execute, which every insert and the cleanup go through. It names the same server
        /// and database the updater is pointed at.
        /// </summary>
        private const string ConnString = "SERVER=127.0.0.1;PORT=3306;DATABASE=Sicasmaster;UID=root;PASSWORD=DB_PASSWORD_PLACEHOLDER;";
        /// <summary>
        /// Written to version.dat and passed in the updater's argument. Rows whose regdate is not
        /// above it are expected to stay unwritten, like old.txt and same.txt.
        /// </summary>
        private const string Version = "202401011200";
        /// <summary>
        /// Every row is inserted with this lang, and Dispose deletes by it, so only this test's
        /// rows are removed.
        /// </summary>
        private const int Lang = 901;

        private readonly string m_scratch;
        private readonly string m_app;

        public UpdaterTests()
        {
            m_scratch = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
            m_app = Path.Combine(m_scratch, "app");
            // Creating Image ahead of time also creates app itself.
            Directory.CreateDirectory(Path.Combine(m_app, "Image"));

            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
            foreach (string name in new string[] { "AutoUpdate.exe", "AutoUpdate.exe.config", "MySql.Data.dll",
                "System.Resources.Extensions.dll", "System.Memory.dll", "System.Buffers.dll",
                "System.Runtime.CompilerServices.Unsafe.dll", "System.Numerics.Vectors.dll" })
                File.Copy(Path.Combine(bin, name), Path.Combine(m_app, name));

            // The tests read only the first line, so the trailing newline does not matter.
            File.WriteAllText(Path.Combine(m_app, "version.dat"), Version + "\n");
            // The script touches "started" in its own folder, which shows the updater launched it.
            File.WriteAllText(Path.Combine(m_app, "PipeData.exe"), "#!/bin/sh\ntouch \"$(dirname \"$0\")/started\"\n");
            // The script must be executable to start. WaitForExit makes sure chmod is done before
            // any test runs.
            Process.Start("chmod", "+x \"" + Path.Combine(m_app, "PipeData.exe") + "\"").WaitForExit();
        }

        public void Dispose()
        {
            // The statement uses only @lang. Execute binds all five parameters anyway, so the rest
            // are filler.
            Execute("DELETE FROM updatefile WHERE lang=@lang", 0, "", "", null);
            Directory.Delete(m_scratch, true);
        }

        [Fact]
        public void NewerFilesAreWrittenUnderTheFolder_VersionGetsTheNewestRegdate_AndTheProgramStarts()
        {
            // The rows are inserted out of regdate order. version.dat must still end with the
            // largest regdate, the one on b.bmp.
            AddRow(202312011200, "old.txt", "", new byte[] { 1 });
            AddRow(202401011200, "same.txt", "", new byte[] { 9 });
            // The backslash folder path maps to the Image subfolder created in the constructor.
            AddRow(202402011200, "b.bmp", "Image\\", new byte[] { 3, 4, 5 });
            AddRow(202401151200, "a.txt", "", new byte[] { 1, 2 });

            Assert.True(RunUpdater(30000));

            // the rows of the stored version are in place already
            Assert.False(File.Exists(Path.Combine(m_app, "old.txt")));
            Assert.False(File.Exists(Path.Combine(m_app, "same.txt")));
            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(Path.Combine(m_app, "a.txt")));
            Assert.Equal(new byte[] { 3, 4, 5 }, File.ReadAllBytes(Path.Combine(m_app, "Image", "b.bmp")));
            Assert.Equal("202402011200", File.ReadAllLines(Path.Combine(m_app, "version.dat"))[0]);
            // The script may run after the updater has exited, hence the polling.
            Assert.True(WaitForFile(Path.Combine(m_app, "started")));
        }

        [Fact]
        public void NoNewerRows_StartsTheProgram_AndKeepsTheVersion()
        {
            AddRow(202312011200, "old.txt", "", new byte[] { 1 });

            Assert.True(RunUpdater(30000));

            Assert.False(File.Exists(Path.Combine(m_app, "old.txt")));
            // With nothing newer to write, version.dat keeps Version.
            Assert.Equal(Version, File.ReadAllLines(Path.Combine(m_app, "version.dat"))[0]);
            Assert.True(WaitForFile(Path.Combine(m_app, "started")));
        }

        [Fact]
        public void FolderPathLeadingOutside_WritesNothingThere_AndDoesNotStartTheProgram()
        {
            AddRow(202401151200, "a.txt", "", new byte[] { 1, 2 });
            // "..\\" leads from app up into the scratch folder, where evil.txt must not appear.
            AddRow(202402011200, "evil.txt", "..\\", new byte[] { 6 });

            // it stops at that row with the message "invalid update file path" and waits there
            Assert.False(RunUpdater(12000));

            // a.txt, ordered before the refused row, was still written.
            Assert.True(File.Exists(Path.Combine(m_app, "a.txt")));
            Assert.False(File.Exists(Path.Combine(m_scratch, "evil.txt")));
            Assert.False(File.Exists(Path.Combine(m_app, "started")));
            // Neither the program start nor the version update happens after the refusal.
            Assert.Equal(Version, File.ReadAllLines(Path.Combine(m_app, "version.dat"))[0]);
        }

        /// <summary>
        /// Runs AutoUpdate.exe "127.0.0.1#version#lang"; true when it ended within the time, else it is killed.
        /// </summary>
        private bool RunUpdater(int milliseconds)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono",
                "\"" + Path.Combine(m_app, "AutoUpdate.exe") + "\" \"127.0.0.1#" + Version + "#" + Lang + "\"");
            psi.UseShellExecute = false;
            using (Process p = Process.Start(psi))
            {
                // A process still running after the limit is killed and waited on, so it is gone
                // before Dispose deletes its folder.
                if (p.WaitForExit(milliseconds))
                    return true;
                p.Kill();
                p.WaitForExit();
                return false;
            }
        }

        private static bool WaitForFile(string path)
        {
            // Polls up to 50 times at 100 ms, about five seconds in all.
            for (int i = 0; i < 50 && !File.Exists(path); i++)
                Thread.Sleep(100);
            return File.Exists(path);
        }

        private void AddRow(long regdate, string filename, string folderpath, byte[] image)
        {
            Execute("INSERT INTO updatefile (lang,regdate,filename,folderpath,image) VALUES (@lang,@regdate,@filename,@folderpath,@image)",
                regdate, filename, folderpath, image);
        }

        /// <summary>
        /// Shared by AddRow and Dispose. All five parameters are always bound, whether or not the
        /// SQL uses them.
        /// </summary>
        private void Execute(string sql, long regdate, string filename, string folderpath, byte[] image)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnString))
            {
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@lang", Lang);
                cmd.Parameters.AddWithValue("@regdate", regdate);
                cmd.Parameters.AddWithValue("@filename", filename);
                cmd.Parameters.AddWithValue("@folderpath", folderpath);
                cmd.Parameters.AddWithValue("@image", image);
                // The using block closes the connection even when ExecuteNonQuery throws.
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
