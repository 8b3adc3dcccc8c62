using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Collections.Generic;
using QueryMaster;
using QueryMaster.GameServer;
using System.Drawing;

namespace Atlas_Full_Server_Controller
{
    /// <summary>
    /// The form is both the window and the whole controller. Every field below is state shared
    /// between the event handlers, and every handler, the async ones included, reads and writes it
    /// on the UI thread, since each await resumes on the captured WinForms context.
    /// </summary>
    public class AtlasServerController : Form
    {
        /// <summary>
        /// Public variables
        /// </summary>
        public int firstX, firstY, leftX, secondY, thirdX, topY;
        /// <summary>
        /// Gate for the tracking loop. It is set when tracking is switched on and cleared when
        /// tracking is switched off. Each QueryServerAsync round checks it before querying, so
        /// clearing it ends the chain of rounds at the next call.
        /// </summary>
        public bool cancheckServer;
        /// <summary>
        /// Grid indices run from 0 to 14, matching the 15 dropdown entries. The left, right, top
        /// and bottom indices are derived from mainX and mainY when a main cell is applied, while
        /// currentmainX and currentmainY hold the main cell last applied by the middle button or by
        /// tracking. sequenceportChange is the step between the ports of consecutive cells, and
        /// rconPort is the RCON port of the first cell, raised by 1 for each cell after it.
        /// </summary>
        public int bottomX = 1,
                   bottomY = 2,
                   currentmainX = 1,
                   currentmainY = 1,
                   fourthX = 2,
                   fourthY = 2,
                   leftY = 1,
                   mainX = 1,
                   mainY = 1,
                   rconPort = 28000,
                   rightX = 2,
                   rightY = 1,
                   secondX = 2,
                   sequenceportChange = 4,
                   thirdY = 2,
                   topX = 1;
        /// <summary>
        /// Each s-prefixed string is the two-digit form of the matching index, and each server
        /// string is a four-digit cell code joined from an X and a Y string, so serverOne is smainX
        /// + smainY. The switch handlers put "9999" into a server string when its group is switched
        /// off; generated codes never go above "1414", so it matches no script and no running
        /// server. Ports stay as typed text and are checked for digits before use.
        /// </summary>
        public string gPort = "5002",
                      ipAddress = "0.0.0.0",
                      jsonfileName = "SGEsave.json",
                      port = "50002",
                      sbottomX = "01",
                      sbottomY = "02",
                      sdPort = "27000",
                      serveradminPassword = "password",
                      serverEight = "9999",
                      serverFive = "9999",
                      serverFour = "9999",
                      serverNine = "9999",
                      serverOne = "9999",
                      serverSeven = "9999",
                      serverSix = "9999",
                      serverThree = "9999",
                      serverTwo = "9999",
                      sfirstX = "00",
                      sfirstY = "00",
                      sfourthX = "02",
                      sfourthY = "02",
                      sleftX = "00",
                      sleftY = "01",
                      smainX = "01",
                      smainY = "01",
                      srightX = "02",
                      srightY = "01",
                      ssecondX = "02",
                      ssecondY = "00",
                      steamName = "SteamName",
                      sthirdX = "00",
                      sthirdY = "02",
                      stopX = "01",
                      stopY = "01";
        /// <summary>
        /// Component Designer variable storing any components
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The five grid buttons of the main group: the middle button stands for the main cell and
        /// the other four for its wrapped neighbours, each labelled by column letter and 1-based
        /// row.
        /// </summary>
        private System.Windows.Forms.Button topButton;
        private System.Windows.Forms.Button middleButton;
        private System.Windows.Forms.Button bottomButton;
        private System.Windows.Forms.Button rightButton;
        private System.Windows.Forms.Button leftButton;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Main-cell dropdowns: the X list holds A to O and the Y list holds 1 to 15, so
        /// SelectedIndex is the 0-based grid index without conversion.
        /// </summary>
        private System.Windows.Forms.ComboBox maindropdownY;
        /// <summary>
        /// Each single slot, first to fourth, has an X and a Y dropdown like the main ones and a
        /// button that applies the choice; these drive serverSix to serverNine.
        /// </summary>
        private System.Windows.Forms.ComboBox firstdropdownY;
        private System.Windows.Forms.ComboBox firstdropdownX;
        private System.Windows.Forms.ComboBox seconddropdownY;
        private System.Windows.Forms.ComboBox seconddropdownX;
        private System.Windows.Forms.Button secondButton;
        private System.Windows.Forms.ComboBox thirddropdownY;
        private System.Windows.Forms.ComboBox thirddropdownX;
        private System.Windows.Forms.Button thirdButton;
        private System.Windows.Forms.ComboBox fourthdropdownY;
        private System.Windows.Forms.ComboBox fourthdropdownX;
        private System.Windows.Forms.Button fourthButton;
        private System.Windows.Forms.ComboBox maindropdownX;
        private System.Windows.Forms.Button firstButton;
        /// <summary>
        /// Status line written by the long-running handlers; clicking it lists the nine current
        /// codes.
        /// </summary>
        private System.Windows.Forms.Label debugText;
        private System.Windows.Forms.Button createBat;
        private System.Windows.Forms.TextBox ipText;
        private System.Windows.Forms.TextBox portText;
        private System.Windows.Forms.TextBox gameportText;
        private System.Windows.Forms.TextBox adminpasswordText;
        private System.Windows.Forms.Label ipLabel;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.Label gameportLabel;
        private System.Windows.Forms.Label adminpasswordLabel;
        /// <summary>
        /// Each ON switch enables the controls of its group and keeps that group's code in the
        /// wanted list; unticking it sets the code to "9999" and closes the matching server.
        /// </summary>
        private System.Windows.Forms.CheckBox server6onSwitch;
        private System.Windows.Forms.CheckBox server7onSwitch;
        private System.Windows.Forms.CheckBox server9onSwitch;
        private System.Windows.Forms.CheckBox server8onSwitch;
        private System.Windows.Forms.CheckBox servers15onSwitch;
        /// <summary>
        /// The menu items only open help, instructions or web pages and touch no server state.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem youTubeTutorialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem twitterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buyMeACoffeeToolStripMenuItem;
        /// <summary>
        /// Starts or stops the redis-server process, which every ON switch requires to be running.
        /// </summary>
        private System.Windows.Forms.Button startRedis;
        private System.Windows.Forms.Button jsonEdit;
        private System.Windows.Forms.Label sdportLabel;
        private System.Windows.Forms.TextBox sdPortText;
        private System.Windows.Forms.Label jsonnameLabel;
        private System.Windows.Forms.TextBox jsonfilenameText;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The entry order maps to port steps of 4, 3, 2 and 1.
        /// </summary>
        private System.Windows.Forms.ComboBox portSequenceDropDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox steamnameText;
        private System.Windows.Forms.CheckBox TrackingOnOff;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// These three labels show the range to forward for each port base and are filled by
        /// ShowPortsToForward.
        /// </summary>
        private System.Windows.Forms.Label portToForward;
        private System.Windows.Forms.Label gPortToForward;
        private System.Windows.Forms.Label seamlessPortToForward;
        private System.Windows.Forms.ToolStripMenuItem textInstructionsToolStripMenuItem;
        private System.Windows.Forms.Button updateServerButton;
        /// <summary>
        /// Loads the saved settings and sets up the controls
        /// </summary>
        public AtlasServerController()
        {
            // InitializeComponent must run first: the values loaded below are written into
            // controls it creates, and it sets the designer defaults that some of those writes
            // then replace.
            InitializeComponent();

            // The settings are copied into the fields before any label, text box or selection is
            // set, because the button labels, neighbour codes and port preview below all read
            // these fields.
            bottomX = Properties.Settings.Default.bottomX;
            bottomY = Properties.Settings.Default.bottomY;
            currentmainX = Properties.Settings.Default.currentmainX;
            currentmainY = Properties.Settings.Default.currentmainY;
            firstX = Properties.Settings.Default.firstX;
            firstY = Properties.Settings.Default.firstY;
            fourthX = Properties.Settings.Default.fourthX;
            fourthY = Properties.Settings.Default.fourthY;
            // Only non-empty saved strings replace the built-in defaults for the ports, IP, JSON
            // name and password, and a saved port only when it is all digits, since the forwarding
            // ranges below convert it. The other settings are copied as stored.
            if (Properties.Settings.Default.gPort != null && Properties.Settings.Default.gPort != "" && Properties.Settings.Default.gPort.All(Char.IsNumber)) { gPort = Properties.Settings.Default.gPort; }
            if (Properties.Settings.Default.ipAddress != null && Properties.Settings.Default.ipAddress != "") { ipAddress = Properties.Settings.Default.ipAddress; }
            if (Properties.Settings.Default.jsonfileName != null && Properties.Settings.Default.jsonfileName != "") { jsonfileName = Properties.Settings.Default.jsonfileName; }
            leftX = Properties.Settings.Default.leftX;
            leftY = Properties.Settings.Default.leftY;
            mainX = Properties.Settings.Default.mainX;
            mainY = Properties.Settings.Default.mainY;
            if (Properties.Settings.Default.port != null && Properties.Settings.Default.port != "" && Properties.Settings.Default.port.All(Char.IsNumber)) { port = Properties.Settings.Default.port; }
            rconPort = Properties.Settings.Default.rconPort;
            rightX = Properties.Settings.Default.rightX;
            rightY = Properties.Settings.Default.rightY;
            sbottomX = Properties.Settings.Default.sbottomX;
            sbottomY = Properties.Settings.Default.sbottomY;
            if (Properties.Settings.Default.sdPort != null && Properties.Settings.Default.sdPort != "" && Properties.Settings.Default.sdPort.All(Char.IsNumber)) { sdPort = Properties.Settings.Default.sdPort; }
            secondX = Properties.Settings.Default.secondX;
            secondY = Properties.Settings.Default.secondY;
            sequenceportChange = Properties.Settings.Default.sequenceportChange;
            if (Properties.Settings.Default.serveradminPassword != null && Properties.Settings.Default.serveradminPassword != "") { serveradminPassword = Properties.Settings.Default.serveradminPassword; }
            serverEight = Properties.Settings.Default.serverEight;
            serverFive = Properties.Settings.Default.serverFive;
            serverFour = Properties.Settings.Default.serverFour;
            serverNine = Properties.Settings.Default.serverNine;
            serverOne = Properties.Settings.Default.serverOne;
            serverSeven = Properties.Settings.Default.serverSeven;
            serverSix = Properties.Settings.Default.serverSix;
            serverThree = Properties.Settings.Default.serverThree;
            serverTwo = Properties.Settings.Default.serverTwo;
            sfirstX = Properties.Settings.Default.sfirstX;
            sfirstY = Properties.Settings.Default.sfirstY;
            sfourthX = Properties.Settings.Default.sfourthX;
            sfourthY = Properties.Settings.Default.sfourthY;
            sleftX = Properties.Settings.Default.sleftX;
            sleftY = Properties.Settings.Default.sleftY;
            smainX = Properties.Settings.Default.smainX;
            smainY = Properties.Settings.Default.smainY;
            srightX = Properties.Settings.Default.srightX;
            srightY = Properties.Settings.Default.srightY;
            ssecondX = Properties.Settings.Default.ssecondX;
            ssecondY = Properties.Settings.Default.ssecondY;
            steamName = Properties.Settings.Default.steamName;
            sthirdX = Properties.Settings.Default.sthirdX;
            sthirdY = Properties.Settings.Default.sthirdY;
            stopX = Properties.Settings.Default.stopX;
            stopY = Properties.Settings.Default.stopY;
            thirdX = Properties.Settings.Default.thirdX;
            thirdY = Properties.Settings.Default.thirdY;
            topX = Properties.Settings.Default.topX;
            topY = Properties.Settings.Default.topY;

            // Labels join Number2String for the column letter with a 1-based row, so the index
            // pair (1, 1) shows as "B2".
            middleButton.Text = Number2String(mainX + 1, true) + (mainY + 1);
            // The four neighbour methods recompute left, right, top and bottom from the loaded
            // mainX and mainY, replacing the stored neighbour indices, their strings and serverTwo
            // to serverFive.
            ChangeBottom();
            ChangeTop();
            ChangeLeft();
            ChangeRight();
            firstButton.Text = Number2String(firstX + 1, true) + (firstY + 1);
            secondButton.Text = Number2String(secondX + 1, true) + (secondY + 1);
            thirdButton.Text = Number2String(thirdX + 1, true) + (thirdY + 1);
            fourthButton.Text = Number2String(fourthX + 1, true) + (fourthY + 1);
            // Assigning a text box raises its TextChanged handler when the text differs from the
            // designer default; the handlers copy the same value back into the field, and the port
            // handlers also refresh the forwarding preview.
            ipText.Text = ipAddress;
            portText.Text = port;
            gameportText.Text = gPort;
            sdPortText.Text = sdPort;
            adminpasswordText.Text = serveradminPassword;
            jsonfilenameText.Text = jsonfileName;
            steamnameText.Text = steamName;

            // Maps the stored step back to its dropdown entry, 4 to the first entry through 1 to
            // the last. Setting SelectedIndex raises portSequenceDropDown_SelectedIndexChanged,
            // which writes the same step back, so a stored step of 1 shows its warning box while
            // the form is being built. Any other stored value leaves the dropdown unselected and
            // the step as stored.
            switch (sequenceportChange)
            {
                case 4:
                    portSequenceDropDown.SelectedIndex = 0;
                    break;
                case 3:
                    portSequenceDropDown.SelectedIndex = 1;
                    break;
                case 2:
                    portSequenceDropDown.SelectedIndex = 2;
                    break;
                case 1:
                    portSequenceDropDown.SelectedIndex = 3;
                    break;
                default:
                    break;
            }

            // Refreshed once more after all three ports and the step are in place, since refreshes
            // raised earlier by TextChanged may have run before the step or another port was set.
            ShowPortsToForward();
        }
        /// <summary>
        /// Shows the port ranges to forward, once all three port fields are all digits
        /// </summary>
        private void ShowPortsToForward()
        {
            // The forwarding range spans the 225 cells, so the highest port is base + 224 * step.
            // With the defaults 50002 and step 4, that is 50002-50898. While any of the three port
            // fields is empty or not all digits, the ranges shown are left as they are.
            if (port == "" || !port.All(Char.IsNumber) || gPort == "" || !gPort.All(Char.IsNumber) || sdPort == "" || !sdPort.All(Char.IsNumber))
            {
                return;
            }
            // With the defaults and a step of 4, 224 * 4 = 896, so the game port range is
            // 5002-5898 and the seamless range is 27000-27896. A digit string too large for an int
            // makes Convert.ToInt32 throw.
            var playerPort = ((224 * sequenceportChange) + Convert.ToInt32(port));
            var gameServerPort = ((224 * sequenceportChange) + Convert.ToInt32(gPort));
            var seamlPort = ((224 * sequenceportChange) + Convert.ToInt32(sdPort));
            portToForward.Text = port + "-" + playerPort;
            gPortToForward.Text = gPort + "-" + gameServerPort;
            seamlessPortToForward.Text = sdPort + "-" + seamlPort;
        }
        /// <summary>
        /// Points the controller for a change to the top button location
        /// </summary>
        private void topButton_Click(object sender, EventArgs e)
        {
            // Setting the dropdowns raises maindropdownX/Y_SelectedIndexChanged, which update
            // mainX, mainY and serverOne; nothing restarts until the middle button is clicked.
            // Gold marks the middle button as holding a choice not yet applied.
            maindropdownX.SelectedIndex = topX;
            maindropdownY.SelectedIndex = topY;
            middleButton.BackColor = Color.Gold;
        }
        /// <summary>
        /// Points the controller for a change to the left button location
        /// </summary>
        private void leftButton_Click(object sender, EventArgs e)
        {
            // Same pattern as the top button, choosing the left neighbour as the next main cell.
            maindropdownX.SelectedIndex = leftX;
            maindropdownY.SelectedIndex = leftY;
            middleButton.BackColor = Color.Gold;
        }
        /// <summary>
        /// Changes primary location then starts servers 1-5
        /// </summary>
        private async void middleButton_Click(object sender, EventArgs e)
        {
            // Applies the main cell chosen in the dropdowns: the label is refreshed from mainX and
            // mainY, and DarkGreen marks the cell as applied, which TrackingOnOff_CheckedChanged
            // checks before it lets tracking start.
            middleButton.Text = Number2String(mainX + 1, true) + (mainY + 1);
            middleButton.BackColor = Color.DarkGreen;
            // currentmainX and currentmainY record the applied main cell; QueryServerAsync
            // compares the cell where a player is found with these, not with the dropdown values.
            currentmainX = mainX;
            currentmainY = mainY;
            // The neighbours must be recomputed before the kill and start passes, since both build
            // their wanted lists from serverTwo to serverFive.
            ChangeLeft();
            ChangeRight();
            ChangeTop();
            ChangeBottom();
            // KillProcessesAsync and StartServersAsync are async void, so each call returns at its
            // first await and is not waited for. The 500 ms delays only space out their starts,
            // and each keeps the inputs disabled while it runs.
            await Task.Delay(500);
            KillProcessesAsync();
            await Task.Delay(500);
            // 1 selects the five-cell group, since StartServersAsync treats any number other than
            // 6 to 9 as the group.
            StartServersAsync(1);
        }
        /// <summary>
        /// Updates all between server locations based off of primary
        /// </summary>
        private void ChangeLeft()
        {
            // Left is one column lower, and column 0 wraps to 14, so main A5 at (0, 4) has its
            // left neighbour at O5 (14, 4). Y is copied from main, so the Y checks leave an
            // in-range value unchanged.
            leftX = mainX - 1;
            leftY = mainY;

            if (leftX < 0) leftX = 14;
            if (leftX > 14) leftX = 0;

            if (leftY < 0) leftY = 14;
            if (leftY > 14) leftY = 0;

            // Indices below 10 get a leading zero so every code has four digits and matches the
            // names createBat_ClickAsync writes: 7 gives "07", 12 gives "12".
            if (leftX < 10)
            {
                sleftX = "0" + leftX;
            }
            else
            {
                sleftX = "" + leftX;
            }

            if (leftY < 10)
            {
                sleftY = "0" + leftY;
            }
            else
            {
                sleftY = "" + leftY;
            }

            // serverTwo always holds the left neighbour, read as the second group entry by the
            // kill and start passes.
            serverTwo = sleftX + sleftY;
            leftButton.Text = Number2String(leftX + 1, true) + (leftY + 1);
        }
        /// <summary>
        /// Right is one column higher, and column 14 wraps to 0, so main O1 at (14, 0) gives right
        /// neighbour A1 (0, 0) and serverFive "0000".
        /// </summary>
        private void ChangeRight()
        {
            rightX = mainX + 1;
            rightY = mainY;

            if (rightX < 0) rightX = 14;
            if (rightX > 14) rightX = 0;

            if (rightY < 0) rightY = 14;
            if (rightY > 14) rightY = 0;

            if (rightX < 10)
            {
                srightX = "0" + rightX;
            }
            else
            {
                srightX = "" + rightX;
            }

            if (rightY < 10)
            {
                srightY = "0" + rightY;
            }
            else
            {
                srightY = "" + rightY;
            }

            // serverFive holds the right neighbour, the last of the five group codes.
            serverFive = srightX + srightY;
            rightButton.Text = Number2String(rightX + 1, true) + (rightY + 1);
        }
        /// <summary>
        /// Top is one row lower in Y, and row 0 wraps to 14, so main B1 at (1, 0) has top neighbour
        /// B15 at (1, 14), code "0114".
        /// </summary>
        private void ChangeTop()
        {
            topX = mainX;
            topY = mainY - 1;

            if (topX < 0) topX = 14;
            if (topX > 14) topX = 0;

            if (topY < 0) topY = 14;
            if (topY > 14) topY = 0;

            if (topX < 10)
            {
                stopX = "0" + topX;
            }
            else
            {
                stopX = "" + topX;
            }

            if (topY < 10)
            {
                stopY = "0" + topY;
            }
            else
            {
                stopY = "" + topY;
            }

            // serverThree holds the top neighbour.
            serverThree = stopX + stopY;
            topButton.Text = Number2String(topX + 1, true) + (topY + 1);
        }
        /// <summary>
        /// Bottom is one row higher in Y, and row 14 wraps to 0, so main C15 at (2, 14) has bottom
        /// neighbour C1 at (2, 0), code "0200".
        /// </summary>
        private void ChangeBottom()
        {
            bottomX = mainX;
            bottomY = mainY + 1;

            if (bottomX < 0) bottomX = 14;
            if (bottomX > 14) bottomX = 0;

            if (bottomY < 0) bottomY = 14;
            if (bottomY > 14) bottomY = 0;

            if (bottomX < 10)
            {
                sbottomX = "0" + bottomX;
            }
            else
            {
                sbottomX = "" + bottomX;
            }

            if (bottomY < 10)
            {
                sbottomY = "0" + bottomY;
            }
            else
            {
                sbottomY = "" + bottomY;
            }

            // serverFour holds the bottom neighbour.
            serverFour = sbottomX + sbottomY;
            bottomButton.Text = Number2String(bottomX + 1, true) + (bottomY + 1);
        }
        /// <summary>
        /// Points the controller for a change to the right button location
        /// </summary>
        private void rightButton_Click(object sender, EventArgs e)
        {
            // Chooses the right neighbour as the next main cell; the dropdown handlers update
            // mainX and mainY, and the middle button applies it.
            maindropdownX.SelectedIndex = rightX;
            maindropdownY.SelectedIndex = rightY;
            middleButton.BackColor = Color.Gold;
        }
        /// <summary>
        /// Points the controller for a change to the bottom button location
        /// </summary>
        private void bottomButton_Click(object sender, EventArgs e)
        {
            // Chooses the bottom neighbour as the next main cell, applied only when the middle
            // button is clicked.
            maindropdownX.SelectedIndex = bottomX;
            maindropdownY.SelectedIndex = bottomY;
            middleButton.BackColor = Color.Gold;
        }
        /// <summary>
        /// Drop down change events for primary location server
        /// </summary>
        private void maindropdownY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs both for a user choice and for SelectedIndex set by the neighbour buttons and
            // by tracking. Only the pending main cell changes here; the neighbour indices keep
            // their values until ChangeLeft and the others run when the cell is applied.
            mainY = maindropdownY.SelectedIndex;
            middleButton.BackColor = Color.Gold;
            if (mainY < 10)
            {
                smainY = "0" + mainY;
            }
            else
            {
                smainY = "" + mainY;
            }
            // serverOne is joined from both halves, so a change to either dropdown gives the full
            // code: X "03" with Y "11" gives "0311". It changes as soon as the dropdown does,
            // before the middle button applies it.
            serverOne = smainX + smainY;
        }
        /// <summary>
        /// X half of the first slot: serverSix joins it with the current Y string, and Gold marks
        /// the slot's button as changed but not yet applied.
        /// </summary>
        private void firstdropdownX_SelectedIndexChanged(object sender, EventArgs e)
        {
            firstX = firstdropdownX.SelectedIndex;
            firstButton.BackColor = Color.Gold;
            if (firstX < 10)
            {
                sfirstX = "0" + firstX;
            }
            else
            {
                sfirstX = "" + firstX;
            }
            serverSix = sfirstX + sfirstY;
        }
        /// <summary>
        /// X counterpart of maindropdownY_SelectedIndexChanged; serverOne is joined with the
        /// current smainY.
        /// </summary>
        private void maindropdownX_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainX = maindropdownX.SelectedIndex;
            middleButton.BackColor = Color.Gold;
            if (mainX < 10)
            {
                smainX = "0" + mainX;
            }
            else
            {
                smainX = "" + mainX;
            }
            serverOne = smainX + smainY;
        }
        /// <summary>
        /// Changes second location and starts server 7
        /// </summary>
        private async void secondButton_Click(object sender, EventArgs e)
        {
            // The slot's code was already set by its dropdown handlers, so this only relabels the
            // button, marks it applied and restarts through the shared kill and start passes.
            secondButton.Text = Number2String(secondX + 1, true) + (secondY + 1);
            secondButton.BackColor = Color.DarkGreen;
            await Task.Delay(500);
            KillProcessesAsync();
            await Task.Delay(500);
            // 7 makes StartServersAsync look only at serverSeven.
            StartServersAsync(7);
        }
        /// <summary>
        /// Changes third location and starts server 8
        /// </summary>
        private async void thirdButton_Click(object sender, EventArgs e)
        {
            // Relabels and applies the third slot, whose code serverEight already holds.
            thirdButton.Text = Number2String(thirdX + 1, true) + (thirdY + 1);
            thirdButton.BackColor = Color.DarkGreen;
            await Task.Delay(500);
            KillProcessesAsync();
            await Task.Delay(500);
            // 8 makes StartServersAsync look only at serverEight.
            StartServersAsync(8);
        }
        /// <summary>
        /// Changes fourth location and starts server 9
        /// </summary>
        private async void fourthButton_Click(object sender, EventArgs e)
        {
            // Relabels and applies the fourth slot, whose code serverNine already holds.
            fourthButton.Text = Number2String(fourthX + 1, true) + (fourthY + 1);
            fourthButton.BackColor = Color.DarkGreen;
            await Task.Delay(500);
            KillProcessesAsync();
            await Task.Delay(500);
            // 9 reaches StartServersAsync's final branches, which use serverNine.
            StartServersAsync(9);
        }
        /// <summary>
        /// Drop down change events for first location server
        /// </summary>
        private void firstdropdownY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Y half of the first slot; serverSix is joined again with the current X string.
            firstY = firstdropdownY.SelectedIndex;
            firstButton.BackColor = Color.Gold;
            if (firstY < 10)
            {
                sfirstY = "0" + firstY;
            }
            else
            {
                sfirstY = "" + firstY;
            }
            serverSix = sfirstX + sfirstY;
        }
        /// <summary>
        /// Drop down change events for second location server
        /// </summary>
        private void seconddropdownX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // X half of the second slot, feeding serverSeven.
            secondX = seconddropdownX.SelectedIndex;
            secondButton.BackColor = Color.Gold;
            if (secondX < 10)
            {
                ssecondX = "0" + secondX;
            }
            else
            {
                ssecondX = "" + secondX;
            }
            serverSeven = ssecondX + ssecondY;
        }
        /// <summary>
        /// Drop down change events for second location server
        /// </summary>
        private void seconddropdownY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Y half of the second slot, feeding serverSeven.
            secondY = seconddropdownY.SelectedIndex;
            secondButton.BackColor = Color.Gold;
            if (secondY < 10)
            {
                ssecondY = "0" + secondY;
            }
            else
            {
                ssecondY = "" + secondY;
            }
            serverSeven = ssecondX + ssecondY;
        }
        /// <summary>
        /// Drop down change events for third location server
        /// </summary>
        private void thirddropdownX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // X half of the third slot, feeding serverEight.
            thirdX = thirddropdownX.SelectedIndex;
            thirdButton.BackColor = Color.Gold;
            if (thirdX < 10)
            {
                sthirdX = "0" + thirdX;
            }
            else
            {
                sthirdX = "" + thirdX;
            }
            serverEight = sthirdX + sthirdY;
        }
        /// <summary>
        /// Drop down change events for third location server
        /// </summary>
        private void thirddropdownY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Y half of the third slot, feeding serverEight.
            thirdY = thirddropdownY.SelectedIndex;
            thirdButton.BackColor = Color.Gold;
            if (thirdY < 10)
            {
                sthirdY = "0" + thirdY;
            }
            else
            {
                sthirdY = "" + thirdY;
            }
            serverEight = sthirdX + sthirdY;
        }
        /// <summary>
        /// Drop down change events for fourth location server
        /// </summary>
        private void fourthdropdownX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // X half of the fourth slot, feeding serverNine.
            fourthX = fourthdropdownX.SelectedIndex;
            fourthButton.BackColor = Color.Gold;
            if (fourthX < 10)
            {
                sfourthX = "0" + fourthX;
            }
            else
            {
                sfourthX = "" + fourthX;
            }
            serverNine = sfourthX + sfourthY;
        }
        /// <summary>
        /// Drop down change events for fourth location server
        /// </summary>
        private void fourthdropdownY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Y half of the fourth slot, feeding serverNine.
            fourthY = fourthdropdownY.SelectedIndex;
            fourthButton.BackColor = Color.Gold;
            if (fourthY < 10)
            {
                sfourthY = "0" + fourthY;
            }
            else
            {
                sfourthY = "" + fourthY;
            }
            serverNine = sfourthX + sfourthY;
        }
        /// <summary>
        /// Counts up from the character before 'A' (65) or 'a' (97), so 1 gives "A" and 15 gives
        /// "O". No range check is made, so numbers outside 1 to 26 give characters that are not
        /// letters.
        /// </summary>
        private string Number2String(int number, bool isCaps)
        {
            Char c = (Char)(((isCaps ? 65 : 97) - 1) + number);
            return c.ToString();
        }
        /// <summary>
        /// Changes first location and starts server 6
        /// </summary>
        private async void firstButton_Click(object sender, EventArgs e)
        {
            // Relabels and applies the first slot, whose code serverSix already holds, then
            // restarts with 6.
            firstButton.Text = Number2String(firstX + 1, true) + (firstY + 1);
            firstButton.BackColor = Color.DarkGreen;
            await Task.Delay(500);
            KillProcessesAsync();
            await Task.Delay(500);
            StartServersAsync(6);
        }
        /// <summary>
        /// Closes all server related processes
        /// </summary>
        private async void KillProcessesAsync()
        {
            // Every input that could change codes, ports or switches stays disabled until the pass
            // ends, so the codes read below cannot be changed from the window while servers are
            // being closed.
            this.Cursor = Cursors.WaitCursor;
            servers15onSwitch.Enabled = false;
            server6onSwitch.Enabled = false;
            server7onSwitch.Enabled = false;
            server8onSwitch.Enabled = false;
            server9onSwitch.Enabled = false;
            createBat.Enabled = false;
            ipText.Enabled = false;
            portText.Enabled = false;
            gameportText.Enabled = false;
            adminpasswordText.Enabled = false;
            startRedis.Enabled = false;
            jsonEdit.Enabled = false;
            jsonfilenameText.Enabled = false;
            sdPortText.Enabled = false;
            middleButton.Enabled = false;
            leftButton.Enabled = false;
            topButton.Enabled = false;
            bottomButton.Enabled = false;
            rightButton.Enabled = false;
            firstButton.Enabled = false;
            secondButton.Enabled = false;
            thirdButton.Enabled = false;
            fourthButton.Enabled = false;
            steamnameText.Enabled = false;
            portSequenceDropDown.Enabled = false;
            TrackingOnOff.Enabled = false;
            updateServerButton.Enabled = false;

            // GetProcessesByName lists every process with that name, so servers started outside
            // this tool are matched by their titles too.
            Process[] pname = Process.GetProcessesByName("ShooterGameServer");
            // Wanted codes in a fixed order: main, left, top, bottom, right, then slots one to
            // four.
            string[] serverNumbers = { serverOne, serverTwo, serverThree, serverFour, serverFive, serverSix, serverSeven, serverEight, serverNine };

            // Codes of a switched-off group are replaced by "9999" in this local copy only, so its
            // servers count as unwanted and are closed even while the fields still hold real
            // codes.
            if (!servers15onSwitch.Checked)
            {
                serverNumbers[0] = "9999";
                serverNumbers[1] = "9999";
                serverNumbers[2] = "9999";
                serverNumbers[3] = "9999";
                serverNumbers[4] = "9999";
            }
            if (!server6onSwitch.Checked)
            {
                serverNumbers[5] = "9999";
            }
            if (!server7onSwitch.Checked)
            {
                serverNumbers[6] = "9999";
            }
            if (!server8onSwitch.Checked)
            {
                serverNumbers[7] = "9999";
            }
            if (!server9onSwitch.Checked)
            {
                serverNumbers[8] = "9999";
            }

            // A process is closed only when its window title holds an "AltSaveDirectoryName=" tag that
            // matches none of the wanted names. If the title has no such tag, or holds a wanted
            // name, the process is left running.
            var isUnwanted = false;
            if (pname != null && pname.Length != 0)
            {
                //Go through all active 'ShooterGameServer.exe' Processes
                foreach (var shooterserver in pname)
                {
                    //Loop Through premade array of server numbers
                    foreach (var servervariable in serverNumbers)
                    {
                        //If mainWindow title contains the set server variable (skip this part if it does)
                        if (!shooterserver.MainWindowTitle.Contains("AltSaveDirectoryName=" + servervariable))
                        {
                            //If it contains the AltSaveDirCommand but isnt the current server variable
                            if (shooterserver.MainWindowTitle.Contains("AltSaveDirectoryName="))
                            {
                                //set isUnwanted to true and keep checking the other server variables
                                isUnwanted = true;
                            }
                            else
                            {
                                //set isUnwanted bool to false, break the loop and stop this process (do not close)
                                isUnwanted = false;
                                break;
                            }
                        }
                        else
                        {
                            // For example, a title holding "AltSaveDirectoryName=0101" is kept
                            // while serverOne is "0101", whatever the other codes are.
                            isUnwanted = false;
                            break;
                        }
                    }
                    //If no wanted server matched this process close the app, if not, skip it, try the next process.
                    if (isUnwanted == true)
                    {
                        // CloseMainWindow asks the window to close rather than ending the process.
                        // The 5 s wait gives it time before the next process, and it is the only
                        // await here, so when nothing is closed the whole method runs before
                        // returning to its caller.
                        shooterserver.CloseMainWindow();
                        await Task.Delay(5000);
                    }
                }
            }

            // Inputs come back enabled, but group buttons only where the group's switch is ticked;
            // dropdowns are not touched here and keep the state set by the switch handlers.
            this.Cursor = Cursors.Default;
            servers15onSwitch.Enabled = true;
            server6onSwitch.Enabled = true;
            server7onSwitch.Enabled = true;
            server8onSwitch.Enabled = true;
            server9onSwitch.Enabled = true;
            createBat.Enabled = true;
            ipText.Enabled = true;
            portText.Enabled = true;
            gameportText.Enabled = true;
            adminpasswordText.Enabled = true;
            startRedis.Enabled = true;
            jsonEdit.Enabled = true;
            jsonfilenameText.Enabled = true;
            sdPortText.Enabled = true;
            if (servers15onSwitch.Checked)
            {
                middleButton.Enabled = true;
                leftButton.Enabled = true;
                topButton.Enabled = true;
                bottomButton.Enabled = true;
                rightButton.Enabled = true;
            }
            if (server6onSwitch.Checked)
            {
                firstButton.Enabled = true;
            }
            if (server7onSwitch.Checked)
            {
                secondButton.Enabled = true;
            }
            if (server8onSwitch.Checked)
            {
                thirdButton.Enabled = true;
            }
            if (server9onSwitch.Checked)
            {
                fourthButton.Enabled = true;
            }
            steamnameText.Enabled = true;
            portSequenceDropDown.Enabled = true;
            TrackingOnOff.Enabled = true;
            updateServerButton.Enabled = true;
            return;
        }
        /// <summary>
        /// Starts server selected
        /// </summary>
        private async void StartServersAsync(int serverNumber)
        {
            // Disables the same inputs as KillProcessesAsync for the length of the start pass.
            this.Cursor = Cursors.WaitCursor;
            servers15onSwitch.Enabled = false;
            server6onSwitch.Enabled = false;
            server7onSwitch.Enabled = false;
            server8onSwitch.Enabled = false;
            server9onSwitch.Enabled = false;
            createBat.Enabled = false;
            ipText.Enabled = false;
            portText.Enabled = false;
            gameportText.Enabled = false;
            adminpasswordText.Enabled = false;
            startRedis.Enabled = false;
            jsonEdit.Enabled = false;
            jsonfilenameText.Enabled = false;
            sdPortText.Enabled = false;
            middleButton.Enabled = false;
            leftButton.Enabled = false;
            topButton.Enabled = false;
            bottomButton.Enabled = false;
            rightButton.Enabled = false;
            firstButton.Enabled = false;
            secondButton.Enabled = false;
            thirdButton.Enabled = false;
            fourthButton.Enabled = false;
            steamnameText.Enabled = false;
            portSequenceDropDown.Enabled = false;
            TrackingOnOff.Enabled = false;
            updateServerButton.Enabled = false;
            // pre-define prewritten server numbers
            string[] serverNumbers = { };
            // Read once before any launch, so servers started during this pass are not in the
            // array.
            Process[] pname = Process.GetProcessesByName("ShooterGameServer");
            // 6 to 9 select one slot code; any other number, such as the 1 the callers pass,
            // selects the five group codes in main, left, top, bottom, right order.
            if (serverNumber == 6)
            {
                serverNumbers = new string[] { serverSix };
            }
            else if (serverNumber == 7)
            {
                serverNumbers = new string[] { serverSeven };
            }
            else if (serverNumber == 8)
            {
                serverNumbers = new string[] { serverEight };
            }
            else if (serverNumber == 9)
            {
                serverNumbers = new string[] { serverNine };
            }
            else
            {
                serverNumbers = new string[] { serverOne, serverTwo, serverThree, serverFour, serverFive };
            }

            // isMissing and serverToStart carry the result of the inner scan for the current
            // wanted code.
            var isMissing = false;
            var serverToStart = "0000";
            //No Processes are running
            if (pname == null || pname.Length == 0)
            {
                // With no server process at all, scripts are launched without checking codes, with
                // a 5 s pause after each.
                debugText.Text = ("Server starter is running");
                // Only 1 and 6 to 8 are tested here; every other number falls through to the last
                // branch and launches serverNine.
                if (serverNumber == 1)
                {
                    // Runs the script named after the code in the program's folder, the same
                    // "Start XXYY.bat" path the generator writes.
                    Process.Start(Application.StartupPath + "\\Start " + serverOne + ".bat");
                    await Task.Delay(5000);
                    debugText.Text = ("Server: " + serverOne + " has started");
                    Process.Start(Application.StartupPath + "\\Start " + serverTwo + ".bat");
                    await Task.Delay(5000);
                    debugText.Text = ("Server: " + serverTwo + " has started");
                    Process.Start(Application.StartupPath + "\\Start " + serverThree + ".bat");
                    await Task.Delay(5000);
                    debugText.Text = ("Server: " + serverThree + " has started");
                    Process.Start(Application.StartupPath + "\\Start " + serverFour + ".bat");
                    await Task.Delay(5000);
                    debugText.Text = ("Server: " + serverFour + " has started");
                    Process.Start(Application.StartupPath + "\\Start " + serverFive + ".bat");
                    await Task.Delay(5000);
                    debugText.Text = ("Server: " + serverFive + " has started");
                }
                else if (serverNumber == 6)
                {
                    Process.Start(Application.StartupPath + "\\Start " + serverSix + ".bat");
                    await Task.Delay(5000);
                    debugText.Text = ("Server: " + serverSix + " has started");
                }
                else if (serverNumber == 7)
                {
                    Process.Start(Application.StartupPath + "\\Start " + serverSeven + ".bat");
                    await Task.Delay(5000);
                    debugText.Text = ("Server: " + serverSeven + " has started");
                }
                else if (serverNumber == 8)
                {
                    Process.Start(Application.StartupPath + "\\Start " + serverEight + ".bat");
                    await Task.Delay(5000);
                    debugText.Text = ("Server: " + serverEight + " has started");
                }
                else
                {
                    Process.Start(Application.StartupPath + "\\Start " + serverNine + ".bat");
                    await Task.Delay(5000);
                    debugText.Text = ("Server: " + serverNine + " has started");
                }
                // A last 2 s pause before the completion message.
                await Task.Delay(2000);
                debugText.Text = ("Server starter has completed.");
            }
            //Some Processes are running, start the ones that are missing
            else
            {
                // Some servers run: each wanted code is started only when no running title holds
                // its tag, so codes already up are left alone.
                debugText.Text = ("Server starter is running");
                //Loop through desired serverNumbers
                for (int i = 0; i < serverNumbers.Length; i++)
                {
                    //Loop through all processes in progress
                    for (int k = 0; k < pname.Length; k++)
                    {
                        //If AltSaveDir in the comment line is not the server in the list in the loop yet...
                        if (!pname[k].MainWindowTitle.Contains("AltSaveDirectoryName=" + serverNumbers[i]))
                        {
                            // Each process that does not match sets isMissing; the first one that
                            // does clears it and stops the scan, so the result is true only when
                            // no process matches. Wanting "0102" with titles for "0101" and "0201"
                            // gives missing, and the script starts.
                            isMissing = true;
                            serverToStart = serverNumbers[i];
                        }
                        else
                        {
                            isMissing = false;
                            break;
                        }
                    }
                    // Here the 5 s wait comes before each launch, spacing out consecutive starts.
                    if (isMissing == true)
                    {
                        debugText.Text = ("Starting server: " + serverToStart);
                        await Task.Delay(5000);
                        Process.Start(Application.StartupPath + "\\Start " + serverToStart + ".bat");
                        // isMissing is reset so the next wanted cell starts from a clean result.
                        isMissing = false;
                        debugText.Text = ("Server: " + serverToStart + " has started");
                    }
                }

                debugText.Text = ("Server starter has finished");
            }
            // Inputs are re-enabled as at the end of KillProcessesAsync, group buttons only where
            // their switch is ticked.
            this.Cursor = Cursors.Default;
            servers15onSwitch.Enabled = true;
            server6onSwitch.Enabled = true;
            server7onSwitch.Enabled = true;
            server8onSwitch.Enabled = true;
            server9onSwitch.Enabled = true;
            createBat.Enabled = true;
            ipText.Enabled = true;
            portText.Enabled = true;
            gameportText.Enabled = true;
            adminpasswordText.Enabled = true;
            startRedis.Enabled = true;
            jsonEdit.Enabled = true;
            jsonfilenameText.Enabled = true;
            sdPortText.Enabled = true;
            if (servers15onSwitch.Checked)
            {
                middleButton.Enabled = true;
                leftButton.Enabled = true;
                topButton.Enabled = true;
                bottomButton.Enabled = true;
                rightButton.Enabled = true;
            }
            if (server6onSwitch.Checked)
            {
                firstButton.Enabled = true;
            }
            if (server7onSwitch.Checked)
            {
                secondButton.Enabled = true;
            }
            if (server8onSwitch.Checked)
            {
                thirdButton.Enabled = true;
            }
            if (server9onSwitch.Checked)
            {
                fourthButton.Enabled = true;
            }
            steamnameText.Enabled = true;
            portSequenceDropDown.Enabled = true;
            TrackingOnOff.Enabled = true;
            updateServerButton.Enabled = true;
            return;
        }
        private void debugText_Click(object sender, EventArgs e)
        {
            // Lists the nine codes in group then slot order; "9999" marks one that is switched
            // off.
            debugText.Text = "Currently set servers debug: " + serverOne + " " + serverTwo + " " + serverThree + " " + serverFour + " " + serverFive + " " + serverSix + " " + serverSeven + " " + serverEight + " " + serverNine;
        }
        /// <summary>
        /// Sets the IP information once the text functions have ran
        /// </summary>
        private void ipText_TextChanged(object sender, EventArgs e)
        {
            ipAddress = ipText.Text;
        }
        /// <summary>
        /// Sets the player port information once the text functions have ran
        /// </summary>
        private void portText_TextChanged(object sender, EventArgs e)
        {
            port = portText.Text;
            // Empty or non-digit input still updates `port`. Only the forwarding preview is left
            // unchanged, as it is while either of the other two port fields is not all digits.
            ShowPortsToForward();
        }
        /// <summary>
        /// Sets the game port information once the text functions have ran
        /// </summary>
        private void gameportText_TextChanged(object sender, EventArgs e)
        {
            // The game port is kept as typed; the preview changes only while all three ports are
            // digits.
            gPort = gameportText.Text;
            ShowPortsToForward();
        }
        /// <summary>
        /// Sets the admin password once the text functions have ran
        /// </summary>
        private void adminpasswordText_TextChanged(object sender, EventArgs e)
        {
            // The password is kept as typed and escaped only when written into the scripts; it is
            // also saved on closing.
            serveradminPassword = adminpasswordText.Text;
        }
        /// <summary>
        /// Escapes a value so that cmd.exe reads it literally inside a .bat file
        /// </summary>
        private static string EscapeForBatch(string value)
        {
            // Null and empty pass through unchanged, and string concatenation then adds nothing
            // for either.
            if (string.IsNullOrEmpty(value)) return value;
            var escaped = new StringBuilder();
            foreach (char c in value)
            {
                // In a batch file a lone % starts a variable reference, so it is doubled; the
                // other listed characters are cmd operators or quotes, which a leading ^ makes
                // literal. Example: p&ss%1 becomes p^&ss%%1.
                if (c == '%') { escaped.Append("%%"); continue; }
                if ("^&|<>()\"".IndexOf(c) >= 0) escaped.Append('^');
                escaped.Append(c);
            }
            return escaped.ToString();
        }
        /// <summary>
        /// Creates bat files in diredctory of "Atlas Server Controller.exe"
        /// </summary>
        private async void createBat_ClickAsync(object sender, EventArgs e)
        {
            if (port == "" || !port.All(Char.IsNumber) || gPort == "" || !gPort.All(Char.IsNumber) || sdPort == "" || !sdPort.All(Char.IsNumber))
            {
                MessageBox.Show("Please make sure your ports are filled in and only with numeric values.", "Incorrect Ports", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Relative paths here resolve against the working directory, while the scripts are
                // written under Application.StartupPath; the two agree when the program is started
                // from its own folder.
                if (!File.Exists("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe"))
                {
                    MessageBox.Show("Could not find \"ShooterGameServer.exe\" in the \"ShooterGame\" Directory. Please make sure you have \"Atlas Full Server Controller.exe\" in your root Atlas Server directory (should contain the folders named, \"ShooterGame\", \"Atlas Tools\", and \"Engine\".", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The default IP counts as not entered; any other text passes, since it is not
                    // parsed here.
                    if (ipAddress != "0.0.0.0")
                    {
                        // Generation is refused while any switch is ticked.
                        if (servers15onSwitch.Checked == true || server6onSwitch.Checked == true || server7onSwitch.Checked == true || server8onSwitch.Checked == true || server9onSwitch.Checked == true)
                        {
                            MessageBox.Show("Please untick the ON box and wait for shut down on all servers before generating the .bat files.", "Turn Off Servers", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Answering No to the default-password question ends the handler
                            // before anything is written.
                            if (serveradminPassword == "password")
                            {
                                DialogResult pass = MessageBox.Show("Are you seriously going to keep your admin password as password??", "butwhy.jpg", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (pass.Equals(DialogResult.No))
                                {
                                    return;
                                }
                            }
                            DialogResult result = MessageBox.Show("Are you sure you want to generate .bat files? This will take up to a minute and will overwrite any existing .bat files previously generated by this program. A confirmation will appear when complete. Check bottom debug line for current status.", "Confirm Generation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result.Equals(DialogResult.Yes))
                            {
                                // The port counters start from the typed bases and the configured
                                // RCON base; the ints are parsed once here, after the digit check
                                // above.
                                int serverXInt = 0, serverYInt = 0, portNumber = Convert.ToInt32(gPort), playerportNumber = Convert.ToInt32(port), seamlessportNumber = Convert.ToInt32(sdPort), rconportNumber = rconPort;
                                string batName = "0000";
                                // failedBats counts cells whose script could not be written and
                                // chooses between the error and success boxes at the end.
                                int failedBats = 0;

                                // Inputs stay disabled through the whole loop, because each
                                // iteration reads the password, IP and step again.
                                this.Cursor = Cursors.WaitCursor;
                                servers15onSwitch.Enabled = false;
                                server6onSwitch.Enabled = false;
                                server7onSwitch.Enabled = false;
                                server8onSwitch.Enabled = false;
                                server9onSwitch.Enabled = false;
                                createBat.Enabled = false;
                                ipText.Enabled = false;
                                portText.Enabled = false;
                                gameportText.Enabled = false;
                                adminpasswordText.Enabled = false;
                                startRedis.Enabled = false;
                                jsonEdit.Enabled = false;
                                jsonfilenameText.Enabled = false;
                                sdPortText.Enabled = false;
                                middleButton.Enabled = false;
                                leftButton.Enabled = false;
                                topButton.Enabled = false;
                                bottomButton.Enabled = false;
                                rightButton.Enabled = false;
                                firstButton.Enabled = false;
                                secondButton.Enabled = false;
                                thirdButton.Enabled = false;
                                fourthButton.Enabled = false;
                                steamnameText.Enabled = false;
                                portSequenceDropDown.Enabled = false;
                                TrackingOnOff.Enabled = false;
                                updateServerButton.Enabled = false;
                                // 225 iterations cover the 15 by 15 grid with Y as the inner
                                // index, so i = X * 15 + Y: i 16 is X 1, Y 1, cell B2.
                                for (int i = 0; i < 225; i++)
                                {
                                    // Y is advanced at the end of each iteration, so moving to the
                                    // next column is handled here at the start of the next one:
                                    // (1, 0) follows (0, 14).
                                    if (serverYInt > 14)
                                    {
                                        serverXInt = serverXInt + 1;
                                        serverYInt = 0;
                                    }
                                    // Pads each index below 10 with a zero: (3, 12) gives "0312",
                                    // (11, 4) gives "1104". The same code becomes the script name
                                    // and the AltSaveDirectoryName value that the kill and start
                                    // passes look for in window titles.
                                    if (serverXInt < 10 && serverYInt < 10)
                                    {
                                        batName = "0" + serverXInt + "0" + serverYInt;
                                    }
                                    else if (serverYInt < 10 && serverXInt >= 10)
                                    {
                                        batName = "" + serverXInt + "0" + serverYInt;
                                    }
                                    else if (serverYInt >= 10 && serverXInt < 10)
                                    {
                                        batName = "0" + serverXInt + serverYInt;
                                    }
                                    else
                                    {
                                        batName = "" + serverXInt + serverYInt;
                                    }
                                    // Scripts go to Application.StartupPath as "Start XXYY.bat",
                                    // the path StartServersAsync launches.
                                    string path = Application.StartupPath + "\\Start " + batName + ".bat";
                                    try
                                    {
                                        // Any old script for the cell is deleted before
                                        // File.Create. A failure here or in the write is logged
                                        // and counted, and the loop still moves the ports and
                                        // counter on, so one failed file does not shift the ports
                                        // of the cells after it.
                                        if (File.Exists(path))
                                        {
                                            File.Delete(path);
                                        }

                                        using (FileStream fs = File.Create(path))
                                        {
                                            // One start line per cell. ServerX and ServerY are the
                                            // raw indices; QueryPort comes from the Port box and
                                            // Port from the Game Port box, each advancing by the
                                            // step per cell, while RCONPort advances by 1. The
                                            // password and IP pass through EscapeForBatch. With
                                            // the defaults, cell B2 (i 16) gets QueryPort 50066,
                                            // Port 5066 and RCONPort 28016.
                                            Byte[] command = new UTF8Encoding(true).GetBytes("start /high /min ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe Ocean?ServerX=" + serverXInt + "?ServerY=" + serverYInt + "?AltSaveDirectoryName=" + batName + "?ServerAdminPassword=" + EscapeForBatch(serveradminPassword) + "?MaxPlayers=50?ReservedPlayerSlots=25?QueryPort=" +playerportNumber+"?Port=" + portNumber + $"?SeamlessIP={EscapeForBatch(ipAddress)}?RCONEnabled=true?RCONPort={rconportNumber}" + " -log -server -NoBattlEye");
                                            fs.Write(command, 0, command.Length);
                                            // GetBytes adds no byte-order mark even with
                                            // UTF8Encoding(true). The second line, exit, closes
                                            // the script's console once start has launched the
                                            // server without waiting for it.
                                            byte[] newline = new UTF8Encoding(true).GetBytes(Environment.NewLine);
                                            fs.Write(newline, 0, newline.Length);
                                            byte[] cmdclose = new UTF8Encoding(true).GetBytes("exit");
                                            fs.Write(cmdclose, 0, cmdclose.Length);
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        Console.WriteLine(Ex.ToString());
                                        failedBats = failedBats + 1;
                                    }
                                    playerportNumber = playerportNumber + sequenceportChange;
                                    portNumber = portNumber + sequenceportChange;
                                    serverYInt = serverYInt + 1;
                                    // RCON ports step by 1 whatever the port sequence, so the 225
                                    // cells use rconPort to rconPort + 224.
                                    rconportNumber = rconportNumber + 1;
                                    // The 150 ms await lets the status line repaint between files
                                    // and spreads the 225 writes over at least about 34 s.
                                    debugText.Text = ("Debug: Generated " + (i + 1) + " of 225 .bat files successfully.");
                                    await Task.Delay(150);
                                }
                                
                                // Inputs come back as after a start pass, with group buttons only
                                // where their switch is ticked.
                                this.Cursor = Cursors.Default;
                                servers15onSwitch.Enabled = true;
                                server6onSwitch.Enabled = true;
                                server7onSwitch.Enabled = true;
                                server8onSwitch.Enabled = true;
                                server9onSwitch.Enabled = true;
                                createBat.Enabled = true;
                                ipText.Enabled = true;
                                portText.Enabled = true;
                                gameportText.Enabled = true;
                                adminpasswordText.Enabled = true;
                                startRedis.Enabled = true;
                                jsonEdit.Enabled = true;
                                jsonfilenameText.Enabled = true;
                                sdPortText.Enabled = true;
                                if (servers15onSwitch.Checked)
                                {
                                    middleButton.Enabled = true;
                                    leftButton.Enabled = true;
                                    topButton.Enabled = true;
                                    bottomButton.Enabled = true;
                                    rightButton.Enabled = true;
                                }
                                if (server6onSwitch.Checked)
                                {
                                    firstButton.Enabled = true;
                                }
                                if (server7onSwitch.Checked)
                                {
                                    secondButton.Enabled = true;
                                }
                                if (server8onSwitch.Checked)
                                {
                                    thirdButton.Enabled = true;
                                }
                                if (server9onSwitch.Checked)
                                {
                                    fourthButton.Enabled = true;
                                }
                                steamnameText.Enabled = true;
                                portSequenceDropDown.Enabled = true;
                                TrackingOnOff.Enabled = true;
                                updateServerButton.Enabled = true;

                                // A single failure is enough to switch the closing box to the
                                // error message with the count.
                                if (failedBats > 0)
                                {
                                    MessageBox.Show(failedBats + " of the 225 .bat files could not be created. Please make sure this folder can be written to and that no .bat file is open in another program, then try again.", "Generation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show("All 225 .bat have been created successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("You need to enter your IP Address in order to generate the .bat files", "IP Address Missing", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
        /// <summary>
        /// Starts/Stops servers 1-5
        /// </summary>
        private void servers15onSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Switching on checks three things in order: redis-server running, the server
            // executable present, and "Start 0000.bat" present as a sign that scripts were
            // generated; the box is unticked at the first one missing.
            if (servers15onSwitch.Checked == true)
            {
                Process[] pname = Process.GetProcessesByName("redis-server");
                if (pname.Length == 0)
                {
                    MessageBox.Show("Please start the Redis Server with the button at the bottom of the application.", "Redis Server Not Started", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Setting Checked back to false raises this handler again; its off branch then
                    // needs the same process or files that were just found missing, so no prompt
                    // and no shutdown follow.
                    servers15onSwitch.Checked = false;
                }
                else
                {
                    if (!File.Exists("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe"))
                    {
                        MessageBox.Show("Could not find \"ShooterGameServer.exe\" in the \"ShooterGame\" Directory. Please make sure you have \"Atlas Full Server Controller.exe\" in your root Atlas Server directory (should contain the folders named, \"ShooterGame\", \"Atlas Tools\", and \"Engine\".", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        servers15onSwitch.Checked = false;
                    }
                    else
                    {
                        if (!File.Exists("Start 0000.bat"))
                        {
                            MessageBox.Show("Could not find your .bat files. Please be sure to read and follow the instructions included with the app clearly before continuing. If you have done this, then your .bat files have been removed or deleted and you must regenerate them.", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            servers15onSwitch.Checked = false;
                        }
                        else
                        {
                            // Enables the group's buttons and dropdowns and rebuilds the five
                            // codes from the stored two-digit strings, replacing any "9999" left
                            // by switching off. The middle button turns Gold: the group is
                            // selected but starts only when the middle button is clicked.
                            middleButton.Enabled = true;
                            topButton.Enabled = true;
                            bottomButton.Enabled = true;
                            rightButton.Enabled = true;
                            leftButton.Enabled = true;
                            maindropdownX.Enabled = true;
                            maindropdownY.Enabled = true;
                            servers15onSwitch.Text = "ON";
                            servers15onSwitch.ForeColor = Color.GhostWhite;
                            middleButton.BackColor = Color.Gold;
                            topButton.BackColor = Color.LightGray;
                            bottomButton.BackColor = Color.LightGray;
                            rightButton.BackColor = Color.LightGray;
                            leftButton.BackColor = Color.LightGray;
                            maindropdownX.BackColor = Color.LightGray;
                            maindropdownY.BackColor = Color.LightGray;
                            serverOne = smainX + smainY;
                            serverTwo = sleftX + sleftY;
                            serverThree = stopX + stopY;
                            serverFour = sbottomX + sbottomY;
                            serverFive = srightX + srightY;
                        }
                    }
                }
            }
            else
            {
                // Switching off acts only when the executable, "Start 0000.bat" and redis-server
                // are all present; otherwise the box just stays unticked and nothing is closed.
                if (File.Exists("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe") && File.Exists("Start 0000.bat"))
                {
                    Process[] pname = Process.GetProcessesByName("redis-server");
                    if (pname.Length != 0)
                    {
                        DialogResult result = MessageBox.Show("Turn off servers 1-5? Any people on those servers will be disconnected.", "Confirm Off", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (result.Equals(DialogResult.OK))
                        {
                            // Unticking tracking first clears cancheckServer through its handler,
                            // so no later tracking round applies a cell and restarts the group
                            // after it is closed.
                            TrackingOnOff.Checked = false;
                            middleButton.Enabled = false;
                            topButton.Enabled = false;
                            bottomButton.Enabled = false;
                            rightButton.Enabled = false;
                            leftButton.Enabled = false;
                            maindropdownX.Enabled = false;
                            maindropdownY.Enabled = false;
                            servers15onSwitch.Text = "OFF";
                            servers15onSwitch.ForeColor = Color.DarkRed;
                            middleButton.BackColor = Color.DarkRed;
                            topButton.BackColor = Color.DarkRed;
                            bottomButton.BackColor = Color.DarkRed;
                            rightButton.BackColor = Color.DarkRed;
                            leftButton.BackColor = Color.DarkRed;
                            maindropdownX.BackColor = Color.DimGray;
                            maindropdownY.BackColor = Color.DimGray;
                            // With the codes set to "9999", KillProcessesAsync finds none of the
                            // group wanted and closes those servers; slots that are on keep
                            // theirs.
                            serverOne = "9999";
                            serverTwo = "9999";
                            serverThree = "9999";
                            serverFour = "9999";
                            serverFive = "9999";
                            KillProcessesAsync();
                        }
                        else
                        {
                            // Cancel re-ticks the box, which runs the on branch again; its checks
                            // pass because the off branch just found the same files and process,
                            // so controls and codes are restored.
                            servers15onSwitch.Checked = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts/Stops sixth server
        /// </summary>
        private void server6onSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Same checks and re-entry behaviour as the group switch, for the single code in
            // serverSix.
            if (server6onSwitch.Checked == true)
            {
                Process[] pname = Process.GetProcessesByName("redis-server");
                if (pname.Length == 0)
                {
                    MessageBox.Show("Please start the Redis Server with the button at the bottom of the application.", "Redis Server Not Started", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    server6onSwitch.Checked = false;
                }
                else
                {
                    if (!File.Exists("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe"))
                    {
                        MessageBox.Show("Could not find \"ShooterGameServer.exe\" in the \"ShooterGame\" Directory. Please make sure you have \"Atlas Full Server Controller.exe\" in your root Atlas Server directory (should contain the folders named, \"ShooterGame\", \"Atlas Tools\", and \"Engine\".", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        server6onSwitch.Checked = false;
                    }
                    else
                    {
                        if (!File.Exists("Start 0000.bat"))
                        {
                            MessageBox.Show("Could not find your .bat files. Please be sure to read and follow the instructions included with the app clearly before continuing. If you have done this, then your .bat files have been removed or deleted and you must regenerate them.", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            server6onSwitch.Checked = false;
                        }
                        else
                        {
                            firstButton.Enabled = true;
                            firstdropdownX.Enabled = true;
                            firstdropdownY.Enabled = true;
                            server6onSwitch.Text = "ON";
                            server6onSwitch.ForeColor = Color.GhostWhite;
                            firstButton.BackColor = Color.Gold;
                            firstdropdownX.BackColor = Color.LightGray;
                            firstdropdownY.BackColor = Color.LightGray;
                            // serverSix is rebuilt from sfirstX and sfirstY, replacing a "9999"
                            // from an earlier switch-off.
                            serverSix = sfirstX + sfirstY;
                        }
                    }
                }
            }
            else
            {
                if (File.Exists("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe") && File.Exists("Start 0000.bat"))
                {
                    Process[] pname = Process.GetProcessesByName("redis-server");
                    if (pname.Length != 0)
                    {
                        DialogResult result = MessageBox.Show("Turn off server 6? Any people on that server will be disconnected.", "Confirm Off", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (result.Equals(DialogResult.OK))
                        {
                            firstButton.Enabled = false;
                            firstdropdownX.Enabled = false;
                            firstdropdownY.Enabled = false;
                            server6onSwitch.Text = "OFF";
                            server6onSwitch.ForeColor = Color.DarkRed;
                            firstButton.BackColor = Color.DarkRed;
                            firstdropdownX.BackColor = Color.DimGray;
                            firstdropdownY.BackColor = Color.DimGray;
                            // Only serverSix becomes "9999", so the kill pass closes that one
                            // server and keeps the others wanted.
                            serverSix = "9999";
                            KillProcessesAsync();
                        }
                        else
                        {
                            // Cancel re-ticks the box, and the on branch restores the slot's
                            // controls and code.
                            server6onSwitch.Checked = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts/Stops seventh server
        /// </summary>
        private void server7onSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Same checks and re-entry behaviour as the group switch, for serverSeven.
            if (server7onSwitch.Checked == true)
            {
                Process[] pname = Process.GetProcessesByName("redis-server");
                if (pname.Length == 0)
                {
                    MessageBox.Show("Please start the Redis Server with the button at the bottom of the application.", "Redis Server Not Started", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    server7onSwitch.Checked = false;
                }
                else
                {
                    if (!File.Exists("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe"))
                    {
                        MessageBox.Show("Could not find \"ShooterGameServer.exe\" in the \"ShooterGame\" Directory. Please make sure you have \"Atlas Full Server Controller.exe\" in your root Atlas Server directory (should contain the folders named, \"ShooterGame\", \"Atlas Tools\", and \"Engine\".", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        server7onSwitch.Checked = false;
                    }
                    else
                    {
                        if (!File.Exists("Start 0000.bat"))
                        {
                            MessageBox.Show("Could not find your .bat files. Please be sure to read and follow the instructions included with the app clearly before continuing. If you have done this, then your .bat files have been removed or deleted and you must regenerate them.", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            server7onSwitch.Checked = false;
                        }
                        else
                        {
                            secondButton.Enabled = true;
                            seconddropdownX.Enabled = true;
                            seconddropdownY.Enabled = true;
                            server7onSwitch.Text = "ON";
                            server7onSwitch.ForeColor = Color.GhostWhite;
                            secondButton.BackColor = Color.Gold;
                            seconddropdownX.BackColor = Color.LightGray;
                            seconddropdownY.BackColor = Color.LightGray;
                            // serverSeven is rebuilt from the stored second-slot strings.
                            serverSeven = ssecondX + ssecondY;
                        }
                    }
                }
            }
            else
            {
                if (File.Exists("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe") && File.Exists("Start 0000.bat"))
                {
                    Process[] pname = Process.GetProcessesByName("redis-server");
                    if (pname.Length != 0)
                    {
                        DialogResult result = MessageBox.Show("Turn off server 7? Any people on that server will be disconnected.", "Confirm Off", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (result.Equals(DialogResult.OK))
                        {
                            secondButton.Enabled = false;
                            seconddropdownX.Enabled = false;
                            seconddropdownY.Enabled = false;
                            server7onSwitch.Text = "OFF";
                            server7onSwitch.ForeColor = Color.DarkRed;
                            secondButton.BackColor = Color.DarkRed;
                            seconddropdownX.BackColor = Color.DimGray;
                            seconddropdownY.BackColor = Color.DimGray;
                            // Only serverSeven becomes "9999", so only that server is closed.
                            serverSeven = "9999";
                            KillProcessesAsync();
                        }
                        else
                        {
                            server7onSwitch.Checked = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts/Stops eigth server
        /// </summary>
        private void server8onSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Same checks and re-entry behaviour as the group switch, for serverEight.
            if (server8onSwitch.Checked == true)
            {
                Process[] pname = Process.GetProcessesByName("redis-server");
                if (pname.Length == 0)
                {
                    MessageBox.Show("Please start the Redis Server with the button at the bottom of the application.", "Redis Server Not Started", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    server8onSwitch.Checked = false;
                }
                else
                {
                    if (!File.Exists("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe"))
                    {
                        MessageBox.Show("Could not find \"ShooterGameServer.exe\" in the \"ShooterGame\" Directory. Please make sure you have \"Atlas Full Server Controller.exe\" in your root Atlas Server directory (should contain the folders named, \"ShooterGame\", \"Atlas Tools\", and \"Engine\".", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        server8onSwitch.Checked = false;
                    }
                    else
                    {
                        if (!File.Exists("Start 0000.bat"))
                        {
                            MessageBox.Show("Could not find your .bat files. Please be sure to read and follow the instructions included with the app clearly before continuing. If you have done this, then your .bat files have been removed or deleted and you must regenerate them.", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            server8onSwitch.Checked = false;
                        }
                        else
                        {
                            thirdButton.Enabled = true;
                            thirddropdownX.Enabled = true;
                            thirddropdownY.Enabled = true;
                            server8onSwitch.Text = "ON";
                            server8onSwitch.ForeColor = Color.GhostWhite;
                            thirdButton.BackColor = Color.Gold;
                            thirddropdownX.BackColor = Color.LightGray;
                            thirddropdownY.BackColor = Color.LightGray;
                            // serverEight is rebuilt from the stored third-slot strings.
                            serverEight = sthirdX + sthirdY;
                        }
                    }
                }
            }
            else
            {
                if (File.Exists("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe") && File.Exists("Start 0000.bat"))
                {
                    Process[] pname = Process.GetProcessesByName("redis-server");
                    if (pname.Length != 0)
                    {
                        DialogResult result = MessageBox.Show("Turn off server 8? Any people on that server will be disconnected.", "Confirm Off", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (result.Equals(DialogResult.OK))
                        {
                            thirdButton.Enabled = false;
                            thirddropdownX.Enabled = false;
                            thirddropdownY.Enabled = false;
                            server8onSwitch.Text = "OFF";
                            server8onSwitch.ForeColor = Color.DarkRed;
                            thirdButton.BackColor = Color.DarkRed;
                            thirddropdownX.BackColor = Color.DimGray;
                            thirddropdownY.BackColor = Color.DimGray;
                            // Only serverEight becomes "9999", so only that server is closed.
                            serverEight = "9999";
                            KillProcessesAsync();
                        }
                        else
                        {
                            server8onSwitch.Checked = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts/Stops ninth server
        /// </summary>
        private void server9onSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Same checks and re-entry behaviour as the group switch, for serverNine.
            if (server9onSwitch.Checked == true)
            {
                Process[] pname = Process.GetProcessesByName("redis-server");
                if (pname.Length == 0)
                {
                    MessageBox.Show("Please start the Redis Server with the button at the bottom of the application.", "Redis Server Not Started", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    server9onSwitch.Checked = false;
                }
                else
                {
                    if (!File.Exists("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe"))
                    {
                        MessageBox.Show("Could not find \"ShooterGameServer.exe\" in the \"ShooterGame\" Directory. Please make sure you have \"Atlas Full Server Controller.exe\" in your root Atlas Server directory (should contain the folders named, \"ShooterGame\", \"Atlas Tools\", and \"Engine\".", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        server9onSwitch.Checked = false;
                    }
                    else
                    {
                        if (!File.Exists("Start 0000.bat"))
                        {
                            MessageBox.Show("Could not find your .bat files. Please be sure to read and follow the instructions included with the app clearly before continuing. If you have done this, then your .bat files have been removed or deleted and you must regenerate them.", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            server9onSwitch.Checked = false;
                        }
                        else
                        {
                            fourthButton.Enabled = true;
                            fourthdropdownX.Enabled = true;
                            fourthdropdownY.Enabled = true;
                            server9onSwitch.Text = "ON";
                            server9onSwitch.ForeColor = Color.GhostWhite;
                            fourthButton.BackColor = Color.Gold;
                            fourthdropdownX.BackColor = Color.LightGray;
                            fourthdropdownY.BackColor = Color.LightGray;
                            // serverNine is rebuilt from the stored fourth-slot strings.
                            serverNine = sfourthX + sfourthY;
                        }
                    }
                }
            }
            else
            {
                if (File.Exists("ShooterGame\\Binaries\\Win64\\ShooterGameServer.exe") && File.Exists("Start 0000.bat"))
                {
                    Process[] pname = Process.GetProcessesByName("redis-server");
                    if (pname.Length != 0)
                    {
                        DialogResult result = MessageBox.Show("Turn off server 9? Any people on that server will be disconnected.", "Confirm Off", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (result.Equals(DialogResult.OK))
                        {
                            fourthButton.Enabled = false;
                            fourthdropdownX.Enabled = false;
                            fourthdropdownY.Enabled = false;
                            server9onSwitch.Text = "OFF";
                            server9onSwitch.ForeColor = Color.DarkRed;
                            fourthButton.BackColor = Color.DarkRed;
                            fourthdropdownX.BackColor = Color.DimGray;
                            fourthdropdownY.BackColor = Color.DimGray;
                            // Only serverNine becomes "9999", so only that server is closed.
                            serverNine = "9999";
                            KillProcessesAsync();
                        }
                        else
                        {
                            server9onSwitch.Checked = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts or stops the redis database server
        /// </summary>
        private void startRedis_Click(object sender, EventArgs e)
        {
            // A running redis-server makes this click a stop request; otherwise it starts one.
            Process[] redisProcess = Process.GetProcessesByName("redis-server");
            if (redisProcess.Length != 0)
            {
                // Stopping is refused while any switch is ticked.
                if (servers15onSwitch.Checked == true || server6onSwitch.Checked == true || server7onSwitch.Checked == true || server8onSwitch.Checked == true || server9onSwitch.Checked == true)
                {
                    MessageBox.Show("Please shutdown all servers before turning off the redis server.", "Servers On", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    DialogResult confirm = MessageBox.Show("Are you sure you want to turn off the redis server? Please ensure all servers are fully closed.", "Confirm Off", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirm.Equals(DialogResult.Yes))
                    {
                        foreach (Process n in redisProcess)
                        {
                            // Only redis-server processes whose window title contains "Atlas" are
                            // asked to close; others with that name keep running.
                            if (n.MainWindowTitle.Contains("Atlas"))
                            {
                                n.CloseMainWindow();
                            }
                        }
                    }
                }
            }
            else
            {
                // The start script is checked by a relative path but started by an absolute one
                // under Application.StartupPath.
                if (File.Exists("AtlasTools\\RedisDatabase\\redis-server_start.bat"))
                {
                    Process.Start(Application.StartupPath + "\\AtlasTools\\RedisDatabase\\redis-server_start.bat");
                }
                else
                {
                    MessageBox.Show("Could not find redis-server_start.bat in \\AtlasTools\\RedisDatabase. Please make sure you have \"Atlas Full Server Controller.exe\" in your root Atlas Server directory (should contain the folders named, \"ShooterGame\", \"Atlas Tools\", and \"Engine\".", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// Writes new text file using the json name text box and port boxes information replacing lines as listed below for the "save" data export files included in SGE
        /// </summary>
        private void jsonEdit_Click(object sender, EventArgs e)
        {
            // Contains is tested, not EndsWith, so any name with ".json" anywhere passes; the file
            // itself is read through jsonfileName, which this box keeps in step.
            if (!jsonfilenameText.Text.Contains(".json"))
            {
                MessageBox.Show("Please make sure the file name you typed in the box ends with .json", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (!File.Exists(jsonfileName))
                {
                    MessageBox.Show("Please make sure you have placed the .json file in the same directory as this exe", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (port == "" || !port.All(Char.IsNumber) || gPort == "" || !gPort.All(Char.IsNumber) || sdPort == "" || !sdPort.All(Char.IsNumber))
                    {
                        MessageBox.Show("Please make sure your ports are filled in and only with numeric values.", "Incorrect Ports", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // The counters record how many lines of each kind were replaced; they feed
                        // the status line and the no-changes check.
                        int IPLine = 0, portLine = 0, gPortLine = 0, sPortLine = 0;
                        int playerPort = Convert.ToInt32(port);
                        int gPortWrite = Convert.ToInt32(gPort);
                        int sPortWrite = Convert.ToInt32(sdPort);
                        // Output goes to output.json in the working directory and replaces the
                        // save file only after the writer is closed.
                        using (StreamWriter writer = File.CreateText("output.json"))
                        {
                            foreach (string line in File.ReadLines(jsonfileName))
                            {
                                bool stop = false;
                                // Each line is tested against the keys in the order ip, port,
                                // gamePort, seamlessDataPort, and only the first match is
                                // rewritten; a key whose value is an empty string is copied
                                // unchanged. Rewritten lines get a fixed six-space indent and a
                                // trailing comma, whatever the original had.
                                if (line.Contains("\"ip\": ") && !line.Contains("\"ip\": \"\""))
                                {
                                    // The IP value is written in quotes, with ipAddress as typed.
                                    writer.WriteLine("      {0}\"{1}\",", "\"ip\": ", ipAddress);
                                    IPLine++;
                                    debugText.Text = "IP Line Number: " + IPLine + " Port Line Number: " + portLine + " gPort Line Number: " + gPortLine + " Seamless Port Number: " + sPortLine;
                                    stop = true;
                                }
                                else if (line.Contains("\"port\": ") && !line.Contains("\"port\": \"\""))
                                {
                                    // Each "port" line gets the next value in file order: with
                                    // 50002 and step 4, the first gets 50002, the second 50006,
                                    // and so on.
                                    writer.WriteLine("      {0}{1},", "\"port\": ", playerPort);
                                    playerPort = playerPort + sequenceportChange;
                                    portLine++;
                                    debugText.Text = "IP Line Number: " + IPLine + " Port Line Number: " + portLine + " gPort Line Number: " + gPortLine + " Seamless Port Number: " + sPortLine;
                                    stop = true;
                                }
                                else if (line.Contains("\"gamePort\": ") && !line.Contains("\"gamePort\": \"\""))
                                {
                                    writer.WriteLine("      {0}{1},", "\"gamePort\": ", gPortWrite);
                                    gPortWrite = gPortWrite + sequenceportChange;
                                    gPortLine++;
                                    debugText.Text = "IP Line Number: " + IPLine + " Port Line Number: " + portLine + " gPort Line Number: " + gPortLine + " Seamless Port Number: " + sPortLine;
                                    stop = true;
                                }
                                else if (line.Contains("\"seamlessDataPort\": ") && !line.Contains("\"seamlessDataPort\": \"\""))
                                {
                                    writer.WriteLine("      {0}{1},", "\"seamlessDataPort\": ", sPortWrite);
                                    sPortWrite = sPortWrite + sequenceportChange;
                                    sPortLine++;
                                    debugText.Text = "IP Line Number: " + IPLine + " Port Line Number: " + portLine + " gPort Line Number: " + gPortLine + " Seamless Port Number: " + sPortLine;
                                    stop = true;
                                }
                                // Lines that were not replaced are written back as they were.
                                if (!stop)
                                {
                                    writer.WriteLine(line);
                                }
                            }
                            // The file is still replaced below when nothing matched.
                            if (IPLine == 0 && gPortLine == 0 && portLine == 0 && sPortLine == 0)
                            {
                                MessageBox.Show("Well, something went wrong, no changes seemed to have been made, please check the file and try again.", "No changes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(".json file has been edited successfully! Please load it back into the islandeditor and \"export all\"", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        // File.Replace moves output.json over the save file and keeps the previous
                        // contents as the name plus ".bak".
                        File.Replace("output.json", jsonfileName, jsonfileName + ".bak");
                    }
                }
            }
        }
        /// <summary>
        /// Sets the seamless port information once the text functions have ran
        /// </summary>
        private void sdPortText_TextChanged(object sender, EventArgs e)
        {
            // The seamless port is kept as typed; the preview changes only while all three ports
            // are digits.
            sdPort = sdPortText.Text;
            ShowPortsToForward();
        }
        /// <summary>
        /// Renames text file that will be written once jsonEdit_click is ran
        /// </summary>
        private void jsonfilenameText_TextChanged(object sender, EventArgs e)
        {
            // The name is used as typed, for the existence check and for the file jsonEdit_Click
            // reads and replaces.
            jsonfileName = jsonfilenameText.Text;
        }
        /// <summary>
        /// Queries server and outputs players and coordinates, will perform auto changes if necessary
        /// </summary>
        private async void QueryServerAsync(IPEndPoint ep)
        {
            // playerFound stops the scan at the first cell where the name appears;
            // samelocationfound tells whether that cell was already the applied main cell.
            var playerFound = false;
            var samelocationfound = false;
            // A round runs only while group 1-5 is on and tracking is enabled; a call that fails
            // this check schedules no further round, which ends the chain.
            if (servers15onSwitch.Checked && cancheckServer)
            {
                // Cells are scanned main first, then left, top, bottom and right, using the last
                // applied main cell and the neighbours computed when it was applied.
                int[] middleblock = { currentmainX, currentmainY };
                int[] leftblock = { leftX, leftY };
                int[] topblock = { topX, topY };
                int[] bottomblock = { bottomX, bottomY };
                int[] rightblock = { rightX, rightY };
                int[][] blocks = { middleblock, leftblock, topblock, bottomblock, rightblock };
                // A port box that is empty or not a number, as while it is retyped, gives 0 here,
                // so this round misses every cell and the next round reads the box again.
                int.TryParse(port, out int PlayerPort);
                foreach (var s in blocks)
                {
                    // Same formula as the QueryPort the script generator writes: cell index X * 15
                    // + Y times the step, plus the Port base. Cell C4 at (2, 3) with step 4 and
                    // base 50002 gives 33 * 4 + 50002 = 50134.
                    int currentStatsPort = ((s[0] * 15 + s[1]) * sequenceportChange) + PlayerPort;
                    debugText.Text = "Debug: Checking location using port: " + currentStatsPort;
                    // The 2 s pause before each cell spaces out the queries, so a round with no
                    // match takes at least 10 s plus the query times.
                    await Task.Delay(2000);
                    try
                    {
                        // The IP box may have been changed since tracking started. An address that
                        // does not parse fails this cell like a query does.
                        IPEndPoint edp = new IPEndPoint(IPAddress.Parse(ipAddress), currentStatsPort);
                        // The any-address is not queried, and the cell is skipped.
                        if (edp.Address.ToString() != "0.0.0.0")
                        {
                            // Queries the cell with the QueryMaster library's Source engine
                            // protocol, then reads server info and the player list; an exception
                            // from any of these is caught below and the scan moves on to the next
                            // cell.
                            Server server = ServerQuery.GetServerInstance(EngineType.Source, edp, false, 3000, 3000, 3, false);
                            ServerInfo info = server.GetInfo(null);
                            var playerinfo = server.GetPlayers(null);
                            if (playerinfo.Count < 1)
                            {
                                debugText.Text = "Debug: No players found on server " + Number2String(s[0] + 1, true) + (s[1] + 1) + ".";
                                await Task.Delay(2000);
                            }
                            else
                            {
                                Console.WriteLine("{0}: {1} ({2})", info.Address, info.Name, playerinfo.Count);
                                
                                foreach (PlayerInfo p in playerinfo)
                                {
                                    Console.WriteLine("  {0}", p.Name);
                                    // Names are compared without regard to case through ToLower
                                    // and must match in full.
                                    if (p.Name.ToLower() == steamName.ToLower())
                                    {
                                        playerFound = true;
                                        // The player is on a cell other than the applied main
                                        // cell: the dropdowns are set to that cell, which updates
                                        // mainX, mainY and serverOne through their handlers, and
                                        // AutoChangeServer then applies it as the new group
                                        // centre.
                                        if (currentmainX != s[0] || currentmainY != s[1])
                                        {
                                            debugText.Text = "Debug: " + p.Name + " found on server " + Number2String(s[0] + 1, true) + (s[1] + 1) + ". Auto changing servers now";
                                            maindropdownX.SelectedIndex = s[0];
                                            maindropdownY.SelectedIndex = s[1];
                                            AutoChangeServer();
                                        }
                                        else
                                        {
                                            debugText.Text = "Debug: " + p.Name + " still on server " + Number2String(s[0] + 1, true) + (s[1] + 1) + ". Servers will remain the same";
                                            samelocationfound = true;
                                            await Task.Delay(3000);
                                        }
                                    }
                                    else
                                    {
                                        // Every other player on the cell overwrites the status
                                        // line, so the last message shown depends on the order of
                                        // the player list.
                                        debugText.Text = "Debug: Player found, doesn't match " + steamName;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        var color = Console.ForegroundColor;
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine("ERR: {0}\r\n\t{1}", e.Message, e.StackTrace);
                        Console.ForegroundColor = color;
                    }
                    // The break comes only after every player on the cell was checked.
                    if (playerFound)
                    {
                        break;
                    }
                }
                // All three outcomes wait 30 s and call the method again, differing only in the
                // status text. The call is not awaited, so the chain goes on through fresh calls,
                // each checking the switch and cancheckServer again.
                if (playerFound && !samelocationfound)
                {
                    debugText.Text = "Debug: " + steamName + " found. Switching servers and then searching for players again in 30 seconds";
                    await Task.Delay(30000);
                    QueryServerAsync(ep);
                }
                else if (playerFound & samelocationfound)
                {
                    debugText.Text = "Debug: " + steamName + " found on same server, searching for players again in 30 seconds";
                    await Task.Delay(30000);
                    QueryServerAsync(ep);
                }
                else
                {
                    debugText.Text = "Searching for players again in 30 seconds";
                    await Task.Delay(30000);
                    QueryServerAsync(ep);
                }
            }
        }
        /// <summary>
        /// Changes primary location then starts servers 1-5
        /// </summary>
        private void AutoChangeServer()
        {
            // Same steps as middleButton_Click without the 500 ms delays, so the kill and start
            // passes begin one right after the other.
            middleButton.Text = Number2String(mainX + 1, true) + (mainY + 1);
            middleButton.BackColor = Color.DarkGreen;
            currentmainX = mainX;
            currentmainY = mainY;
            ChangeLeft();
            ChangeRight();
            ChangeTop();
            ChangeBottom();
            KillProcessesAsync();
            StartServersAsync(1);
        }
        /// <summary>
        /// All variables will save to the SETTINGS section of this program
        /// </summary>
        private void AtlasServerController_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every field is written back to the settings so the constructor can restore it on the
            // next start.
            Atlas_Full_Server_Controller.Properties.Settings.Default.bottomX = bottomX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.bottomY = bottomY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.currentmainX = currentmainX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.currentmainY = currentmainY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.firstX = firstX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.firstY = firstY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.fourthX = fourthX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.fourthY = fourthY;
            // Empty port, IP and JSON name fields do not overwrite saved values; other fields are
            // saved as they are, including an empty password, for which the constructor uses the
            // default on load. Non-digit port text is saved too, and the constructor then ignores
            // it.
            if (gPort != null && gPort != "") { Atlas_Full_Server_Controller.Properties.Settings.Default.gPort = gPort; }
            if (ipAddress != null && ipAddress != "") { Atlas_Full_Server_Controller.Properties.Settings.Default.ipAddress = ipAddress; }
            if (jsonfileName != null && jsonfileName != "") { Atlas_Full_Server_Controller.Properties.Settings.Default.jsonfileName = jsonfileName; }
            Atlas_Full_Server_Controller.Properties.Settings.Default.leftX = leftX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.leftY = leftY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.mainX = mainX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.mainY = mainY;
            if (port != null && port != "") { Atlas_Full_Server_Controller.Properties.Settings.Default.port = port; }
            Atlas_Full_Server_Controller.Properties.Settings.Default.rconPort = rconPort;
            Atlas_Full_Server_Controller.Properties.Settings.Default.rightX = rightX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.rightY = rightY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.sbottomX = sbottomX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.sbottomY = sbottomY;
            if (sdPort != null && sdPort != "") { Atlas_Full_Server_Controller.Properties.Settings.Default.sdPort = sdPort; }
            Atlas_Full_Server_Controller.Properties.Settings.Default.secondX = secondX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.secondY = secondY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.sequenceportChange = sequenceportChange;
            Atlas_Full_Server_Controller.Properties.Settings.Default.serveradminPassword = serveradminPassword;
            Atlas_Full_Server_Controller.Properties.Settings.Default.serverEight = serverEight;
            Atlas_Full_Server_Controller.Properties.Settings.Default.serverFive = serverFive;
            Atlas_Full_Server_Controller.Properties.Settings.Default.serverFour = serverFour;
            Atlas_Full_Server_Controller.Properties.Settings.Default.serverNine = serverNine;
            Atlas_Full_Server_Controller.Properties.Settings.Default.serverOne = serverOne;
            Atlas_Full_Server_Controller.Properties.Settings.Default.serverSeven = serverSeven;
            Atlas_Full_Server_Controller.Properties.Settings.Default.serverSix = serverSix;
            Atlas_Full_Server_Controller.Properties.Settings.Default.serverThree = serverThree;
            Atlas_Full_Server_Controller.Properties.Settings.Default.serverTwo = serverTwo;
            Atlas_Full_Server_Controller.Properties.Settings.Default.sfirstX = sfirstX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.sfirstY = sfirstY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.sfourthX = sfourthX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.sfourthY = sfourthY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.sleftX = sleftX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.sleftY = sleftY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.smainX = smainX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.smainY = smainY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.srightX = srightX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.srightY = srightY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.ssecondX = ssecondX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.ssecondY = ssecondY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.steamName = steamName;
            Atlas_Full_Server_Controller.Properties.Settings.Default.sthirdX = sthirdX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.sthirdY = sthirdY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.stopX = stopX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.stopY = stopY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.thirdX = thirdX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.thirdY = thirdY;
            Atlas_Full_Server_Controller.Properties.Settings.Default.topX = topX;
            Atlas_Full_Server_Controller.Properties.Settings.Default.topY = topY;
            // Save writes the values out; Environment.Exit then ends the whole process with code
            // 1, so pending delays, tracking rounds and start passes stop with it.
            Atlas_Full_Server_Controller.Properties.Settings.Default.Save();
            Environment.Exit(1);
        }
        /// <summary>
        /// Starts/Stops tracking of the player across servers 1-5
        /// </summary>
        private async void TrackingOnOff_CheckedChanged(object sender, EventArgs e)
        {
            // Tracking needs a Steam name other than the default, group 1-5 to have been applied
            // (middle button dark green) and a real IP address, not a host name. Each failed check
            // unticks the box again.
            if (TrackingOnOff.Checked == true)
            {
                if (steamName == "SteamName")
                {
                    MessageBox.Show("You need to enter your Steam display name in order to be tracked.", "Steam name required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TrackingOnOff.Checked = false;
                }
                else
                {
                    if (!servers15onSwitch.Checked || middleButton.BackColor != Color.DarkGreen)
                    {
                        MessageBox.Show("Servers 1-5 must be turned on first with the switch below them, and please give them 30ish seconds to start up before turning this on.", "Servers must be on", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        TrackingOnOff.Checked = false;
                    }
                    else
                    {
                        if (ipAddress == "0.0.0.0" || !IPAddress.TryParse(ipAddress, out IPAddress address))
                        {
                            MessageBox.Show("Please make sure the IP address entered above is correct. Be sure to also make sure all port information is also correct.", "IP Required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            TrackingOnOff.Checked = false;
                        }
                        else
                        {
                            // cancheckServer is set before the 30 s wait, so unticking during the
                            // wait makes the first round return without querying.
                            cancheckServer = true;
                            // This endpoint is only passed from round to round; each query builds
                            // its own endpoint from the current IP text and the cell's port.
                            IPEndPoint ep = new IPEndPoint(address, 50022);
                            TrackingOnOff.Text = "Tracking ON";
                            TrackingOnOff.ForeColor = Color.GhostWhite;
                            debugText.Text = "Debug: Will start tracking " + steamName + " in 30 seconds. Updates on their location will be in this line.";
                            // The first round starts 30 s after switching on.
                            await Task.Delay(30000);
                            QueryServerAsync(ep);
                        }
                    }
                }
            }
            else
            {
                // Clearing the flag ends the chain at its next round; a round already running
                // finishes its scan first.
                cancheckServer = false;
                TrackingOnOff.Text = "Not Tracking";
                TrackingOnOff.ForeColor = Color.DarkRed;
            }
        }
        /// <summary>
        /// Sets the portSequenceChange to various values (Default 4)
        /// </summary>
        private void portSequenceDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entry index 0 to 3 maps to a step of 4, 3, 2 or 1; the constructor uses the reverse
            // mapping when restoring a saved step.
            switch (portSequenceDropDown.SelectedIndex)
            {
                case 0:
                    sequenceportChange = 4;
                    break;
                case 1:
                    sequenceportChange = 3;
                    break;
                case 2:
                    sequenceportChange = 2;
                    break;
                case 3:
                    sequenceportChange = 1;
                    // The warning box appears each time this entry becomes selected, including
                    // when the constructor restores a saved step of 1.
                    MessageBox.Show("Using consecutive ports means less ports open, but many issues have been linked to using this setting.", "Ports Issue", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                default:
                    sequenceportChange = 4;
                    break;
            }
            // The step changes every forwarding range, so the preview is refreshed.
            ShowPortsToForward();
        }
        /// <summary>
        /// Renames steamName variable
        /// </summary>
        private void steamnameText_TextChanged(object sender, EventArgs e)
        {
            // The Steam name is kept as typed; tracking refuses the default "SteamName" and
            // compares this value with player names without regard to case.
            steamName = steamnameText.Text;
        }
        /// <summary>
        /// Website to donate to the developer
        /// </summary>
        private void buyMeACoffeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes a web address to Process.Start.
            Process.Start("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID&source=url");
        }
        private void textInstructionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the instructions file only when it exists relative to the working directory;
            // otherwise a message names the file.
            if (File.Exists("INSTRUCTIONS READ FIRST!.txt"))
            {
                Process.Start("INSTRUCTIONS READ FIRST!.txt");
            }
            else
            {
                MessageBox.Show("Cannot find file \"INSTRUCTIONS READ FIRST!.txt\" You can find this file in the original .zip download.", "Missing File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Twitter luls
        /// </summary>
        private void twitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes a web address to Process.Start.
            Process.Start("https://www.twitter.com/fenlefen");
        }
        /// <summary>
        /// Tutorial links for usage
        /// </summary>
        private void youTubeTutorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes a web address to Process.Start.
            Process.Start("https://youtu.be/VIDEO_ID");
        }

        private void updateServerButton_Click(object sender, EventArgs e)
        {
            // Updating needs steamcmd under the working directory and no redis-server running.
            if (!File.Exists("steamcmd\\steamcmd.exe"))
            {
                MessageBox.Show("Cannot find steamcmd. You can find the folder in the original .zip download. Please keep it in the folder and place the steamcmd Folder in the same directory as this program.", "Missing File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                Process[] pname = Process.GetProcessesByName("redis-server");
                if (pname.Length != 0)
                {
                    MessageBox.Show("Please shutdown all servers as well as the redis server before updating.", "Running Servers", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else 
                {
                    DialogResult update = MessageBox.Show("Are you sure you want to update/install the Atlas Server files? If this is your first time running, the server files will be installed in the exact location of this file. If you are updating, please ensure this app is located in the root directory of your server. You may also have to run this twice, for steamcmd sometimes does not update/install properly on first run.", "Confirm Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Anything but No carries on.
                    if (!update.Equals(DialogResult.No))
                    {
                        // The update script is written only when missing; an existing one is run
                        // as it is, with the install folder it was written with.
                        if (!File.Exists("UpdateAtlasServer.bat"))
                        {
                            String path = Application.StartupPath + "\\UpdateAtlasServer.bat";

                            try
                            {
                                if (File.Exists(path))
                                {
                                    File.Delete(path);
                                }

                                using (FileStream fs = File.Create(path))
                                {
                                    // The script logs steamcmd in anonymously, installs or updates
                                    // the app into the program's folder, quoted so spaces in the
                                    // path survive, validates the files and quits; exit then
                                    // closes the console.
                                    Byte[] command = new UTF8Encoding(true).GetBytes("steamcmd\\steamcmd +login anonymous +force_install_dir \"" + Application.StartupPath + "\" +app_update 1006030 validate +quit");
                                    fs.Write(command, 0, command.Length);
                                    byte[] newline = new UTF8Encoding(true).GetBytes(Environment.NewLine);
                                    fs.Write(newline, 0, newline.Length);
                                    byte[] cmdclose = new UTF8Encoding(true).GetBytes("exit");
                                    fs.Write(cmdclose, 0, cmdclose.Length);
                                }
                            }
                            catch (Exception Ex)
                            {
                                Console.WriteLine(Ex.ToString());
                            }

                            // The script is started only if it now exists, so a failed write ends
                            // here with nothing run; the exception was only written to the
                            // console.
                            if (File.Exists("UpdateAtlasServer.bat"))
                            {
                                Process.Start("UpdateAtlasServer.bat");
                            }
                        }
                        else
                        {
                            Process.Start("UpdateAtlasServer.bat");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(); the base class then
            // disposes the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AtlasServerController));
            this.topButton = new System.Windows.Forms.Button();
            this.middleButton = new System.Windows.Forms.Button();
            this.bottomButton = new System.Windows.Forms.Button();
            this.rightButton = new System.Windows.Forms.Button();
            this.leftButton = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.maindropdownY = new System.Windows.Forms.ComboBox();
            this.firstdropdownY = new System.Windows.Forms.ComboBox();
            this.firstdropdownX = new System.Windows.Forms.ComboBox();
            this.seconddropdownY = new System.Windows.Forms.ComboBox();
            this.seconddropdownX = new System.Windows.Forms.ComboBox();
            this.secondButton = new System.Windows.Forms.Button();
            this.thirddropdownY = new System.Windows.Forms.ComboBox();
            this.thirddropdownX = new System.Windows.Forms.ComboBox();
            this.thirdButton = new System.Windows.Forms.Button();
            this.fourthdropdownY = new System.Windows.Forms.ComboBox();
            this.fourthdropdownX = new System.Windows.Forms.ComboBox();
            this.fourthButton = new System.Windows.Forms.Button();
            this.maindropdownX = new System.Windows.Forms.ComboBox();
            this.firstButton = new System.Windows.Forms.Button();
            this.debugText = new System.Windows.Forms.Label();
            this.createBat = new System.Windows.Forms.Button();
            this.ipText = new System.Windows.Forms.TextBox();
            this.portText = new System.Windows.Forms.TextBox();
            this.gameportText = new System.Windows.Forms.TextBox();
            this.adminpasswordText = new System.Windows.Forms.TextBox();
            this.ipLabel = new System.Windows.Forms.Label();
            this.portLabel = new System.Windows.Forms.Label();
            this.gameportLabel = new System.Windows.Forms.Label();
            this.adminpasswordLabel = new System.Windows.Forms.Label();
            this.server6onSwitch = new System.Windows.Forms.CheckBox();
            this.server7onSwitch = new System.Windows.Forms.CheckBox();
            this.server9onSwitch = new System.Windows.Forms.CheckBox();
            this.server8onSwitch = new System.Windows.Forms.CheckBox();
            this.servers15onSwitch = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textInstructionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.youTubeTutorialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyMeACoffeeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startRedis = new System.Windows.Forms.Button();
            this.jsonEdit = new System.Windows.Forms.Button();
            this.sdportLabel = new System.Windows.Forms.Label();
            this.sdPortText = new System.Windows.Forms.TextBox();
            this.jsonnameLabel = new System.Windows.Forms.Label();
            this.jsonfilenameText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.portSequenceDropDown = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.steamnameText = new System.Windows.Forms.TextBox();
            this.TrackingOnOff = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.portToForward = new System.Windows.Forms.Label();
            this.gPortToForward = new System.Windows.Forms.Label();
            this.seamlessPortToForward = new System.Windows.Forms.Label();
            this.updateServerButton = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // topButton
            // 
            this.topButton.BackColor = System.Drawing.Color.DarkRed;
            this.topButton.Enabled = false;
            this.topButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.topButton.Location = new System.Drawing.Point(329, 172);
            this.topButton.Name = "topButton";
            this.topButton.Size = new System.Drawing.Size(142, 134);
            this.topButton.TabIndex = 3;
            this.topButton.Text = "B1";
            this.topButton.UseVisualStyleBackColor = false;
            this.topButton.Click += new System.EventHandler(this.topButton_Click);
            // 
            // middleButton
            // 
            this.middleButton.BackColor = System.Drawing.Color.DarkRed;
            this.middleButton.Enabled = false;
            this.middleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.middleButton.Location = new System.Drawing.Point(329, 329);
            this.middleButton.Name = "middleButton";
            this.middleButton.Size = new System.Drawing.Size(142, 134);
            this.middleButton.TabIndex = 4;
            this.middleButton.Text = "B2";
            this.middleButton.UseVisualStyleBackColor = false;
            this.middleButton.Click += new System.EventHandler(this.middleButton_Click);
            // 
            // bottomButton
            // 
            this.bottomButton.BackColor = System.Drawing.Color.DarkRed;
            this.bottomButton.Enabled = false;
            this.bottomButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bottomButton.Location = new System.Drawing.Point(329, 485);
            this.bottomButton.Name = "bottomButton";
            this.bottomButton.Size = new System.Drawing.Size(142, 134);
            this.bottomButton.TabIndex = 5;
            this.bottomButton.Text = "B3";
            this.bottomButton.UseVisualStyleBackColor = false;
            this.bottomButton.Click += new System.EventHandler(this.bottomButton_Click);
            // 
            // rightButton
            // 
            this.rightButton.BackColor = System.Drawing.Color.DarkRed;
            this.rightButton.Enabled = false;
            this.rightButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightButton.Location = new System.Drawing.Point(487, 329);
            this.rightButton.Name = "rightButton";
            this.rightButton.Size = new System.Drawing.Size(142, 134);
            this.rightButton.TabIndex = 6;
            this.rightButton.Text = "C2";
            this.rightButton.UseVisualStyleBackColor = false;
            this.rightButton.Click += new System.EventHandler(this.rightButton_Click);
            // 
            // leftButton
            // 
            this.leftButton.BackColor = System.Drawing.Color.DarkRed;
            this.leftButton.Enabled = false;
            this.leftButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftButton.Location = new System.Drawing.Point(171, 329);
            this.leftButton.Name = "leftButton";
            this.leftButton.Size = new System.Drawing.Size(142, 134);
            this.leftButton.TabIndex = 7;
            this.leftButton.Text = "A2";
            this.leftButton.UseVisualStyleBackColor = false;
            this.leftButton.Click += new System.EventHandler(this.leftButton_Click);
            // 
            // maindropdownY
            // 
            this.maindropdownY.BackColor = System.Drawing.Color.DarkRed;
            this.maindropdownY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.maindropdownY.Enabled = false;
            this.maindropdownY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maindropdownY.FormattingEnabled = true;
            this.maindropdownY.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.maindropdownY.Location = new System.Drawing.Point(419, 639);
            this.maindropdownY.MaxDropDownItems = 15;
            this.maindropdownY.Name = "maindropdownY";
            this.maindropdownY.Size = new System.Drawing.Size(52, 33);
            this.maindropdownY.TabIndex = 10;
            this.maindropdownY.SelectedIndexChanged += new System.EventHandler(this.maindropdownY_SelectedIndexChanged);
            // 
            // firstdropdownY
            // 
            this.firstdropdownY.BackColor = System.Drawing.Color.DimGray;
            this.firstdropdownY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.firstdropdownY.Enabled = false;
            this.firstdropdownY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstdropdownY.FormattingEnabled = true;
            this.firstdropdownY.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.firstdropdownY.Location = new System.Drawing.Point(940, 403);
            this.firstdropdownY.MaxDropDownItems = 15;
            this.firstdropdownY.Name = "firstdropdownY";
            this.firstdropdownY.Size = new System.Drawing.Size(52, 33);
            this.firstdropdownY.TabIndex = 12;
            this.firstdropdownY.SelectedIndexChanged += new System.EventHandler(this.firstdropdownY_SelectedIndexChanged);
            // 
            // firstdropdownX
            // 
            this.firstdropdownX.BackColor = System.Drawing.Color.DimGray;
            this.firstdropdownX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.firstdropdownX.Enabled = false;
            this.firstdropdownX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstdropdownX.FormattingEnabled = true;
            this.firstdropdownX.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O"});
            this.firstdropdownX.Location = new System.Drawing.Point(850, 403);
            this.firstdropdownX.MaxDropDownItems = 15;
            this.firstdropdownX.Name = "firstdropdownX";
            this.firstdropdownX.Size = new System.Drawing.Size(52, 33);
            this.firstdropdownX.TabIndex = 11;
            this.firstdropdownX.SelectedIndexChanged += new System.EventHandler(this.firstdropdownX_SelectedIndexChanged);
            // 
            // seconddropdownY
            // 
            this.seconddropdownY.BackColor = System.Drawing.Color.DimGray;
            this.seconddropdownY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seconddropdownY.Enabled = false;
            this.seconddropdownY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seconddropdownY.FormattingEnabled = true;
            this.seconddropdownY.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.seconddropdownY.Location = new System.Drawing.Point(1114, 403);
            this.seconddropdownY.MaxDropDownItems = 15;
            this.seconddropdownY.Name = "seconddropdownY";
            this.seconddropdownY.Size = new System.Drawing.Size(52, 33);
            this.seconddropdownY.TabIndex = 15;
            this.seconddropdownY.SelectedIndexChanged += new System.EventHandler(this.seconddropdownY_SelectedIndexChanged);
            // 
            // seconddropdownX
            // 
            this.seconddropdownX.BackColor = System.Drawing.Color.DimGray;
            this.seconddropdownX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seconddropdownX.Enabled = false;
            this.seconddropdownX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seconddropdownX.FormattingEnabled = true;
            this.seconddropdownX.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O"});
            this.seconddropdownX.Location = new System.Drawing.Point(1024, 403);
            this.seconddropdownX.MaxDropDownItems = 15;
            this.seconddropdownX.Name = "seconddropdownX";
            this.seconddropdownX.Size = new System.Drawing.Size(52, 33);
            this.seconddropdownX.TabIndex = 14;
            this.seconddropdownX.SelectedIndexChanged += new System.EventHandler(this.seconddropdownX_SelectedIndexChanged);
            // 
            // secondButton
            // 
            this.secondButton.BackColor = System.Drawing.Color.DarkRed;
            this.secondButton.Enabled = false;
            this.secondButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.secondButton.Location = new System.Drawing.Point(1024, 247);
            this.secondButton.Name = "secondButton";
            this.secondButton.Size = new System.Drawing.Size(142, 134);
            this.secondButton.TabIndex = 13;
            this.secondButton.Text = "C1";
            this.secondButton.UseVisualStyleBackColor = false;
            this.secondButton.Click += new System.EventHandler(this.secondButton_Click);
            // 
            // thirddropdownY
            // 
            this.thirddropdownY.BackColor = System.Drawing.Color.DimGray;
            this.thirddropdownY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.thirddropdownY.Enabled = false;
            this.thirddropdownY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thirddropdownY.FormattingEnabled = true;
            this.thirddropdownY.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.thirddropdownY.Location = new System.Drawing.Point(940, 620);
            this.thirddropdownY.MaxDropDownItems = 15;
            this.thirddropdownY.Name = "thirddropdownY";
            this.thirddropdownY.Size = new System.Drawing.Size(52, 33);
            this.thirddropdownY.TabIndex = 18;
            this.thirddropdownY.SelectedIndexChanged += new System.EventHandler(this.thirddropdownY_SelectedIndexChanged);
            // 
            // thirddropdownX
            // 
            this.thirddropdownX.BackColor = System.Drawing.Color.DimGray;
            this.thirddropdownX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.thirddropdownX.Enabled = false;
            this.thirddropdownX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thirddropdownX.FormattingEnabled = true;
            this.thirddropdownX.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O"});
            this.thirddropdownX.Location = new System.Drawing.Point(850, 620);
            this.thirddropdownX.MaxDropDownItems = 15;
            this.thirddropdownX.Name = "thirddropdownX";
            this.thirddropdownX.Size = new System.Drawing.Size(52, 33);
            this.thirddropdownX.TabIndex = 17;
            this.thirddropdownX.SelectedIndexChanged += new System.EventHandler(this.thirddropdownX_SelectedIndexChanged);
            // 
            // thirdButton
            // 
            this.thirdButton.BackColor = System.Drawing.Color.DarkRed;
            this.thirdButton.Enabled = false;
            this.thirdButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thirdButton.Location = new System.Drawing.Point(850, 464);
            this.thirdButton.Name = "thirdButton";
            this.thirdButton.Size = new System.Drawing.Size(142, 134);
            this.thirdButton.TabIndex = 16;
            this.thirdButton.Text = "A3";
            this.thirdButton.UseVisualStyleBackColor = false;
            this.thirdButton.Click += new System.EventHandler(this.thirdButton_Click);
            // 
            // fourthdropdownY
            // 
            this.fourthdropdownY.BackColor = System.Drawing.Color.DimGray;
            this.fourthdropdownY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fourthdropdownY.Enabled = false;
            this.fourthdropdownY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fourthdropdownY.FormattingEnabled = true;
            this.fourthdropdownY.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.fourthdropdownY.Location = new System.Drawing.Point(1114, 620);
            this.fourthdropdownY.MaxDropDownItems = 15;
            this.fourthdropdownY.Name = "fourthdropdownY";
            this.fourthdropdownY.Size = new System.Drawing.Size(52, 33);
            this.fourthdropdownY.TabIndex = 21;
            this.fourthdropdownY.SelectedIndexChanged += new System.EventHandler(this.fourthdropdownY_SelectedIndexChanged);
            // 
            // fourthdropdownX
            // 
            this.fourthdropdownX.BackColor = System.Drawing.Color.DimGray;
            this.fourthdropdownX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fourthdropdownX.Enabled = false;
            this.fourthdropdownX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fourthdropdownX.FormattingEnabled = true;
            this.fourthdropdownX.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O"});
            this.fourthdropdownX.Location = new System.Drawing.Point(1024, 620);
            this.fourthdropdownX.MaxDropDownItems = 15;
            this.fourthdropdownX.Name = "fourthdropdownX";
            this.fourthdropdownX.Size = new System.Drawing.Size(52, 33);
            this.fourthdropdownX.TabIndex = 20;
            this.fourthdropdownX.SelectedIndexChanged += new System.EventHandler(this.fourthdropdownX_SelectedIndexChanged);
            // 
            // fourthButton
            // 
            this.fourthButton.BackColor = System.Drawing.Color.DarkRed;
            this.fourthButton.Enabled = false;
            this.fourthButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fourthButton.Location = new System.Drawing.Point(1024, 464);
            this.fourthButton.Name = "fourthButton";
            this.fourthButton.Size = new System.Drawing.Size(142, 134);
            this.fourthButton.TabIndex = 19;
            this.fourthButton.Text = "C3";
            this.fourthButton.UseVisualStyleBackColor = false;
            this.fourthButton.Click += new System.EventHandler(this.fourthButton_Click);
            // 
            // maindropdownX
            // 
            this.maindropdownX.BackColor = System.Drawing.Color.DarkRed;
            this.maindropdownX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.maindropdownX.Enabled = false;
            this.maindropdownX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maindropdownX.FormattingEnabled = true;
            this.maindropdownX.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O"});
            this.maindropdownX.Location = new System.Drawing.Point(329, 639);
            this.maindropdownX.MaxDropDownItems = 15;
            this.maindropdownX.Name = "maindropdownX";
            this.maindropdownX.Size = new System.Drawing.Size(52, 33);
            this.maindropdownX.TabIndex = 22;
            this.maindropdownX.SelectedIndexChanged += new System.EventHandler(this.maindropdownX_SelectedIndexChanged);
            // 
            // firstButton
            // 
            this.firstButton.BackColor = System.Drawing.Color.DarkRed;
            this.firstButton.Enabled = false;
            this.firstButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstButton.Location = new System.Drawing.Point(850, 247);
            this.firstButton.Name = "firstButton";
            this.firstButton.Size = new System.Drawing.Size(142, 134);
            this.firstButton.TabIndex = 23;
            this.firstButton.Text = "A1";
            this.firstButton.UseVisualStyleBackColor = false;
            this.firstButton.Click += new System.EventHandler(this.firstButton_Click);
            // 
            // debugText
            // 
            this.debugText.Location = new System.Drawing.Point(39, 766);
            this.debugText.Name = "debugText";
            this.debugText.Size = new System.Drawing.Size(1319, 23);
            this.debugText.TabIndex = 24;
            this.debugText.Text = "Debug: ";
            this.debugText.Click += new System.EventHandler(this.debugText_Click);
            // 
            // createBat
            // 
            this.createBat.Location = new System.Drawing.Point(803, 139);
            this.createBat.Name = "createBat";
            this.createBat.Size = new System.Drawing.Size(116, 29);
            this.createBat.TabIndex = 25;
            this.createBat.Text = "Create Bat Files";
            this.createBat.UseVisualStyleBackColor = true;
            this.createBat.Click += new System.EventHandler(this.createBat_ClickAsync);
            // 
            // ipText
            // 
            this.ipText.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.8F);
            this.ipText.Location = new System.Drawing.Point(685, 52);
            this.ipText.Name = "ipText";
            this.ipText.Size = new System.Drawing.Size(100, 20);
            this.ipText.TabIndex = 26;
            this.ipText.Text = "0.0.0.0";
            this.ipText.TextChanged += new System.EventHandler(this.ipText_TextChanged);
            // 
            // portText
            // 
            this.portText.Location = new System.Drawing.Point(685, 80);
            this.portText.Name = "portText";
            this.portText.Size = new System.Drawing.Size(100, 22);
            this.portText.TabIndex = 27;
            this.portText.Text = "50002";
            this.portText.TextChanged += new System.EventHandler(this.portText_TextChanged);
            // 
            // gameportText
            // 
            this.gameportText.Location = new System.Drawing.Point(685, 108);
            this.gameportText.Name = "gameportText";
            this.gameportText.Size = new System.Drawing.Size(100, 22);
            this.gameportText.TabIndex = 28;
            this.gameportText.Text = "5002";
            this.gameportText.TextChanged += new System.EventHandler(this.gameportText_TextChanged);
            // 
            // adminpasswordText
            // 
            this.adminpasswordText.Location = new System.Drawing.Point(685, 191);
            this.adminpasswordText.Name = "adminpasswordText";
            this.adminpasswordText.Size = new System.Drawing.Size(100, 22);
            this.adminpasswordText.TabIndex = 29;
            this.adminpasswordText.Text = "password";
            this.adminpasswordText.TextChanged += new System.EventHandler(this.adminpasswordText_TextChanged);
            // 
            // ipLabel
            // 
            this.ipLabel.AutoSize = true;
            this.ipLabel.BackColor = System.Drawing.Color.Transparent;
            this.ipLabel.Location = new System.Drawing.Point(546, 55);
            this.ipLabel.Name = "ipLabel";
            this.ipLabel.Size = new System.Drawing.Size(114, 17);
            this.ipLabel.TabIndex = 30;
            this.ipLabel.Text = "Enter IP Address";
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.BackColor = System.Drawing.Color.Transparent;
            this.portLabel.Location = new System.Drawing.Point(546, 85);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(34, 17);
            this.portLabel.TabIndex = 31;
            this.portLabel.Text = "Port";
            // 
            // gameportLabel
            // 
            this.gameportLabel.AutoSize = true;
            this.gameportLabel.BackColor = System.Drawing.Color.Transparent;
            this.gameportLabel.Location = new System.Drawing.Point(546, 113);
            this.gameportLabel.Name = "gameportLabel";
            this.gameportLabel.Size = new System.Drawing.Size(76, 17);
            this.gameportLabel.TabIndex = 32;
            this.gameportLabel.Text = "Game Port";
            // 
            // adminpasswordLabel
            // 
            this.adminpasswordLabel.AutoSize = true;
            this.adminpasswordLabel.BackColor = System.Drawing.Color.Transparent;
            this.adminpasswordLabel.Location = new System.Drawing.Point(546, 196);
            this.adminpasswordLabel.Name = "adminpasswordLabel";
            this.adminpasswordLabel.Size = new System.Drawing.Size(112, 17);
            this.adminpasswordLabel.TabIndex = 33;
            this.adminpasswordLabel.Text = "Admin Password";
            // 
            // server6onSwitch
            // 
            this.server6onSwitch.BackColor = System.Drawing.Color.Transparent;
            this.server6onSwitch.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.server6onSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.server6onSwitch.ForeColor = System.Drawing.Color.DarkRed;
            this.server6onSwitch.Location = new System.Drawing.Point(766, 304);
            this.server6onSwitch.Name = "server6onSwitch";
            this.server6onSwitch.Size = new System.Drawing.Size(78, 28);
            this.server6onSwitch.TabIndex = 34;
            this.server6onSwitch.Text = "OFF";
            this.server6onSwitch.UseVisualStyleBackColor = false;
            this.server6onSwitch.CheckedChanged += new System.EventHandler(this.server6onSwitch_CheckedChanged);
            // 
            // server7onSwitch
            // 
            this.server7onSwitch.BackColor = System.Drawing.Color.Transparent;
            this.server7onSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.server7onSwitch.ForeColor = System.Drawing.Color.DarkRed;
            this.server7onSwitch.Location = new System.Drawing.Point(1172, 304);
            this.server7onSwitch.Name = "server7onSwitch";
            this.server7onSwitch.Size = new System.Drawing.Size(84, 28);
            this.server7onSwitch.TabIndex = 35;
            this.server7onSwitch.Text = "OFF";
            this.server7onSwitch.UseVisualStyleBackColor = false;
            this.server7onSwitch.CheckedChanged += new System.EventHandler(this.server7onSwitch_CheckedChanged);
            // 
            // server9onSwitch
            // 
            this.server9onSwitch.BackColor = System.Drawing.Color.Transparent;
            this.server9onSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.server9onSwitch.ForeColor = System.Drawing.Color.DarkRed;
            this.server9onSwitch.Location = new System.Drawing.Point(1172, 520);
            this.server9onSwitch.Name = "server9onSwitch";
            this.server9onSwitch.Size = new System.Drawing.Size(78, 25);
            this.server9onSwitch.TabIndex = 37;
            this.server9onSwitch.Text = "OFF";
            this.server9onSwitch.UseVisualStyleBackColor = false;
            this.server9onSwitch.CheckedChanged += new System.EventHandler(this.server9onSwitch_CheckedChanged);
            // 
            // server8onSwitch
            // 
            this.server8onSwitch.BackColor = System.Drawing.Color.Transparent;
            this.server8onSwitch.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.server8onSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.server8onSwitch.ForeColor = System.Drawing.Color.DarkRed;
            this.server8onSwitch.Location = new System.Drawing.Point(766, 520);
            this.server8onSwitch.Name = "server8onSwitch";
            this.server8onSwitch.Size = new System.Drawing.Size(78, 25);
            this.server8onSwitch.TabIndex = 36;
            this.server8onSwitch.Text = "OFF";
            this.server8onSwitch.UseVisualStyleBackColor = false;
            this.server8onSwitch.CheckedChanged += new System.EventHandler(this.server8onSwitch_CheckedChanged);
            // 
            // servers15onSwitch
            // 
            this.servers15onSwitch.BackColor = System.Drawing.Color.Transparent;
            this.servers15onSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.servers15onSwitch.ForeColor = System.Drawing.Color.DarkRed;
            this.servers15onSwitch.Location = new System.Drawing.Point(361, 691);
            this.servers15onSwitch.Name = "servers15onSwitch";
            this.servers15onSwitch.Size = new System.Drawing.Size(84, 28);
            this.servers15onSwitch.TabIndex = 38;
            this.servers15onSwitch.Text = "OFF";
            this.servers15onSwitch.UseVisualStyleBackColor = false;
            this.servers15onSwitch.CheckedChanged += new System.EventHandler(this.servers15onSwitch_CheckedChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.contactToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1400, 28);
            this.menuStrip1.TabIndex = 39;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textInstructionsToolStripMenuItem,
            this.youTubeTutorialToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(53, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // textInstructionsToolStripMenuItem
            // 
            this.textInstructionsToolStripMenuItem.Name = "textInstructionsToolStripMenuItem";
            this.textInstructionsToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.textInstructionsToolStripMenuItem.Text = "Text Instructions";
            this.textInstructionsToolStripMenuItem.Click += new System.EventHandler(this.textInstructionsToolStripMenuItem_Click);
            // 
            // youTubeTutorialToolStripMenuItem
            // 
            this.youTubeTutorialToolStripMenuItem.Name = "youTubeTutorialToolStripMenuItem";
            this.youTubeTutorialToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.youTubeTutorialToolStripMenuItem.Text = "YouTube Tutorial (outdated)";
            this.youTubeTutorialToolStripMenuItem.Click += new System.EventHandler(this.youTubeTutorialToolStripMenuItem_Click);
            // 
            // contactToolStripMenuItem
            // 
            this.contactToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.twitterToolStripMenuItem,
            this.buyMeACoffeeToolStripMenuItem});
            this.contactToolStripMenuItem.Name = "contactToolStripMenuItem";
            this.contactToolStripMenuItem.Size = new System.Drawing.Size(72, 24);
            this.contactToolStripMenuItem.Text = "Contact";
            // 
            // twitterToolStripMenuItem
            // 
            this.twitterToolStripMenuItem.Name = "twitterToolStripMenuItem";
            this.twitterToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.twitterToolStripMenuItem.Text = "Twitter";
            this.twitterToolStripMenuItem.Click += new System.EventHandler(this.twitterToolStripMenuItem_Click);
            // 
            // buyMeACoffeeToolStripMenuItem
            // 
            this.buyMeACoffeeToolStripMenuItem.Name = "buyMeACoffeeToolStripMenuItem";
            this.buyMeACoffeeToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.buyMeACoffeeToolStripMenuItem.Text = "Buy Me a Coffee";
            this.buyMeACoffeeToolStripMenuItem.Click += new System.EventHandler(this.buyMeACoffeeToolStripMenuItem_Click);
            // 
            // startRedis
            // 
            this.startRedis.Location = new System.Drawing.Point(628, 697);
            this.startRedis.Name = "startRedis";
            this.startRedis.Size = new System.Drawing.Size(171, 29);
            this.startRedis.TabIndex = 40;
            this.startRedis.Text = "Start/Stop Redis Server";
            this.startRedis.UseVisualStyleBackColor = true;
            this.startRedis.Click += new System.EventHandler(this.startRedis_Click);
            // 
            // jsonEdit
            // 
            this.jsonEdit.Location = new System.Drawing.Point(803, 104);
            this.jsonEdit.Name = "jsonEdit";
            this.jsonEdit.Size = new System.Drawing.Size(116, 29);
            this.jsonEdit.TabIndex = 41;
            this.jsonEdit.Text = "Edit SGE Save";
            this.jsonEdit.UseVisualStyleBackColor = true;
            this.jsonEdit.Click += new System.EventHandler(this.jsonEdit_Click);
            // 
            // sdportLabel
            // 
            this.sdportLabel.AutoSize = true;
            this.sdportLabel.BackColor = System.Drawing.Color.Transparent;
            this.sdportLabel.Location = new System.Drawing.Point(546, 139);
            this.sdportLabel.Name = "sdportLabel";
            this.sdportLabel.Size = new System.Drawing.Size(99, 17);
            this.sdportLabel.TabIndex = 43;
            this.sdportLabel.Text = "Seamless Port";
            // 
            // sdPortText
            // 
            this.sdPortText.Location = new System.Drawing.Point(685, 134);
            this.sdPortText.Name = "sdPortText";
            this.sdPortText.Size = new System.Drawing.Size(100, 22);
            this.sdPortText.TabIndex = 42;
            this.sdPortText.Text = "27000";
            this.sdPortText.TextChanged += new System.EventHandler(this.sdPortText_TextChanged);
            // 
            // jsonnameLabel
            // 
            this.jsonnameLabel.AutoSize = true;
            this.jsonnameLabel.BackColor = System.Drawing.Color.Transparent;
            this.jsonnameLabel.Location = new System.Drawing.Point(546, 224);
            this.jsonnameLabel.Name = "jsonnameLabel";
            this.jsonnameLabel.Size = new System.Drawing.Size(130, 17);
            this.jsonnameLabel.TabIndex = 45;
            this.jsonnameLabel.Text = "SGE Save filename";
            // 
            // jsonfilenameText
            // 
            this.jsonfilenameText.Location = new System.Drawing.Point(685, 219);
            this.jsonfilenameText.Name = "jsonfilenameText";
            this.jsonfilenameText.Size = new System.Drawing.Size(234, 22);
            this.jsonfilenameText.TabIndex = 44;
            this.jsonfilenameText.Text = "SGEsave.json";
            this.jsonfilenameText.TextChanged += new System.EventHandler(this.jsonfilenameText_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(546, 169);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 17);
            this.label1.TabIndex = 49;
            this.label1.Text = "Port Sequence";
            // 
            // portSequenceDropDown
            // 
            this.portSequenceDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.portSequenceDropDown.FormattingEnabled = true;
            this.portSequenceDropDown.Items.AddRange(new object[] {
            "Every 4th",
            "Every 3rd",
            "Every Other",
            "Consecutive"});
            this.portSequenceDropDown.Location = new System.Drawing.Point(685, 162);
            this.portSequenceDropDown.Name = "portSequenceDropDown";
            this.portSequenceDropDown.Size = new System.Drawing.Size(100, 24);
            this.portSequenceDropDown.TabIndex = 50;
            this.portSequenceDropDown.SelectedIndexChanged += new System.EventHandler(this.portSequenceDropDown_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(199, 732);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 17);
            this.label2.TabIndex = 52;
            this.label2.Text = "Steam Name";
            // 
            // steamnameText
            // 
            this.steamnameText.Location = new System.Drawing.Point(296, 730);
            this.steamnameText.Name = "steamnameText";
            this.steamnameText.Size = new System.Drawing.Size(100, 22);
            this.steamnameText.TabIndex = 51;
            this.steamnameText.Text = "SteamName";
            this.steamnameText.TextChanged += new System.EventHandler(this.steamnameText_TextChanged);
            // 
            // TrackingOnOff
            // 
            this.TrackingOnOff.BackColor = System.Drawing.Color.Transparent;
            this.TrackingOnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TrackingOnOff.ForeColor = System.Drawing.Color.DarkRed;
            this.TrackingOnOff.Location = new System.Drawing.Point(419, 725);
            this.TrackingOnOff.Name = "TrackingOnOff";
            this.TrackingOnOff.Size = new System.Drawing.Size(203, 28);
            this.TrackingOnOff.TabIndex = 53;
            this.TrackingOnOff.Text = "Not Tracking";
            this.TrackingOnOff.UseVisualStyleBackColor = false;
            this.TrackingOnOff.CheckedChanged += new System.EventHandler(this.TrackingOnOff_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(129, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 18);
            this.label3.TabIndex = 54;
            this.label3.Text = "Ports You Need To Forward";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // portToForward
            // 
            this.portToForward.Location = new System.Drawing.Point(34, 80);
            this.portToForward.Name = "portToForward";
            this.portToForward.Size = new System.Drawing.Size(184, 17);
            this.portToForward.TabIndex = 55;
            this.portToForward.Text = "Ports You Need To Forward";
            this.portToForward.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gPortToForward
            // 
            this.gPortToForward.Location = new System.Drawing.Point(224, 80);
            this.gPortToForward.Name = "gPortToForward";
            this.gPortToForward.Size = new System.Drawing.Size(184, 17);
            this.gPortToForward.TabIndex = 56;
            this.gPortToForward.Text = "Ports You Need To Forward";
            this.gPortToForward.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // seamlessPortToForward
            // 
            this.seamlessPortToForward.Location = new System.Drawing.Point(129, 104);
            this.seamlessPortToForward.Name = "seamlessPortToForward";
            this.seamlessPortToForward.Size = new System.Drawing.Size(184, 17);
            this.seamlessPortToForward.TabIndex = 57;
            this.seamlessPortToForward.Text = "Ports You Need To Forward";
            this.seamlessPortToForward.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // updateServerButton
            // 
            this.updateServerButton.Location = new System.Drawing.Point(628, 732);
            this.updateServerButton.Name = "updateServerButton";
            this.updateServerButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.updateServerButton.Size = new System.Drawing.Size(171, 29);
            this.updateServerButton.TabIndex = 58;
            this.updateServerButton.Text = "Install/Update Server";
            this.updateServerButton.UseVisualStyleBackColor = true;
            this.updateServerButton.Click += new System.EventHandler(this.updateServerButton_Click);
            // 
            // AtlasServerController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Gray;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1400, 822);
            this.Controls.Add(this.updateServerButton);
            this.Controls.Add(this.seamlessPortToForward);
            this.Controls.Add(this.gPortToForward);
            this.Controls.Add(this.portToForward);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TrackingOnOff);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.steamnameText);
            this.Controls.Add(this.portSequenceDropDown);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.jsonnameLabel);
            this.Controls.Add(this.jsonfilenameText);
            this.Controls.Add(this.sdportLabel);
            this.Controls.Add(this.sdPortText);
            this.Controls.Add(this.jsonEdit);
            this.Controls.Add(this.startRedis);
            this.Controls.Add(this.servers15onSwitch);
            this.Controls.Add(this.server9onSwitch);
            this.Controls.Add(this.server8onSwitch);
            this.Controls.Add(this.server7onSwitch);
            this.Controls.Add(this.server6onSwitch);
            this.Controls.Add(this.adminpasswordLabel);
            this.Controls.Add(this.gameportLabel);
            this.Controls.Add(this.portLabel);
            this.Controls.Add(this.ipLabel);
            this.Controls.Add(this.adminpasswordText);
            this.Controls.Add(this.gameportText);
            this.Controls.Add(this.portText);
            this.Controls.Add(this.ipText);
            this.Controls.Add(this.createBat);
            this.Controls.Add(this.debugText);
            this.Controls.Add(this.firstButton);
            this.Controls.Add(this.maindropdownX);
            this.Controls.Add(this.fourthdropdownY);
            this.Controls.Add(this.fourthdropdownX);
            this.Controls.Add(this.fourthButton);
            this.Controls.Add(this.thirddropdownY);
            this.Controls.Add(this.thirddropdownX);
            this.Controls.Add(this.thirdButton);
            this.Controls.Add(this.seconddropdownY);
            this.Controls.Add(this.seconddropdownX);
            this.Controls.Add(this.secondButton);
            this.Controls.Add(this.firstdropdownY);
            this.Controls.Add(this.firstdropdownX);
            this.Controls.Add(this.maindropdownY);
            this.Controls.Add(this.leftButton);
            this.Controls.Add(this.rightButton);
            this.Controls.Add(this.bottomButton);
            this.Controls.Add(this.middleButton);
            this.Controls.Add(this.topButton);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "AtlasServerController";
            this.Text = "FenleFen\'s Atlas Server Controller";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AtlasServerController_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
