/*
 * Reads and writes the shared settings file in the program folder through the XmlData singleton,
 * then runs FrmMain's loaders to see what they take from it. Each test saves the values it changes
 * first and restores them in a finally block, so the file ends as it started even when an assert
 * fails.
 */
using System;
using System.IO;
using System.Reflection;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.GUI;
using ElmeLix.Net;
using Xunit;

namespace PipeData.Tests
{
    // The settings file is the one in the program folder: each test puts back what it changed.
    public class SettingsTests
    {
        [Fact]
        public void LoadCfgCommon_ReadsTheLoginSavedInTheSettingsFile()
        {
            // The current values are kept so the finally block can restore them.
            string id = XmlData.Instance.GetConfigString("Network", "UserID");
            string pwd = XmlData.Instance.GetConfigString("Network", "UserPwd");
            try
            {
                XmlData.Instance.SaveConfigString("Network", "UserID", "userid01");
                XmlData.Instance.SaveConfigString("Network", "UserPwd", "pw01");
                // The reload makes XmlData serve what was just written to the file.
                XmlData.Instance.LoadXml();

                // LoadCfgCommon is static and copies the saved login into NetClient.Instance.
                FrmMain.LoadCfgCommon();

                Assert.Equal("userid01", NetClient.Instance.UserID);
                Assert.Equal("pw01", NetClient.Instance.UserPwd);
            }
            finally
            {
                XmlData.Instance.SaveConfigString("Network", "UserID", id);
                XmlData.Instance.SaveConfigString("Network", "UserPwd", pwd);
            }
        }

        [Fact]
        public void LoadDatasourceString_FallsBackToTheDefaultProjectWhenTheStoredOneIsGone()
        {
            // The stored path is a fresh GUID under the temp folder, so no such file exists, and
            // the default project under DBFolder is expected instead.
            Assert.Equal(Path.Combine(Constant.DBFolder, "pipedata.mdb"),
                LoadDatasource(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb")));
        }

        // Stores the project path as FrmMain does and runs FrmMain's private LoadDatasourceString.
        private static string LoadDatasource(string storedProject)
        {
            string database = XmlData.Instance.GetConfigString("Network", "Database");
            // The form is only constructed, never shown, and it is disposed in finally.
            FrmMain frm = new FrmMain();
            try
            {
                XmlData.Instance.SaveConfigString("Network", "Database", storedProject);
                // The method is private. Invoke wraps anything it throws in a
                // TargetInvocationException.
                typeof(FrmMain).GetMethod("LoadDatasourceString", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
                // The method's outcome is read from the static Constant.DataSource.
                return Constant.DataSource;
            }
            finally
            {
                frm.Dispose();
                XmlData.Instance.SaveConfigString("Network", "Database", database);
            }
        }
    }
}
