using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EvvoZa.alivideo;
using SytaRo;

namespace EvreDor
{
    /// <summary>
    /// The subtitle lines of one recording (SubtitleSrtHelper's work on SubtitleModel), written as
    /// {hh}:{mm}:{ss}:{fff}|{hh}:{mm}:{ss}:{fff}|text lines. With auto marking on, a line holding
    /// one of the mark words adds a dot ({title, id = begin time}) and asks for a snapshot of the
    /// next frame (DotCapture false; the snapshot is DD{DotIndex}.png).
    /// </summary>
    public class SubtitleHelper
    {
        private string path;

        private List<SubtitleModel> SubtitleList = new List<SubtitleModel>();

        public volatile int LastWaitTime = 0;

        public int DotIndex = 0;

        public bool DotCapture = true;

        public List<Dictionary<string, string>> DotsText = new List<Dictionary<string, string>>();

        public SubtitleHelper(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The index the next line gets.
        /// </summary>
        public int CurSubtitlesIndex
        {
            get { return SubtitleList.Count; }
        }

        public void RecordSubtitleDotInfo(SubtitleModel subtitleModel)
        {
            // Blocks with no text or an empty first line are dropped. A single trailing "。" is
            // removed from the first line.
            if (subtitleModel.IsSentence && subtitleModel.SubtitleText.Count > 0 && subtitleModel.SubtitleText[0] != "")
            {
                int index = subtitleModel.SubtitleText[0].Length - 1;
                if (subtitleModel.SubtitleText[0].Substring(index, 1).Equals("。"))
                {
                    subtitleModel.SubtitleText[0] = subtitleModel.SubtitleText[0].Substring(0, index);
                }
                SubtitleList.Add(subtitleModel);

                if (RecordConfig.Current.IsAutoMark)
                {
                    string str = string.Concat(subtitleModel.SubtitleText);
                    foreach (string tipstring in RecordConfig.Current.MarkList)
                    {
                        if (str.Contains(tipstring))
                        {
                            Dictionary<string, string> dictionary = new Dictionary<string, string>();
                            dictionary.Add("title", tipstring);
                            dictionary.Add("id", conver_hh_mm_ss_SS(subtitleModel.StartTime));
                            DotsText.Add(dictionary);
                            DotCapture = false;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Puts result (a translation) in place of the text of line Indexi.
        /// </summary>
        public void UpdateSubtitle(int Indexi, string result)
        {
            SubtitleModel subtitleModel = SubtitleList.Find(s => s.Index == Indexi);
            if (subtitleModel != null)
            {
                subtitleModel.SubtitleText = new List<string>() { result };
            }
        }

        public void SaveFile()
        {
            using (FileStream fs = new FileStream(this.path, FileMode.Create))
            {
                // UTF-8 without a BOM, lines separated by "\n" with no trailing newline.
                using (StreamWriter sw = new StreamWriter(fs, new UTF8Encoding(false)))
                {
                    bool IsWriteLine = false;
                    foreach (SubtitleModel subtitleModel in this.SubtitleList)
                    {
                        string str = string.Concat(subtitleModel.SubtitleText);
                        if (str != "")
                        {
                            string line = string.Format("{0}|{1}|{2}", conver_hh_mm_ss_SS(subtitleModel.StartTime), conver_hh_mm_ss_SS(subtitleModel.EndTime), str);
                            sw.Write(IsWriteLine ? "\n" + line : line);
                            IsWriteLine = true;
                        }
                    }
                }
            }
        }

        private string conver_hh_mm_ss_SS(int second)
        {
            int secondsAll = second / 1000;
            int hou = secondsAll / (3600);
            int min = (secondsAll % (3600)) / (60);
            int sed = secondsAll % (60);

            int count = second % 1000;
            return string.Format("{0}:{1}:{2}:{3}", new object[] { hou.ToString("00"), min.ToString("00"), sed.ToString("00"), count.ToString("000") });
        }
    }
}
