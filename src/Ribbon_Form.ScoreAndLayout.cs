/*
 * Splits two MusicXML scores, held in the draw_score and draw_score2 temp files, into groups of
 * three measures for display, and sets up the ribbon form's panels, tab paging and MIDI output.
 * drawScore and drawScore2 follow the same steps, each on its own file. They count the measures,
 * copy each run of three into a small score-partwise document renumbered 1 to 3, and store its
 * text in display_score or display_score2. To every group after the first they add the key, time,
 * clef and divisions read from the first measure. OnLoad fills the latency list, opens a MIDI
 * output device and hooks the sequence load events, while the ribbon tab handlers switch
 * tabControl1's pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Sanford.Multimedia.Midi;
using System.Diagnostics;
using System.IO;

using PSAMControlLibrary;

namespace Erato
{
    public partial class Ribbon_Form : Form
    {
        #region 全域物件
        //判斷最關鍵樂句用的物件
        private int MusicEventsPosition = 0;
        private List<events> Music_events = new List<events>();
        private List<note> phrase = new List<note>();

        private int phrase_total = 0;

        //mftext、meter、grouper子行程物件
        private Process mftext = new Process();
        /// <summary>
        /// Like mftext above, meter and grouper are bare Process objects; a Process needs
        /// StartInfo.FileName set before Start, which throws otherwise.
        /// </summary>
        private Process meter = new Process();
        private Process grouper = new Process();

        //mftext、meter、grouper子行程所需使用的暫存檔
        private string mftext_temp = Path.GetTempFileName();
        /// <summary>
        /// Path.GetTempFileName creates a new empty file on disk when the form is built, one per
        /// field, and returns its path.
        /// </summary>
        private string meter_temp = Path.GetTempFileName();
        private string grouper_file = Path.GetTempFileName();

        //全部距和弦分析時所需的暫存檔
        private string draw_score = Path.GetTempFileName();
        /// <summary>
        /// drawScore and drawScore2 load draw_score and draw_score2 as XML, so each must hold a
        /// MusicXML score first; the empty file GetTempFileName leaves would make XmlDocument.Load
        /// throw.
        /// </summary>
        private string draw_score2 = Path.GetTempFileName();
        /// <summary>
        /// draw_score_temp and draw_score_temp2 are scratch files, rewritten for every
        /// three-measure group and read straight back.
        /// </summary>
        private string draw_score_temp = Path.GetTempFileName();
        private string draw_score_temp2 = Path.GetTempFileName();

        //譜面資訊顯示
        //每次顯示三小節
        int current_score = 0;//這個變數的意義是目前播放的組數
        //使用者要求切換距和弦/分析，所以要使用兩種顯示形態的暫存檔
        int type = 1;

        bool scrolling = false;//譜面顯示變數
        bool playing = false;//音樂播放變數
        bool closing = false;//偵測視窗關閉用

        //播放功能所用變數
        int outDeviceID = 0;

        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Builds display_score from draw_score, one string per group of three measures, each a
        /// standalone score-partwise document. It adds 15 to progressBar1.Value, so Value must be
        /// at most Maximum minus 15 beforehand or the setter throws.
        /// </summary>
        public void drawScore()
        {
            #region 顯示處理 first 類似處理譜面檔
            progressBar1.Value += 15;//進度表
            label20.Text = "處理要顯示的譜";
            pictureBox6.Image = imageList1.Images[12];
            label21.Text = progressBar1.Value.ToString() + "%";

            // xd's measures get renumbered in place while they are copied out; xd2 is a second,
            // untouched load of the same file, read only for the first measure's attributes.
            XmlDocument xd = new XmlDocument();//判斷用兩個XMLDocument
            xd.Load(draw_score);
            XmlDocument xd2 = new XmlDocument();
            xd2.Load(draw_score);

            // //measure matches measures anywhere in the document, so a score with several parts
            // has the measures of all parts counted and grouped in document order.
            total_measure = xd.SelectNodes("//measure").Count;//文件總小節數
            // The loop below makes ceil(total_measure / 3) groups, which fits in total_measure / 3
            // + 1 slots: 7 measures give groups at i = 0, 3, 6 and an array of 3, while 6 measures
            // give 2 groups and leave the last slot null.
            display_score = new string[(total_measure / 3) + 1];//暫存檔命名陣列空間


            int display_score_index = 0;

            #region Editing the "main" template for the score
            XmlDocument XmlCollection = new XmlDocument();
            XmlCollection.XmlResolver = null;
            // With XmlResolver null, no external DTD or entity named by the file is fetched.
            // XmlCollection only owns the elements created below; they are never inserted into it,
            // and only their OuterXml is used.
            XmlCollection.Load(MusicXML_filePath);

            //"properties" is the part of the score that contain all the variables contain in
            //"<attributes></attributes> of the MusicXML. 
            //You can make any changes to the initial variables of the score in C# code
            XmlElement properties = XmlCollection.CreateElement("attributes");
            XmlElement divisions = XmlCollection.CreateElement("divisions");
            // Each lookup assumes the first measure has attributes with divisions, key (fifths,
            // mode), time (beats, beat-type) and clef (sign, line); if one is absent,
            // SelectSingleNode returns null and reading InnerText throws a NullReferenceException.
            divisions.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/divisions[1]").InnerText;
            XmlElement key = XmlCollection.CreateElement("key");
            XmlElement fifths = XmlCollection.CreateElement("fifths");
            fifths.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/key[1]/fifths[1]").InnerText;
            XmlElement mode = XmlCollection.CreateElement("mode");
            mode.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/key[1]/mode[1]").InnerText;
            XmlElement time = XmlCollection.CreateElement("time");
            XmlElement beats = XmlCollection.CreateElement("beats");
            beats.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/time[1]/beats[1]").InnerText;
            XmlElement beat_type = XmlCollection.CreateElement("beat-type");
            beat_type.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/time[1]/beat-type[1]").InnerText;
            XmlElement clef = XmlCollection.CreateElement("clef");
            XmlElement sign = XmlCollection.CreateElement("sign");
            sign.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/clef[1]/sign[1]").InnerText;
            XmlElement line = XmlCollection.CreateElement("line");
            line.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/clef[1]/line[1]").InnerText;
            //converting all the individual variables variables contain inside the <attribute></attribute>
            //to element form
            clef.AppendChild(sign);
            clef.AppendChild(line);
            time.AppendChild(beats);
            time.AppendChild(beat_type);
            key.AppendChild(fifths);
            key.AppendChild(mode);
            // Children go in the order divisions, key, time, clef, the order MusicXML requires
            // inside attributes.
            properties.AppendChild(divisions);
            properties.AppendChild(key);
            properties.AppendChild(time);
            properties.AppendChild(clef);
            #endregion
            for (int i = 0; i < total_measure; i = i + 3)//每次處理三小節
            {
                // The writer opens the same path on each pass, so the file holds only the current
                // group; it is closed before the reload below.
                XmlTextWriter writer = new XmlTextWriter(draw_score_temp, System.Text.Encoding.UTF8);

                writer.Formatting = Formatting.Indented; // 自動斷行縮排 2013/12/13
                writer.Indentation = 2;                  // 2013/12/13
                writer.IndentChar = ' ';                 // 2013/12/13
                writer.WriteStartDocument();
                writer.WriteStartElement("score-partwise");
                writer.WriteStartElement("part");//這裡寫入是為了讓後面的<measure></measure>標籤可以位於<partr></part>裡面
                writer.WriteAttributeString("id", "P1");//這裡寫入是為了讓後面的<measure></measure>標籤可以位於<partr></part>裡面
                if (i + 1 <= total_measure)//三小節一組的第一小節
                {
                    // XPath position() counts from 1, so group i takes the measures at positions
                    // i+1 to i+3, as far as the last measure.
                    XmlElement new_xe = (XmlElement)xd.SelectSingleNode("/descendant::measure[position()=" + (i + 1) + "]");
                    // SetAttribute replaces any existing number and width, so each group's
                    // measures read 1, 2, 3 and carry width 0; the change is made on xd itself,
                    // which is only read from here on.
                    new_xe.SetAttribute("number", "1");
                    new_xe.SetAttribute("width", "0");
                    // WriteRaw copies the measure's markup unescaped between the open part tags.
                    writer.WriteRaw(new_xe.OuterXml);
                }

                if (i + 2 <= total_measure)//三小節一組的第二小節
                {
                    XmlElement new_xe = (XmlElement)xd.SelectSingleNode("/descendant::measure[position()=" + (i + 2) + "]");
                    new_xe.SetAttribute("number", "2");
                    new_xe.SetAttribute("width", "0");
                    writer.WriteRaw(new_xe.OuterXml);
                }

                // A last group can be short: with 7 measures, i = 6 writes only measure 7,
                // numbered 1.
                if (i + 3 <= total_measure)//三小節一組的第三小節
                {
                    XmlElement new_xe = (XmlElement)xd.SelectSingleNode("/descendant::measure[position()=" + (i + 3) + "]");
                    new_xe.SetAttribute("number", "3");
                    new_xe.SetAttribute("width", "0");
                    writer.WriteRaw(new_xe.OuterXml);
                }

                // These close part and then score-partwise.
                writer.WriteEndElement();//文件結束
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();

                XmlDocument display = new XmlDocument();//此暫存檔不會加上譜面左上角的BPM與拍子標示
                display.Load(draw_score_temp);

                // Reloading and taking OuterXml keeps the group as one string before the file is
                // overwritten on the next pass.
                display_score[display_score_index] = display.OuterXml;

                display_score_index++;
            }


            for (int i = 1; i < display_score.Length; i++)//從display_score[1]以後的陣列長度內都會額外塞入BPM與拍子標示
            {
                // A null slot appears when the measure count is a multiple of 3. Slot 0 is never
                // changed, since its first measure is the score's first measure, which already has
                // these attributes.
                if (display_score[i] == null)
                    return;
                // The search text must match the serialized tag exactly, with number ahead of
                // width; on a match the attributes block becomes the first child of the group's
                // first measure, so the group shows its own key, time and clef.
                display_score[i] = display_score[i].Replace("<measure number=\"1\" width=\"0\">", "<measure number=\"1\" width=\"0\">" + properties.OuterXml);
            }

            #endregion


        }
        /// <summary>
        /// Runs the same split as drawScore on draw_score2 into display_score2, but takes the owner
        /// document from draw_score2 itself, does not add 15 to the progress bar, and finishes by
        /// setting it to 100 with the done label.
        /// </summary>
        public void drawScore2()
        {
            #region 處理譜面檔
            XmlDocument xd = new XmlDocument();//判斷用兩個XMLDocument
            xd.Load(draw_score2);
            XmlDocument xd2 = new XmlDocument();
            xd2.Load(draw_score2);

            // Each of the two methods overwrites total_measure, so it holds the count of whichever
            // file was split last.
            total_measure = xd.SelectNodes("//measure").Count;//文件總小節數
            display_score2 = new string[(total_measure / 3) + 1];//暫存檔命名陣列空間

            int display_score_index = 0;

            #region Editing the "main" template for the score
            XmlDocument XmlCollection = new XmlDocument();
            // Only the owner of the new elements below; nothing is added to it.
            XmlCollection.Load(draw_score2);

            //"properties" is the part of the score that contain all the variables contain in
            //"<attributes></attributes> of the MusicXML. 
            //You can make any changes to the initial variables of the score in C# code
            XmlElement properties = XmlCollection.CreateElement("attributes");
            XmlElement divisions = XmlCollection.CreateElement("divisions");
            // Same precondition as in drawScore: every node looked up here must exist in the first
            // measure, or InnerText is read on null.
            divisions.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/divisions[1]").InnerText;
            XmlElement key = XmlCollection.CreateElement("key");
            XmlElement fifths = XmlCollection.CreateElement("fifths");
            fifths.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/key[1]/fifths[1]").InnerText;
            XmlElement mode = XmlCollection.CreateElement("mode");
            mode.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/key[1]/mode[1]").InnerText;
            XmlElement time = XmlCollection.CreateElement("time");
            XmlElement beats = XmlCollection.CreateElement("beats");
            beats.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/time[1]/beats[1]").InnerText;
            XmlElement beat_type = XmlCollection.CreateElement("beat-type");
            beat_type.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/time[1]/beat-type[1]").InnerText;
            XmlElement clef = XmlCollection.CreateElement("clef");
            XmlElement sign = XmlCollection.CreateElement("sign");
            sign.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/clef[1]/sign[1]").InnerText;
            XmlElement line = XmlCollection.CreateElement("line");
            line.InnerText = xd2.SelectSingleNode("/descendant::measure[position()=" + 1 + "]/attributes[1]/clef[1]/line[1]").InnerText;
            //converting all the individual variables variables contain inside the <attribute></attribute>
            //to element form
            clef.AppendChild(sign);
            clef.AppendChild(line);
            time.AppendChild(beats);
            time.AppendChild(beat_type);
            key.AppendChild(fifths);
            key.AppendChild(mode);
            properties.AppendChild(divisions);
            properties.AppendChild(key);
            properties.AppendChild(time);
            properties.AppendChild(clef);
            #endregion
            for (int i = 0; i < total_measure; i = i + 3)//每次處理三小節
            {
                XmlTextWriter writer = new XmlTextWriter(draw_score_temp2, System.Text.Encoding.UTF8);

                writer.Formatting = Formatting.Indented; // 自動斷行縮排 2013/12/13
                writer.Indentation = 2;                  // 2013/12/13
                writer.IndentChar = ' ';                 // 2013/12/13
                writer.WriteStartDocument();
                writer.WriteStartElement("score-partwise");
                writer.WriteStartElement("part");//這裡寫入是為了讓後面的<measure></measure>標籤可以位於<partr></part>裡面
                writer.WriteAttributeString("id", "P1");//這裡寫入是為了讓後面的<measure></measure>標籤可以位於<partr></part>裡面
                if (i + 1 <= total_measure)//三小節一組的第一小節
                {
                    // Renumbering writes into xd, which is reloaded from the file on every call,
                    // so the file on disk keeps its own numbers.
                    XmlElement new_xe = (XmlElement)xd.SelectSingleNode("/descendant::measure[position()=" + (i + 1) + "]");
                    new_xe.SetAttribute("number", "1");
                    new_xe.SetAttribute("width", "0");
                    writer.WriteRaw(new_xe.OuterXml);
                }

                if (i + 2 <= total_measure)//三小節一組的第二小節
                {
                    XmlElement new_xe = (XmlElement)xd.SelectSingleNode("/descendant::measure[position()=" + (i + 2) + "]");
                    new_xe.SetAttribute("number", "2");
                    new_xe.SetAttribute("width", "0");
                    writer.WriteRaw(new_xe.OuterXml);
                }

                // As in drawScore, a short final group keeps one or two measures; with 8 measures,
                // i = 6 writes measures 7 and 8 as 1 and 2.
                if (i + 3 <= total_measure)//三小節一組的第三小節
                {
                    XmlElement new_xe = (XmlElement)xd.SelectSingleNode("/descendant::measure[position()=" + (i + 3) + "]");
                    new_xe.SetAttribute("number", "3");
                    new_xe.SetAttribute("width", "0");
                    writer.WriteRaw(new_xe.OuterXml);
                }

                writer.WriteEndElement();//文件結束
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();

                XmlDocument display = new XmlDocument();//此暫存檔不會加上譜面左上角的BPM與拍子標示
                display.Load(draw_score_temp2);
                display_score2[display_score_index] = display.OuterXml;
                display_score_index++;
            }

            for (int i = 1; i < display_score2.Length; i++)//從display_score[1]以後的陣列長度內都會額外塞入BPM與拍子標示
            {
                // break leaves only the loop, so the progress updates below still run when a spare
                // slot is null.
                if (display_score2[i] == null)
                    break;
                display_score2[i] = display_score2[i].Replace("<measure number=\"1\" width=\"0\">", "<measure number=\"1\" width=\"0\">" + properties.OuterXml);
            }

            // Setting Value to 100 throws if progressBar1.Maximum is below 100.
            progressBar1.Value = 100;
            label20.Text = "完成";
            label21.Text = progressBar1.Value.ToString() + "%";
            pictureBox7.Image = imageList1.Images[12];
            #endregion

        }

        public void callincip(int number)
        {
            // type 0 shows the groups from draw_score and type 1 those from draw_score2, from group
            // number on, as far as they exist (redraw hides the viewers past the last group). Any
            // other value loads nothing.
            if (type == 0 || type == 1)
                redraw(number);

        }

        #region 初始化、關閉

        public Ribbon_Form()
        {
            // InitializeComponent creates the controls that OnLoad and the click handlers use, so
            // it must run first.
            InitializeComponent();
        }

        #region 顯示、隱藏左方資訊面板
        private void 歌曲資訊_Click(object sender, EventArgs e)
        {

            // Image 0 marks a shown panel and image 1 a hidden one; the two ribbon button handlers
            // below use the same pair.
            if (歌曲資訊.Checked)
            {
                歌曲資訊.Image = imageList1.Images[0];
                this.panel1.Visible = true;
            }
            else
            {
                歌曲資訊.Image = imageList1.Images[1];
                this.panel1.Visible = false;
            }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            歌曲資訊.Image = imageList1.Images[0];

            ribbonButton1.Image = imageList1.Images[0];
            ribbonButton2.Image = imageList1.Images[0];

            ribbonButton4.Image = imageList1.Images[3];
            ribbonButton5.Image = imageList1.Images[4];
            ribbonButton6.Image = imageList1.Images[5];

            ribbonButton7.Image = imageList1.Images[3];
            ribbonButton8.Image = imageList1.Images[4];
            ribbonButton9.Image = imageList1.Images[5];

            ribbonButton10.Image = imageList1.Images[7];
            ribbonButton11.Image = imageList1.Images[6];

            ribbonButton14.Image = imageList1.Images[8];
            ribbonButton15.Image = imageList1.Images[9];

            ribbonButton16.Image = imageList1.Images[7];
            ribbonButton17.Image = imageList1.Images[6];

            ribbonButton18.Image = imageList1.Images[10];
            ribbonButton19.Image = imageList1.Images[11];

            ribbonButton20.Image = imageList1.Images[7];
            ribbonButton21.Image = imageList1.Images[6];

            // These replace images 8 and 9 given to the same buttons above, so both end up with
            // image 0.
            ribbonButton14.Image = imageList1.Images[0];
            ribbonButton15.Image = imageList1.Images[0];

            ribbonButton25.Image = imageList1.Images[0];

            // Fixed-size flat headers of 0 by 1 shrink the tab strip to almost nothing, so pages
            // change through SelectedIndex in the ribbon tab handlers; tabControl1_DrawItem
            // reapplies these settings.
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Alignment = TabAlignment.Right;
            tabControl1.Appearance = TabAppearance.FlatButtons;
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.ItemSize = new Size(0, 1);
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            #region 播放功能裝置初始化
            comboBoxLatency.Items.Add(25);
            comboBoxLatency.Items.Add(50);
            comboBoxLatency.Items.Add(100);
            comboBoxLatency.Items.Add(150);
            comboBoxLatency.Items.Add(200);
            comboBoxLatency.Items.Add(300);
            comboBoxLatency.Items.Add(400);
            comboBoxLatency.Items.Add(500);
            // Index 5 selects the sixth item, 300.
            comboBoxLatency.SelectedIndex = 5;

            // This static switch turns off the WinForms check on control access from non-UI
            // threads for every control in the process, so such calls raise no
            // InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
            // DeviceCount is the number of MIDI output devices the system reports; with none, the
            // form closes.
            if (OutputDevice.DeviceCount == 0)
            {
                MessageBox.Show("No MIDI output devices available.", "Error!",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // Close does not leave this method; execution still reaches base.OnLoad at the
                // end.
                Close();
            }
            else
            {
                try
                {
                    // outDeviceID is 0, so this opens the first output device; any exception from
                    // opening it or hooking the events goes to the catch, which shows the message
                    // and closes the form.
                    outDevice = new OutputDevice(outDeviceID);
                    // HandleLoadProgressChanged and HandleLoadCompleted receive sequence1's
                    // asynchronous load progress and completion; each OnLoad call adds them once
                    // more.
                    sequence1.LoadProgressChanged +=
                        new ProgressChangedEventHandler(HandleLoadProgressChanged);
                    sequence1.LoadCompleted +=
                        new EventHandler<AsyncCompletedEventArgs>(HandleLoadCompleted);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    Close();
                }
            }
            #endregion

            // base.OnLoad raises the Load event last, after the controls and device are set up.
            base.OnLoad(e);
        }
        #endregion

        #region 屬性視窗顯示和隱藏
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            // With panel2 shown, panel1 docks left to leave it room; with panel2 hidden, panel1
            // fills the space.
            if (ribbonButton1.Checked)
            {
                ribbonButton1.Image = imageList1.Images[0];
                this.panel2.Visible = true;
                this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            }
            else
            {
                ribbonButton1.Image = imageList1.Images[1];
                this.panel2.Visible = false;
                this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }



        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            // Toggles panel3 only, with no docking change.
            if (ribbonButton2.Checked)
            {
                ribbonButton2.Image = imageList1.Images[0];
                this.panel3.Visible = true;
            }
            else
            {
                ribbonButton2.Image = imageList1.Images[1];
                this.panel3.Visible = false;
            }
        }
        #endregion

        #region 功能區換頁時對視窗主體做轉換
        //轉換方法：顯示樂譜視窗
        private void ribbonTab5_ActiveChanged(object sender, EventArgs e)
        {
            // Ribbon tab N selects page N, so tabControl1 needs pages 0 to 6.
            if (ribbonTab5.Selected)
                tabControl1.SelectedIndex = 5;
        }
        //轉換方法：顯示樂句分析視窗
        private void ribbonTab4_ActiveChanged(object sender, EventArgs e)
        {
            if (ribbonTab4.Selected)
                tabControl1.SelectedIndex = 4;
        }
        //轉換方法：顯示事件視窗
        private void ribbonTab3_ActiveChanged(object sender, EventArgs e)
        {
            if (ribbonTab3.Selected)
                tabControl1.SelectedIndex = 3;
        }
        //轉換方法：顯示檔案視窗
        private void ribbonTab1_ActiveChanged(object sender, EventArgs e)
        {
            // No ribbon tab selects page 0.
            if (ribbonTab1.Selected)
                tabControl1.SelectedIndex = 1;
        }
        //轉換方法：顯示播放音樂視窗
        private void ribbonTab2_ActiveChanged(object sender, EventArgs e)
        {
            if (ribbonTab2.Selected)
                tabControl1.SelectedIndex = 2;
        }
        //轉換方法：沒有東西
        private void ribbonTab6_ActiveChanged(object sender, EventArgs e)
        {
            if (ribbonTab6.Selected)
                tabControl1.SelectedIndex = 6;
        }

        #endregion

        /// <summary>
        /// DrawItem is raised only when DrawMode is an owner-draw mode; this handler draws nothing
        /// and restores the settings OnLoad applied each time a header is painted.
        /// </summary>
        void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Alignment = TabAlignment.Right;
            tabControl1.Appearance = TabAppearance.FlatButtons;
            tabControl1.SizeMode = TabSizeMode.Fixed;
            // Mono repaints on every ItemSize set, even to the same size, which would call this
            // handler again without end, so the size is set only when it differs.
            if (tabControl1.ItemSize != new Size(0, 1))
                tabControl1.ItemSize = new Size(0, 1);
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
        }
    }
}
