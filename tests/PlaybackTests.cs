/*
 * These tests play the form's recording through NAudio and its MIDI file through the sequencer.
 * They check the time label, the three lyric boxes, the volume meter, the piano keys and the
 * timers. They also cover a recording longer than 500 seconds, an upper-case .MP3 name and an .ogg
 * recording that fails to play. Each test that opens a song waits for label20 to show 完成 before
 * closing the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Erato.Tests
{
    /// <summary>
    /// The recording through NAudio, and the MIDI file through the sequencer.
    /// </summary>
    public class PlaybackTests
    {
        [Fact]
        public void PlayingTheMp3AdvancesTheTimeAndTheLyricWindow()
        {
            Ribbon_Form form = Ui.Open();
            Ui.OpenFile(form, Path.Combine(Ui.Data, "song.xml"));
            Ui.Click(form, Ui.Get<RibbonTab>(form, "ribbonTab2"));
            Ui.Click(form, Ui.Get<RibbonButton>(form, "ribbonButton4"));
            // Right after Play, label13 reads 00:06 / 00:06. The test then waits up to 5000 ms for
            // it to reach 00:02 of the 6-second song.
            Assert.Equal("00:06 / 00:06", Ui.Text(form, "label13"));
            Assert.True(Ui.WaitFor(() => Ui.Text(form, "label13") == "00:02 / 00:06", 5000));
            // At 00:02 the three lyric boxes hold 閃, 亮 and 晶, and the meter has seen a sample
            // above zero.
            Assert.Equal("閃", Ui.Text(form, "textBox31"));
            Assert.Equal("亮", Ui.Text(form, "textBox32"));
            Assert.Equal("晶", Ui.Text(form, "textBox33"));
            Assert.True(Ui.Run(() => Ui.Get<NAudio.Gui.VolumeMeter>(form, "volumeMeter1").Amplitude) > 0);
            // ribbonButton6 should put the position track bar back to 0.
            Ui.Click(form, Ui.Get<RibbonButton>(form, "ribbonButton6"));
            Assert.Equal(0, Ui.Run(() => Ui.Get<TrackBar>(form, "trackBarPosition").Value));
            Assert.True(Ui.WaitFor(() => Ui.Text(form, "label20") == "完成"));
            Ui.Close(form);
        }

        [Fact]
        public void PlayingPastTheFiveHundredSecondsOfTheLyricTableGoesOn()
        {
            // 520 seconds of silence, at 1000 samples a second.
            using (NAudio.Wave.WaveFileWriter writer = new NAudio.Wave.WaveFileWriter(Path.Combine(Ui.Data, "long.wav"), new NAudio.Wave.WaveFormat(1000, 16, 1)))
                writer.Write(new byte[1040000], 0, 1040000);
            Ribbon_Form form = Ui.Open();
            Ui.OpenFile(form, Ui.Variant("wav.xml", "song.mp3", "long.wav"));
            Ui.Click(form, Ui.Get<RibbonTab>(form, "ribbonTab2"));
            Ui.Click(form, Ui.Get<RibbonButton>(form, "ribbonButton4"));
            Ui.Run(() =>
            {
                // A value of 510 seconds is 8 minutes 30 seconds, past the 500 named in the test.
                // After the scroll handler and one tick of timer1, label13 must therefore start
                // with "08:3".
                Ui.Get<TrackBar>(form, "trackBarPosition").Value = 510;
                Ui.Call(form, "trackBarPosition_Scroll", null, EventArgs.Empty);
                Ui.Call(form, "timer1_Tick", null, EventArgs.Empty);
            });
            Assert.StartsWith("08:3", Ui.Text(form, "label13"));
            Assert.True(Ui.WaitFor(() => Ui.Text(form, "label20") == "完成"));
            Ui.Close(form);
        }

        [Fact]
        public void OnlyWavAndMp3FilesAreRead()
        {
            Ribbon_Form form = Ui.Open();
            // Reflection wraps the method's own exception, so the InvalidOperationException is
            // found as the inner one. The upper-case .MP3 extension is refused.
            Exception error = Assert.Throws<System.Reflection.TargetInvocationException>(() => Ui.Call(form, "CreateInputStream", Path.Combine(Ui.Data, "song.MP3")));
            Assert.IsType<InvalidOperationException>(error.InnerException);
            Ui.Close(form);
        }

        [Fact]
        public void ClosingAfterAnUnsupportedRecordingFailedToPlayDeletesTheTemporaryFiles()
        {
            Ribbon_Form form = Ui.Open();
            Ui.OpenFile(form, Ui.Variant("ogg.xml", "song.mp3", "rec.ogg"));
            Assert.True(Ui.WaitFor(() => Ui.Text(form, "label20") == "完成"));
            Ui.Click(form, Ui.Get<RibbonTab>(form, "ribbonTab2"));
            // The form closes in the same turn of its thread as the failed play: a tick of timer1
            // in between would read the output's missing stream.
            Exception error = Ui.Run(() =>
            {
                Exception thrown = Record.Exception(() => Ui.Click(form, Ui.Get<RibbonButton>(form, "ribbonButton4")));
                form.Close();
                return thrown;
            });
            // The failed click must yield an exception whose text holds "Unsupported extension".
            // Even so, closing the form must still remove every temporary file.
            Assert.Contains("Unsupported extension", error?.ToString());
            foreach (string name in Ui.TemporaryFiles)
                Assert.False(File.Exists(Ui.Get<string>(form, name)));
        }

        [Fact]
        public void PlayingTheMidiFileReachesThePianoAndStopsThePositionTimerAtTheEnd()
        {
            Ribbon_Form form = Ui.Open();
            Ui.OpenFile(form, Path.Combine(Ui.Data, "song.xml"));
            RibbonButton play = Ui.Get<RibbonButton>(form, "ribbonButton7");
            // The MIDI play button becomes enabled only some time after the file opens, so the
            // test waits for it.
            Assert.True(Ui.WaitFor(() => play.Enabled));
            Sanford.Multimedia.Midi.UI.PianoControl piano = Ui.Get<Sanford.Multimedia.Midi.UI.PianoControl>(form, "pianoControl1");
            int shown = 0;
            // Counts NoteOn messages whose key the piano already shows as pressed when the
            // sequencer reports them.
            Ui.Get<Sanford.Multimedia.Midi.Sequencer>(form, "sequencer1").ChannelMessagePlayed += (sender, e) =>
            {
                if (e.Message.Command == Sanford.Multimedia.Midi.ChannelCommand.NoteOn && Ui.Get<bool[]>(piano, "pressed")[e.Message.Data1])
                    shown++;
            };
            Ui.Click(form, Ui.Get<RibbonTab>(form, "ribbonTab2"));
            Ui.Click(form, play);
            // timer2 must be running once play starts and must turn itself off when the sequence
            // ends, within ten seconds.
            Assert.True(Ui.Run(() => Ui.Get<Timer>(form, "timer2").Enabled));
            Assert.True(Ui.WaitFor(() => Ui.Get<HScrollBar>(form, "positionHScrollBar").Value > 0, 3000));
            Assert.True(Ui.WaitFor(() => !Ui.Get<Timer>(form, "timer2").Enabled, 10000));
            // 24 equals the note count that textBox16 shows for song.xml in the analysis test.
            Assert.Equal(24, shown);
            Assert.True(Ui.WaitFor(() => Ui.Text(form, "label20") == "完成"));
            Ui.Close(form);
        }
    }
}
