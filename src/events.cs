/*
 * Plain mutable record of one event's fields, with no methods or validation.
 */
namespace Erato
{
    class events
    {
        public string id;
        public int timing;
        public string hpos;
        public int start_time;
        public int end_time;
        public string description;
        public string lyric;
    }
}
