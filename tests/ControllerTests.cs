/*
 * Drives the main form through FormHost, whose host reads the form's fields and controls by name,
 * calls its handlers by name, answers its dialogs from the Answers queue and keeps each dialog
 * caption in Boxes. Each test makes the files the form looks for, such as the server exe and
 * "Start 0000.bat", in the working folder. Inside a Redis block the form sees the database as
 * started, and outside it the switches report "Redis Server Not Started". Order matters: an answer
 * must be queued before the step that raises its dialog, and any step that needs Redis must run
 * inside its using block. Cells are XXYY codes shown as a letter for X and Y plus one, so 0102 is
 * B3.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace Atlas_Full_Server_Controller.Tests
{
    /// <summary>
    /// The jobs of the main form, driven through its controls and handlers under Mono. Steps that end
    /// at the Windows shell (Process.Start of a .bat, a .txt or a URL) throw Win32Exception here, so
    /// these tests check what the form did before that call.
    /// </summary>
    public class ControllerTests
    {
        /// <summary>
        /// The form checks this relative path before it turns a group on or writes scripts.
        /// FormHost.Touch creates it so those checks pass, and moving it away brings back the
        /// "Missing file" box.
        /// </summary>
        private const string ServerExe = "ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe";
        /// <summary>
        /// The order matters: SwitchOffAsksThenMarksTheGroupUnwanted pairs index i with its slots
        /// array. The first switch covers serverOne to serverFive, and the others cover serverSix
        /// to serverNine in turn.
        /// </summary>
        private static readonly string[] Switches = { "servers15onSwitch", "server6onSwitch", "server7onSwitch", "server8onSwitch", "server9onSwitch" };

        [Fact]
        public void FirstStartShowsTheDefaultCellPortsAndRanges()
        {
            FormHost.Run(host =>
            {
                // The default main cell is B2, X index 1 and Y index 1, so no neighbour wraps: top
                // is B1, left A2, right C2 and bottom B3.
                Assert.Equal(new[] { "B2", "B1", "A2", "C2", "B3" }, new[] { "middleButton", "topButton", "leftButton", "rightButton", "bottomButton" }.Select(b => host.Get<Button>(b).Text));
                // These are the codes behind the left, top, bottom and right buttons in that
                // order: A2 is 0001, B1 is 0100, B3 is 0102 and C2 is 0201.
                Assert.Equal(new[] { "0001", "0100", "0102", "0201" }, new[] { "serverTwo", "serverThree", "serverFour", "serverFive" }.Select(s => host.Get<string>(s)));
                Assert.Equal(new[] { "50002", "5002", "27000", "password" }, new[] { "portText", "gameportText", "sdPortText", "adminpasswordText" }.Select(t => host.Get<TextBox>(t).Text));
                Assert.Equal("Every 4th", host.Get<ComboBox>("portSequenceDropDown").Text);
                // With the default step of 4, the 225 cells span 224 steps, so each range ends 224
                // × 4 = 896 above its base, for example 50002 + 896 = 50898.
                Assert.Equal(new[] { "50002-50898", "5002-5898", "27000-27896" }, new[] { "portToForward", "gPortToForward", "seamlessPortToForward" }.Select(l => host.Get<Label>(l).Text));
            });
        }

        [Fact]
        public void MainDropdownsAndNeighbourButtonsChooseTheMainCell()
        {
            FormHost.Run(host =>
            {
                // A change to X alone keeps the main cell's Y, row 2.
                host.Get<ComboBox>("maindropdownX").SelectedIndex = 12;
                // X index 12 with the kept Y index 1 gives 12 and 01, that is "1201". The next
                // line swaps in Y index 3 for "1203".
                Assert.Equal("1201", host.Get<string>("serverOne"));
                host.Get<ComboBox>("maindropdownY").SelectedIndex = 3;
                Assert.Equal("1203", host.Get<string>("serverOne"));
                // Gold marks a main cell that is chosen in the dropdowns but not yet applied by
                // the middle button.
                Assert.Equal(Color.Gold, host.Get<Button>("middleButton").BackColor);
                // Each neighbour of the applied main cell B2 copies its cell into the dropdowns.
                string[][] neighbours = { new[] { "topButton", "0100" }, new[] { "leftButton", "0001" }, new[] { "rightButton", "0201" }, new[] { "bottomButton", "0102" } };
                foreach (string[] neighbour in neighbours)
                {
                    // Resetting to DarkGreen first makes each pass prove that its own neighbour
                    // click turned the middle button Gold again. The neighbours stay those of B2
                    // because the middle button is never clicked here.
                    host.Get<Button>("middleButton").BackColor = Color.DarkGreen;
                    host.Call(neighbour[0] + "_Click");
                    Assert.Equal(neighbour[1], host.Get<string>("serverOne"));
                    Assert.Equal(Color.Gold, host.Get<Button>("middleButton").BackColor);
                }
            });
        }

        /// <summary>
        /// In the first case, X 0 and Y 14 give A15; its left neighbour wraps to X 14 (1414, O15)
        /// and its bottom wraps to Y 0 (0000, A1). In the second case, X 14 and Y 0 give O1; its
        /// top wraps to Y 14 (1414, O15) and its right wraps to X 0 (0000, A1).
        /// </summary>
        [Theory]
        [InlineData(0, 14, "A15", new[] { "0014", "1414", "0013", "0000", "0114" }, new[] { "O15", "A14", "A1", "B15" })]
        [InlineData(14, 0, "O1", new[] { "1400", "1300", "1414", "1401", "0000" }, new[] { "N1", "O15", "O2", "A1" })]
        public void MiddleButtonAppliesTheCellWithWrapAroundThenStartsItsScripts(int x, int y, string name, string[] servers, string[] neighbours)
        {
            FormHost.Run(host =>
            {
                host.Get<ComboBox>("maindropdownX").SelectedIndex = x;
                host.Get<ComboBox>("maindropdownY").SelectedIndex = y;
                host.Call("middleButton_Click");
                Assert.Equal(name, host.Get<Button>("middleButton").Text);
                Assert.Equal(Color.DarkGreen, host.Get<Button>("middleButton").BackColor);
                // serverOne is the main cell, and serverTwo to serverFive are its left, top,
                // bottom and right neighbours, the same order as the button texts checked next.
                Assert.Equal(servers, new[] { "serverOne", "serverTwo", "serverThree", "serverFour", "serverFive" }.Select(s => host.Get<string>(s)));
                Assert.Equal(neighbours, new[] { "leftButton", "topButton", "bottomButton", "rightButton" }.Select(b => host.Get<Button>(b).Text));
                // The start runs "Start <main cell>.bat" through the Windows shell.
                Assert.IsType<Win32Exception>(host.TakeError());
                // Both the label and the disabled generate button are set ahead of the shell call,
                // so they hold even though that call threw.
                Assert.Equal("Server starter is running", host.Get<Label>("debugText").Text);
                Assert.False(host.Get<Button>("createBat").Enabled);
            });
        }

        [Fact]
        public void SlotDropdownsSetServersSixToNineAndTheirButtonsRestartThem()
        {
            FormHost.Run(host =>
            {
                string[] slots = { "first", "second", "third", "fourth" };
                string[] servers = { "serverSix", "serverSeven", "serverEight", "serverNine" };
                for (int i = 0; i < 4; i++)
                {
                    // Slot i takes X 10 + i and Y 5 - i. The first slot gets 1005 and shows K6,
                    // and the last gets 1302 and shows N3. A slot button turns Gold after a
                    // dropdown change and DarkGreen after its click.
                    host.Get<ComboBox>(slots[i] + "dropdownX").SelectedIndex = 10 + i;
                    host.Get<ComboBox>(slots[i] + "dropdownY").SelectedIndex = 5 - i;
                    // The "0" pads Y to two digits here only because 5 - i stays below 10.
                    Assert.Equal((10 + i) + "0" + (5 - i), host.Get<string>(servers[i]));
                    Assert.Equal(Color.Gold, host.Get<Button>(slots[i] + "Button").BackColor);
                    host.Call(slots[i] + "Button_Click");
                    Assert.Equal("" + (char)('K' + i) + (6 - i), host.Get<Button>(slots[i] + "Button").Text);
                    Assert.Equal(Color.DarkGreen, host.Get<Button>(slots[i] + "Button").BackColor);
                    // Each slot click tries to run its start script through the shell, so one
                    // error is taken on each pass.
                    Assert.IsType<Win32Exception>(host.TakeError());
                }
            });
        }

        [Fact]
        public void SwitchOnNeedsRedisTheServerExeAndTheScripts()
        {
            FormHost.Run(host =>
            {
                // Both the exe and the script are present, so each refusal in the first loop comes
                // from the Redis check alone.
                FormHost.Touch(ServerExe);
                File.WriteAllText("Start 0000.bat", "");
                foreach (string name in Switches)
                {
                    host.Get<CheckBox>(name).Checked = true;
                    // A refused switch goes back to unchecked, and each of the five switches
                    // raises one box.
                    Assert.False(host.Get<CheckBox>(name).Checked);
                }
                Assert.All(host.Boxes, caption => Assert.Equal("Redis Server Not Started", caption));
                Assert.Equal(5, host.Boxes.Count);
                using (new Redis())
                {
                    // Inside the Redis block each file is moved away in turn, and every switch
                    // then refuses with exactly one "Missing file" box. The Clear before each try
                    // keeps that count per switch.
                    foreach (string missing in new[] { ServerExe, "Start 0000.bat" })
                    {
                        File.Move(missing, "moved");
                        foreach (string name in Switches)
                        {
                            host.Boxes.Clear();
                            host.Get<CheckBox>(name).Checked = true;
                            Assert.False(host.Get<CheckBox>(name).Checked);
                            Assert.Equal(new[] { "Missing file" }, host.Boxes);
                        }
                        // Each file is put back before the next one is moved, so only one file is
                        // missing at a time.
                        File.Move("moved", missing);
                    }
                    host.Boxes.Clear();
                    foreach (string name in Switches)
                    {
                        host.Get<CheckBox>(name).Checked = true;
                        Assert.Equal("ON", host.Get<CheckBox>(name).Text);
                    }
                    Assert.Empty(host.Boxes);
                    Assert.True(host.Get<Button>("middleButton").Enabled);
                    // Turning on the first group applies the default main cell B2 as 0101, and the
                    // first slot group takes its dropdowns' default of 0000.
                    Assert.Equal("0101", host.Get<string>("serverOne"));
                    Assert.Equal("0000", host.Get<string>("serverSix"));
                }
            });
        }

        [Fact]
        public void SwitchOffAsksThenMarksTheGroupUnwanted()
        {
            // Redis is opened around the whole run, so switching a group on never stops at the
            // Redis check.
            using (new Redis())
            {
                FormHost.Run(host =>
                {
                    FormHost.Touch(ServerExe);
                    File.WriteAllText("Start 0000.bat", "");
                    string[][] slots = { new[] { "serverOne", "serverTwo", "serverThree", "serverFour", "serverFive" }, new[] { "serverSix" }, new[] { "serverSeven" }, new[] { "serverEight" }, new[] { "serverNine" } };
                    for (int i = 0; i < Switches.Length; i++)
                    {
                        CheckBox group = host.Get<CheckBox>(Switches[i]);
                        group.Checked = true;
                        // A Cancel to "Confirm Off" leaves the switch on and its cells untouched.
                        // OK turns the switch off and writes 9999 into each of the group's cells.
                        host.Answers.Enqueue(DialogResult.Cancel);
                        group.Checked = false;
                        Assert.True(group.Checked);
                        Assert.DoesNotContain("9999", slots[i].Select(s => host.Get<string>(s)));
                        host.Answers.Enqueue(DialogResult.OK);
                        group.Checked = false;
                        Assert.Equal("OFF", group.Text);
                        Assert.All(slots[i], s => Assert.Equal("9999", host.Get<string>(s)));
                    }
                    // Each switch gets two confirmations, one cancelled and one accepted, which
                    // makes ten in all.
                    Assert.Equal(10, host.Boxes.Count(caption => caption == "Confirm Off"));
                    // Turning the first group off disables the middle button, and turning the last
                    // group (serverNine) off makes fourthButton DarkRed.
                    Assert.False(host.Get<Button>("middleButton").Enabled);
                    Assert.Equal(Color.DarkRed, host.Get<Button>("fourthButton").BackColor);
                    // KillProcessesAsync gives the controls back when it is done.
                    Assert.True(host.Get<Button>("createBat").Enabled);
                });
            }
        }

        [Fact]
        public void GenerationWritesOneScriptForEachCell()
        {
            FormHost.Run(host =>
            {
                FormHost.Touch(ServerExe);
                // The pipe in the IP and the %, &, " and ^ in the password test the escaping in
                // the written script: for example "|" becomes "^|" and "%" becomes "%%".
                host.Get<TextBox>("ipText").Text = "127.0.0.1|x";
                host.Get<TextBox>("adminpasswordText").Text = "p%ss&\"w^rd";
                // Index 2 sets a step of 2 between the ports of consecutive cells.
                host.Get<ComboBox>("portSequenceDropDown").SelectedIndex = 2;
                // The Yes answers the "Confirm Generation" box. Generation runs asynchronously, so
                // Pump keeps the message loop going until a "Success" box appears, with 90 as its
                // limit.
                host.Answers.Enqueue(DialogResult.Yes);
                host.Call("createBat_ClickAsync");
                host.Pump(() => host.Boxes.Contains("Success"), 90);
                string[] scripts = Directory.GetFiles(Application.StartupPath, "Start *.bat").Select(Path.GetFileName).OrderBy(n => n).ToArray();
                // 15 columns by 15 rows give 225 scripts, named by XXYY from 0000 to 1414.
                Assert.Equal(225, scripts.Length);
                Assert.Equal(new[] { "Start 0000.bat", "Start 0001.bat" }, scripts.Take(2));
                Assert.Equal("Start 1414.bat", scripts.Last());
                // Cell 0203 is the 34th: the ports step by 2 and RCON by 1.
                Assert.Equal("start /high /min ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe Ocean?ServerX=2?ServerY=3?AltSaveDirectoryName=0203?ServerAdminPassword=p%%ss^&^\"w^^rd?MaxPlayers=50?ReservedPlayerSlots=25?QueryPort=50068?Port=5068?SeamlessIP=127.0.0.1^|x?RCONEnabled=true?RCONPort=28033 -log -server -NoBattlEye" + Environment.NewLine + "exit", File.ReadAllText(Path.Combine(Application.StartupPath, "Start 0203.bat")));
                // Cell XXYY sits at index XX × 15 + YY, so 0203 is index 33: 50002 + 33 × 2 =
                // 50068, 5002 + 66 = 5068 and 28000 + 33 = 28033. Cell 1414 is index 224, giving
                // 50002 + 448 = 50450 and 5002 + 448 = 5450.
                Assert.Contains("?QueryPort=50450?Port=5450?", File.ReadAllText(Path.Combine(Application.StartupPath, "Start 1414.bat")));
                Assert.True(host.Get<Button>("createBat").Enabled);
            });
        }

        [Fact]
        public void GenerationChecksPortsExeIpSwitchesAndPasswordFirst()
        {
            using (new Redis())
            {
                FormHost.Run(host =>
                {
                    // Each call stops at the first failing check and adds one box. The checks run
                    // in this order: ports, server exe, IP, running switches, the box captioned
                    // "butwhy.jpg", and the final confirmation.
                    host.Get<TextBox>("gameportText").Text = "50o2";
                    host.Call("createBat_ClickAsync");
                    host.Get<TextBox>("gameportText").Text = "5002";
                    host.Call("createBat_ClickAsync");
                    FormHost.Touch(ServerExe);
                    host.Call("createBat_ClickAsync");
                    host.Get<TextBox>("ipText").Text = "127.0.0.1";
                    File.WriteAllText("Start 0000.bat", "");
                    // With server8 on, generation refuses with "Turn Off Servers". The queued OK
                    // then answers "Confirm Off" as the switch goes off.
                    host.Get<CheckBox>("server8onSwitch").Checked = true;
                    host.Call("createBat_ClickAsync");
                    host.Answers.Enqueue(DialogResult.OK);
                    host.Get<CheckBox>("server8onSwitch").Checked = false;
                    // No to the "butwhy.jpg" box ends that call. On the next call, Yes passes that
                    // box and No to "Confirm Generation" ends the call before any script is
                    // written.
                    host.Answers.Enqueue(DialogResult.No);
                    host.Call("createBat_ClickAsync");
                    host.Answers.Enqueue(DialogResult.Yes);
                    host.Answers.Enqueue(DialogResult.No);
                    host.Call("createBat_ClickAsync");
                    Assert.Equal(new[] { "Incorrect Ports", "Missing file", "IP Address Missing", "Turn Off Servers", "Confirm Off", "butwhy.jpg", "butwhy.jpg", "Confirm Generation" }, host.Boxes);
                    Assert.Empty(Directory.GetFiles(Application.StartupPath, "Start *.bat"));
                });
            }
        }

        [Fact]
        public void EscapeForBatchQuotesTheCmdMetacharacters()
        {
            Func<string, string> escape = value => (string)typeof(AtlasServerController).GetMethod("EscapeForBatch", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { value });
            // Null passes through as null, and an empty string stays empty. % is doubled, while ^,
            // &, |, <, >, (, ) and " each get a leading caret, so a lone "^" becomes "^^".
            Assert.Null(escape(null));
            Assert.Equal("", escape(""));
            Assert.Equal("10.0.0.1", escape("10.0.0.1"));
            Assert.Equal("%%^^^&^|^<^>^(^)^\"", escape("%^&|<>()\""));
        }

        [Fact]
        public void PortFieldsPasswordAndSequenceSetTheForwardingRanges()
        {
            FormHost.Run(host =>
            {
                Func<string[]> ranges = () => new[] { "portToForward", "gPortToForward", "seamlessPortToForward" }.Select(l => host.Get<Label>(l).Text).ToArray();
                host.Get<TextBox>("portText").Text = "60000";
                host.Get<TextBox>("gameportText").Text = "6000";
                host.Get<TextBox>("sdPortText").Text = "30000";
                host.Get<TextBox>("ipText").Text = "127.0.0.1";
                host.Get<TextBox>("adminpasswordText").Text = "secret";
                // A step of 4 across 224 steps adds 896 to each base: 60000 to 60896, 6000 to 6896
                // and 30000 to 30896.
                Assert.Equal(new[] { "60000-60896", "6000-6896", "30000-30896" }, ranges());
                Assert.Equal(new[] { "127.0.0.1", "secret" }, new[] { host.Get<string>("ipAddress"), host.Get<string>("serveradminPassword") });
                // Index 1 is a step of 3 (224 × 3 = 672), and index 3 is a step of 1 (224).
                // Choosing index 3 also raises one "Ports Issue" box, yet the ranges still follow
                // it.
                host.Get<ComboBox>("portSequenceDropDown").SelectedIndex = 1;
                Assert.Equal(new[] { "60000-60672", "6000-6672", "30000-30672" }, ranges());
                host.Get<ComboBox>("portSequenceDropDown").SelectedIndex = 3;
                Assert.Equal(new[] { "Ports Issue" }, host.Boxes);
                Assert.Equal(new[] { "60000-60224", "6000-6224", "30000-30224" }, ranges());
                // A port that is not all digits is stored, but the ranges stay as they were.
                foreach (string field in new[] { "portText", "gameportText", "sdPortText" })
                {
                    host.Get<TextBox>(field).Text = "6x";
                    Assert.Equal(new[] { "60000-60224", "6000-6224", "30000-30224" }, ranges());
                    // Each field is restored right after its check, so the next field's bad value
                    // is the only one present.
                    host.Get<TextBox>(field).Text = field == "portText" ? "60000" : field == "gameportText" ? "6000" : "30000";
                }
                // sequenceportChange holds the step: index 3 gave 1 here, and index 0 gives 4
                // below.
                Assert.Equal(1, host.Get<int>("sequenceportChange"));
                // While one port field is being retyped, the other two and the sequence leave the
                // ranges alone.
                host.Get<TextBox>("gameportText").Text = "";
                host.Get<TextBox>("portText").Text = "60002";
                host.Get<TextBox>("sdPortText").Text = "30002";
                // The step is stored as 4 while gameportText is empty, but the ranges keep their
                // step-1 values.
                host.Get<ComboBox>("portSequenceDropDown").SelectedIndex = 0;
                Assert.Equal(new[] { "60000-60224", "6000-6224", "30000-30224" }, ranges());
                Assert.Equal(4, host.Get<int>("sequenceportChange"));
            });
        }

        [Fact]
        public void RedisButtonRunsTheStartScriptOrAsksBeforeStopping()
        {
            FormHost.Run(host =>
            {
                // Without the start script the button shows "Missing file". Once the script
                // exists, the shell run throws straight out of the handler rather than through
                // TakeError.
                host.Call("startRedis_Click");
                Assert.Equal(new[] { "Missing file" }, host.Boxes);
                FormHost.Touch("AtlasTools\\RedisDatabase\\redis-server_start.bat");
                Assert.Throws<Win32Exception>(() => host.Call("startRedis_Click"));
                using (new Redis())
                {
                    FormHost.Touch(ServerExe);
                    File.WriteAllText("Start 0000.bat", "");
                    host.Get<CheckBox>("server7onSwitch").Checked = true;
                    // With Redis up and server7 on, the button shows "Servers On". After the
                    // switch goes off with OK, the button asks "Confirm Off", and the No answer
                    // closes that box without a shell call that would throw.
                    host.Call("startRedis_Click");
                    host.Answers.Enqueue(DialogResult.OK);
                    host.Get<CheckBox>("server7onSwitch").Checked = false;
                    host.Answers.Enqueue(DialogResult.No);
                    host.Call("startRedis_Click");
                }
                Assert.Equal(new[] { "Missing file", "Servers On", "Confirm Off", "Confirm Off" }, host.Boxes);
            });
        }

        [Fact]
        public void JsonRewriteReplacesTheFilledValuesInOrderAndKeepsABackup()
        {
            FormHost.Run(host =>
            {
                // The file has two entries: the first has filled values, and the second has "ip"
                // and "port" given as "" beside filled game and seamless ports.
                string[] original = { "{", "  \"servers\": [", "    {", "      \"gridX\": 0,", "      \"ip\": \"old\",", "      \"port\": 1,", "      \"gamePort\": 2,", "      \"seamlessDataPort\": 3", "    },", "    {", "      \"ip\": \"\",", "      \"port\": \"\",", "      \"gamePort\": 4,", "      \"seamlessDataPort\": 5", "    }", "  ]", "}" };
                File.WriteAllLines("SGEsave.json", original);
                host.Get<TextBox>("ipText").Text = "127.0.0.1";
                host.Call("jsonEdit_Click");
                Assert.Equal(new[] { "Success!" }, host.Boxes);
                Assert.Equal(original, File.ReadAllLines("SGEsave.json.bak"));
                // The ip line takes ipText, and each filled port takes the next value of its own
                // sequence with step 4. So the second gamePort is 5002 + 4 = 5006 and its
                // seamlessDataPort is 27000 + 4 = 27004. Values written as "" and the gridX line
                // stay as they were.
                Assert.Equal(new[] { "{", "  \"servers\": [", "    {", "      \"gridX\": 0,", "      \"ip\": \"127.0.0.1\",", "      \"port\": 50002,", "      \"gamePort\": 5002,", "      \"seamlessDataPort\": 27000,", "    },", "    {", "      \"ip\": \"\",", "      \"port\": \"\",", "      \"gamePort\": 5006,", "      \"seamlessDataPort\": 27004,", "    }", "  ]", "}" }, File.ReadAllLines("SGEsave.json"));
            });
        }

        [Fact]
        public void JsonRewriteChecksTheNameTheFileAndThePorts()
        {
            FormHost.Run(host =>
            {
                // A name without .json, and then a grid.json that does not exist, each give
                // "Missing file". An empty seamless port gives "Incorrect Ports", and a file with
                // none of the port keys gives "No changes".
                host.Get<TextBox>("jsonfilenameText").Text = "grid.txt";
                host.Call("jsonEdit_Click");
                host.Get<TextBox>("jsonfilenameText").Text = "grid.json";
                host.Call("jsonEdit_Click");
                File.WriteAllLines("grid.json", new[] { "{", "  \"name\": \"x\"", "}" });
                host.Get<TextBox>("sdPortText").Text = "";
                host.Call("jsonEdit_Click");
                host.Get<TextBox>("sdPortText").Text = "27000";
                host.Call("jsonEdit_Click");
                Assert.Equal(new[] { "Missing file", "Missing file", "Incorrect Ports", "No changes" }, host.Boxes);
                // The backup is written even when nothing changes, and it then matches the file.
                Assert.Equal(File.ReadAllLines("grid.json"), File.ReadAllLines("grid.json.bak"));
            });
        }

        [Fact]
        public void TrackingNeedsASteamNameAppliedServersAndAnIp()
        {
            FormHost.Run(host =>
            {
                CheckBox tracking = host.Get<CheckBox>("TrackingOnOff");
                // Each try to check the tracking box is refused with one box, following the order
                // of the checks: Steam name, servers on, then IP.
                tracking.Checked = true;
                host.Get<TextBox>("steamnameText").Text = "Player";
                tracking.Checked = true;
                FormHost.Touch(ServerExe);
                File.WriteAllText("Start 0000.bat", "");
                using (new Redis())
                {
                    // Switching the group on inside Redis is not enough: "Servers must be on"
                    // stays until middleButton_Click applies the main cell, whose shell start
                    // throws.
                    host.Get<CheckBox>("servers15onSwitch").Checked = true;
                }
                tracking.Checked = true;
                host.Call("middleButton_Click");
                Assert.IsType<Win32Exception>(host.TakeError());
                tracking.Checked = true;
                // A host name rather than an address still gives "IP Required".
                host.Get<TextBox>("ipText").Text = "my-server";
                tracking.Checked = true;
                Assert.Equal(new[] { "Steam name required", "Servers must be on", "Servers must be on", "IP Required", "IP Required" }, host.Boxes);
                Assert.False(tracking.Checked);
                // After every refusal the box ends unchecked and cancheckServer stays false.
                Assert.False(host.Get<bool>("cancheckServer"));
            });
        }

        [Fact]
        public void StatusLineClickListsTheNineServers()
        {
            FormHost.Run(host =>
            {
                // Only thirddropdownX changes, to index 4, so serverEight reads 0402, with its Y
                // taken from the third Y dropdown as it stands. serverOne and the untouched slots
                // read 9999, and serverTwo to serverFive keep B2's neighbours.
                host.Get<ComboBox>("thirddropdownX").SelectedIndex = 4;
                host.Call("debugText_Click");
                // The label lists nine values, serverOne to serverNine in order.
                Assert.Equal("Currently set servers debug: 9999 0001 0100 0102 0201 9999 9999 0402 9999", host.Get<Label>("debugText").Text);
            });
        }

        [Fact]
        public void UpdateButtonWritesTheSteamcmdScriptOrRunsTheOneThere()
        {
            FormHost.Run(host =>
            {
                // Without steamcmd\steamcmd.exe the button shows "Missing File". With it, each
                // click asks "Confirm Update", and a No writes nothing.
                host.Call("updateServerButton_Click");
                FormHost.Touch("steamcmd\\steamcmd.exe");
                host.Answers.Enqueue(DialogResult.No);
                host.Call("updateServerButton_Click");
                string script = Path.Combine(Application.StartupPath, "UpdateAtlasServer.bat");
                Assert.False(File.Exists(script));
                host.Answers.Enqueue(DialogResult.Yes);
                host.Call("updateServerButton_Click");
                // The script installs into the program's startup folder and ends with exit. A
                // later Yes with UpdateAtlasServer.bat present runs that script through the shell,
                // which throws.
                Assert.Equal("steamcmd\\steamcmd +login anonymous +force_install_dir \"" + Application.StartupPath + "\" +app_update 1006030 validate +quit" + Environment.NewLine + "exit", File.ReadAllText(script));
                File.WriteAllText("UpdateAtlasServer.bat", "");
                host.Answers.Enqueue(DialogResult.Yes);
                Assert.Throws<Win32Exception>(() => host.Call("updateServerButton_Click"));
                using (new Redis())
                {
                    // With Redis up, the click shows "Running Servers" instead of "Confirm
                    // Update".
                    host.Call("updateServerButton_Click");
                }
                Assert.Equal(new[] { "Missing File", "Confirm Update", "Confirm Update", "Confirm Update", "Running Servers" }, host.Boxes);
            });
        }

        [Fact]
        public void HelpAndContactMenusOpenTheInstructionsAndLinks()
        {
            FormHost.Run(host =>
            {
                // With no instructions file, the item shows "Missing File". After the copy, it and
                // the three link items each go to the shell and throw.
                host.Get<ToolStripMenuItem>("textInstructionsToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Missing File" }, host.Boxes);
                File.Copy(Path.Combine(FormHost.Output, "INSTRUCTIONS READ FIRST!.txt"), "INSTRUCTIONS READ FIRST!.txt");
                foreach (string item in new[] { "textInstructions", "youTubeTutorial", "twitter", "buyMeACoffee" })
                {
                    Assert.Throws<Win32Exception>(() => host.Get<ToolStripMenuItem>(item + "ToolStripMenuItem").PerformClick());
                }
            });
        }
    }
}
