/*
 * Shows a row of labels giving an item's visibility and review state, and replaces the label texts
 * with localized strings when it is built. Visibility is set by one of two calls. Initial shows
 * the caption, the private label and the occupied marker. InitialServer reads a list of entries
 * whose gkfw and shzt codes choose which teacher, student and class labels appear, and it always
 * hides the occupied marker. Both calls set the same label flags, so whichever ran last decides
 * the display, and the six review labels draw their text in two colours through Paint handlers
 * that split it at the first ')'.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using RalviRex;
using EvdaVo.Contrlers.DealContrls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JalraTro;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls
{
    public partial class UcLukeStatus : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first because it creates the labels whose Text the
        /// following lines overwrite, replacing the designer text.
        /// </summary>
        public UcLukeStatus()
        {
            InitializeComponent();
            // Each string comes from DatabaseHelper.Instance for the key shown and the language in
            // NormalConfig.Current.UILanguage; every key is "UcLukeStatus_" followed by the
            // label's role.
            LblClassSutdents.Text = DatabaseHelper.Instance.GetUILanguage("UcLukeStatus_ClassSutdents",NormalConfig.Current.UILanguage);
            LblStudentReturn.Text = DatabaseHelper.Instance.GetUILanguage("UcLukeStatus_StudentReturn", NormalConfig.Current.UILanguage);
            LblStudentPass.Text = DatabaseHelper.Instance.GetUILanguage("UcLukeStatus_StudentPass", NormalConfig.Current.UILanguage);
            LblStudentWait.Text = DatabaseHelper.Instance.GetUILanguage("UcLukeStatus_StudentWait", NormalConfig.Current.UILanguage);
            LblTeacherReturn.Text = DatabaseHelper.Instance.GetUILanguage("UcLukeStatus_TeacherReturn", NormalConfig.Current.UILanguage);
            LblTeacherPass.Text = DatabaseHelper.Instance.GetUILanguage("UcLukeStatus_TeacherPass", NormalConfig.Current.UILanguage);
            LblTeacherWait.Text = DatabaseHelper.Instance.GetUILanguage("UcLukeStatus_TeacherWait", NormalConfig.Current.UILanguage);
            // The leading space matches the designer text and keeps a gap between this label and
            // the caption, which sits to its left in the right-to-left flow.
            LblPrivate.Text = " " + DatabaseHelper.Instance.GetUILanguage("UcLukeStatus_Private", NormalConfig.Current.UILanguage);
            Lblstatus.Text = DatabaseHelper.Instance.GetUILanguage("UcLukeStatus_Status", NormalConfig.Current.UILanguage);
        }

        #region 第二版状态
        /// <summary>
        /// Puts the row into its private form, whatever visibility an earlier InitialServer call
        /// left behind.
        /// </summary>
        public void Initial(MicroCourseStatus lukeStatus)
        {
            // Only the caption, the private label and, below, the occupied marker stay visible;
            // every teacher, student, class and separator label is turned off.
            Lblstatus.Visible = true;
            LblPrivate.Visible = true;
            LblTeacherWait.Visible = false;
            LblTeacherPass.Visible = false;
            LblTeacherReturn.Visible = false;
            LblStudentWait.Visible = false;
            LblStudentPass.Visible = false;
            LblStudentReturn.Visible = false;
            LblClassSutdents.Visible = false;
            LblAnd1.Visible = false;
            LblAnd2.Visible = false;
            //“已占用”标识
            LblOccupied.Visible = true;
        }
        /// <summary>
        /// 初始化服务器返回不同状态组合
        /// </summary>
        public void InitialServer(List<HOGkfwList_sub> gkfwList)
        {
            //私有
            if (gkfwList.Count > 0 && gkfwList[0].gkfw == "01")
            {
                // A first entry with gkfw "01" takes precedence over any later entries, so the row
                // shows only the caption and the private label whatever the list length.
                Lblstatus.Visible = true;
                LblPrivate.Visible = true;
                LblTeacherWait.Visible = false;
                LblTeacherPass.Visible = false;
                LblTeacherReturn.Visible = false;
                LblStudentWait.Visible = false;
                LblStudentPass.Visible = false;
                LblStudentReturn.Visible = false;
                LblClassSutdents.Visible = false;
                LblAnd1.Visible = false;
                LblAnd2.Visible = false;
            }
            else
            {
                #region 一个可见集合
                // Entries are matched by position, so every branch below depends on the order the
                // list arrives in. An empty list or one with more than three entries matches no
                // count branch, so every label keeps the visibility it had before this call and
                // only the occupied marker is hidden afterwards.
                if (gkfwList.Count == 1)
                {
                    // gkfw "02" drives the teacher labels, and shzt then leaves exactly one of
                    // them: "1" keeps Wait, "2" keeps Pass, and any other value, null included,
                    // keeps Return. For example, gkfw "02" with shzt "2" shows only the caption
                    // and LblTeacherPass. A single entry whose gkfw matches none of these branches
                    // changes no label.
                    if (gkfwList[0].gkfw == "02")
                    {
                        Lblstatus.Visible = true;
                        LblPrivate.Visible = false;
                        LblTeacherWait.Visible = true;
                        LblTeacherPass.Visible = true;
                        LblTeacherReturn.Visible = true;
                        LblAnd1.Visible = false;
                        LblStudentWait.Visible = false;
                        LblStudentPass.Visible = false;
                        LblStudentReturn.Visible = false;
                        LblAnd2.Visible = false;
                        LblClassSutdents.Visible = false;

                        if (gkfwList[0].shzt == "1")
                        {
                            LblTeacherPass.Visible = false;
                            LblTeacherReturn.Visible = false;
                        }
                        else if (gkfwList[0].shzt == "2")
                        {
                            LblTeacherWait.Visible = false;
                            LblTeacherReturn.Visible = false;
                        }
                        else
                        {
                            LblTeacherWait.Visible = false;
                            LblTeacherPass.Visible = false;
                        }
                    }
                    else if (gkfwList[0].gkfw == "04")
                    {
                        // gkfw "04" applies the same shzt rule to the three student labels, and
                        // every teacher, class and separator label is hidden.
                        Lblstatus.Visible = true;
                        LblPrivate.Visible = false;
                        LblTeacherWait.Visible = false;
                        LblTeacherPass.Visible = false;
                        LblTeacherReturn.Visible = false;
                        LblAnd1.Visible = false;
                        LblStudentWait.Visible = true;
                        LblStudentPass.Visible = true;
                        LblStudentReturn.Visible = true;
                        LblAnd2.Visible = false;
                        LblClassSutdents.Visible = false;

                        if (gkfwList[0].shzt == "1")
                        {
                            LblStudentPass.Visible = false;
                            LblStudentReturn.Visible = false;
                        }
                        else if (gkfwList[0].shzt == "2")
                        {
                            LblStudentWait.Visible = false;
                            LblStudentReturn.Visible = false;
                        }
                        else
                        {
                            LblStudentWait.Visible = false;
                            LblStudentPass.Visible = false;
                        }
                    }
                    else if (gkfwList[0].gkfw == "05")
                    {
                        // gkfw "05" does not read shzt in this branch, so only the caption and the
                        // class label show.
                        Lblstatus.Visible = true;
                        LblPrivate.Visible = false;
                        LblTeacherWait.Visible = false;
                        LblTeacherPass.Visible = false;
                        LblTeacherReturn.Visible = false;
                        LblAnd1.Visible = false;
                        LblStudentWait.Visible = false;
                        LblStudentPass.Visible = false;
                        LblStudentReturn.Visible = false;
                        LblAnd2.Visible = false;
                        LblClassSutdents.Visible = true;
                    }
                }
                #endregion
                //二个可见集合
                else if (gkfwList.Count == 2)
                {
                    #region 齐全
                    // Every label except the private one is turned on first, and the branches
                    // below only hide labels. If the pair is not 02+04, 02+05 or 04+05, this full
                    // row stays on screen. In the right-to-left flow, LblAnd1 sits between the
                    // teacher and student groups and LblAnd2 sits between the student group and
                    // the class label, so each branch hides the separator next to the group it
                    // removes.
                    Lblstatus.Visible = true;
                    LblPrivate.Visible = false;
                    LblTeacherWait.Visible = true;
                    LblTeacherPass.Visible = true;
                    LblTeacherReturn.Visible = true;
                    LblAnd1.Visible = true;
                    LblStudentWait.Visible = true;
                    LblStudentPass.Visible = true;
                    LblStudentReturn.Visible = true;
                    LblAnd2.Visible = true;
                    LblClassSutdents.Visible = true;  
                    #endregion
                    // For 02 followed by 04, both shzt values must be equal. "1","1" keeps both
                    // Wait labels, "2","2" keeps both Pass labels and "3","3" keeps both Return
                    // labels; the class label and LblAnd2 are hidden in each case. Mixed values
                    // such as "1","2" match no case, so the full row stays.
                    if (gkfwList[0].gkfw == "02" && gkfwList[1].gkfw == "04")
                    {
                        if (gkfwList[0].shzt == "1" && gkfwList[1].shzt == "1")
                        {
                            LblTeacherPass.Visible = false;
                            LblTeacherReturn.Visible = false;
                            LblStudentPass.Visible = false;
                            LblStudentReturn.Visible = false;
                            LblAnd2.Visible = false;
                            LblClassSutdents.Visible = false;
                            
                        }
                        else if (gkfwList[0].shzt == "2" && gkfwList[1].shzt == "2")
                        {
                            LblTeacherWait.Visible = false;
                            LblTeacherReturn.Visible = false;
                            LblStudentWait.Visible = false;
                            LblStudentReturn.Visible = false;
                            LblAnd2.Visible = false;
                            LblClassSutdents.Visible = false;
                        }
                        else if (gkfwList[0].shzt == "3" && gkfwList[1].shzt == "3")
                        {
                            LblTeacherWait.Visible = false;
                            LblTeacherPass.Visible = false;
                            LblStudentWait.Visible = false;
                            LblStudentPass.Visible = false;
                            LblAnd2.Visible = false;
                            LblClassSutdents.Visible = false;
                        }
                    }
                    else if (gkfwList[0].gkfw == "02" && gkfwList[1].gkfw == "05")
                    {
                        // Only the first entry's shzt is read. The student group and LblAnd2 are
                        // hidden, while LblAnd1 stays as the separator between the remaining
                        // teacher label and the class label. A shzt value outside "1" to "3"
                        // leaves the full row.
                        if (gkfwList[0].shzt == "1")
                        {
                            LblTeacherPass.Visible = false;
                            LblTeacherReturn.Visible = false;
                            LblStudentWait.Visible = false;
                            LblStudentPass.Visible = false;
                            LblStudentReturn.Visible = false;
                            LblAnd2.Visible = false;
                        }
                        else if (gkfwList[0].shzt == "2")
                        {
                            LblTeacherWait.Visible = false;
                            LblTeacherReturn.Visible = false;
                            LblStudentWait.Visible = false;
                            LblStudentPass.Visible = false;
                            LblStudentReturn.Visible = false;
                            LblAnd2.Visible = false;
                        }
                        else if (gkfwList[0].shzt == "3")
                        {
                            LblTeacherWait.Visible = false;
                            LblTeacherPass.Visible = false;
                            LblStudentWait.Visible = false;
                            LblStudentPass.Visible = false;
                            LblStudentReturn.Visible = false;
                            LblAnd2.Visible = false;
                        }
                    }
                    else if (gkfwList[0].gkfw == "04" && gkfwList[1].gkfw == "05")
                    {
                        // This mirrors the 02+05 case: the teacher group and LblAnd1 are hidden,
                        // LblAnd2 stays between the kept student label and the class label, and
                        // only the first entry's shzt is read.
                        if (gkfwList[0].shzt == "1")
                        {
                            LblTeacherWait.Visible = false;
                            LblTeacherPass.Visible = false;
                            LblTeacherReturn.Visible = false;
                            LblAnd1.Visible = false;
                            LblStudentPass.Visible = false;
                            LblStudentReturn.Visible = false;
                        }
                        else if (gkfwList[0].shzt == "2")
                        {
                            LblTeacherWait.Visible = false;
                            LblTeacherPass.Visible = false;
                            LblTeacherReturn.Visible = false;
                            LblAnd1.Visible = false;
                            LblStudentWait.Visible = false;
                            LblStudentReturn.Visible = false;
                        }
                        else if (gkfwList[0].shzt == "3")
                        {
                            LblTeacherWait.Visible = false;
                            LblTeacherPass.Visible = false;
                            LblTeacherReturn.Visible = false;
                            LblAnd1.Visible = false;
                            LblStudentWait.Visible = false;
                            LblStudentPass.Visible = false;
                        }
                    }
                }
                //三个可见集合
                else if (gkfwList.Count == 3)
                {
                    #region 齐全
                    // With three entries, gkfw is never read, and the class label and both
                    // separators always stay visible. Only the first two shzt values are compared,
                    // and they must be equal to trim the teacher and student groups.
                    Lblstatus.Visible = true;
                    LblPrivate.Visible = false;
                    LblTeacherWait.Visible = true;
                    LblTeacherPass.Visible = true;
                    LblTeacherReturn.Visible = true;
                    LblAnd1.Visible = true;
                    LblStudentWait.Visible = true;
                    LblStudentPass.Visible = true;
                    LblStudentReturn.Visible = true;
                    LblAnd2.Visible = true;
                    LblClassSutdents.Visible = true; 
                    #endregion
                    // For example, shzt "2","2" with any third value leaves the teacher and
                    // student Pass labels, plus the caption, both separators and the class label.
                    // Unequal or unmatched values leave all three review labels of each group
                    // visible.
                    if (gkfwList[0].shzt == "1" && gkfwList[1].shzt == "1")
                    {
                        LblTeacherPass.Visible = false;
                        LblTeacherReturn.Visible = false;
                        LblStudentPass.Visible = false;
                        LblStudentReturn.Visible = false;
                        
                    }
                    else if (gkfwList[0].shzt == "2" && gkfwList[1].shzt == "2")
                    {
                        LblTeacherWait.Visible = false;
                        LblTeacherReturn.Visible = false;
                        LblStudentWait.Visible = false;
                        LblStudentReturn.Visible = false;
                    }
                    else if (gkfwList[0].shzt == "3" && gkfwList[1].shzt == "3")
                    {
                        LblTeacherWait.Visible = false;
                        LblTeacherPass.Visible = false;
                        LblStudentWait.Visible = false;
                        LblStudentPass.Visible = false;
                    }

                }

            }
            //“已占用”标识
            LblOccupied.Visible = false;
        }

        /// <summary>
        /// Draws the label text in two parts. The part up to and including the first ')' is drawn
        /// in the system dark colour at the padding origin, and the rest is drawn in the colour
        /// shared with the student-wait handler.
        /// </summary>
        private void LblTeacherWait_Paint(object sender, PaintEventArgs e)
        {
            string strTxt = LblTeacherWait.Text;
            // For example, the text "A(B)(C)" has its first ')' at index 3, so mainlen is 4,
            // strText1 is "A(B)" and strText2 is "(C)". A text with no ')' gives mainlen 0, so the
            // Substring(0, mainlen - 1) call below throws ArgumentOutOfRangeException.
            int mainlen = strTxt.IndexOf(')') + 1;
            string strText1 = strTxt.Substring(0, mainlen);
            string strText2 = strTxt.Substring(mainlen, strTxt.Length - mainlen);
            Point drawLocation = new Point(this.LblTeacherWait.Padding.Left, this.LblTeacherWait.Padding.Top);
            TextRenderer.DrawText(e.Graphics, strText1, this.LblTeacherWait.Font, drawLocation, SystemColors.ControlDark);
            // The width is measured on the text before the ')', "A(B" in the example, and that
            // width becomes the x position of the second part.
            Size text1Size = TextRenderer.MeasureText(strTxt.Substring(0, mainlen - 1), this.LblTeacherWait.Font);
            // The y position stays at the padding top, so both parts are drawn on the same line.
            TextRenderer.DrawText(e.Graphics, strText2, this.LblTeacherWait.Font,
                new Point(text1Size.Width, this.LblTeacherWait.Padding.Top), Color.FromArgb(117, 199, 65));
        }

        /// <summary>
        /// Uses the same split and drawing as the teacher-wait handler, with the second part in RGB
        /// 255,192,52, the colour the student-pass handler also uses.
        /// </summary>
        private void LblTeacherPass_Paint(object sender, PaintEventArgs e)
        {
            string strTxt = LblTeacherPass.Text;
            int mainlen = strTxt.IndexOf(')') + 1;
            string strText1 = strTxt.Substring(0, mainlen);
            string strText2 = strTxt.Substring(mainlen, strTxt.Length - mainlen);
            Point drawLocation = new Point(this.LblTeacherPass.Padding.Left, this.LblTeacherPass.Padding.Top);
            TextRenderer.DrawText(e.Graphics, strText1, this.LblTeacherPass.Font, drawLocation, SystemColors.ControlDark);
            Size text1Size = TextRenderer.MeasureText(strTxt.Substring(0, mainlen - 1), this.LblTeacherPass.Font);
            TextRenderer.DrawText(e.Graphics, strText2, this.LblTeacherPass.Font,
                new Point(text1Size.Width, this.LblTeacherPass.Padding.Top), Color.FromArgb(255, 192, 52));
        }

        /// <summary>
        /// Uses the same split and drawing, with the second part in RGB 255,104,85, the colour
        /// shared with the student-return handler.
        /// </summary>
        private void LblTeacherReturn_Paint(object sender, PaintEventArgs e)
        {
            string strTxt = LblTeacherReturn.Text;
            int mainlen = strTxt.IndexOf(')') + 1;
            string strText1 = strTxt.Substring(0, mainlen);
            string strText2 = strTxt.Substring(mainlen, strTxt.Length - mainlen);
            Point drawLocation = new Point(this.LblTeacherReturn.Padding.Left, this.LblTeacherReturn.Padding.Top);
            TextRenderer.DrawText(e.Graphics, strText1, this.LblTeacherReturn.Font, drawLocation, SystemColors.ControlDark);
            Size text1Size = TextRenderer.MeasureText(strTxt.Substring(0, mainlen - 1), this.LblTeacherReturn.Font);
            TextRenderer.DrawText(e.Graphics, strText2, this.LblTeacherReturn.Font,
                new Point(text1Size.Width, this.LblTeacherReturn.Padding.Top), Color.FromArgb(255, 104, 85));
        }

        /// <summary>
        /// Applies the same two-part drawing to the student-wait label, with the second part in RGB
        /// 117,199,65, as in the teacher-wait handler.
        /// </summary>
        private void LblStudentWait_Paint(object sender, PaintEventArgs e)
        {
            string strTxt = LblStudentWait.Text;
            int mainlen = strTxt.IndexOf(')') + 1;
            string strText1 = strTxt.Substring(0, mainlen);
            string strText2 = strTxt.Substring(mainlen, strTxt.Length - mainlen);
            Point drawLocation = new Point(this.LblStudentWait.Padding.Left, this.LblStudentWait.Padding.Top);
            TextRenderer.DrawText(e.Graphics, strText1, this.LblStudentWait.Font, drawLocation, SystemColors.ControlDark);
            Size text1Size = TextRenderer.MeasureText(strTxt.Substring(0, mainlen - 1), this.LblTeacherReturn.Font);
            TextRenderer.DrawText(e.Graphics, strText2, this.LblStudentWait.Font,
                new Point(text1Size.Width, this.LblStudentWait.Padding.Top), Color.FromArgb(117, 199, 65));
        }

        /// <summary>
        /// Applies the same two-part drawing to the student-pass label, with the second part in RGB
        /// 255,192,52.
        /// </summary>
        private void LblStudentPass_Paint(object sender, PaintEventArgs e)
        {
            string strTxt = LblStudentPass.Text;
            int mainlen = strTxt.IndexOf(')') + 1;
            string strText1 = strTxt.Substring(0, mainlen);
            string strText2 = strTxt.Substring(mainlen, strTxt.Length - mainlen);
            Point drawLocation = new Point(this.LblStudentPass.Padding.Left, this.LblStudentPass.Padding.Top);
            TextRenderer.DrawText(e.Graphics, strText1, this.LblStudentPass.Font, drawLocation, SystemColors.ControlDark);
            Size text1Size = TextRenderer.MeasureText(strTxt.Substring(0, mainlen - 1), this.LblTeacherReturn.Font);
            TextRenderer.DrawText(e.Graphics, strText2, this.LblStudentPass.Font,
                new Point(text1Size.Width, this.LblStudentPass.Padding.Top), Color.FromArgb(255, 192, 52));
        }

        /// <summary>
        /// Applies the same two-part drawing to the student-return label, with the second part in
        /// RGB 255,104,85.
        /// </summary>
        private void LblStudentReturn_Paint(object sender, PaintEventArgs e)
        {
            string strTxt = LblStudentReturn.Text;
            int mainlen = strTxt.IndexOf(')') + 1;
            string strText1 = strTxt.Substring(0, mainlen);
            string strText2 = strTxt.Substring(mainlen, strTxt.Length - mainlen);
            Point drawLocation = new Point(this.LblStudentReturn.Padding.Left, this.LblStudentReturn.Padding.Top);
            TextRenderer.DrawText(e.Graphics, strText1, this.LblStudentReturn.Font, drawLocation, SystemColors.ControlDark);
            Size text1Size = TextRenderer.MeasureText(strTxt.Substring(0, mainlen - 1), this.LblTeacherReturn.Font);
            TextRenderer.DrawText(e.Graphics, strText2, this.LblStudentReturn.Font,
                new Point(text1Size.Width, this.LblStudentReturn.Padding.Top), Color.FromArgb(255, 104, 85));
        }
        #endregion
    }
}
