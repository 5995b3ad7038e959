// Stand-in for the Melisma tools' meter, which no package registry serves, and plain: the real one
// is a whole analysis. It reads "Note <onset> <offset> <pitch>" lines, takes the most common time
// between onsets as the beat period, prints "Beat <ms> <level>" lines over the piece (level 2 on
// every second beat, 3 on every fourth) and passes every Note line on, in time order.
using System;
using System.IO;
using System.Linq;

static class Meter
{
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: meter <notes file>");
            return 1;
        }
        var notes = File.ReadAllLines(args[0])
            .Select(line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            .Where(f => f.Length >= 4 && f[0] == "Note")
            .Select(f => new { Onset = Convert.ToInt32(f[1]), Offset = Convert.ToInt32(f[2]), Line = string.Join(" ", f) })
            .ToList();
        int[] onsets = notes.Select(n => n.Onset).Distinct().OrderBy(o => o).ToArray();
        int period = onsets.Zip(onsets.Skip(1), (a, b) => b - a)
            .GroupBy(gap => gap).OrderByDescending(g => g.Count()).ThenBy(g => g.Key)
            .Select(g => g.Key).FirstOrDefault();
        if (period <= 0)
            period = 500;
        int end = notes.Count == 0 ? 0 : notes.Max(n => n.Offset);
        int beat = 0;
        int next = 0;
        for (int time = onsets.FirstOrDefault(); time <= end; time += period, beat++)
        {
            for (; next < notes.Count && notes[next].Onset < time; next++)
                Console.WriteLine(notes[next].Line);
            Console.WriteLine("Beat {0} {1}", time, 1 + (beat % 2 == 0 ? 1 : 0) + (beat % 4 == 0 ? 1 : 0));
        }
        for (; next < notes.Count; next++)
            Console.WriteLine(notes[next].Line);
        return 0;
    }
}
