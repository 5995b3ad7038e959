// Stand-in for the Sanford MIDI toolkit, which no package registry serves. Written from the callers
// in src/ with only the members they use. NAudio.Midi.MidiFile parses the file; the sequencer
// plays its messages in time on a thread of its own. OutputDevice is a device, so it is plain.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using NAudio.Midi;

namespace Sanford.Multimedia
{
    /// <summary>
    /// Raised when a device can't be opened.
    /// </summary>
    public class DeviceException : Exception
    {
        public DeviceException(string message) : base(message)
        {
        }
    }
}

namespace Sanford.Multimedia.Midi
{
    public enum ChannelCommand
    {
        NoteOff = 0x80,
        NoteOn = 0x90,
        PolyPressure = 0xA0,
        Controller = 0xB0,
        ProgramChange = 0xC0,
        ChannelPressure = 0xD0,
        PitchWheel = 0xE0
    }

    public class ChannelMessage
    {
        public ChannelMessage(ChannelCommand command, int midiChannel, int data1, int data2)
        {
            Command = command;
            MidiChannel = midiChannel;
            Data1 = data1;
            Data2 = data2;
        }

        public ChannelCommand Command { get; private set; }
        public int MidiChannel { get; private set; }
        public int Data1 { get; private set; }
        public int Data2 { get; private set; }
    }

    public class ChannelMessageEventArgs : EventArgs
    {
        public ChannelMessageEventArgs(ChannelMessage message)
        {
            Message = message;
        }

        public ChannelMessage Message { get; private set; }
    }

    public class SysExMessageEventArgs : EventArgs
    {
    }

    public class ChasedEventArgs : EventArgs
    {
        public ChasedEventArgs(ICollection<ChannelMessage> messages)
        {
            Messages = messages;
        }

        public ICollection<ChannelMessage> Messages { get; private set; }
    }

    public class StoppedEventArgs : EventArgs
    {
        public StoppedEventArgs(ICollection<ChannelMessage> messages)
        {
            Messages = messages;
        }

        public ICollection<ChannelMessage> Messages { get; private set; }
    }

    /// <summary>
    /// The MIDI output device: a plain stand-in with one device that takes every message.
    /// </summary>
    public class OutputDevice : IDisposable
    {
        public static int DeviceCount
        {
            get { return 1; }
        }

        public OutputDevice(int deviceID)
        {
            if (deviceID < 0 || deviceID >= DeviceCount)
                throw new DeviceException("No MIDI output device " + deviceID + ".");
        }

        public void Send(ChannelMessage message)
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A MIDI file's messages merged into one list in tick order, with its tempo map.
    /// </summary>
    public class Sequence : Component
    {
        internal int Division = 480;
        internal List<MidiEvent> MidiEvents = new List<MidiEvent>();
        internal List<TempoEvent> Tempos = new List<TempoEvent>();

        public event ProgressChangedEventHandler LoadProgressChanged;
        public event EventHandler<AsyncCompletedEventArgs> LoadCompleted;

        /// <summary>
        /// Reads the file on a thread-pool thread and raises LoadProgressChanged, then
        /// LoadCompleted, on the thread that called this.
        /// </summary>
        public void LoadAsync(string fileName)
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            ThreadPool.QueueUserWorkItem(delegate
            {
                Exception error = null;
                try
                {
                    MidiFile file = new MidiFile(fileName, false);
                    List<MidiEvent> events = new List<MidiEvent>();
                    for (int track = 0; track < file.Tracks; track++)
                        events.AddRange(file.Events[track]);
                    // OrderBy is stable, so messages at one tick keep their order in the file.
                    MidiEvents = events.OrderBy(e => e.AbsoluteTime).ToList();
                    Tempos = MidiEvents.OfType<TempoEvent>().ToList();
                    Division = file.DeltaTicksPerQuarterNote;
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                operation.Post(delegate
                {
                    if (LoadProgressChanged != null)
                        LoadProgressChanged(this, new ProgressChangedEventArgs(100, null));
                }, null);
                operation.PostOperationCompleted(delegate
                {
                    if (LoadCompleted != null)
                        LoadCompleted(this, new AsyncCompletedEventArgs(error, false, null));
                }, null);
            });
        }

        /// <summary>
        /// The length in ticks: the tick of the last message.
        /// </summary>
        public int GetLength()
        {
            return MidiEvents.Count == 0 ? 0 : (int)MidiEvents[MidiEvents.Count - 1].AbsoluteTime;
        }

        /// <summary>
        /// Milliseconds from tick 0 to the tick given, through the tempo changes before it.
        /// </summary>
        internal double TicksToMilliseconds(long ticks)
        {
            double ms = 0;
            long tick = 0;
            int tempo = 500000;
            foreach (TempoEvent change in Tempos)
            {
                if (change.AbsoluteTime >= ticks)
                    break;
                ms += (change.AbsoluteTime - tick) * (double)tempo / Division / 1000;
                tick = change.AbsoluteTime;
                tempo = change.MicrosecondsPerQuarterNote;
            }
            return ms + (ticks - tick) * (double)tempo / Division / 1000;
        }

