/*
 * Pins down where program files live, and how the device ID and the two versions are reported. It
 * also checks how an error report lays out its text, and that entity constructors copy the lists
 * they are given. The path tests point the roaming folder at a temporary directory through
 * TempRoamingFolder, so expected roots are built from that folder.
 */
using System;
using System.IO;
using System.Reflection;
using CYTELOR.Entity.NTAngleFilter;
using Xunit;

namespace CYTELOR.Entity.Tests
{
    public class EnvironmentTests
    {
        [Fact]
        public void ProgramFilesAreUnderTheProgramAndRoamingFolders()
        {
            using (TempRoamingFolder roaming = new TempRoamingFolder())
            {
                NTAppSetting setting = new NTAppSetting { ProgramName = "Demo" };
                // The expected layout is the roaming folder, then "PelvoZa", then the program
                // name; the files and subfolders sit directly under that root.
                string root = Path.Combine(roaming.Path, "PelvoZa", "Demo");
                // App data sits under the program's base directory, not the roaming folder, so its
                // paths take no setting.
                string appData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ApplicationDatas");

                Assert.Equal(root, NTAppConfig.GetRoamingRootPath(setting));
                Assert.Equal(Path.Combine(root, "ads"), NTAppConfig.GetAdFilesRootPath(setting));
                Assert.Equal(Path.Combine(root, "results"), NTAppConfig.GetAppResultFilesRootPath(setting));
                Assert.Equal(Path.Combine(root, "registration.dat"), NTAppConfig.GetAppRegistrationFileFullPath(setting));
                Assert.Equal(Path.Combine(root, "baidu-face-features.db"), NTAppConfig.GetBaiduFaceFeatureFileFullPath(setting));
                Assert.Equal(appData, NTAppConfig.GetAppDataRootPath());
                Assert.Equal(Path.Combine(appData, "utilities", "ffmpeg.exe"), NTAppConfig.GetAppFFmpegFileFullPath());
            }
        }

        [Fact]
        public void BlankProgramNameFallsBackToTheConstant()
        {
            using (TempRoamingFolder roaming = new TempRoamingFolder())
            {
                string root = Path.Combine(roaming.Path, NTConst.Application.CompanyName, NTConst.Application.ProgramName);

                // A whitespace-only ProgramName and a null setting both fall back to NTConst's
                // company and program names.
                Assert.Equal(root, NTAppConfig.GetRoamingRootPath(new NTAppSetting { ProgramName = "  " }));
                Assert.Equal(root, NTAppConfig.GetRoamingRootPath(null));
            }
        }

        [Fact]
        public void TerminalAndVersionsAreIdentified()
        {
            NTAppConfig.GetDeviceID(out string first);
            NTAppConfig.GetDeviceID(out string second);
            NTAppConfig.GetVersion(out string version);
            NTAppConfig.GetResourceVersion(out string resVersion);

            Assert.False(string.IsNullOrEmpty(first));
            // Two calls must agree, so the ID stays the same within a run.
            Assert.Equal(first, second);
            Assert.Equal(Assembly.GetEntryAssembly().GetName().Version.ToString(), version);
            // The resource version is expected to be the fixed text 1.1.0, independent of the
            // assembly version.
            Assert.Equal("1.1.0", resVersion);
        }

        [Fact]
        public void ErrorReportHoldsTheExceptionTypeAndMessage()
        {
            Exception caught;
            try
            {
                throw new InvalidOperationException("Camera not found");
            }
            catch (Exception ex)
            {
                caught = ex;
            }

            NTErrorReport report = new NTErrorReport("1.0", "Linux", caught);

            string[] lines = report.ExceptionMessage.Split(Environment.NewLine);
            Assert.Equal(new[] { "Feedback:", "System.InvalidOperationException", "Camera not found" }, lines[..3]);
            // The fourth line is expected to hold the stack trace, which names this test method.
            Assert.Contains(nameof(ErrorReportHoldsTheExceptionTypeAndMessage), lines[3]);
        }

        [Fact]
        public void CopiedListsDoNotFollowTheCallersList()
        {
            NTJointCollection joints = new NTJointCollection { new NTJoint("ShoulderLeft") };
            NTShopInfo[] shops = { new NTShopInfo("S01", "Taipei Shop", null, null) };

            NTAngleDefination defination = new NTAngleDefination("1.0", joints, null, null);
            NTFranchiserInfo franchiser = new NTFranchiserInfo("F01", "North", shops);
            // The lists are changed after construction; the asserts below show that the objects
            // kept their own copies.
            joints.Add(new NTJoint("HipLeft"));
            shops[0] = null;

            Assert.Single(defination.JointList);
            // A null angle list becomes an empty list, not null.
            Assert.Empty(defination.AngleList);
            Assert.Equal("S01", franchiser.ShopInfos[0].ID);
        }
    }
}
