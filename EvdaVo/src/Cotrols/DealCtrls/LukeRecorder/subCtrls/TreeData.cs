/*
 * Builds two static menu trees of text items with pixel rectangles for a two-level chooser: a
 * language tree whose middle entry expands into a dialect list read from EvreDor.LanguageData, and
 * a flat two-entry translation-direction tree. GetStaticDatas must run before TreeDatas is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls
{
    public class TreeData
    {
        public string SimpleText = string.Empty;

        public string Text = string.Empty;

        public int Deepth = 1;

        public Rectangle Bound = new Rectangle();

        public List<Rectangle> SubBounds = new List<Rectangle>();

        public List<TreeData> Childlist = new List<TreeData>();

        public int Frame = 2;

        /// <summary>
        /// Holds the two trees; entries stay null until GetStaticDatas fills them, and each call
        /// replaces them with new objects.
        /// </summary>
        public static TreeData[] TreeDatas = new TreeData[2];

        public static void GetStaticDatas(int itemw = 100, int itemh = 32, int frame = 2)
        {
            TreeDatas[0] = new TreeData() { Text = "" };
            TreeDatas[0].Childlist.Add(new TreeData() { SimpleText = "Ch", Text = "中文(普通话)", Bound = new Rectangle(0, 0, itemw, itemh) });
            TreeDatas[0].Childlist.Add(new TreeData() { SimpleText = "Chs", Text = "中文(地方普通话)", Bound = new Rectangle(0, itemh, itemw, itemh) });

            int subframeW = itemw + 2 * frame;
            List<TreeData> subCs = new List<TreeData>();
            EvreDor.LanguageData.GetData();
            int i = 0;
            // Dialect rows stack from y = 0 in their own column, two thirds of itemw wide; with
            // itemh 32 the third dialect sits at y = 64.
            foreach (EvreDor.DialectsData item in EvreDor.LanguageData.Lans)
            {
                subCs.Add(new TreeData()
                {
                    SimpleText = item.Code,
                    Text = item.Name,
                    Bound = new Rectangle(0, i * itemh, itemw * 2 / 3, itemh)
                });
                i++;
            }
            TreeDatas[0].Deepth = 2;
            // Index 1 is the Chs entry here because En is only appended afterwards.
            TreeDatas[0].Childlist[1].Childlist.AddRange(subCs);
            TreeDatas[0].Bound.Height = 32 * (subCs.Count + 1);

            TreeDatas[0].Childlist.Add(new TreeData() { SimpleText = "En", Text = "English", Bound = new Rectangle(0, itemh * 2, itemw, itemh) });

            TreeDatas[0].SubBounds.Add(new Rectangle(frame, 0, itemw, itemh * TreeDatas[0].Childlist.Count));
            TreeDatas[0].SubBounds.Add(new Rectangle(itemw + 2 * frame, 0, itemw * 2 / 3, itemh * subCs.Count));
            int nmax = Math.Max(TreeDatas[0].Childlist.Count, subCs.Count);
            // With defaults (100, 32, 2) and five dialects, width is 100 * 2 + 2 * 3 = 206 and
            // height is 32 * (5 + 1) = 192, one row more than the longest column.
            TreeDatas[0].Bound = new Rectangle(0, 0, itemw * 2 + frame * 3, itemh * (nmax + 1));


            TreeDatas[1] = new TreeData() { Text = "" };
            TreeDatas[1].Childlist.Add(new TreeData() { SimpleText = "", Text = "中文-English", Bound = new Rectangle(0, 0, itemw, itemh) });
            TreeDatas[1].Childlist.Add(new TreeData() { SimpleText = "En", Text = "English-中文", Bound = new Rectangle(0, itemh, itemw, itemh) });
            TreeDatas[1].SubBounds.Add(new Rectangle(frame, 0, itemw, itemh * TreeDatas[1].Childlist.Count));
            // Defaults give 104 by 96: one column plus a frame on each side, and one row more than
            // the two entries.
            TreeDatas[1].Bound = new Rectangle(0, 0, itemw + 2 * frame, itemh * (TreeDatas[1].Childlist.Count + 1));
        }

        public TreeData()
        {

        }
    }
}
