/*
 * These tests drive Ribbon_Form through the Ui helper and check the analysis results it shows.
 * They cover a full run on song.xml, the parsing of a hand-written grouper result, and the line
 * filtering that the mftext and meter Exited handlers apply to their temporary files. Filter
 * writes a tool's output into the form's file, calls the handler directly and captures what stays
 * in the file. Every test waits for label20 to show 完成 before closing, so the form never closes
 * while the analysis it started is still running.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Erato.Tests
{
    /// <summary>
    /// The phrase analysis through cmd.exe, mftext, meter and grouper, and the rules that
    /// the form applies to their output.
    /// </summary>
    public class AnalysisTests
    {
        /// <summary>
        /// Reads the phrase field of each element of the form's phrase collection, in order, giving
        /// one phrase number per note.
        /// </summary>
        private static int[] Phrases(Ribbon_Form form)
        {
            return Ui.Get<IEnumerable>(form, "phrase").Cast<object>().Select(n => Ui.Get<int>(n, "phrase")).ToArray();
        }

        [Fact]
        public void AnalysisRunsToTheEndAndListsPhrasesAndNotes()
        {
            Ribbon_Form form = Ui.Open();
            // The form's thread id is taken inside Ui.Run, so it can be compared with the thread
            // on which textBox15 later changes.
            int formThread = Ui.Run(() => Thread.CurrentThread.ManagedThreadId), filledOn = 0;
            Ui.Get<TextBox>(form, "textBox15").TextChanged += (sender, e) => filledOn = Thread.CurrentThread.ManagedThreadId;
            Ui.OpenFile(form, Path.Combine(Ui.Data, "song.xml"));
            Assert.True(Ui.WaitFor(() => Ui.Text(form, "label20") == "完成"));
            // grouper's results reach the controls on the form's thread.
            Assert.Equal(formThread, filledOn);
            Assert.Equal(100, Ui.Run(() => Ui.Get<ProgressBar>(form, "progressBar1").Value));
            Assert.Equal("100%", Ui.Text(form, "label21"));
            for (int n = 1; n <= 7; n++)
                Assert.NotNull(Ui.Run(() => Ui.Get<PictureBox>(form, "pictureBox" + n).Image));
            Assert.Equal("4", Ui.Text(form, "textBox15"));
            Assert.Equal("24", Ui.Text(form, "textBox16"));
            Assert.Equal("6", Ui.Text(form, "textBox17"));
            ListBox phrases = Ui.Get<ListBox>(form, "listBox3");
            ListBox notes = Ui.Get<ListBox>(form, "listBox4");
            // Selecting the second phrase should put 1200 and 2085 in textBox22 and textBox21 and
            // list that phrase's five notes in listBox4.
            Ui.Run(() => phrases.SelectedIndex = 1);
            Assert.Equal("1200", Ui.Text(form, "textBox22"));
            Assert.Equal("2085", Ui.Text(form, "textBox21"));
            Assert.Equal(5, Ui.Run(() => notes.Items.Count));
            // The fifth and last note of the phrase shows 2085 in textBox19, the same value
            // textBox21 shows for the phrase.
            Ui.Run(() => notes.SelectedIndex = 4);
            Assert.Equal("1800", Ui.Text(form, "textBox18"));
            Assert.Equal("2085", Ui.Text(form, "textBox19"));
            Assert.Equal("60", Ui.Text(form, "textBox20"));
            Ui.Close(form);
        }

        [Fact]
        public void GrouperResultGivesPhraseNumbersStartsAndEnds()
        {
            Ribbon_Form form = Ui.Open();
            // Trace of this input: notes 0 and 1 come before Phrase 200. Notes 2 and 4 end by 500,
            // before Phrase 600. Note 3 ends at 900, after 600, and note 5 follows the last Phrase
            // line.
            File.WriteAllText(Ui.Get<string>(form, "grouper_file"),
                "Note 0 100 60\nNote 100 200 62\nPhrase 200\nNote 300 400 64\nNote 400 900 65\nNote 350 500 67\nPhrase 600\nNote 700 800 69\n");
            Ui.Run(() => Ui.Call(form, "fillMelismaResult"));
            // The note ending after its Phrase line stays out of that phrase and joins the
            // trailing notes, which take the number after the last Phrase line.
            Assert.Equal(new[] { 1, 1, 2, 3, 2, 3 }, Phrases(form));
            // Each start is the first note with that number: 0, 2 and 3. Each end is one before
            // the next start, and the last end is the final note, 5.
            Assert.Equal(new[] { 0, 2, 3 }, Ui.Get<int[]>(form, "phrase_start"));
            Assert.Equal(new[] { 1, 2, 5 }, Ui.Get<int[]>(form, "phrase_end"));
            // In both tests textBox17 equals notes divided by phrases: 24 / 4 = 6 here in the
            // earlier test, and 6 / 3 = 2 in this one.
            Assert.Equal("3", Ui.Text(form, "textBox15"));
            Assert.Equal("6", Ui.Text(form, "textBox16"));
            Assert.Equal("2", Ui.Text(form, "textBox17"));
            Assert.Equal(3, Ui.Run(() => Ui.Get<ListBox>(form, "listBox3").Items.Count));
            Ui.Close(form);
        }

        /// <summary>
        /// Calls an Exited handler on a file of its tool's output as the process would, and waits
        /// for the rest of the analysis that it starts.
        /// </summary>
        private static string Filter(string handler, string file, string output)
        {
            Ribbon_Form form = Ui.Open();
            Ui.Set(form, "MusicXML_filePath", Path.Combine(Ui.Data, "song_score.xml"));
            string path = Ui.Get<string>(form, file);
            File.WriteAllText(path, output);
            // The handler is called on the test thread with a null sender, not through Ui.Run. The
            // file is then read as soon as it returns.
            Ui.Call(form, handler, null, System.EventArgs.Empty);
            string kept = File.ReadAllText(path);
            Assert.True(Ui.WaitFor(() => Ui.Text(form, "label20") == "完成"));
            Ui.Close(form);
            return kept;
        }

        [Fact]
        public void MftextOutputKeepsOnlyNotesThatEndAfterTheyStart()
        {
            // The blank line and the Tempo line are dropped. So are "Note 100 100" and "Note 200
            // 150", whose end is not after their start. The kept lines keep their original
            // spacing.
            Assert.Equal("Note 0 100 60\n  Note  300  400 65\n",
                Filter("mftext_Exited", "mftext_temp", "Note 0 100 60\n\nNote 100 100 62\nNote 200 150 64\nTempo 0 500\n  Note  300  400 65\n"));
        }

        [Fact]
        public void MeterOutputDropsNotesWhoseTimesRepeat()
        {
            // The Beat line stays. "Note 0 3 62" has the same start, 0, as the note before it and
            // is dropped. "Note 5 4 65" and the blank line are dropped too.
            Assert.Equal("Beat 0 2\nNote 0 2 60\nNote 1 3 64\n",
                Filter("meter_Exited", "meter_temp", "Beat 0 2\n\nNote 0 2 60\nNote 0 3 62\nNote 1 3 64\nNote 5 4 65\n"));
        }
    }
}
