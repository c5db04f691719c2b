/*
 * These tests drive the admin tool's startup checks. The first start goes through a harness that
 * records shown dialogs: it must show exactly one notice and write every configuration file with
 * this machine's host name, processor count and default ports, and a repeat start must then stay
 * silent. Other tests check that placeholder substitution leaves unknown keys as written, that a
 * copy launched while this process holds the single-instance claim exits with code 0, and that a
 * start as the user nobody shows only an error window and creates no configuration folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading;
using rexsvcadmin.AppXml;
using rexsvcadmin.DataXml;
using rexsvcadmin.FeatureXml;
using Xunit;

namespace rexsvcadmin.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartWritesEveryFileWithThisMachinesValuesAfterOneNotice()
        {
            // The run passes writeConfiguration false, and the assertions below expect
            // checkConfigurationFiles to create the files itself.
            Harness.Run(dialogs =>
            {
                AdminHelper.checkConfigurationFiles();

                // Assert.Single fails unless exactly one dialog was recorded, and that one notice
                // must name each service and the common configuration folder path.
                string notice = Assert.Single(dialogs.Seen);
                foreach (string part in new[] {"Application Service", "Feature Service", "Data Service", "MPI adaptor", AdminHelper.getCommonConfigurationFolderPath()})
                {
                    Assert.Contains(part, notice);
                }
                string hostName = IPGlobalProperties.GetIPGlobalProperties().HostName;
                string featureTier = File.ReadAllText(Harness.ConfigFile("featuretier.xml"));
                Assert.Contains("<address>" + hostName, featureTier);
                // The MPIEXEC placeholder is written literally, which matches the unknown-key rule
                // tested below.
                Assert.Contains(":mpiexec=$(MPIEXEC)<", featureTier);
                Assert.Contains(":homedir=" + Harness.InstallFolder + "<", featureTier);
                Assert.Contains(":logicalprocessors=" + Environment.ProcessorCount + "<", featureTier);
                // The pattern accepts only a positive integer with no leading zero, so "12" passes
                // while "0" or "012" fail.
                Assert.Matches(":cores=[1-9][0-9]*<", featureTier);
                // The host entry's name may carry text after the host name, but it must be
                // followed by a positive cores element.
                Assert.Matches("<name>" + Regex.Escape(hostName) + "[^<]*</name>\\s*<cores>[1-9][0-9]*</cores>", File.ReadAllText(Harness.ConfigFile("hosts.xml")));

                Assert.Equal("5007", AdminHelper.readXmlFile<ApplicationService>(Harness.ConfigFile("dhiappsvc.xml")).applicationservice.port);
                Assert.Equal("anonymous", AdminHelper.readXmlFile<ApplicationTier>(Harness.ConfigFile("applicationtier.xml")).applicationtier.authenticators[0].name);
                Assert.Equal("5009", AdminHelper.readXmlFile<DataService>(Harness.ConfigFile("dhidatasvc.xml")).dataservice.port);
                Assert.StartsWith(hostName, AdminHelper.readXmlFile<DataTier>(Harness.ConfigFile("datatier.xml")).datatier.applicationserver.address);
                Assert.Equal("5005", AdminHelper.readXmlFile<FeatureService>(Harness.ConfigFile("dhifeaturesvc.xml")).featureservice.port);
                FeatureTierConfiguration tier = AdminHelper.readXmlFile<FeatureTier>(Harness.ConfigFile("featuretier.xml")).featuretier;
                Assert.Equal("default", tier.clusters[0].name);
                Assert.NotNull(tier.smtp);
                Assert.Equal(":cluster=default", tier.adaptors[0].parameters[0]);

                // A second start finds the files and says nothing.
                dialogs.Seen.Clear();
                AdminHelper.checkConfigurationFiles();
                Assert.Empty(dialogs.Seen);
            }, writeConfiguration: false);
        }

        [Fact]
        public void AnUnknownKeyStaysAsWrittenWhileAKnownOneIsReplaced()
        {
            DictionaryEvaluator evaluator = new DictionaryEvaluator(new Dictionary<string, string> {{"HOSTNAME", "node1"}});
            // The pattern needs at least one character that is not ")" inside the parentheses, so
            // "$()" never matches. "$(HOSTNAME)" becomes "node1", and "$(MPIEXEC)" is matched but
            // kept because the evaluator has no such key.
            string text = new Regex(@"\$\(([^\)]+)\)").Replace("$(HOSTNAME) $(MPIEXEC) $()", evaluator.evaluate);
            Assert.Equal("node1 $(MPIEXEC) $()", text);
        }

        [Fact]
        public void ACopyStartedWhileAnotherRunsExitsAtOnceAndSilently()
        {
            // This process takes the single-instance claim first, so the launched copy finds
            // another instance running.
            Assert.True(SingleInstance.Run());
            using (Process copy = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Program).Assembly.Location + "\"") {UseShellExecute = false}))
            {
                // The test waits up to 30 seconds and kills a copy that has not exited, so it
                // cannot outlive the test before the assertion fails.
                bool exited = copy.WaitForExit(30000);
                if (!exited)
                {
                    copy.Kill();
                }
                Assert.True(exited, "the second copy kept running");
                Assert.Equal(0, copy.ExitCode);
            }
        }

        [Fact]
        public void AUserWhoIsNotRootGetsThePrivilegeErrorAndNothingIsWritten()
        {
            // The program is copied where the user nobody can run it, and its configuration
            // folder is put where nobody could write, so a start past the check would show.
            string folder = Path.Combine(Path.GetTempPath(), "rexsvc-nonroot-" + Process.GetCurrentProcess().Id);
            string binFolder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(binFolder))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
            }
            // a+rwX grants everyone read and write, and execute only on directories and files that
            // are already executable.
            Process.Start("chmod", "-R a+rwX '" + folder + "'").WaitForExit();
            // A display of its own shows only this start's windows.
            string display = ":" + (100 + Process.GetCurrentProcess().Id % 100);
            Process xvfb = Process.Start(new ProcessStartInfo("Xvfb", display + " -screen 0 1024x768x24") {UseShellExecute = false});
            ProcessStartInfo start = new ProcessStartInfo("runuser", "-u nobody -- mono '" + Path.Combine(folder, "rexsvcadmin.exe") + "'")
                {UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true};
            // The root key and services folder point into the temp folder, so the "2017" folder
            // checked at the end would appear there if anything were written.
            start.EnvironmentVariables["REXSVC_ROOT_KEY"] = folder + "\\2017";
            start.EnvironmentVariables["REXSVC_SERVICES_DIR"] = folder;
            start.EnvironmentVariables["DISPLAY"] = display;
            string windows = "";
            using (xvfb)
            using (Process.Start(start))
            {
                // The window tree is polled up to 100 times at 200 ms, about 20 seconds in all,
                // and polling stops as soon as a window titled "Error" shows.
                for (int i = 0; i < 100 && !windows.Contains("\"Error\""); i++)
                {
                    Thread.Sleep(200);
                    Process list = Process.Start(new ProcessStartInfo("xwininfo", "-display " + display + " -root -tree") {UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true});
                    windows = list.StandardOutput.ReadToEnd();
                    list.WaitForExit();
                }
                // The nobody processes whose command line holds the folder are killed, and then
                // the X server, before any assertion runs.
                Process.Start("pkill", "-KILL -u nobody -f '" + folder + "'").WaitForExit();
                xvfb.Kill();
            }
            Assert.Contains("\"Error\"", windows);
            Assert.DoesNotContain("\"Notification\"", windows);
            Assert.DoesNotContain("\"Remote Simulation Administration\"", windows);
            Assert.False(Directory.Exists(Path.Combine(folder, "2017")));
        }
    }
}
