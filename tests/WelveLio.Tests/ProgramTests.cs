/*
 * Starts the program through TestSupport.RunApi with a command line and checks its exit code and
 * output. It covers help and version text, RegisterLicenseKey errors including a refusal from a
 * local LicenseServer, and each missing or wrong option of MergeProject and PublishProjectToCrm.
 * It also runs both commands on a sample solution, where they stop at the licence check.
 */
using System;
using System.IO;
using WelveLio.StandIns;
using Xunit;

namespace WelveLio.Tests
{
    /// <summary>
    /// The program started as a user starts it (each command up to the licence check).
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void HelpAndVersion()
        {
            // The general help lists all three commands and exits with 0.
            var help = TestSupport.RunApi("--help");
            Assert.Equal(0, help.ExitCode);
            Assert.Contains("MergeProject", help.Output);
            Assert.Contains("PublishProjectToCrm", help.Output);
            Assert.Contains("RegisterLicenseKey", help.Output);

            Assert.Contains("1.0.0.0", TestSupport.RunApi("-v").Output);
            Assert.Contains("--platform", TestSupport.RunApi("MergeProject -h").Output);
        }

        [Fact]
        public void RegisterLicenseKey_ErrorsEndInExitCodeOne()
        {
            // Giving -ua without a key ends with exit code 1 and a prompt for the key.
            var noKey = TestSupport.RunApi("RegisterLicenseKey -ua");
            Assert.Equal(1, noKey.ExitCode);
            Assert.Contains("Please supply a license key.", noKey.Output);

            // A key that is not a GUID is rejected with exit code 1.
            var notGuid = TestSupport.RunApi("RegisterLicenseKey not-a-guid -ua");
            Assert.Equal(1, notGuid.ExitCode);
            Assert.Contains("The license key provided is not valid.", notGuid.Output);

            using (var server = new LicenseServer(TestSupport.FreePort()))
            {
                // The local server's URL goes to RunApi as its second argument; the server's
                // refusal reason must show in the output, with exit code 1.
                var refused = TestSupport.RunApi("RegisterLicenseKey " + Guid.NewGuid() + " -ua", "http://127.0.0.1:" + server.Port);
                Assert.Equal(1, refused.ExitCode);
                Assert.Contains(LicenseServer.RefusalReason, refused.Output);
            }
        }

        /// <summary>
        /// Each case drops one required option or gives a bad platform; {0} is a solution path in
        /// the temp folder and {1} the organization URL, and lowercase "anycpu" is rejected.
        /// </summary>
        [Theory]
        [InlineData("-vs {0} -proj Plugins -b Debug -plat AnyCPU", "organization url")]
        [InlineData("-url {1} -proj Plugins -b Debug -plat AnyCPU", "path to the Visual Studio solution")]
        [InlineData("-url {1} -vs {0} -b Debug -plat AnyCPU", "name of the Visual Studio project")]
        [InlineData("-url {1} -vs {0} -proj Plugins -plat AnyCPU", "build configuration name")]
        [InlineData("-url {1} -vs {0} -proj Plugins -b Debug", "specify the platform")]
        [InlineData("-url {1} -vs {0} -proj Plugins -b Debug -plat anycpu", "must be one of the following 3 options")]
        public void MergeProject_OptionErrors(string options, string message)
        {
            var run = TestSupport.RunApi("MergeProject -ua " + string.Format(options, Path.Combine(Path.GetTempPath(), "Sample.sln"), SampleSolution.OrganizationUrl));
            // The output is the assertion message, so a failing case shows what the program
            // printed.
            Assert.True(run.ExitCode == 1, run.Output);
            Assert.Contains(message, run.Output);
        }

        /// <summary>
        /// Publishing also needs a username and a password, and "Any" is not accepted as a
        /// platform.
        /// </summary>
        [Theory]
        [InlineData("-u a -p b -vs {0} -proj Plugins -b Debug -plat AnyCPU", "organization url")]
        [InlineData("-url {1} -p b -vs {0} -proj Plugins -b Debug -plat AnyCPU", "specify the username")]
        [InlineData("-url {1} -u a -vs {0} -proj Plugins -b Debug -plat AnyCPU", "specify the password")]
        [InlineData("-url {1} -u a -p b -proj Plugins -b Debug -plat AnyCPU", "path to the Visual Studio solution")]
        [InlineData("-url {1} -u a -p b -vs {0} -b Debug -plat AnyCPU", "name of the Visual Studio project")]
        [InlineData("-url {1} -u a -p b -vs {0} -proj Plugins -plat AnyCPU", "build configuration name")]
        [InlineData("-url {1} -u a -p b -vs {0} -proj Plugins -b Debug", "specify the platform")]
        [InlineData("-url {1} -u a -p b -vs {0} -proj Plugins -b Debug -plat Any", "must be one of the following 3 options")]
        public void PublishProjectToCrm_OptionErrors(string options, string message)
        {
            var run = TestSupport.RunApi("PublishProjectToCrm -ua " + string.Format(options, Path.Combine(Path.GetTempPath(), "Sample.sln"), SampleSolution.OrganizationUrl));
            Assert.True(run.ExitCode == 1, run.Output);
            Assert.Contains(message, run.Output);
        }

        [Fact]
        public void MergeAndPublish_StopAtTheLicenceCheck()
        {
            // Nothing is built, because both commands stop before any merge takes place.
            var sample = new SampleSolution(build: false);

            // A solution path that does not exist ends with exit code 1 and the missing file's
            // name.
            var missingSolution = TestSupport.RunApi($"MergeProject -ua -url {SampleSolution.OrganizationUrl} -vs {sample.Directory}/None.sln -proj Plugins -b Debug -plat AnyCPU");
            Assert.Equal(1, missingSolution.ExitCode);
            Assert.Contains("None.sln' does not exist", missingSolution.Output);

            // Moving the settings file aside makes the command report it missing; it is moved back
            // before the next run needs it.
            File.Move(sample.XrmPath, sample.XrmPath + ".old");
            var missingSettings = TestSupport.RunApi($"MergeProject -ua -url {SampleSolution.OrganizationUrl} -vs {sample.SolutionPath} -proj Plugins -b Debug -plat AnyCPU");
            Assert.Equal(1, missingSettings.ExitCode);
            Assert.Contains("Sample.xrm' does not exist", missingSettings.Output);
            File.Move(sample.XrmPath + ".old", sample.XrmPath);

            var merge = TestSupport.RunApi($"MergeProject -ua -url {SampleSolution.OrganizationUrl} -vs {sample.SolutionPath} -proj Plugins -b Debug -plat AnyCPU");
            Assert.Equal(1, merge.ExitCode);
            // With all files in place the command gets past its solution check and fails at the
            // licence check.
            Assert.Contains("Could not find a valid XrmToolkit license.", merge.Output);
            Assert.Contains("Verifying the Visual Studio solution file exists", merge.Output);

            // Publishing with credentials fails at the same licence check.
            var publish = TestSupport.RunApi($"PublishProjectToCrm -ua -url {SampleSolution.OrganizationUrl} -u alice -p secret -vs {sample.SolutionPath} -proj Plugins -b Debug -plat AnyCPU");
            Assert.Equal(1, publish.ExitCode);
            Assert.Contains("Could not find a valid XrmToolkit license.", publish.Output);
        }
    }
}
