using System.Collections.Generic;

namespace EvvoZa.alivideo
{
    /// <summary>
    /// One recognised subtitle line: its index in the course's subtitle file, its start and end in
    /// milliseconds of recorded time, its text, and whether the sentence is finished.
    /// </summary>
    public class SubtitleModel
    {
        public int Index { get; set; }

        public int StartTime { get; set; }

        public int EndTime { get; set; }

        public List<string> SubtitleText { get; set; } = new List<string>();

        public bool IsSentence { get; set; }
    }
}
