using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Xunit;

namespace Atlas_Full_Server_Controller.Tests
{
    /// <summary>
    /// Tracking queries the game server stand-ins of the main cell and its neighbours, which
    /// run with the options of the scripts that the program generated.
    /// </summary>
    public class TrackingTests
    {
        [Fact]
        public void TrackingMovesTheMainCellOnlyToTheNeighbourThatListsTheSteamName()
        {
            var servers = new List<Process>();
            using (new Redis())
            {
                try
                {
                    FormHost.Run(host =>
                    {
                        host.Get<TextBox>("ipText").Text = "127.0.0.1";
                        host.Get<TextBox>("adminpasswordText").Text = "secret";
                        FormHost.Touch("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe");
                        // The generation's first message box takes this Yes, and any later box
                        // gets OK.
                        host.Answers.Enqueue(DialogResult.Yes);
                        host.Call("createBat_ClickAsync");
                        host.Pump(() => host.Boxes.Contains("Success"), 90);
                        // The main cell B2 and its neighbours but the top one, B1, which does not
                        // answer. The right one, C2, lists the player.
                        foreach (string cell in new[] { "0101", "0001", "0102", "0201" })
                        {
                            string line = File.ReadLines(Path.Combine(Application.StartupPath, "Start " + cell + ".bat")).First();
                            servers.Add(Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(FormHost.Output, "ShooterGameServer.exe") + "\" " + line.Substring(line.IndexOf("Ocean"))) { UseShellExecute = false, WorkingDirectory = host.Root }));
                        }
                        File.WriteAllLines("0201.players", new[] { "Someone", "Player" });
                        File.WriteAllText("Start 0000.bat", "");
                        host.Get<CheckBox>("servers15onSwitch").Checked = true;
                        host.Call("middleButton_Click");
                        // Taking the handler's exception here keeps Run's final check for untaken
                        // errors from failing the test.
                        Assert.IsType<Win32Exception>(host.TakeError());

                        host.Get<TextBox>("steamnameText").Text = "Nobody";
                        host.Get<CheckBox>("TrackingOnOff").Checked = true;
                        Assert.Equal("Tracking ON", host.Get<CheckBox>("TrackingOnOff").Text);
                        host.Pump(() => host.Get<Label>("debugText").Text == "Searching for players again in 30 seconds", 90);
                        // No listed name matches "Nobody", so the main cell stays at X 1, Y 1,
                        // which is B2.
                        Assert.Equal(new[] { 1, 1 }, new[] { host.Get<int>("currentmainX"), host.Get<int>("currentmainY") });

                        host.Get<TextBox>("steamnameText").Text = "player";
                        host.Pump(() => host.Get<int>("currentmainX") == 2, 90);
                        Assert.Equal(1, host.Get<int>("currentmainY"));
                        Assert.Equal("C2", host.Get<Button>("middleButton").Text);
                        Assert.Equal(Color.DarkGreen, host.Get<Button>("middleButton").BackColor);
                        // serverOne is the new main cell, and serverTwo is its left neighbour, the
                        // old main cell.
                        Assert.Equal("0201", host.Get<string>("serverOne"));
                        Assert.Equal("0101", host.Get<string>("serverTwo"));
                        // The move starts "Start 0201.bat" through the Windows shell.
                        Assert.IsType<Win32Exception>(host.TakeError());
                        // A round that finds the IP or the port box being retyped queries no cell and
                        // goes on.
                        host.Get<TextBox>("ipText").Text = "my-server";
                        host.Get<TextBox>("portText").Text = "";
                        host.Pump(() => host.Get<Label>("debugText").Text == "Searching for players again in 30 seconds", 90);
                        host.Get<CheckBox>("TrackingOnOff").Checked = false;
                    });
                }
                finally
                {
                    foreach (Process server in servers)
                    {
                        server.Kill();
                    }
                }
            }
        }
    }
}
