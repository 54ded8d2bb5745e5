/*
 * Keeps subtitle entries in memory and writes or reads them in several text formats. Recognition
 * results arrive through AddWord, which shifts their times by a recording offset and drops empty
 * ones. SaveFile runs CheckData, which adjusts neighbouring times by each entry's IsRightData, and
 * then WriteData, which writes pipe-separated lines and can collect auto-marks. SaveFileSt and
 * ReadFileSt write and parse numbered blocks, and ReadFile parses fixed-column lines from any
 * file. Every method shares mySrtModelList, and the methods that open this.path need one of the
 * constructors that set it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EvvoZa.alivideo;
using DalbedexUtility;
using SytaRo;
using System.IO;

namespace EvreDor
{
    /// <summary>
    /// {h}:{mm}:{ss}:{fff}
    /// 10:20:30:123
    /// </summary>
    public class SubtitleSrtHelper
    {
       private string path;
       /// <summary>
       /// End time of the last shifted sentence, used as the begin time when formatting a begin
       /// time throws.
       /// </summary>
       private int beforEndtime = 0;
       /// <summary>
       /// Rebuilt by WriteData while auto marking is on; each dictionary holds the matched mark
       /// word under "title" and the formatted begin time under "id".
       /// </summary>
       public List<Dictionary<string, string>> AutoMarkList = new List<Dictionary<string, string>>();
       public volatile int BeforWaitTime = 0;
       public volatile bool DegeriousPoint = false;//是否出现下沉点
       /// <summary>
       /// Kept in the order entries were added; CheckData compares each entry with the next by this
       /// order.
       /// </summary>
       private List<SrtModel> mySrtModelList = new List<SrtModel>();//字幕队列
       //
       // 摘要:
       //     重载构造方法
       //
       // 参数:
       //   path:文件路径
       public SubtitleSrtHelper(string path)
        {
            this.path = path;
        }

        public SubtitleSrtHelper(string workdir, string filename)
        {
            if (!Directory.Exists(workdir))
                Directory.CreateDirectory(workdir);
            // For example, workdir "out" and filename "a" give Path.Combine("out", "a") with
            // ".txt" appended.
            path = Path.Combine(workdir, filename + ".txt");
        }

       
        //
        // 摘要:
        //     构造方法
        public SubtitleSrtHelper()
        {
        }



        public void InsertWord(SrtModel srtModel)
        {

        }

        //
        // 摘要:
        //     添加字幕
        //
        // 参数:
        //   srtModel:字幕块
        public void AddWord(SrtModel srtModel)
        {

            // Only sentence-end entries are kept; any other entry is ignored entirely.
            if (srtModel.IsSentenceEnd)
            {
                // The shared offset is added only when it is positive; with 2000 ms, a sentence at
                // 1500 to 4200 becomes 3500 to 6200.
                TimeSpan timespan = FFmpegAvdRecOpter.Timesps;
                int time = (int)timespan.TotalMilliseconds;
                if (time > 0)
                {
                    try
                    {
                        // The formatted string is not kept; if formatting throws, the begin time
                        // falls back to the previous sentence's end.
                        string name1 = this.conver_hh_mm_ss_SS(srtModel.BeginTime);
                        srtModel.BeginTime += time;
                    }
                    catch
                    {
                        srtModel.BeginTime = beforEndtime;
                    }
                    try
                    {
                        string name2 = this.conver_hh_mm_ss_SS(srtModel.EndTime);
                        srtModel.EndTime += time;
                    }
                    catch
                    {
                        // The fallback for the end time is the total recorded length from
                        // NAudioRecorderHelper.
                        srtModel.EndTime = (int)NAudioRecorderHelper.TimeSpanALL.TotalMilliseconds;
                    }

                    // Remembered as the fallback for the next sentence.
                    beforEndtime = srtModel.EndTime;
                }
                
                // Entries with no lines, or with an empty first line, are discarded.
                if (srtModel.SrtString.Count > 0 && srtModel.SrtString[0] != "")
                {
                    int index = srtModel.SrtString[0].Length - 1;

                    // Removes one trailing "。" from the first line only, so "你好。" becomes "你好".
                    if (srtModel.SrtString[0].Substring(index, 1).Equals("。"))
                    {
                        srtModel.SrtString[0] = srtModel.SrtString[0].Substring(0, index);
                    }
                    mySrtModelList.Add(srtModel);
                }
            }
        }

        //
        // 摘要:
        //     删除字幕
        //
        // 参数:
        //   srtModel:字幕块
        public void DeleteWord(SrtModel srtModel)
        {
            // List.Remove drops the first equal entry and does nothing if none matches.
            mySrtModelList.Remove(srtModel);
        }

        //
        // 摘要:
        //     添加字幕（集合）
        //
        // 参数:
        //   mySrtModelList:字幕集合
        public void AddWords(List<SrtModel> mySrtModelList)
        {
            // Appended as they are, without the offset, filtering or punctuation trimming that
            // AddWord applies.
            this.mySrtModelList.AddRange(mySrtModelList);
        }

        //
        // 摘要:
        //     清除字幕
        public void ClearWord()
        {
            mySrtModelList.Clear();
        }

        //
        // 摘要:
        //     保存字幕
        public void SaveFileSt()
        {
             // FileMode.Create replaces any existing file. Each entry is written as its index, a
             // "begin --> end" line from AvdTime, its text lines and a blank line.
             using (FileStream fs = new FileStream(this.path, FileMode.Create))
             {

                 using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                 {
                     AvdTime time = new AvdTime(0);

                     foreach (SrtModel srtModel in this.mySrtModelList)
                     {
                         sw.WriteLine(srtModel.Index);
                         time.Value = srtModel.BeginTime;
                         string beginTime = time.ToString();
                         time.Value = srtModel.EndTime;
                         string endTime = time.ToString();
                         sw.WriteLine(string.Format("{0} --> {1}", beginTime, endTime));
                         foreach (string str in srtModel.SrtString)
                         {
                             sw.WriteLine(str);
                         }
                         sw.WriteLine("");
                     }
                 }
             }
        }

        //
        // 摘要:
        //     保存字幕
        public void SaveFile()
        {
            // CheckData changes times in place, so it must run before WriteData writes them.
            this.CheckData();
            this.WriteData();
        }

        //
        // 摘要:
        //     读取字幕信息
        public void ReadFileSt()
        {
            // Reads blocks separated by blank lines and appends them to the current list.
            using (FileStream fs = new FileStream(path, FileMode.Open, System.IO.FileAccess.Read))
            {

                using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                {
                    List<string> strList = new List<string>();
                    AvdTime time = null;
                    string str;
                    while ((str = sr.ReadLine()) != null)
                    {
                        if (str.Equals(""))
                        {
                            // A block is stored only when a blank line ends it, so a final block
                            // with no blank line after it is not read; extra blank lines are
                            // skipped through the Count check.
                            if (strList.Count > 0)
                            {
                                try
                                {
                                    // A block needs an index, a time line and at least one text
                                    // line; shorter blocks, and blocks that fail to parse, are
                                    // silently skipped.
                                    if (strList.Count >= 3)
                                    {
                                        SrtModel srtModel = new SrtModel();
                                        srtModel.Index = Convert.ToInt32(strList[0]);
                                        string str2 = strList[1];
                                        // Fixed columns, as in "00:01:02,345 --> 00:01:05,678":
                                        // begin at characters 0 to 11, end from 17; separators are
                                        // not checked.
                                        int hour = int.Parse(str2.Substring(0, 2));
                                        int minute = int.Parse(str2.Substring(3, 2));
                                        int second = int.Parse(str2.Substring(6, 2));
                                        int countered = int.Parse(str2.Substring(9, 3));
                                        time = new AvdTime(hour, minute, second, countered);
                                        srtModel.BeginTime = time.Value;
                                        int hour2 = int.Parse(str2.Substring(17, 2));
                                        int minute2 = int.Parse(str2.Substring(20, 2));
                                        int second2 = int.Parse(str2.Substring(23, 2));
                                        // Three digits of the end milliseconds are read, as
                                        // for the begin time.
                                        int countered2 = int.Parse(str2.Substring(26, 3));
                                        time = new AvdTime(hour2, minute2, second2, countered2);
                                        srtModel.EndTime = time.Value;
                                        // Every line after the time line becomes subtitle text.
                                        srtModel.SrtString = strList.GetRange(2, strList.Count - 2);
                                        this.mySrtModelList.Add(srtModel);
                                    }
                                }
                                catch
                                {
                                }
                            }
                            strList.Clear();
                        }
                        else
                        {
                            strList.Add(str);
                        }
                    }
                }
            }
        }

        //
        // 摘要:
        //     读取文件
        public void ReadFile(string filename)
        {
            // A missing file leaves the list unchanged without an error.
            if (File.Exists(filename))
            {
                using (StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("gb2312")))
                {

                    AvdTime time = null;
                    string str;
                    while ((str = sr.ReadLine()) != null)
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            try
                            {
                                SrtModel srtModel = new SrtModel();
                                // Expects begin at columns 0 to 11, end at 15 to 26 and text from
                                // column 30. A short or non-numeric line throws a generic
                                // Exception that stops reading, while entries already parsed stay
                                // in the list.
                                int hour = int.Parse(str.Substring(0, 2));
                                int minute = int.Parse(str.Substring(3, 2));
                                int second = int.Parse(str.Substring(6, 2));
                                int countered = int.Parse(str.Substring(9, 3));
                                time = new AvdTime(hour, minute, second, countered);
                                srtModel.BeginTime = time.Value;
                                int hour2 = int.Parse(str.Substring(15, 2));
                                int minute2 = int.Parse(str.Substring(18, 2));
                                int second2 = int.Parse(str.Substring(21, 2));
                                int countered2 = int.Parse(str.Substring(24, 3));
                                time = new AvdTime(hour2, minute2, second2, countered2);
                                srtModel.EndTime = time.Value;
                                srtModel.SrtString = new List<string>();
                                srtModel.SrtString.Add(str.Substring(30, str.Length - 30));
                                this.mySrtModelList.Add(srtModel);
                            }
                            catch
                            {
                                throw new Exception("字幕文件有问题");
                            }
                        }
                    }
                }
            }
        }

        private void CheckData()
        {
            // Only the first entry's IsRightData is checked here: -1 resets its begin to 0, -2
            // runs judgeFirst, -3 does both, and any other value leaves it untouched.
            if (mySrtModelList.Count > 0)
            {
                int rightnum = mySrtModelList[0].IsRightData;
                switch (rightnum)
                {
                    case -1:
                            mySrtModelList[0].BeginTime = 0;
                        break;
                    case -2:
                        judgeFirst();
                        break;
                    case -3:
                        mySrtModelList[0].BeginTime = 0;
                        judgeFirst();
                        break;
                }

                // Stops before the last entry so judgeMid's i + 1 stays in range; with fewer than
                // three entries this pass does nothing.
                for (int i = 1; i < this.mySrtModelList.Count - 1; i++)
                {
                    judgeMid(i);
                }
            }
        }

        //处理首条数据
        private void judgeFirst()
        {
            // Compares the first entry with the second, so a lone entry is left as it is.
            if (mySrtModelList.Count > 1)
            {
                if (mySrtModelList[1].IsRightData == 0
                    || mySrtModelList[1].IsRightData == -2)
                {
                    // Here the first end is only ever shortened, and only when it overlaps the
                    // second begin.
                    if (mySrtModelList[0].EndTime > mySrtModelList[1].BeginTime)
                        mySrtModelList[0].EndTime = mySrtModelList[1].BeginTime;
                }

                else if (mySrtModelList[1].IsRightData == -1)
                {
                    // Moves the second begin to 100 ms before its end, but not below 100; 5000 to
                    // 6000 becomes 5900 to 6000, and the first entry then ends at 5900.
                    if (mySrtModelList[1].BeginTime < mySrtModelList[1].EndTime)
                    {
                        mySrtModelList[1].BeginTime = Math.Max(mySrtModelList[1].EndTime - 100, 100);
                        mySrtModelList[0].EndTime = mySrtModelList[1].BeginTime;
                    }
                }

            }
        }
        //处理中间数据
        private void judgeMid(int i)
        {
            int j = i + 1;
            // Only entries with IsRightData of -2 or lower are adjusted against the next one.
            if (mySrtModelList[i].IsRightData <= -2)
            {

                if (mySrtModelList[j].IsRightData == 0
                    || mySrtModelList[j].IsRightData == -2)
                {
                    // Unlike judgeFirst, this sets the end to the next begin unconditionally,
                    // which can lengthen it as well as shorten it.
                    mySrtModelList[i].EndTime = mySrtModelList[j].BeginTime;
                }

                else if (mySrtModelList[j].IsRightData == -1)
                {
                    if (mySrtModelList[j].BeginTime < mySrtModelList[j].EndTime)
                    {
                        // As in judgeFirst, but 300 ms and a floor of 300; 8000 to 9000 becomes
                        // 8700 to 9000.
                        mySrtModelList[j].BeginTime = Math.Max(mySrtModelList[j].EndTime - 300, 300);
                        mySrtModelList[i].EndTime = mySrtModelList[j].BeginTime;
 
                    }
                }

            }
        }

        //
        // 摘要:
        //     写入字幕数据
        private void WriteData()
        {
            // Overwrites the file as UTF-8 without a byte order mark, one "begin|end|text" line
            // per entry with no index.
            using (FileStream fs = new FileStream(this.path, FileMode.Create))
            {

                using (StreamWriter sw = new StreamWriter(fs, new UTF8Encoding(false)))
                {

                    // The newline is written before every line but the first, so the file has no
                    // trailing newline.
                    bool IsWriteLine = false;
                    // Both branches write the same lines; the auto-mark branch also fills
                    // AutoMarkList.
                    if (RecordConfig.Current.IsAutoMark)
                    {
                        this.AutoMarkList.Clear();
                        foreach (SrtModel srtModel in this.mySrtModelList)
                        {
                            // Text lines are joined with no separator, and entries whose joined
                            // text is empty are skipped.
                            string str = "";
                            foreach (string word in srtModel.SrtString)
                            {
                                str += word;
                            }
                            if (str != "")
                            {
                                string beginTime = conver_hh_mm_ss_SS(srtModel.BeginTime);
                                string endtime = conver_hh_mm_ss_SS(srtModel.EndTime);
                                // The break records at most one mark per entry: the first MarkList
                                // word the text contains.
                                foreach (string tipstring in RecordConfig.Current.MarkList)
                                {
                                    if (str.Contains(tipstring))
                                    {
                                        Dictionary<string, string> dictionary = new Dictionary<string, string>();
                                        dictionary.Add("title", tipstring);
                                        dictionary.Add("id", beginTime);
                                        AutoMarkList.Add(dictionary);
                                        break;
                                    }
                                }

                                if (!IsWriteLine)
                                {
                                    sw.Write(string.Format("{0}|{1}|{2}", beginTime, endtime, str));
                                    IsWriteLine = true;
                                }
                                else
                                {
                                    sw.Write(string.Format("\n{0}|{1}|{2}", beginTime, endtime, str));
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (SrtModel srtModel in this.mySrtModelList)
                        {
                            string str = "";
                            foreach (string word in srtModel.SrtString)
                            {
                                str += word;
                            }
                            if (str != "")
                            {
                                string beginTime = conver_hh_mm_ss_SS(srtModel.BeginTime);
                                string endtime = conver_hh_mm_ss_SS(srtModel.EndTime);
                                if (!IsWriteLine)
                                {
                                    sw.Write(string.Format("{0}|{1}|{2}", beginTime, endtime, str));
                                    IsWriteLine = true;
                                }
                                else
                                {
                                    sw.Write(string.Format("\n{0}|{1}|{2}", beginTime, endtime, str));
                                }
                            }
                        }


                    }
                }
            }

        }
        //
        // 摘要:
        //     将毫秒数转换为字符串
        //
        // 返回结果:
        //     字幕的时间字符串
        private string conver_hh_mm_ss_SS(int second)
        {
            // Splits milliseconds into hh:mm:ss:fff; for example, 3723456 gives 3723 seconds, so
            // "01:02:03:456".
            int secondsAll = second / 1000;
            int hou = secondsAll / (3600);
            int min = (secondsAll % (3600)) / (60) ;
            int sed = secondsAll % (60) ;

            int count = second % 1000;
            return string.Format("{0}:{1}:{2}:{3}", new object[] { hou.ToString("00"), min.ToString("00"), sed.ToString("00"), count.ToString("000") });

        }


   
    }
}
