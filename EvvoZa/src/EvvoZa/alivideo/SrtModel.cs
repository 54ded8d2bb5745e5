/*
 * Holds one timed text entry: integer begin and end times, a list of text lines, an index and two
 * flags, plus a constructor that seeds the list from one string.
 */
using System;
using System.Collections.Generic;

namespace EvvoZa.alivideo
{
    public class SrtModel
    {
        private int beginTime;

        public int BeginTime
        {
            get { return beginTime; }
            set { beginTime = value; }
        }
        private int endTime;

        public int EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }
        /// <summary>
        /// Starts at 1, so objects from either constructor keep 1 until set.
        /// </summary>
        private int isRightData=1;

        public int IsRightData
        {
            get { return isRightData; }
            set { isRightData = value; }
        }

        /// <summary>
        /// Stays null after the parameterless constructor; callers must assign it before adding
        /// lines.
        /// </summary>
        private List<string> srtString;

        public List<string> SrtString
        {
            get { return srtString; }
            set { srtString = value; }
        }

        private int index;

        public int Index
        {
            get { return index; }
            set { index = value; }
        }


        public bool IsSentenceEnd;

        public SrtModel() { }

        /// <summary>
        /// The list starts with exactly one element, Text, and index defaults to 1 when omitted.
        /// </summary>
        public SrtModel(string Text, int BeginTime, int EndTime, int index = 1)
        {
            this.Index = index;
            this.SrtString = new List<string>();
            this.SrtString.Add(Text);
            this.BeginTime = BeginTime;
            this.EndTime = EndTime;
        }
    }
}
