// Stand-in for the Melisma tools' mftext, which no package registry serves: it reads a standard
// MIDI file (NAudio.Midi parses it) and prints "Note <onset ms> <offset ms> <pitch>" for each
// note, in onset order.
using System;
using System.Collections.Generic;
using System.Linq;
using NAudio.Midi;

static class Mftext
{
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: mftext <file.mid>");
            return 1;
        }
        MidiFile file = new MidiFile(args[0], false);
        List<MidiEvent> events = new List<MidiEvent>();
        for (int track = 0; track < file.Tracks; track++)
            events.AddRange(file.Events[track]);
        List<TempoEvent> tempos = events.OfType<TempoEvent>().OrderBy(e => e.AbsoluteTime).ToList();
        Func<long, long> milliseconds = ticks =>
        {
            double ms = 0;
            long tick = 0;
            int tempo = 500000;
            foreach (TempoEvent change in tempos.TakeWhile(t => t.AbsoluteTime < ticks))
            {
                ms += (change.AbsoluteTime - tick) * (double)tempo / file.DeltaTicksPerQuarterNote / 1000;
                tick = change.AbsoluteTime;
                tempo = change.MicrosecondsPerQuarterNote;
            }
            return (long)Math.Round(ms + (ticks - tick) * (double)tempo / file.DeltaTicksPerQuarterNote / 1000);
        };
        foreach (NoteOnEvent note in events.OfType<NoteOnEvent>().Where(n => n.Velocity > 0 && n.OffEvent != null).OrderBy(n => n.AbsoluteTime))
            Console.WriteLine("Note {0} {1} {2}", milliseconds(note.AbsoluteTime), milliseconds(note.OffEvent.AbsoluteTime), note.NoteNumber);
        return 0;
    }
}
