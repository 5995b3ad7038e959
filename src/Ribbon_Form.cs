/*
 * Runs a MIDI file through three external command-line tools in turn and uses the phrase result to
 * mark slurs in a MusicXML score. The same form also shows single music events in edit boxes and
 * builds the audio playback chain. Mftext starts the first tool. Each Exited handler rewrites its
 * tool's temp output and then starts the next stage on the form's thread, ending in
 * grouper_Exited, which reads the phrases, writes the slurred score and calls the drawing steps.
 * The stages share the temp paths, phrase, phrase_start, phrase_end and phrase_total, so they must
 * run in this order. For playback, CreateInputStream builds a WaveStream chain whose volume events
 * feed the meters, and CreateWaveOut and CloseWaveOut manage the player's lifetime.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using NAudio.Wave.SampleProviders;

namespace Erato
{
    public partial class Ribbon_Form : System.Windows.Forms.Form
    {
        private string IEEE1599file_folderPath;  //IEEE1599XMLlocation
        private string MP3sound_filePath;  //reading MP3location
        /// <summary>
        /// Path of the MIDI file that Mftext hands to mftext.exe.
        /// </summary>
        private string MIDIsound_filePath;  //reading MIDIlocation
        /// <summary>
        /// Path of the MusicXML score that slur reads; slur writes only to draw_score2 and
        /// draw_score, never back to this path.
        /// </summary>
        private string MusicXML_filePath;  //reading MusicXMLlocation
        /// <summary>
        /// Entry i is the index in phrase of the first note of phrase i+1, until slur turns it in
        /// place into a zero-based index among all MusicXML note elements, rests included.
        /// </summary>
        private int[] phrase_start; //mark phrase start point
        /// <summary>
        /// Entry i is the index in phrase of the last note of phrase i+1, shifted by slur in the
        /// same way as phrase_start.
        /// </summary>
        private int[] phrase_end; //mark phrase end point
        private int total_measure; //the Hpos of last note in XML

        /// <summary>
        /// Created by CreateWaveOut and stopped and disposed by CloseWaveOut.
        /// </summary>
        private NAudio.Wave.IWavePlayer waveOut; //Defineing the Player
        private NAudio.Wave.WaveStream mainOutputStream;
        /// <summary>
        /// The WaveChannel32 inside the chain that CreateInputStream builds; CloseWaveOut closes it
        /// whenever mainOutputStream is set, so the two are expected to be set together.
        /// </summary>
        private NAudio.Wave.WaveChannel32 volumeStream;
        private string[] display_score;
        private string[] display_score2;
        private string[] dynamic_score;
        Sanford.Multimedia.Midi.OutputDevice outDevice;

        private System.Windows.Forms.Ribbon ribbon1;
        private System.Windows.Forms.RibbonTab ribbonTab1;
        private System.Windows.Forms.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.RibbonButton 歌曲資訊;
        private System.Windows.Forms.RibbonButton ribbonButton1;
        private System.Windows.Forms.RibbonButton ribbonButton2;
        private System.Windows.Forms.RibbonPanel ribbonPanel2;
        private System.Windows.Forms.RibbonButton ribbonButton3;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.RibbonTab ribbonTab2;
        private System.Windows.Forms.RibbonPanel ribbonPanel3;
        private System.Windows.Forms.RibbonPanel ribbonPanel4;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label 曲風_label;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label 日期_label;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label 專輯編號_label;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label 曲目編號_label;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label 其他標題_label;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label 作者_label;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label 歌曲名稱_label;
        private System.Windows.Forms.Label 歌曲資訊_label;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label 相關檔案_label;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label 相關媒體_label;
        private System.Windows.Forms.RibbonButton ribbonButton4;
        private System.Windows.Forms.RibbonButton ribbonButton5;
        private System.Windows.Forms.RibbonButton ribbonButton6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label14;
        private NAudio.Gui.VolumeMeter volumeMeter2;
        private NAudio.Gui.VolumeMeter volumeMeter1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBoxLatency;
        private NAudio.Gui.WaveformPainter waveformPainter1;
        private NAudio.Gui.WaveformPainter waveformPainter2;
        private NAudio.Gui.VolumeSlider volumeSlider1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TrackBar trackBarPosition;
        private System.Windows.Forms.GroupBox groupBox5;
        private Sanford.Multimedia.Midi.UI.PianoControl pianoControl1;
        private System.Windows.Forms.RibbonButton ribbonButton7;
        private System.Windows.Forms.RibbonButton ribbonButton8;
        private System.Windows.Forms.RibbonButton ribbonButton9;
        private System.Windows.Forms.RibbonTab ribbonTab3;
        private System.Windows.Forms.RibbonPanel ribbonPanel5;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.RibbonButton ribbonButton10;
        private System.Windows.Forms.RibbonButton ribbonButton11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label description_label;
        private System.Windows.Forms.Label end_time_label;
        private System.Windows.Forms.Label start_time_label;
        private System.Windows.Forms.Label ID_label;
        private System.Windows.Forms.Label Timeing_label;
        private System.Windows.Forms.Label Lyrics_label;
        private System.Windows.Forms.Label Hpos_label;
        private System.Windows.Forms.RibbonButton ribbonButton12;
        private System.Windows.Forms.RibbonButton ribbonButton13;
        private System.Windows.Forms.RibbonTab ribbonTab4;
        private System.Windows.Forms.RibbonPanel ribbonPanel6;
        private System.Windows.Forms.RibbonButton ribbonButton14;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.RibbonButton ribbonButton15;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RibbonTab ribbonTab5;
        private System.Windows.Forms.RibbonTab ribbonTab6;
        private System.Windows.Forms.RibbonPanel ribbonPanel7;
        private System.Windows.Forms.RibbonButton ribbonButton16;
        private System.Windows.Forms.RibbonButton ribbonButton17;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.RibbonPanel ribbonPanel8;
        private PSAMControlLibrary.IncipitViewer incipitViewer3;
        private PSAMControlLibrary.IncipitViewer incipitViewer2;
        private PSAMControlLibrary.IncipitViewer incipitViewer1;
        private System.Windows.Forms.RibbonButton ribbonButton18;
        private System.Windows.Forms.RibbonButton ribbonButton19;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.RibbonPanel ribbonPanel9;
        private System.Windows.Forms.RibbonButton ribbonButton20;
        private System.Windows.Forms.RibbonButton ribbonButton21;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.TextBox textBox33;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem1;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator1;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem2;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem3;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator2;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator3;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem4;
        private System.Windows.Forms.RibbonOrbRecentItem ribbonOrbRecentItem1;
        private System.Windows.Forms.TabPage tabPage0;
        private System.Windows.Forms.RibbonTab ribbonTab0;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.RibbonPanel ribbonPanel10;
        private System.Windows.Forms.RibbonButton ribbonButton22;
        private System.Windows.Forms.RibbonButton ribbonButton23;
        private System.Windows.Forms.RibbonButton ribbonButton24;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Sanford.Multimedia.Midi.Sequencer sequencer1;
        private Sanford.Multimedia.Midi.Sequence sequence1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.HScrollBar positionHScrollBar;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.RibbonButton ribbonButton25;
        private System.Windows.Forms.RibbonOrbOptionButton ribbonOrbOptionButton1;

        //the funtion of filling text box 
        public void fill_form(int number)
        {
            // Shows the event at zero-based index number from Music_events and sets the two
            // stepping buttons; number must lie in 0..Count-1 or ElementAt throws. ribbonButton10
            // is disabled only on the first event and ribbonButton11 only on the last.
            if (number == 0)
            {
                ribbonButton10.Enabled = false;
                // A file with one event has its first event as its last as well.
                ribbonButton11.Enabled = Music_events.Count > 1;
            }
            else if (number == Music_events.Count - 1)
            {
                // Reached only for the last of two or more events, because a single event is index
                // 0 and is handled by the first branch.
                ribbonButton10.Enabled = true;
                ribbonButton11.Enabled = false;
            }
            else
            {
                ribbonButton10.Enabled = true;
                ribbonButton11.Enabled = true;
            }
            // id, hpos, lyric and description are shown as stored, while timing and the two times
            // go through ToString.
            textBox10.Text = Music_events.ElementAt(number).id;
            textBox11.Text = Music_events.ElementAt(number).timing.ToString();
            textBox12.Text = Music_events.ElementAt(number).hpos;
            textBox13.Text = Music_events.ElementAt(number).start_time.ToString();
            textBox14.Text = Music_events.ElementAt(number).end_time.ToString();
            richTextBox1.Text = Music_events.ElementAt(number).lyric;
            richTextBox2.Text = Music_events.ElementAt(number).description;
            // The counter is one-based: index 4 of 10 events shows "5 / 10".
            label3.Text = (number+1)+" / "+Music_events.Count;
        }
        //Convert MIDI to text file contains note info.
        public void Mftext()
        {
            // First stage: mftext.exe reads MIDIsound_filePath and cmd redirects its output into
            // mftext_temp. The method returns at once, and mftext_Exited continues the chain.
            label20.Text = "MIDI轉換中";
            progressBar1.Value = 0;//再次分析時從頭開始

            mftext.EnableRaisingEvents = true;//設定外部應用程式結束後會觸發事件
            mftext.StartInfo.WorkingDirectory = System.Environment.GetEnvironmentVariable("windir") + "\\system32"; //因為要執行cmd，設定它的工作目錄
            mftext.StartInfo.FileName = "cmd.exe";
            // The whole /c command sits inside one extra pair of quotes because cmd strips the
            // first and last quote of such a string, which leaves the quoted exe, input and output
            // paths intact even when they contain spaces. The > redirection is done by cmd itself.
            mftext.StartInfo.Arguments = "/c \"\"" + Path.Combine(Application.StartupPath, "mftext.exe") + "\" \"" + MIDIsound_filePath + "\" > \"" + mftext_temp + "\"\"";
            mftext.StartInfo.UseShellExecute = true;
            mftext.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden; //然後讓它在背景執行
            mftext.StartInfo.CreateNoWindow = true;
            mftext.Exited -= new EventHandler(mftext_Exited);//再次分析時不重複加入
            mftext.Exited += new EventHandler(mftext_Exited);
            // Start does not wait for the tool; mftext_Exited runs when cmd ends.
            mftext.Start();
        }
        //Normalize the temp note info
        private void mftext_Exited(object sender, EventArgs e)
        {
            // Keeps only Note lines whose third field is greater than the second and writes them
            // back over mftext_temp for meter.exe. For example "Note 0 0 60" is dropped and "Note
            // 0 250 60" kept. A Note line with fewer than three fields or a non-numeric field
            // makes the index or Convert.ToInt32 throw.
            StreamReader SR = new StreamReader(mftext_temp);
            string rs = "";
            char[] Delimiter = { ' ' };
            string temp = "";
            // ReadLine returns null at end of file, which ends this loop after the last line.
            while (rs != null) 
            {
                rs = SR.ReadLine();
                if (rs != null)
                {
                    string[] ss;
                    ss = rs.Split(Delimiter, StringSplitOptions.RemoveEmptyEntries);
                    // skip error note
                    if (ss.Length > 0 && ss[0] == "Note")
                        if (Convert.ToInt32(ss[2]) > Convert.ToInt32(ss[1]))
                        {
                            temp += rs;
                            temp += "\n";
                        }
                }
            }
            SR.Close();
            // FileMode.Create truncates mftext_temp, so the filtered text fully replaces the
            // output just read; the reader is closed first so the file is free to open for
            // writing.
            FileStream fs = new FileStream(mftext_temp, FileMode.Create, FileAccess.Write, FileShare.None);//定義寫入路徑
            StreamWriter sw = new StreamWriter(fs);//建立寫入物件
            sw.Write(temp);
            sw.Flush();
            sw.Close();

            // BeginInvoke queues Meter on the form's thread, which owns the progress bar and
            // labels Meter changes, and this handler returns without waiting for it.
            MethodInvoker inv = new MethodInvoker(Meter);
            this.BeginInvoke(inv);
        }
        //using meter, put the meter result into text file
        public void Meter()
        {
            // Second stage: adds 15 to the progress, then runs meter.exe on the filtered
            // mftext_temp with output redirected into meter_temp, quoted as in Mftext.
            progressBar1.Value += 15;
            label20.Text = "節奏分析中";
            // Image 12 of imageList1 goes on the picture box of the stage now starting; each later
            // stage sets the next picture box.
            pictureBox2.Image = imageList1.Images[12];
            label21.Text = progressBar1.Value.ToString() + "%";
            meter.EnableRaisingEvents = true;//設定外部應用程式結束後會觸發事件
            meter.StartInfo.WorkingDirectory = System.Environment.GetEnvironmentVariable("windir") + "\\system32"; //因為要執行cmd，設定它的工作目錄
            meter.StartInfo.FileName = "cmd.exe";
            meter.StartInfo.Arguments = "/c \"\"" + Path.Combine(Application.StartupPath, "meter.exe") + "\" \"" + mftext_temp + "\" > \"" + meter_temp + "\"\"";
            meter.StartInfo.UseShellExecute = true;
            meter.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden; //然後讓它在背景執行
            meter.StartInfo.CreateNoWindow = true;
            meter.Exited -= new EventHandler(meter_Exited);//再次分析時不重複加入
            meter.Exited += new EventHandler(meter_Exited);
            meter.Start();
        }

        //Normalize meter result
        private void meter_Exited(object sender, EventArgs e)
        {
            // Rewrites meter_temp to hold every Beat line plus only those Note lines that do not
            // collide with a note already kept, then queues Grouper on the form's thread. All
            // other lines are dropped.
            StreamReader SR = new StreamReader(meter_temp);
            // Keys are "start", "mid" or "end" followed by a time value, so each integer time from
            // a note's start to its end is claimed together with the role it has in that note.
            Hashtable ht = new Hashtable();
            string rs = "";
            char[] Delimiter = { ' ' };
            string temp = "";
            while (rs != null)
            {
                rs = SR.ReadLine();
                if (rs != null)
                {
                    string[] ss;
                    ss = rs.Split(Delimiter, StringSplitOptions.RemoveEmptyEntries);
                    if (ss.Length > 0 && ss[0] == "Beat")
                    {
                        temp += rs;
                        temp += "\n";
                    }
                    if (ss.Length > 0 && ss[0] == "Note")
                    {
                        string se = "";
                        // Walks every integer time from start to end, and the line is written only
                        // when the walk reaches the end without finding a key already claimed.
                        // After "Note 0 100 60" is kept, "Note 100 200 64" is kept too, since
                        // start100 differs from end100, but "Note 50 150 62" meets mid51 and is
                        // dropped. When start equals end the single key uses start.
                        for (int i = Convert.ToInt32(ss[1]); i <= Convert.ToInt32(ss[2]); i++)
                        {
                            if (i == Convert.ToInt32(ss[1]))
                                se = "start";
                            else if (i == Convert.ToInt32(ss[2]))
                                se = "end";
                            else
                                se = "mid";
                            if (!ht.Contains(se + i.ToString()))
                            {
                                ht.Add(se + i.ToString(), null);
                                if (i == Convert.ToInt32(ss[2]))
                                {
                                    temp += rs;
                                    temp += "\n";
                                }
                            }
                            else
                            {
                                // Keys added before the break stay in the table, so a dropped note
                                // still claims its leading times against later notes.
                                break;
                            }
                        }
                    }
                }
            }
            SR.Close();
            FileStream fs = new FileStream(meter_temp, FileMode.Create, FileAccess.Write, FileShare.None);//定義寫入路徑
            StreamWriter sw = new StreamWriter(fs);//建立寫入物件
            sw.Write(temp);
            sw.Flush();
            sw.Close();

            // Grouper changes controls too, so it is queued on the form's thread like Meter.
            MethodInvoker inv = new MethodInvoker(Grouper);
            this.BeginInvoke(inv);
        }

        //using grouper
        public void Grouper()
        {
            // Third stage: adds 20 to the progress and runs grouper.exe on meter_temp, sending its
            // output to grouper_file, which fillMelismaResult reads.
            progressBar1.Value += 20;
            label20.Text = "樂句分析中";
            pictureBox3.Image = imageList1.Images[12];
            label21.Text = progressBar1.Value.ToString()+"%";
            grouper.EnableRaisingEvents = true;//設定外部應用程式結束後會觸發事件
            grouper.StartInfo.WorkingDirectory = System.Environment.GetEnvironmentVariable("windir") + "\\system32"; //因為要執行cmd，設定它的工作目錄
            grouper.StartInfo.FileName = "cmd.exe";
            grouper.StartInfo.Arguments = "/c \"\"" + Path.Combine(Application.StartupPath, "grouper.exe") + "\" \"" + meter_temp + "\"  > \"" + grouper_file + "\"\"";
            grouper.StartInfo.UseShellExecute = true;
            grouper.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden; //然後讓它在背景執行
            grouper.StartInfo.CreateNoWindow = true;
            // grouper_Exited sets controls, so Exited is raised on the form's thread.
            grouper.SynchronizingObject = this;
            grouper.Exited -= new EventHandler(grouper_Exited);//再次分析時不重複加入
            grouper.Exited += new EventHandler(grouper_Exited);
            grouper.Start();
        }

        //load results of grouper
        private void grouper_Exited(object sender, EventArgs e)
        {
            // The order matters: fillMelismaResult fills phrase, phrase_start, phrase_end and
            // phrase_total, and slur reads them to write draw_score and draw_score2 before the
            // drawing calls run.
            fillMelismaResult();
            slur();
            drawScore();
            drawScore2();
            callincip(0);
        }

        /// <summary>
        /// Reads grouper_file into phrase, one note per Note line, numbers the notes by phrase from
        /// the Phrase lines, fills the counts and listBox3, and builds phrase_start and phrase_end.
        /// Lines are split on single spaces without removing empty entries, so fields must be
        /// separated by exactly one space.
        /// </summary>
        public void fillMelismaResult()
        {
            progressBar1.Value += 20;
            label20.Text = "處理斷句結果中";
            pictureBox4.Image = imageList1.Images[12];
            label21.Text = progressBar1.Value.ToString() + "%";
            

            // A file opened earlier leaves its notes and phrases, which the new ones replace.
            phrase.Clear();
            listBox3.Items.Clear();
            StreamReader SR = new StreamReader(grouper_file);
            string rs="";
            char[] Delimiter = {' '};
            // melisma_no is the number the next Phrase line hands out, starting at 1.
            int melisma_no = 1;
            // start_pos is the index of the first note read since the previous Phrase line; only
            // those notes can join the phrase being closed.
            int start_pos=0;
            while (rs != null)
            {
                rs = SR.ReadLine();
                if (rs != null)
                {
                    string[] ss;
                    ss = rs.Split(Delimiter);
                    if ( ss[0]== "Note")
                    {
                        note temp = new note();
                        temp.start = Convert.ToInt32(ss[1]);
                        temp.end = Convert.ToInt32(ss[2]);
                        temp.pitch = Convert.ToInt32(ss[3]);
                        phrase.Add(temp);
                    }
                    if (ss[0] == "Phrase")
                    {
                        // A note read before a Phrase line joins it only if it ends at or before
                        // that line's time; one that ends later keeps phrase -1 and is numbered
                        // after the loop.
                        for(int i =start_pos;i<phrase.Count;i++)
                        {
                            if (phrase[i].end <= Convert.ToInt32(ss[1]))
                                phrase[i].phrase = melisma_no;
                        }
                        start_pos = phrase.Count;
                        melisma_no++;
                    }
                }
            }
            SR.Close();
            // Notes still at -1, such as those after the last Phrase line, get melisma_no, one
            // past the last number handed out. Notes ending at 100 and 200, then "Phrase 250",
            // then notes ending at 300 and 400 give phrases 1, 1, 2, 2.
            for (int i = 0; i < phrase.Count; i++)
            {
                if (phrase[i].phrase == -1)
                {
                    phrase[i].phrase = melisma_no;
                }
            }
            melisma_no--;

            // The phrase count comes from the last note's number, so at least one Note line is
            // needed; with none, phrase[phrase.Count-1] throws.
            for (int i = 1; i <= phrase[phrase.Count-1].phrase; i++)
            {
                listBox3.Items.Add(i);
            }
            textBox15.Text = phrase[phrase.Count-1].phrase.ToString();//音樂片段數
            textBox16.Text = phrase.Count.ToString();//音符數
            // Average notes per phrase, computed in float, so 5 notes in 2 phrases shows 2.5.
            textBox17.Text = ((float)phrase.Count/phrase[phrase.Count-1].phrase).ToString();

            phrase_total = phrase[phrase.Count - 1].phrase;//max_phrase

            // One slot per phrase number, index i for phrase i+1, each starting at 0.
            phrase_start = new int[phrase_total];
            phrase_end = new int[phrase_total];

            // phrase_start[i] becomes the index of the first note numbered i+1; a number no note
            // carries keeps 0.
            for (int i = 0; i < phrase_total; i++)
            {
                for (int j = 0; j < phrase.Count; j++)
                {
                    if (phrase[j].phrase == i + 1)
                    {
                        phrase_start[i] = j;
                        break;
                    }
                }

            }

            // phrase_end[i] becomes the index of a note of phrase i+1 whose next note is numbered
            // i+2. The last phrase has no successor, so its slot stays 0 here.
            for (int i = 0; i < phrase_total; i++)
            {
                for (int j = 0; j < phrase.Count; j++)
                {
                    if(phrase[j].phrase == i+1 && j+1<phrase.Count)
                    {
                        if (phrase[j+1].phrase == i + 2)
                        {
                            phrase_end[i] = j;
                            break;
                        }
                    }
                }

            }

            // That 0 becomes the last note index. With notes numbered 1, 1, 2, 2, 2 the arrays end
            // as phrase_start {0, 2} and phrase_end {1, 4}.
            if (phrase_end[phrase_end.Length - 1] == 0)
            {
                phrase_end[phrase_end.Length - 1] = phrase.Count-1;
            }
        }

        //插入樂句結果
        //閱讀XML，插入斷句結果
        public void slur()
        {
            // Writes two copies of the MusicXML score: draw_score2 unchanged, and draw_score with
            // a slur start on the first note and a slur stop on the last note of each phrase. It
            // needs phrase_start, phrase_end and phrase_total from fillMelismaResult.
            progressBar1.Value += 10;
            label20.Text = "將斷句結果插入樂譜中";
            label21.Text = progressBar1.Value.ToString() + "%";
            pictureBox5.Image = imageList1.Images[12];
            XmlDocument doc = new XmlDocument();
            doc.Load(MusicXML_filePath);
            // The loaded score is saved to draw_score2 before any slur is added.
            doc.Save(draw_score2);
            // RevisedXML is a separate document parsed from the same text, so the edits below
            // reach neither doc nor draw_score2.
            string xmlcontents = doc.OuterXml;

            XmlDocument RevisedXML = new XmlDocument();
            RevisedXML.LoadXml(xmlcontents);

            // phrase_start holds indexes among the pitched notes read from the grouper file, but
            // MusicXML note elements include rests too. Each rest found up to a start pushes that
            // start one element later. The loop bound is read again on each pass, and includes the
            // start itself, so the newly covered element is checked as well. For example, with
            // elements N, R, N, N, pitched index 2 becomes element index 3, which is position 4, and
            // with N, R, N pitched index 1 becomes element index 2, not the rest.
            for (int j = 0; j < phrase_total; j++)
            {
                for (int i = 0; i <= phrase_start[j]; i++)
                {
                    // position() is one-based, so element index i is position i+1;
                    // descendant::note counts note elements in document order across every part
                    // and measure.
                    string se = "/descendant::note[position()=" + (i + 1) + "]";
                    XmlNode now = RevisedXML.SelectSingleNode(se);
                    // A rest is recognised only as an empty, attribute-free element that OuterXml
                    // writes exactly as "<rest />"; any other form of rest is counted like a
                    // pitched note.
                    if (now.OuterXml.Contains("<rest />"))
                    {
                        phrase_start[j]++;
                    }
                }
            }
            for (int i = 0; i < phrase_start.Length; i++)
            {
                // The index must name an existing note element, since SelectSingleNode returns
                // null past the last one.
                string se = "/descendant::note[position()=" + (phrase_start[i] + 1) + "]";
                XmlNode now = RevisedXML.SelectSingleNode(se);
                // A new notations element is appended every time, so a note that already has
                // notations, or that both starts and stops a one-note phrase, ends up with more
                // than one.
                XmlElement notations = RevisedXML.CreateElement("notations");
                now.AppendChild(notations);

                XmlElement slur = RevisedXML.CreateElement("slur");
                slur.SetAttribute("type", "start");
                // Every slur uses number 1, so each start is matched with the stop that follows
                // it.
                slur.SetAttribute("number", "1");
                notations.AppendChild(slur);
            }
            // Rests up to the end, in this phrase and before it, each push the end one element
            // later, again with a bound that is read again on each pass. After both passes
            // phrase_start and phrase_end are element indexes, no longer indexes into phrase, so
            // they must not be shifted a second time.
            for (int j = 0; j < phrase_total; j++)
            {
                for (int i = 0; i <= phrase_end[j]; i++)
                {
                    string se = "/descendant::note[position()=" + (i + 1) + "]";
                    XmlNode now = RevisedXML.SelectSingleNode(se);
                    if (now.OuterXml.Contains("<rest />"))
                    {
                        phrase_end[j]++;
                    }

                }
            }
            // Appending notations leaves the count of note elements unchanged, so the positions
            // found in the start pass still hold here.
            for (int i = 0; i < phrase_end.Length; i++)
            {
                string se = "/descendant::note[position()=" + (phrase_end[i] + 1) + "]";
                XmlNode now = RevisedXML.SelectSingleNode(se);

                XmlElement notations = RevisedXML.CreateElement("notations");
                now.AppendChild(notations);

                XmlElement slur = RevisedXML.CreateElement("slur");
                slur.SetAttribute("type", "stop");
                slur.SetAttribute("number", "1");
                notations.AppendChild(slur);

            }

            // Only the slurred copy goes to draw_score; the file at MusicXML_filePath is left as
            // it was.
            RevisedXML.Save(draw_score);

        }


        //控制players
        #region Music_function
        private NAudio.Wave.WaveStream CreateInputStream(string fileName)
        {
            // Builds the playback chain for a .wav or .mp3 path: reader, conversion to 16-bit PCM
            // where needed, a WaveChannel32 kept in volumeStream, and a MeteringStream on top
            // whose StreamVolume events drive the meters. EndsWith is case-sensitive here, so a
            // name ending in .WAV or .Mp3 falls through to the exception.
            if (fileName.EndsWith(".wav"))
            {
                NAudio.Wave.WaveStream readerStream = new NAudio.Wave.WaveFileReader(fileName);
                // Compressed WAV data is decoded to PCM first; BlockAlignReductionStream lets
                // later reads start at positions that are not whole blocks of the decoded stream.
                if (readerStream.WaveFormat.Encoding != NAudio.Wave.WaveFormatEncoding.Pcm)
                {
                    readerStream = NAudio.Wave.WaveFormatConversionStream.CreatePcmStream(readerStream);
                    readerStream = new NAudio.Wave.BlockAlignReductionStream(readerStream);
                }
                // PCM at another depth, such as 8 or 24 bits, is converted to 16 bits at the same
                // sample rate and channel count.
                if (readerStream.WaveFormat.BitsPerSample != 16)
                {
                    NAudio.Wave.WaveFormat format = new NAudio.Wave.WaveFormat(readerStream.WaveFormat.SampleRate, 16, readerStream.WaveFormat.Channels);
                    readerStream = new NAudio.Wave.WaveFormatConversionStream(format, readerStream);
                }
                NAudio.Wave.WaveChannel32 inputStream = new NAudio.Wave.WaveChannel32(readerStream);
                volumeStream = inputStream;

                // The second argument is a tenth of the sample rate, 4410 at 44100 Hz, which is a
                // tenth of a second of samples at that rate.
                MeteringStream masterStream = new MeteringStream(inputStream, inputStream.WaveFormat.SampleRate / 10);
                masterStream.StreamVolume += new EventHandler<StreamVolumeEventArgs>(meteringStream_StreamVolume);
                return masterStream;
            }
            else if (fileName.EndsWith(".mp3"))
            {
                // MP3 data is always decoded to PCM and block aligned before it reaches
                // WaveChannel32.
                NAudio.Wave.WaveStream mp3Reader = new NAudio.Wave.Mp3FileReader(fileName);
                NAudio.Wave.WaveStream pcmStream = NAudio.Wave.WaveFormatConversionStream.CreatePcmStream(mp3Reader);
                NAudio.Wave.WaveStream blockAlignedStream = new NAudio.Wave.BlockAlignReductionStream(pcmStream);
                NAudio.Wave.WaveChannel32 inputStream = new NAudio.Wave.WaveChannel32(blockAlignedStream);
                volumeStream = inputStream;

                MeteringStream masterStream = new MeteringStream(inputStream, inputStream.WaveFormat.SampleRate / 10);
                masterStream.StreamVolume += new EventHandler<StreamVolumeEventArgs>(meteringStream_StreamVolume);
                return masterStream;

            }
            else
            {
                // Any other ending throws, so callers must pass only .wav or .mp3 paths or catch
                // InvalidOperationException.
                throw new InvalidOperationException("Unsupported extension");
            }
        }

        private void meteringStream_StreamVolume(object sender, StreamVolumeEventArgs e)
        {
            // Channel 0 drives volumeMeter1 and waveformPainter1; the second meter and painter
            // update only when the event carries at least two values, so a mono file leaves them
            // unchanged.
            volumeMeter1.Amplitude = e.MaxSampleValues[0];

            waveformPainter1.AddMax(e.MaxSampleValues[0]);


            if (e.MaxSampleValues.Length > 1)
            {
                volumeMeter2.Amplitude = e.MaxSampleValues[1];
                waveformPainter2.AddMax(e.MaxSampleValues[1]);
            }
        }

        private void CreateWaveOut()
        {
            // Any earlier player and its streams are released first, so only one WaveOut exists at
            // a time.
            this.CloseWaveOut();
            // SelectedItem must hold a boxed int, the latency in milliseconds for DesiredLatency;
            // a null or non-int item makes this cast throw.
            int latency = (int)comboBoxLatency.SelectedItem;
            // NewWindow makes WaveOut deliver its buffer callbacks through a window of its own
            // rather than through the form.
            NAudio.Wave.WaveCallbackInfo newWindow = NAudio.Wave.WaveCallbackInfo.NewWindow();
            waveOut = new NAudio.Wave.WaveOut(newWindow) { DesiredLatency = latency };
        }

        private void CloseWaveOut()
        {
            // Stopping first means the player no longer reads from the streams closed next;
            // disposing it waits until after they are closed.
            if (waveOut != null)
            {
                waveOut.Stop();
            }
            if (mainOutputStream != null)
            {
                // Closed only when mainOutputStream is set, so volumeStream must be non-null
                // whenever mainOutputStream is.
                volumeStream.Close();
                volumeStream = null;

                // this one really closes the file and ACM conversion
                mainOutputStream.Close();
                mainOutputStream = null;
            }
            if (waveOut != null)
            {
                waveOut.Dispose();
                waveOut = null;
            }
        }
        #endregion



    }

}
