/*
 * Checks how the main form splits a MusicXML score into groups of three measures, each kept both
 * plainly and with one slur per phrase, and how the three incipit viewers page through those
 * groups. The tests drive the form through Ui helpers and read its private state by member name.
 * They read the groups from display_score (slurred) and display_score2 (plain), then parse each
 * group's XML. Each test opens its own form and closes it at the end.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Erato.Tests
{
    /// <summary>
    /// The score in groups of three measures, as written or with each phrase as a slur.
    /// </summary>
    public class ScoreTests
    {
        /// <summary>
        /// Each note of a group that carries a slur, as "index:type", and "R" for each rest.
        /// </summary>
        private static string Slurs(string group)
        {
            // Notes are numbered in document order with rests included. A note with two slurs
            // gives "3:stop 3:start", and notes with no slur and no rest yield "" and are dropped.
            XmlDocument document = new XmlDocument();
            document.LoadXml(group);
            return string.Join(" ", document.SelectNodes("//note").Cast<XmlNode>().Select((note, i) =>
                note.SelectSingleNode("rest") != null ? i + ":R" :
                string.Concat(note.SelectNodes("notations/slur").Cast<XmlElement>().Select(slur => " " + i + ":" + slur.GetAttribute("type"))).Trim())
                .Where(s => s != ""));
        }

        private static int Measures(string group)
        {
            // Counts the pieces around each "<measure " tag, so three measures split into four
            // pieces and give 3. The trailing space keeps the count to tags that carry attributes.
            return group.Split(new[] { "<measure " }, System.StringSplitOptions.None).Length - 1;
        }

        private static PSAMControlLibrary.IncipitViewer[] Viewers(Ribbon_Form form)
        {
            // Looks up the three viewer controls, incipitViewer1 to incipitViewer3, in page order.
            return new[] { 1, 2, 3 }.Select(n => Ui.Get<PSAMControlLibrary.IncipitViewer>(form, "incipitViewer" + n)).ToArray();
        }

        [Fact]
        public void SlurredGroupsMarkEachPhraseAndPlainGroupsShowTheScoreAsWritten()
        {
            Ribbon_Form form = Ui.Open();
            Ui.OpenFile(form, Path.Combine(Ui.Data, "song.xml"));
            // Reading the groups before label20 shows this text could catch them half built.
            Assert.True(Ui.WaitFor(() => Ui.Text(form, "label20") == "完成"));
            string[] slurred = Ui.Get<string[]>(form, "display_score");
            string[] plain = Ui.Get<string[]>(form, "display_score2");
            // Rests keep their index, so the phrase that ends in the second group closes at note 0
            // there.
            Assert.Equal(new[] { "0:start 6:stop 7:R 8:start", "0:stop 1:R 2:start 8:stop 9:R", "0:start 4:stop" }, slurred.Select(Slurs));
            Assert.Equal(new[] { "7:R", "1:R 9:R", "" }, plain.Select(Slurs));
            // Eight measures give two full groups and a final group of two.
            Assert.Equal(new[] { 3, 3, 2 }, plain.Select(Measures));

            PSAMControlLibrary.IncipitViewer first = Ui.Get<PSAMControlLibrary.IncipitViewer>(form, "incipitViewer1");
            Ui.Click(form, Ui.Get<RibbonTab>(form, "ribbonTab5"));
            Ui.Click(form, Ui.Get<RibbonButton>(form, "ribbonButton19"));
            // ribbonButton19 puts the slurred first group into viewer one. The check after it
            // shows ribbonButton18 starts unchecked and that clicking it switches viewer one to
            // the plain group.
            Assert.Equal(slurred[0], Ui.Get<XmlDocument>(first, "score").OuterXml);
            Assert.False(Ui.Get<RibbonButton>(form, "ribbonButton18").Checked);
            Ui.Click(form, Ui.Get<RibbonButton>(form, "ribbonButton18"));
            Assert.Equal(plain[0], Ui.Get<XmlDocument>(first, "score").OuterXml);
            Ui.Close(form);
        }

        [Fact]
        public void ViewersShowTheGroupsThereAreAndSwitchingViewShowsPageOneAgain()
        {
            Ribbon_Form form = Ui.Open();
            PSAMControlLibrary.IncipitViewer[] viewers = Viewers(form);
            Ui.OpenFile(form, Ui.Variant("short.xml", "song.mid", "short.mid", "song_score.xml", "short_score.xml"));
            Assert.True(Ui.WaitFor(() => Ui.Text(form, "label20") == "完成"));
            Ui.Click(form, Ui.Get<RibbonTab>(form, "ribbonTab5"));
            string[] plain = Ui.Get<string[]>(form, "display_score2");
            // This score has only two groups, so the third viewer is hidden.
            Assert.Equal(new[] { plain[0], plain[1] }, viewers.Take(2).Select(v => Ui.Get<XmlDocument>(v, "score").OuterXml));
            Assert.Equal(new[] { true, true, false }, Ui.Run(() => viewers.Select(v => v.Visible).ToArray()));
            Ui.Close(form);

            // Ten measures make four groups, so that there is a second page.
            XmlDocument score = new XmlDocument();
            score.Load(Path.Combine(Ui.Data, "song_score.xml"));
            // Measures 2 and 3 of each part are copied to its end. The eight measures become ten,
            // and ten split as 3, 3, 3, 1.
            foreach (XmlElement measure in score.SelectNodes("//measure[position() = 2 or position() = 3]"))
                measure.ParentNode.AppendChild(measure.Clone());
            score.Save(Path.Combine(Ui.Data, "long_score.xml"));
            form = Ui.Open();
            viewers = Viewers(form);
            Ui.OpenFile(form, Ui.Variant("long.xml", "song_score.xml", "long_score.xml"));
            Assert.True(Ui.WaitFor(() => Ui.Text(form, "label20") == "完成"));
            Ui.Click(form, Ui.Get<RibbonTab>(form, "ribbonTab5"));
            // ribbonButton17 moves to page two, which holds only the fourth group, so only the
            // first viewer is visible.
            Ui.Click(form, Ui.Get<RibbonButton>(form, "ribbonButton17"));
            Assert.Equal(new[] { true, false, false }, Ui.Run(() => viewers.Select(v => v.Visible).ToArray()));
            // Switching to the slurred view returns to page one, where all three viewers are
            // filled again.
            Ui.Click(form, Ui.Get<RibbonButton>(form, "ribbonButton19"));
            Assert.Equal(Ui.Get<string[]>(form, "display_score")[0], Ui.Get<XmlDocument>(viewers[0], "score").OuterXml);
            Assert.Equal(new[] { true, true, true }, Ui.Run(() => viewers.Select(v => v.Visible).ToArray()));
            Ui.Close(form);
        }

        [Fact]
        public void SlurSkipsRestsInsideAndBeforeEachPhrase()
        {
            Ribbon_Form form = Ui.Open();
            string score = Path.GetTempFileName();
            // The notes are pitch, rest, pitch, pitch, rest, pitch, numbered 0 to 5.
            File.WriteAllText(score, "<score-partwise><part id=\"P1\"><measure number=\"1\">" +
                string.Concat("NRNNRN".Select(c => c == 'R' ? "<note><rest/></note>" : "<note><pitch><step>C</step><octave>4</octave></pitch></note>")) +
                "</measure></part></score-partwise>");
            Ui.Set(form, "MusicXML_filePath", score);
            Ui.Set(form, "phrase_total", 2);
            // The phrases are pitched notes 0–1 and 2–3. Rests are not counted, so they fall on
            // indices 0, 2 and 3, 5 in the expected string.
            Ui.Set(form, "phrase_start", new[] { 0, 2 });
            Ui.Set(form, "phrase_end", new[] { 1, 3 });
            Ui.Run(() => Ui.Call(form, "slur"));
            // The slur step writes its result to the file at draw_score, so the slurs are read
            // from there.
            Assert.Equal("0:start 1:R 2:stop 3:start 4:R 5:stop", Slurs(File.ReadAllText(Ui.Get<string>(form, "draw_score"))));
            File.Delete(score);
            Ui.Close(form);
        }

        [Fact]
        public void EveryLaterGroupGetsTheFirstMeasuresAttributesAndTheLastMeasureIsKept()
        {
            Ribbon_Form form = Ui.Open();
            // drawScore reads the score from the draw_score path, so the source is copied there
            // first and overwrites any earlier file.
            File.Copy(Path.Combine(Ui.Data, "song_score.xml"), Ui.Get<string>(form, "draw_score"), true);
            Ui.Set(form, "MusicXML_filePath", Path.Combine(Ui.Data, "song_score.xml"));
            Ui.Run(() => Ui.Call(form, "drawScore"));
            string[] groups = Ui.Get<string[]>(form, "display_score");
            foreach (string group in groups)
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(group);
                // Only the first measure of every group holds the score's attributes, and no other
                // measure adds another.
                Assert.Equal("10major44G2", document.SelectSingleNode("//measure[1]/attributes").InnerText);
                Assert.Equal(1, document.SelectNodes("//attributes").Count);
            }
            // The last group keeps its two measures even though the group is not full.
            Assert.Equal(new[] { 3, 3, 2 }, groups.Select(Measures));
            Ui.Close(form);
        }
    }
}
