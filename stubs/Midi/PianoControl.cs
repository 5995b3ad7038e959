// Stand-in for the Sanford MIDI toolkit's piano control, written from the callers in src/: a
// keyboard that shows the notes it is sent and raises PianoKeyDown/PianoKeyUp for the keys pressed
// with the mouse or the computer keyboard.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sanford.Multimedia.Midi.UI
{
    public class PianoKeyEventArgs : EventArgs
    {
        public PianoKeyEventArgs(int noteID)
        {
            NoteID = noteID;
        }

        public int NoteID { get; private set; }
    }

    public class PianoControl : Control
    {
        /// <summary>
        /// The keyboard range is fixed here at 21 to 108, whereas the toolkit's control exposes
        /// LowNoteID and HighNoteID as settable properties.
        /// </summary>
        private const int LowNoteID = 21;
        private const int HighNoteID = 108;
        // One plain row of the computer keyboard plays the notes from middle C up, by semitones.
        private static readonly Keys[] KeyRow = { Keys.Q, Keys.W, Keys.E, Keys.R, Keys.T, Keys.Y, Keys.U, Keys.I, Keys.O, Keys.P };
        private static readonly bool[] IsBlack = { false, true, false, true, false, false, true, false, true, false, true, false };

        private bool[] pressed = new bool[128];
        private int mouseNote = -1;

        public event EventHandler<PianoKeyEventArgs> PianoKeyDown;
        public event EventHandler<PianoKeyEventArgs> PianoKeyUp;

        public PianoControl()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Shows a NoteOn key pressed, and a NoteOff (or NoteOn at velocity 0) key released.
        /// </summary>
        public void Send(ChannelMessage message)
        {
            if (message.Command == ChannelCommand.NoteOn && message.Data2 > 0)
                SetKey(message.Data1, true);
            else if (message.Command == ChannelCommand.NoteOn || message.Command == ChannelCommand.NoteOff)
                SetKey(message.Data1, false);
        }

        public void PressPianoKey(Keys key)
        {
            int index = Array.IndexOf(KeyRow, key);
            if (index >= 0 && !pressed[60 + index])
                PressNote(60 + index);
        }

        public void ReleasePianoKey(Keys key)
        {
            int index = Array.IndexOf(KeyRow, key);
            if (index >= 0)
                ReleaseNote(60 + index);
        }

        private void PressNote(int noteID)
        {
            SetKey(noteID, true);
            if (PianoKeyDown != null)
                PianoKeyDown(this, new PianoKeyEventArgs(noteID));
        }

        private void ReleaseNote(int noteID)
        {
            SetKey(noteID, false);
            if (PianoKeyUp != null)
                PianoKeyUp(this, new PianoKeyEventArgs(noteID));
        }

        private void SetKey(int noteID, bool down)
        {
            pressed[noteID] = down;
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(Invalidate));
        }

        private int WhiteKeyCount
        {
            get
            {
                int count = 0;
                for (int n = LowNoteID; n <= HighNoteID; n++)
                    if (!IsBlack[n % 12])
                        count++;
                return count;
            }
        }

        /// <summary>
        /// The bounds of a key: white keys side by side, black keys narrower and shorter on top.
        /// </summary>
        private Rectangle KeyBounds(int noteID)
        {
            float width = (float)Width / WhiteKeyCount;
            int white = 0;
            for (int n = LowNoteID; n < noteID; n++)
                if (!IsBlack[n % 12])
                    white++;
            if (!IsBlack[noteID % 12])
                return new Rectangle((int)(white * width), 0, (int)width, Height - 1);
            return new Rectangle((int)(white * width - width / 3), 0, (int)(width * 2 / 3), Height * 3 / 5);
        }

        private int NoteAt(Point point)
        {
            for (int n = LowNoteID; n <= HighNoteID; n++)
                if (IsBlack[n % 12] && KeyBounds(n).Contains(point))
                    return n;
            for (int n = LowNoteID; n <= HighNoteID; n++)
                if (!IsBlack[n % 12] && KeyBounds(n).Contains(point))
                    return n;
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            foreach (bool black in new[] { false, true })
            {
                for (int n = LowNoteID; n <= HighNoteID; n++)
                {
                    if (IsBlack[n % 12] != black)
                        continue;
                    Rectangle r = KeyBounds(n);
                    e.Graphics.FillRectangle(pressed[n] ? Brushes.SkyBlue : black ? Brushes.Black : Brushes.White, r);
                    e.Graphics.DrawRectangle(Pens.Black, r);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            mouseNote = NoteAt(e.Location);
            if (mouseNote >= 0)
                PressNote(mouseNote);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (mouseNote >= 0)
                ReleaseNote(mouseNote);
            mouseNote = -1;
            base.OnMouseUp(e);
        }
    }
}