        internal long MillisecondsToTicks(double ms)
        {
            long low = 0, high = GetLength();
            while (low < high)
            {
                long mid = (low + high + 1) / 2;
                if (TicksToMilliseconds(mid) <= ms)
                    low = mid;
                else
                    high = mid - 1;
            }
            return low;
        }
    }

    /// <summary>
    /// Plays the sequence's messages at their times on a thread of its own and raises an event for
    /// each. Position is in ticks.
    /// </summary>
    public class Sequencer : Component
    {
        private Thread thread;
        private volatile bool stopping;
        private int position;
        private Stopwatch clock = new Stopwatch();
        private double startMilliseconds;
        private HashSet<int> soundingNotes = new HashSet<int>();

        public Sequence Sequence { get; set; }

        public event EventHandler<ChannelMessageEventArgs> ChannelMessagePlayed;
        public event EventHandler<SysExMessageEventArgs> SysExMessagePlayed;
        public event EventHandler<ChasedEventArgs> Chased;
        public event EventHandler<StoppedEventArgs> Stopped;
        public event EventHandler PlayingCompleted;

        public int Position
        {
            get
            {
                if (thread == null)
                    return position;
                return (int)Math.Min(Sequence.GetLength(), Sequence.MillisecondsToTicks(startMilliseconds + clock.ElapsedMilliseconds));
            }
            set
            {
                bool playing = thread != null;
                Halt();
                position = value;
                if (playing)
                    Continue();
            }
        }

        public void Start()
        {
            Stop();
            position = 0;
            Continue();
        }

        /// <summary>
        /// Plays on from Position. From a later position, Chased first carries the program and
        /// controller messages that set the channels up to there.
        /// </summary>
        public void Continue()
        {
            if (thread != null)
                return;
            if (position > 0 && Chased != null)
            {
                List<ChannelMessage> chase = Sequence.MidiEvents
                    .Where(e => e.AbsoluteTime < position && (e.CommandCode == MidiCommandCode.PatchChange || e.CommandCode == MidiCommandCode.ControlChange))
                    .Select(ToChannelMessage).ToList();
                Chased(this, new ChasedEventArgs(chase));
            }
            stopping = false;
            startMilliseconds = Sequence.TicksToMilliseconds(position);
            clock.Restart();
            thread = new Thread(Play) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Stops playing; Stopped carries a note-off for each note still sounding.
        /// </summary>
        public void Stop()
        {
            if (thread == null)
                return;
            Halt();
            List<ChannelMessage> offs;
            lock (soundingNotes)
            {
                offs = soundingNotes.Select(n => new ChannelMessage(ChannelCommand.NoteOff, n >> 8, n & 0xFF, 0)).ToList();
                soundingNotes.Clear();
            }
            if (Stopped != null)
                Stopped(this, new StoppedEventArgs(offs));
        }

        private void Halt()
        {
            Thread playing = thread;
            if (playing == null)
                return;
            position = Position;
            stopping = true;
            if (playing != Thread.CurrentThread)
                playing.Join();
            thread = null;
        }

        private void Play()
        {
            foreach (MidiEvent e in Sequence.MidiEvents.Where(m => m.AbsoluteTime >= position))
            {
                double due = Sequence.TicksToMilliseconds(e.AbsoluteTime) - startMilliseconds;
                while (!stopping && clock.ElapsedMilliseconds < due)
                    Thread.Sleep(Math.Max(1, Math.Min(10, (int)(due - clock.ElapsedMilliseconds))));
                if (stopping)
                    return;
                if (e is SysexEvent)
                {
                    if (SysExMessagePlayed != null)
                        SysExMessagePlayed(this, new SysExMessageEventArgs());
                }
                else if ((int)e.CommandCode < 0xF0)
                {
                    ChannelMessage message = ToChannelMessage(e);
                    Sound(message);
                    if (ChannelMessagePlayed != null)
                        ChannelMessagePlayed(this, new ChannelMessageEventArgs(message));
                }
            }
            position = Sequence.GetLength();
            thread = null;
            if (PlayingCompleted != null)
                PlayingCompleted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Keeps the notes that sound, as channel * 256 + note, for the note-offs on Stop.
        /// </summary>
        private void Sound(ChannelMessage message)
        {
            int key = message.MidiChannel << 8 | message.Data1;
            lock (soundingNotes)
            {
                if (message.Command == ChannelCommand.NoteOn && message.Data2 > 0)
                    soundingNotes.Add(key);
                else if (message.Command == ChannelCommand.NoteOn || message.Command == ChannelCommand.NoteOff)
                    soundingNotes.Remove(key);
            }
        }

        private static ChannelMessage ToChannelMessage(MidiEvent e)
        {
            int message = e.GetAsShortMessage();
            return new ChannelMessage((ChannelCommand)(message & 0xF0), message & 0x0F, (message >> 8) & 0xFF, (message >> 16) & 0xFF);
        }
    }
}
