namespace Erato
{
    /// <summary>
    /// One note read from the grouper output, in milliseconds, with the phrase it belongs to.
    /// </summary>
    class note
    {
        public int start;
        public int end;
        public int pitch;
        /// <summary>
        /// -1 until fillMelismaResult gives the note a phrase number.
        /// </summary>
        public int phrase = -1;
    }
}
