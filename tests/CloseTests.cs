using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Diagnostics;
using Xunit;

namespace Atlas_Full_Server_Controller.Tests
{
    /// <summary>
    /// The built program, run with a HOME of its own and closed from outside as a window
    /// manager closes it, saves its settings, and the next start loads them.
    /// </summary>
    public class CloseTests
    {
        [Fact]
        public void ClosingTheWindowSavesTheSettingsThatTheNextStartLoads()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(home);
            try
            {
                Assert.Equal(1, RunAndClose(home));
                string config = Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Single();
                XDocument saved = XDocument.Load(config);
                Assert.Equal("0201", Setting(saved, "serverFive").Value);
                // The next start loads a main cell at the grid's corner and a port, and saves them
                // again with the neighbours that it works out from that cell. A game port that was
                // saved while it was not a number gives way to the default.
                Setting(saved, "mainX").Value = "14";
                Setting(saved, "mainY").Value = "14";
                Setting(saved, "port").Value = "51000";
                Setting(saved, "gPort").Value = "50o2";
                saved.Save(config);
                Assert.Equal(1, RunAndClose(home));
                saved = XDocument.Load(config);
                Assert.Equal(new[] { "51000", "5002", "0", "0", "1314", "0014" }, new[] { "port", "gPort", "rightX", "bottomY", "serverTwo", "serverFive" }.Select(name => Setting(saved, name).Value));
            }
            finally
            {
                Directory.Delete(home, true);
            }
        }
        private static XElement Setting(XDocument config, string name)
        {
            return config.Descendants("setting").Single(s => (string)s.Attribute("name") == name).Element("value");
        }
        private static int RunAndClose(string home)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(FormHost.Output, "Atlas Full Server Controller.exe") + "\"") { UseShellExecute = false, WorkingDirectory = home };
            start.EnvironmentVariables["HOME"] = home;
            using (Process program = Process.Start(start))
            using (Process close = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(FormHost.Output, "close_window.py") + "\" \"FenleFen's Atlas Server Controller\"") { UseShellExecute = false }))
            {
                close.WaitForExit();
                Assert.Equal(0, close.ExitCode);
                Assert.True(program.WaitForExit(30000));
                return program.ExitCode;
            }
        }
    }
}
