// Stand-in for the Melisma tools' grouper, which no package registry serves, and plain: the real
// one is a whole analysis. It reads the Note and Beat lines, ends a phrase after a note followed by
// a rest of half a beat or more, or after a note of two beats or more, and prints the Note lines in
// order with "Phrase <ms>" (the phrase's last offset) after the last note of each phrase.
using System;
using System.IO;
using System.Linq;

static class Grouper
{
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: grouper <notes and beats file>");
            return 1;
        }
        string[][] lines = File.ReadAllLines(args[0])
            .Select(line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            .ToArray();
        int[] beats = lines.Where(f => f.Length >= 2 && f[0] == "Beat").Select(f => Convert.ToInt32(f[1])).ToArray();
        int period = beats.Length > 1 ? (beats[beats.Length - 1] - beats[0]) / (beats.Length - 1) : 500;
        string[][] notes = lines.Where(f => f.Length >= 4 && f[0] == "Note").ToArray();
        for (int i = 0; i < notes.Length; i++)
        {
            int onset = Convert.ToInt32(notes[i][1]);
            int offset = Convert.ToInt32(notes[i][2]);
            Console.WriteLine("Note {0} {1} {2}", onset, offset, notes[i][3]);
            bool last = i + 1 == notes.Length;
            if (last || Convert.ToInt32(notes[i + 1][1]) - offset >= period / 2 || offset - onset >= 2 * period)
                Console.WriteLine("Phrase {0}", offset);
        }
        return 0;
    }
}
