// Stand-in for PSAMControlLibrary's IncipitViewer, a score renderer that no package registry
// serves. Written from the callers in src/: it parses the MusicXML text it is given and paints it
// plainly, five staff lines, bar lines, note heads at their pitch, rests and slurs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PSAMControlLibrary
{
    public class IncipitViewer : Control
    {
        private const int LineGap = 8;
        private const int NoteGap = 26;
        private XmlDocument score;

        public IncipitViewer()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        /// <summary>
        /// Shows the score in the MusicXML text. Malformed text throws XmlException.
        /// </summary>
        public void LoadFromXmlString(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            score = document;
            Invalidate();
        }

        /// <summary>
        /// Steps above the bottom staff line (E4), from the note's step and octave.
        /// </summary>
        private static int StepsAboveE4(XmlNode pitch)
        {
            int step = "CDEFGAB".IndexOf(pitch.SelectSingleNode("step").InnerText.Trim());
            int octave = Convert.ToInt32(pitch.SelectSingleNode("octave").InnerText);
            return octave * 7 + step - (4 * 7 + 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int top = Math.Max(LineGap * 3, (Height - 4 * LineGap) / 2);
            int bottom = top + 4 * LineGap;
            for (int i = 0; i < 5; i++)
                g.DrawLine(Pens.Black, 4, top + i * LineGap, Width - 4, top + i * LineGap);
            if (score == null)
                return;
            int x = 40;
            PointF? slurStart = null;
            foreach (XmlNode measure in score.SelectNodes("//measure"))
            {
                foreach (XmlNode note in measure.SelectNodes("note"))
                {
                    XmlNode pitch = note.SelectSingleNode("pitch");
                    float y;
                    if (pitch == null)
                    {
                        y = top + 2 * LineGap;
                        g.FillRectangle(Brushes.Black, x, y - LineGap / 2, LineGap, LineGap / 2);
                    }
                    else
                    {
                        y = bottom - StepsAboveE4(pitch) * LineGap / 2f;
                        g.FillEllipse(Brushes.Black, x, y - LineGap / 2f, LineGap * 1.4f, LineGap);
                        XmlNode alter = pitch.SelectSingleNode("alter");
                        if (alter != null && alter.InnerText.Trim() != "0")
                            g.DrawString(alter.InnerText.Trim().StartsWith("-") ? "b" : "#", Font, Brushes.Black, x - 12, y - 8);
                    }
                    PointF head = new PointF(x + LineGap * 0.7f, y - LineGap);
                    if (note.SelectSingleNode("notations/slur[@type='start']") != null)
                        slurStart = head;
                    if (note.SelectSingleNode("notations/slur[@type='stop']") != null && slurStart != null)
                    {
                        float width = Math.Max(head.X - slurStart.Value.X, 1);
                        float arcTop = Math.Min(head.Y, slurStart.Value.Y) - LineGap * 2;
                        g.DrawArc(Pens.Black, slurStart.Value.X, arcTop, width, LineGap * 4, 180, 180);
                        slurStart = null;
                    }
                    x += NoteGap;
                }
                g.DrawLine(Pens.Black, x, top, x, bottom);
                x += LineGap;
            }
        }
    }
}
