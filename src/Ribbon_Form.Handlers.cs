/*
 * Loads an IEEE 1599 XML score, shows its metadata on the form, and builds Music_events from its
 * spine events, lyric syllables and audio track events. It also fills dynamic_score, which maps
 * each second of audio to an event id. MP3 playback goes through waveOut and mainOutputStream and
 * is run by the play, pause and stop buttons; timer1 moves the track bar and shows the lyrics
 * around the event sung at the current second. MIDI playback goes through sequencer1, whose events
 * forward messages to outDevice and pianoControl1, while timer2 keeps the scroll bar in step. The
 * playing flag ties the two together: while it is set, on-screen piano keys send nothing. Closing
 * the form deletes temporary files and disposes the devices.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NAudio;
using NAudio.Wave;
using System.Xml.Linq;
using System.Linq;
using Sanford.Multimedia;
using Sanford.Multimedia.Midi;
using Sanford.Multimedia.Midi.UI;
using StoppedEventArgs = Sanford.Multimedia.Midi.StoppedEventArgs;
using System.IO;//FileStreamクラスのため！

namespace Erato
{
    public partial class Ribbon_Form : Form
    {
        /// <summary>
        /// Rebuilds all displayed data from a chosen file. Order matters: Music_events is filled
        /// from the spine events first, and the lyrics and track events are then written into it by
        /// position. So the nth syllable and the nth track_event go to the nth event, and ElementAt
        /// throws once either list is longer than the events.
        /// </summary>
        private void ribbonOrbMenuItem3_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "IEEE1599 files(*.xml)|*.xml";
            // Cancel leaves the previous file's data and paths as they were.
            if (DialogResult.Cancel == dlg.ShowDialog())
                return;
            //画像変更
            pictureBox1.Image = imageList1.Images[12];
            // Each query below walks Elements from the root. A missing element only gives an empty
            // sequence, but a missing child or attribute read with .Value throws
            // NullReferenceException.
            XDocument XDoc = XDocument.Load(dlg.FileName);
            // Keeps the folder of the opened file with its trailing separator. For
            // example, C:\music\song.xml gives C:\music\ (and /music/song.xml gives
            // /music/). The related file names are appended to this.
            IEEE1599file_folderPath = dlg.FileName.Remove(dlg.FileName.LastIndexOf(Path.DirectorySeparatorChar)) + Path.DirectorySeparatorChar;
            //楽曲タイトル表示
            var descriptions = from item in XDoc.Elements("ieee1599").Elements("general").Elements("description")
            select item; //出力内容
            // If there are several description elements, each pass overwrites the boxes, so the
            // last one's titles remain.
            foreach (var item in descriptions){
                textBox1.Text = item.Element("main_title").Value;
                textBox2.Text = item.Element("work_title").Value;
                textBox4.Text = item.Element("other_title").Value;
                textBox5.Text = item.Element("number").Value;
                textBox6.Text = item.Element("work_number").Value;
            }
            //楽譜作成者表示
            descriptions = from item in XDoc.Elements("ieee1599").Elements("general").Elements("description").Elements("author")
            select item; //出力内容
            // A file opened earlier leaves its authors, dates and genres, which the new ones replace.
            textBox3.Text = textBox7.Text = textBox8.Text = "";
            foreach (var item in descriptions)
            {

                // Appends each author to the box. Each entry ends with " , ".
                textBox3.Text = textBox3.Text + item.Value + "(" + item.Attribute("type").Value + ") , ";
            }
            //作成日表示
            descriptions = from item in XDoc.Elements("ieee1599").Elements("general").Elements("description").Elements("date") //日付部分
            select item; //出力内容
            foreach (var item in descriptions)
            {

                // Dates use the same "value(type) , " form as authors.
                textBox7.Text = textBox7.Text + item.Value + "(" + item.Attribute("type").Value + ") , ";
            }
            //楽曲の分類形式表示
            descriptions = from item in XDoc.Elements("ieee1599").Elements("general").Elements("description").Elements("genres").Elements("genre") //マルチメディアデータにおけるジャンル部分
            select item; //出力内容
            foreach (var item in descriptions)
            {

                // Each genre shows its text, then name, description and weight, with a percent
                // sign after the weight.
                textBox8.Text = textBox8.Text + item.Value + "(" + item.Attribute("name").Value + ", " + item.Attribute("description").Value + ", " + item.Attribute("weight").Value + "%) , ";
            }

            //楽曲のデータファイル名および説明の表示
            var file = from item in XDoc.Elements("ieee1599").Elements("general").Elements("related_files").Elements("related_file")
                       select item;
            // Cleared first so the list holds only this file's related files.
            listBox1.Items.Clear();
            foreach (var item in file)
            {

                listBox1.Items.Add(item.Attribute("file_name").Value + "( " + item.Attribute("description").Value + ")");
            }

            //MP3ファイルのパス取得
            file = from item in XDoc.Elements("ieee1599").Elements("general").Elements("related_files").Elements("related_file")
                   where item.Attribute("description").Value == "MP3"
                   select item;

            // If several related_file entries say MP3, the last one wins. If none does,
            // MP3sound_filePath keeps whatever an earlier file set.
            foreach (var item in file)
            {
                // file_name is taken as relative to the folder of the XML file.
                MP3sound_filePath = IEEE1599file_folderPath + item.Attribute("file_name").Value;

            }

            //MIDIファイルのパス取得
            file = from item in XDoc.Elements("ieee1599").Elements("general").Elements("related_files").Elements("related_file")
                   where item.Attribute("description").Value == "MID"
                   select item;

            foreach (var item in file)
            {
                // Same rule as the MP3 path. This is the path handed to sequence1.LoadAsync at the
                // end, so a file without a MID entry reloads the earlier file's MIDI.
                MIDIsound_filePath = IEEE1599file_folderPath + item.Attribute("file_name").Value;
            }
            //MusicXMLファイルのパス取得
            file = from item in XDoc.Elements("ieee1599").Elements("general").Elements("related_files").Elements("related_file")
                   where item.Attribute("description").Value == "SCORE"
                   select item;

            foreach (var item in file)
            {
                MusicXML_filePath = IEEE1599file_folderPath + "\\" + item.Attribute("file_name").Value;
            }


            //板書データ表示
            descriptions = from item in XDoc.Elements("ieee1599").Elements("general").Elements("analog_media").Elements("analog_medium")
                           select item;
            listBox2.Items.Clear();
            foreach (var item in descriptions)
            {
                listBox2.Items.Add(item.Attribute("description").Value + ", " + item.Attribute("copyright").Value + " , " + item.Attribute("notes").Value);
            }

            //event要素の内容取得およびMusic_eventsに代入
            var events = from item in XDoc.Elements("ieee1599").Elements("logic").Elements("spine").Elements("event")
                         select item;
            Music_events.Clear();//清除前一個檔案的事件
            foreach (var item in events)
            {

                // One events object per spine event. Convert.ToInt32 throws FormatException if
                // timing is not an integer.
                events events_temp = new events();
                events_temp.id = item.Attribute("id").Value;
                events_temp.timing = Convert.ToInt32(item.Attribute("timing").Value);
                events_temp.hpos = item.Attribute("hpos").Value;
                Music_events.Add(events_temp);
            }

            //歌詞1つ1つをMusic_eventsの対応する所へ格納
            var lyric = from item in XDoc.Elements("ieee1599").Elements("logic").Elements("los").Elements("lyrics").Elements("syllable")
                        select item;
            // i pairs syllables with events purely by order, not by any id.
            int i = 0;
            foreach (var item in lyric)
            {
                Music_events.ElementAt(i).lyric = item.Value;
                i++;
            }

            //track_eventに基づく再生地点と出力終了地点の取得
            i = 0;
            var trackinfo = from item in XDoc.Elements("ieee1599").Elements("audio").Elements("track").Elements("track_indexing").Elements("track_event")
                            select item;
            // A fresh 500-slot array on every load, one slot per second (indices 0 to 499).
            // Seconds that no track_event covers stay null. An end_time of 500 or more throws
            // IndexOutOfRangeException.
            dynamic_score = new string[500];
            foreach (var item in trackinfo)
            {
                // Track events are also paired with Music_events by order, in the same way as the
                // syllables.
                Music_events.ElementAt(i).start_time = Convert.ToInt32(item.Attribute("start_time").Value);
                Music_events.ElementAt(i).end_time = Convert.ToInt32(item.Attribute("end_time").Value);
                Music_events.ElementAt(i).description = item.Attribute("description").Value;

                // Fills every second from start_time to end_time inclusive with the event_ref. For
                // example, start 3 and end 5 fill slots 3, 4 and 5. Where ranges overlap, the
                // later track_event overwrites the shared seconds. timer1 compares these values
                // with Music_events ids.
                for (int count = Convert.ToInt32(item.Attribute("start_time").Value); count <= Convert.ToInt32(item.Attribute("end_time").Value); count++)
                {
                    dynamic_score[count] = item.Attribute("event_ref").Value;
                }
                i++;
            }

            // Resets event navigation to the first event so that fill_form, the "1 / N" label and
            // MusicEventsPosition agree.
            fill_form(0);
            label3.Text = "1 / " + Music_events.Count;
            MusicEventsPosition = 0;
            Mftext();
            // timer1 starts here, but its tick does nothing until waveOut exists.
            timer1.Enabled = true;

            /*
             *MIDIのロードに失敗したときはcatchで楽譜自体を失わないため
             */

            try
            {
                // Stops any running sequence and clears playing before the reload, so the piano
                // keys sound again.
                sequencer1.Stop();
                playing = false;

                // LoadAsync returns at once. The wait cursor and disabled MIDI buttons last until
                // HandleLoadCompleted. If LoadAsync throws, the lines after it are skipped, so the
                // cursor and buttons stay unchanged.
                sequence1.LoadAsync(MIDIsound_filePath);
                this.Cursor = Cursors.WaitCursor;
                ribbonButton7.Enabled = false;
                ribbonButton8.Enabled = false;
                ribbonButton9.Enabled = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Only selecting the tab switches tabControl1; deselecting it does nothing.
        /// </summary>
        private void ribbonTab0_ActiveChanged(object sender, EventArgs e)
        {

            if (ribbonTab0.Selected)
                tabControl1.SelectedIndex = 0;

        }
        /// <summary>
        /// The button's checked state shows or hides panel4. Image 0 marks shown and image 1
        /// hidden, as for the other panel buttons.
        /// </summary>
        private void ribbonButton22_Click(object sender, EventArgs e)
        {
            if (ribbonButton22.Checked)
            {
                ribbonButton22.Image = imageList1.Images[0];
                panel4.Visible = true;
            }
            else
            {
                ribbonButton22.Image = imageList1.Images[1];
                panel4.Visible = false;
            }

        }
        /// <summary>
        /// Same toggle pattern for panel5.
        /// </summary>
        private void ribbonButton23_Click(object sender, EventArgs e)
        {
            if (ribbonButton23.Checked)
            {
                ribbonButton23.Image = imageList1.Images[0];
                panel5.Visible = true;
            }
            else
            {
                ribbonButton23.Image = imageList1.Images[1];
                panel5.Visible = false;
            }
        }

        /// <summary>
        /// Same toggle pattern for panel6.
        /// </summary>
        private void ribbonButton24_Click(object sender, EventArgs e)
        {
            if (ribbonButton24.Checked)
            {
                ribbonButton24.Image = imageList1.Images[0];
                panel6.Visible = true;
            }
            else
            {
                ribbonButton24.Image = imageList1.Images[1];
                panel6.Visible = false;
            }
        }
        /// <summary>
        /// Resumes a paused output and ignores a click while playing. Otherwise it builds a new
        /// chain in a fixed order: output device, input stream, Init, volume, Play.
        /// </summary>
        private void ribbonButton4_Click(object sender, EventArgs e)
        {
            if (waveOut != null)
            {
                if (waveOut.PlaybackState == PlaybackState.Playing)
                {
                    return;
                }
                else if (waveOut.PlaybackState == PlaybackState.Paused)
                {
                    waveOut.Play();
                    return;
                }
            }

            //再生するファイルが選択されていない場合処理を抜ける
            if (string.IsNullOrEmpty(MP3sound_filePath))
            {
                return;
            }

            //選択された音楽ファイルを再生
            try
            {
                CreateWaveOut();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}", ex.Message));
                return;
            }
            // Runs only after CreateWaveOut succeeded, because the next lines need both objects.
            mainOutputStream = CreateInputStream(MP3sound_filePath);

            //トラックバーの最大値に総再生時間の秒数をセット
            trackBarPosition.Maximum = (int)mainOutputStream.TotalTime.TotalSeconds;

            //現在時刻/総再生時間の表示を変更する
            label13.Text = string.Format("{0:00}:{1:00}", (int)mainOutputStream.TotalTime.TotalMinutes, mainOutputStream.TotalTime.Seconds) + " / " + string.Format("{0:00}:{1:00}", (int)mainOutputStream.TotalTime.TotalMinutes, mainOutputStream.TotalTime.Seconds);
            // Integer division, so a track shorter than 30 seconds gets a tick frequency of 0.
            trackBarPosition.TickFrequency = trackBarPosition.Maximum / 30;

            try
            {
                waveOut.Init(mainOutputStream);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("{0}", ex.Message), "Error Initializing Output");
                return;
            }
            // Applies the slider's current level before playback, since
            // volumeSlider1_VolumeChanged only reacts to later changes.
            volumeStream.Volume = volumeSlider1.Volume;
            waveOut.Play();
        }

        /// <summary>
        /// Pauses only while playing; a stopped or paused output is left alone.
        /// </summary>
        private void ribbonButton5_Click(object sender, EventArgs e)
        {
            if (waveOut != null)
            {
                if (waveOut.PlaybackState == PlaybackState.Playing)
                {
                    waveOut.Pause();
                }
            }
        }

        private void ribbonButton6_Click(object sender, EventArgs e)
        {
            //再生を停止する
            if (waveOut != null)
            {
                // The bar is reset at once, and later timer1 ticks write the stream's time back
                // into it.
                waveOut.Stop();
                trackBarPosition.Value = 0;
            }
        }
        /// <summary>
        /// Runs on every timer1 tick once waveOut exists. It first updates the bar and clock, or
        /// stops at the end, then searches for the event sung at the current second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (waveOut != null)
            {
                //最後まで再生されたら再生を停止
                if (mainOutputStream.Position >= mainOutputStream.Length)
                {
                    //停止ボタンクリックイベント
                    ribbonButton6_Click(sender, e);
                }
                else
                {
                    //トラックバーを進行させる
                    TimeSpan ts = mainOutputStream.CurrentTime;
                    // Stays within Maximum because both values are truncated whole seconds of the
                    // same stream.
                    trackBarPosition.Value = (int)ts.TotalSeconds;

                    //時刻ラベルの数値を変更
                    label13.Text = string.Format("{0:00}:{1:00}", (int)ts.TotalMinutes, ts.Seconds) + " / " + string.Format("{0:00}:{1:00}", (int)mainOutputStream.TotalTime.TotalMinutes, mainOutputStream.TotalTime.Seconds);
                }

                //再生上歌われている部分の強調
                for (int i = 0; i < Music_events.Count; i++)
                {
                    // The lookup key is the playback time in whole seconds, Minutes * 60 +
                    // Seconds. For example, 1:05.7 gives 65. This uses the same unit as the
                    // dynamic_score slots. The loop stops at the first event whose id matches that
                    // slot. A second past the 500 slots matches no event.
                    if (Music_events.ElementAt(i).id == dynamic_score.ElementAtOrDefault(mainOutputStream.CurrentTime.Seconds + mainOutputStream.CurrentTime.Minutes * 60))//currentTimeで現在歌われている部分を字幕表示するコード
                    {
                        // The five boxes show events i-2 to i+2. When i is 2, i-2 is 0, which
                        // fails the > 0 test, so event 0 appears only through the end_time branch.
                        // That branch shows event 0's lyric once the current second passes its
                        // end_time, and otherwise the box stays blank.
                        if (i - 2 > 0)
                            textBox30.Text = Music_events.ElementAt(i - 2).lyric;
                        else if (mainOutputStream.CurrentTime.Seconds + mainOutputStream.CurrentTime.Minutes * 60 > Music_events.ElementAt(0).end_time)
                            textBox30.Text = Music_events.ElementAt(0).lyric;
                        else
                            textBox30.Text = "";

                        // Same rule one place later, using event 1. It is reached only when i is 0
                        // or 1, and it needs at least two events.
                        if (i - 1 > 0)
                            textBox31.Text = Music_events.ElementAt(i - 1).lyric;
                        else if (mainOutputStream.CurrentTime.Seconds + mainOutputStream.CurrentTime.Minutes * 60 > Music_events.ElementAt(1).end_time)
                            textBox31.Text = Music_events.ElementAt(1).lyric;
                        else
                            textBox31.Text = "";

                        // The middle box always shows the matched event itself.
                        textBox32.Text = Music_events.ElementAt(i).lyric;

                        // Past the end of the list, the later boxes are blanked.
                        if (i + 1 < Music_events.Count)
                            textBox33.Text = Music_events.ElementAt(i + 1).lyric;
                        else
                            textBox33.Text = "";

                        if (i + 2 < Music_events.Count)
                            textBox34.Text = Music_events.ElementAt(i + 2).lyric;
                        else
                            textBox34.Text = "";

                        // Stops at the first matching event so that later events with the same id
                        // are not shown.
                        break;
                    }

                    // Runs inside the loop on each pass before a match, and blanks textBox21 only
                    // when playback sits exactly at the total time.
                    if (mainOutputStream.CurrentTime == mainOutputStream.TotalTime)
                    {
                        textBox21.Text = "";
                    }
                }

            }
        }

        /// <summary>
        /// Moves the stored position first so that fill_form and MusicEventsPosition stay in step.
        /// </summary>
        private void ribbonButton10_Click(object sender, EventArgs e)
        {
            MusicEventsPosition--;
            fill_form(MusicEventsPosition);
        }

        /// <summary>
        /// Same as the previous button, one event forward.
        /// </summary>
        private void ribbonButton11_Click(object sender, EventArgs e)
        {
            MusicEventsPosition++;
            fill_form(MusicEventsPosition);
        }
        /// <summary>
        /// Starts the sequence from the beginning. Setting playing silences the on-screen piano,
        /// and timer2 begins moving the scroll bar.
        /// </summary>
        private void ribbonButton7_Click(object sender, System.EventArgs e)
        {
            try
            {

                playing = true;

                sequencer1.Start();
                timer2.Start();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Continues from the sequencer's current position instead of restarting.
        /// </summary>
        private void ribbonButton8_Click(object sender, System.EventArgs e)
        {
            try
            {

                playing = true;


                sequencer1.Continue();
                timer2.Start();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Clearing playing lets piano key presses send notes again.
        /// </summary>
        private void ribbonButton9_Click(object sender, System.EventArgs e)
        {

            try
            {

                playing = false;


                sequencer1.Stop();
                timer2.Stop();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// While the user drags, scrolling stops timer2 from overwriting the bar. The new position
        /// is applied to sequencer1 only on EndScroll.
        /// </summary>
        private void positionHScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                sequencer1.Position = e.NewValue;
                scrolling = false;
            }
            else
            {
                scrolling = true;
            }
        }

        private void HandleLoadProgressChanged(object sender,
            System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs after LoadAsync finishes and re-enables the MIDI buttons whether or not the load
        /// failed. On success, the bar range becomes the sequence length from GetLength, the same
        /// unit as sequencer1.Position.
        /// </summary>
        private void HandleLoadCompleted(object sender,
            System.ComponentModel.AsyncCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            ribbonButton7.Enabled = true;
            ribbonButton8.Enabled = true;
            ribbonButton9.Enabled = true;

            if (e.Error == null)
            {
                positionHScrollBar.Value = 0;
                positionHScrollBar.Maximum = sequence1.GetLength();
            }
            else
            {
                MessageBox.Show(e.Error.Message);
            }
        }
        /// <summary>
        /// Each played channel message goes to the output device and to the on-screen piano. Once
        /// closing is set, nothing is sent.
        /// </summary>
        private void HandleChannelMessagePlayed(object sender, ChannelMessageEventArgs e)
        {
            if (closing)
                return;

            outDevice.Send(e.Message);
            pianoControl1.Send(e.Message);
        }

        /// <summary>
        /// Chased messages go only to outDevice, not to the piano display.
        /// </summary>
        void HandleChased(object sender, Sanford.Multimedia.Midi.ChasedEventArgs e)
        {
            foreach (ChannelMessage message in e.Messages)
            {
                outDevice.Send(message);
            }
        }

        private void HandleSysExMessagePlayed(object sender, SysExMessageEventArgs e)
        {
        }

        /// <summary>
        /// On stop, the sequencer's messages are sent to both the device and the piano display.
        /// </summary>
        private void HandleStopped(object sender, StoppedEventArgs e)
        {
            foreach (ChannelMessage message in e.Messages)
            {
                outDevice.Send(message);
                pianoControl1.Send(message);
            }
        }

        /// <summary>
        /// Only timer2 stops here. playing stays true, so the piano stays silent until
        /// ribbonButton9 or a new file clears it.
        /// </summary>
        private void HandlePlayingCompleted(object sender, EventArgs e)
        {
            timer2.Stop();
        }

        /// <summary>
        /// Mirrors the sequencer position into the bar unless the user is dragging it.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (!scrolling)
            {
                positionHScrollBar.Value = sequencer1.Position;
            }
        }
        /// <summary>
        /// Waits until an MP3 stream has been created by ribbonButton4_Click.
        /// </summary>
        private void volumeSlider1_VolumeChanged(object sender, EventArgs e)
        {
            if (mainOutputStream != null)
            {
                volumeStream.Volume = volumeSlider1.Volume;
            }
        }

        /// <summary>
        /// The bar value is whole seconds, so seeking moves in one-second steps.
        /// </summary>
        private void trackBarPosition_Scroll(object sender, System.EventArgs e)
        {
            if (waveOut != null)
            {
                mainOutputStream.CurrentTime = TimeSpan.FromSeconds(trackBarPosition.Value);
            }
        }

        /// <summary>
        /// Sends NoteOn on channel 0 at velocity 127, and is ignored while a MIDI sequence is
        /// playing.
        /// </summary>
        private void pianoControl1_PianoKeyDown(object sender, Sanford.Multimedia.Midi.UI.PianoKeyEventArgs e)//鍵盤を押したときに再生がされるように
        {
            if (playing)
                return;

            outDevice.Send(new ChannelMessage(ChannelCommand.NoteOn, 0,
                e.NoteID, 127));
        }

        /// <summary>
        /// Sends the matching NoteOff with velocity 0 under the same playing rule.
        /// </summary>
        private void pianoControl1_PianoKeyUp(object sender, Sanford.Multimedia.Midi.UI.PianoKeyEventArgs e)
        {
            if (playing)
                return;

            outDevice.Send(new ChannelMessage(ChannelCommand.NoteOff, 0,
                e.NoteID, 0));
        }

        /// <summary>
        /// Forwards each key press to pianoControl1 before the base handling.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            pianoControl1.PressPianoKey(e.KeyCode);

            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            pianoControl1.ReleasePianoKey(e.KeyCode);

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Deletes the temporary files first, then disposes the MIDI sequence, the output device
        /// and waveOut.
        /// </summary>
        private void Ribbon_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            //一時ファイル削除
            if (File.Exists(mftext_temp))
                File.Delete(mftext_temp);

            if (File.Exists(meter_temp))
                File.Delete(meter_temp);

            if (File.Exists(grouper_file))
                File.Delete(grouper_file);

            if (File.Exists(draw_score))
                File.Delete(draw_score);
            if (File.Exists(draw_score2))
                File.Delete(draw_score2);
            if (File.Exists(draw_score_temp))
                File.Delete(draw_score_temp);
            if (File.Exists(draw_score_temp2))
                File.Delete(draw_score_temp2);

            //MIDI関連の後始末
            sequence1.Dispose();
            if (outDevice != null)
            {
                outDevice.Dispose();
            }

            //NAudio関連の後始末
            if (waveOut != null)
            {
                waveOut.Dispose();
            }

            base.OnClosed(e);
        }

        /// <summary>
        /// Same toggle pattern for panel7.
        /// </summary>
        private void ribbonButton14_Click(object sender, EventArgs e)
        {
            if (ribbonButton14.Checked)
            {
                ribbonButton14.Image = imageList1.Images[0];
                panel7.Visible = true;
            }
            else
            {
                ribbonButton14.Image = imageList1.Images[1];
                panel7.Visible = false;
            }
        }

        /// <summary>
        /// Same toggle pattern for panel9.
        /// </summary>
        private void ribbonButton15_Click(object sender, EventArgs e)
        {
            if (ribbonButton15.Checked)
            {
                ribbonButton15.Image = imageList1.Images[0];
                panel9.Visible = true;
            }
            else
            {
                ribbonButton15.Image = imageList1.Images[1];
                panel9.Visible = false;
            }
        }
        /// <summary>
        /// Same toggle pattern for panel10.
        /// </summary>
        private void ribbonButton25_Click(object sender, EventArgs e)
        {
            if (ribbonButton25.Checked)
            {
                ribbonButton25.Image = imageList1.Images[0];
                panel10.Visible = true;
            }
            else
            {
                ribbonButton25.Image = imageList1.Images[1];
                panel10.Visible = false;
            }
        }

        /// <summary>
        /// The phrase number is listBox3's index plus 1. The method counts that phrase's entries,
        /// lists them as 1 to count, and shows the phrase's first start and last end, taking its
        /// entries as contiguous. For example, with phrase numbers 1,1,2,2,2 and index 1 selected,
        /// count is 3 and memo is 2, so textBox21 shows phrase[4].end.
        /// </summary>
        private void listBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBox4.Items.Clear();
            int count = 0;
            int opt = 0;
            int j=0;
            int i = 1;
          

            for (j = 0; j < phrase.Count; j++)
            {
                if (phrase[j].phrase == listBox3.SelectedIndex + 1)
                {
                    count++;
                }
            }
            // After the loop, opt equals count, or 0 when the phrase has no entries.
            for (i = 1; i <= count; i++)
            {
                listBox4.Items.Add(i);
                if (i == count)
                    opt = i;
            }
            int memo = 0;
            for (j = 0; j < phrase.Count; j++)
            {
                if (phrase[j].phrase == listBox3.SelectedIndex+1 )
                {
                    memo = j;
                    break;
                }
            }
            textBox22.Text = phrase[memo].start.ToString();
            // With no matching entry, memo is 0 and opt is 0, so the index becomes -1.
            textBox21.Text = phrase[memo + opt -1].end.ToString();
         
        }

        /// <summary>
        /// Shows one entry of the selected phrase, offset from the phrase's first entry. For
        /// example, listBox4 index 1 in phrase 2 above reads phrase[3].
        /// </summary>
        private void listBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            int j;
            int memo = 0;
            for (j = 0; j < phrase.Count; j++)
            {
                if (phrase[j].phrase == listBox3.SelectedIndex + 1)
                {
                    memo = j;
                    break;
                }
            }
            textBox18.Text = phrase[memo + listBox4.SelectedIndex].start.ToString();
            textBox19.Text = phrase[memo + listBox4.SelectedIndex].end.ToString();
            textBox20.Text = phrase[memo + listBox4.SelectedIndex].pitch.ToString();
        }
    }
}
