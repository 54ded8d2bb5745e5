/*
 * Edits a naming template inside a TextBox. Rule codes in WknameRule appear as four-character
 * bracketed placeholders: hourstr for codes below 20 and timestr for codes 20–29. Plain-text runs
 * are kept in NormalNameStrs under code 30, and codes from ENUMWKMC.讲课者 up are shown as user text.
 * The key and mouse handlers treat each placeholder as one unit for selection and deletion, and
 * remove the matching rule code as they go. GetStringFormate then rebuilds both lists from the
 * edited text, and the static overloads expand a stored rule list into an actual name or into its
 * placeholder form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SytaRo;
using EvvoZa;
using MibeRa.CoreHelper.ApplictionHelper;
using ObleFen;
using EvdaVo.CoreHelper.UIHelper;
using System.Runtime.InteropServices.ComTypes;

namespace EvdaVo.Protocol
{
    public class LOOKNameRule
    {
        /// <summary>
        /// Both placeholders are four characters long; the block logic below uses RuleLeni, taken
        /// from hourstr alone, for either kind.
        /// </summary>
        const string hourstr = "[时间]";
        const string timestr = "[日期]";

        public const string hourstrfm = "[时间]";
        public const string timestrfm = "[日期]";

        int RuleLeni = hourstr.Length;
        /// <summary>
        /// Holds the index of the '[' found by the last JudgeIsRuleL or JudgeIsRuleR call;
        /// SelectBlock and the key handler read it afterwards.
        /// </summary>
        int subRegion = -1;

        TextBox textBox;

        /// <summary>
        /// These are the caller's lists, and the editor changes them in place.
        /// </summary>
        public List<int> WknameRule;
        public List<string> NormalNameStrs;

        public LOOKNameRule(TextBox textBox,
            List<int> WknameRule,
            List<string> NormalNameStrs
            )
        {
            this.textBox = textBox;
            this.WknameRule = WknameRule;
            this.NormalNameStrs = NormalNameStrs;
            GetInitialStringFromRecordConfig();

            textBox.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            textBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            textBox.MouseUp += new MouseEventHandler(TextBox_MouseUp);
        }

        public void Add(ENUMWKMC rule)
        {
            // Text codes are dropped first, so that the count of '[' before the cursor equals the
            // insert position in WknameRule.
            removeNormalIndexs();
            string str = "";
            textBox.Focus();
            if ((int)rule < 20)
                str = hourstr;
            else
                str = timestr;
            // Take the text "ab", a placeholder at 2–5, then "cd", with the cursor at 7: one '['
            // comes before the cursor, so the new code goes in at index 1, after the existing
            // rule.
            int pos = getAddIndexPosition(textBox.SelectionStart);
            WknameRule.Insert(pos, (int)rule);
            // When the cursor sits at the end or one character short of it, the placeholder is
            // appended and the cursor moves to the end; otherwise it is inserted at the cursor.
            if (textBox.SelectionStart + 1 < textBox.Text.Length)
            {
                int i = textBox.SelectionStart;
               /*插入文本之后 光标自动插入到末尾*/
                textBox.Text = textBox.Text.Insert(textBox.SelectionStart, str);
                textBox.SelectionStart = i + str.Length;
            }
            else
            {
                textBox.Text += str;
                textBox.SelectionStart = textBox.Text.Length;
            }
        }

        public void GetwkruleName(ref RecordConfig wkrule)
        {
            // The lists must be rebuilt from the current text before they are handed to the
            // config.
            GetStringFormate();
            wkrule.WknameRule = WknameRule;
            wkrule.NormalNameStrs = NormalNameStrs;
        }

        public static string GetStringFromFormate(string WKname,RecordConfig wkconfig)
        {
            string strname = WKname;
            TimeFormat timeformate = new TimeFormat();
            HourFormat hourformate = new HourFormat();
            DateTime dt = DateTime.Now;
            int k = 0;
            try
            {
                // Codes 10–19 pick an hour format at i-10 and codes 20–29 pick a date format at
                // i-20. Codes from 讲课者 up add user text, and any other code takes the next
                // NormalNameStrs entry in order. Any exception stops the expansion and returns the
                // name built so far. Example: with WKname "", rules [30, 20] and strings
                // ["Lesson"], the result is "Lesson" followed by the current time in date format
                // 0.
                foreach (int i in wkconfig.WknameRule)
                {
                    if (i < 20)
                    {
                        string hourstr = dt.ToString(hourformate.Formats[i-10]);
                        strname += hourstr;
                    }
                    else if (i < 30)
                    {
                        string timestr = dt.ToString(timeformate.Formats[i - 20]);
                        strname += timestr;
                    }
                    else if (i >= (int)ENUMWKMC.讲课者)
                    {
                        strname += UserText(i);
                    }
                    else
                    {
                        strname += wkconfig.NormalNameStrs[k++];
                    }
                }
            }
            catch (Exception) { }
            return strname;
        }
        public static string GetStringFromFormate(string WKname, List<int> WknameRule,
           List<string> NormalNameStrs, DateTime dt)
        {
            // Same expansion as the config overload, but the lists and the time are passed in, so
            // a stored name can be rebuilt for a given moment.
            string strname = WKname;
            TimeFormat timeformate = new TimeFormat();
            HourFormat hourformate = new HourFormat();
            int k = 0;
            try
            {
                foreach (int i in WknameRule)
                {
                    if (i < 20)
                    {
                        string hourstr = dt.ToString(hourformate.Formats[i-10]);
                        strname += hourstr;
                    }
                    else if (i < 30)
                    {
                        string timestr = dt.ToString(timeformate.Formats[i - 20]);
                        strname += timestr;
                    }
                    else if (i >= (int)ENUMWKMC.讲课者)
                    {
                        strname += UserText(i);
                    }
                    else
                    {
                        strname += NormalNameStrs[k++];
                    }
                }
            }
            catch (Exception) { }
            return strname;
        }
        /*上面是为了读库显示*/

        public static string GetStringFormate(string WKname, RecordConfig wkconfig)
        {
            // Delegates to the list overload using the config's two lists.
            return GetStringFormate(WKname, wkconfig.WknameRule, wkconfig.NormalNameStrs);
        }

        public static string GetStringFormate(string WKname, List<int> WknameRule, List<string> NormalNameStrs)
        {
            // Walks the rules like the expansions above but emits the placeholder strings instead
            // of formatted times, which yields the text the editor box shows.
            string strname = WKname;
            TimeFormat timeformate = new TimeFormat();
            HourFormat hourformate = new HourFormat();
            int k = 0;
            try
            {
                foreach (int i in WknameRule)
                {
                    if (i < 20)
                    {
                        strname += hourstr;
                    }
                    else if (i < 30)
                    {
                        strname += timestr;
                    }
                    else if (i >= (int)ENUMWKMC.讲课者)
                    {
                        strname += UserText(i);
                    }
                    else
                    {
                        strname += NormalNameStrs[k++];
                    }
                }
            }
            catch (Exception) { }
            return strname;
        }
        /*上面是为了显示textbox显示获取数据*/
        /*新建 append something 更新操作*/
        public void GetStringFormate()
        {
            // After this, WknameRule again lists text codes (30) in their places, and
            // NormalNameStrs holds the text runs in order.
            removeNormalIndexs();
            FormData();
        }
        /*格式修改*/
        public void ModifyFormate(ENUMWKMC rule)
        {
            // Every placeholder of the chosen kind gets the new code, so all time placeholders
            // share one format, and so do all date placeholders; the text is unchanged because
            // each kind has a single placeholder string.
            if ((int)rule < 20)
            {
                for (int i = 0; i < WknameRule.Count; i++)
                {
                    if (WknameRule[i] < 20)
                        WknameRule[i] = (int)rule;
                }
            }
            else
            {
                for (int i = 0; i < WknameRule.Count; i++)
                {
                    if (WknameRule[i] >= 20 && WknameRule[i] < 30)
                        WknameRule[i] = (int)rule;
                }
            }
        }

        /*控件处理事件*/
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // None of these branches marks the key handled, so the TextBox still applies the key
            // after the selection has been adjusted here.
            switch (e.KeyData)
            {
                case Keys.Delete:       /*删除的时候跳过中间*/
                    Delete(e);
                    break;
                case Keys.Back:
                    Delete(e);
                    break;
                case Keys.Left:
                    // Selects the whole placeholder when a '[' lies within four characters left of
                    // the cursor.
                    if (JudgeIsRuleL(textBox.SelectionStart))
                    {
                        SelectBlock();
                    }
                    break;
                case Keys.Right:
                    if (JudgeIsRuleR())
                    {
                        SelectBlock();
                    }
                    break;
                default:
                    if (KudgeRuleDel())
                    {
                        // This is the end of the selection; if a placeholder starts within four
                        // characters before it, the selection is stretched to cover that block.
                        int sumlen = textBox.SelectionStart + textBox.SelectionLength;
                        if (JudgeIsRuleL(sumlen))
                        {
                            // Example: a placeholder spans 5–8 and the selection ends at 7. The
                            // '[' is found at 5, 7-5 is 2, so the end becomes 5+4 = 9 and the
                            // block is fully selected. A difference of 4 means the block already
                            // ends at the selection end.
                            if (sumlen - subRegion == 4) /*【前两个键，后两个不动*/
                            {
                                subRegion = sumlen;
                            }
                            else
                            {
                                subRegion += RuleLeni;
                            }
                            textBox.SelectionLength = subRegion - textBox.SelectionStart;
                        }
                    }
                    break;
            }
        }
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A printable character replaces the selection, so the rule codes of any placeholders
            // in it are removed first.
            if (!char.IsControl(e.KeyChar) && KudgeRuleDel())
                RemoveSelectedRules();
            switch (e.KeyChar)
            {
                case '[':
                    // Typed square brackets become full-width ones, so typed text is never read as
                    // a placeholder boundary by the code that scans for '[' and ']'.
                    e.KeyChar = '【';//将“[”键禁用
                    break;
                case ']':
                    e.KeyChar = '】';//将“]”键禁用
                    break;
                case '\x08':
                    break;
                case '\x1A':    /*ctrl+Z*/
                    // The control characters for undo, paste and copy are marked handled, so the
                    // box does not process them.
                    e.Handled = true;
                    break;
                case '\x16':    /*ctrl+V*/
                    e.Handled = true;
                    break;
                case '\x03':    /*Control + C*/
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }
        private void TextBox_MouseUp(object sender, MouseEventArgs e)
        {
            int sumlen = textBox.SelectionStart + textBox.SelectionLength;
            // The selection is snapped outward to whole placeholders. The second pass repeats the
            // snap starting from the already widened selection.
            int startindex = JudgeIsRuleLDel();
            int endindex = JudgeIsRuleRDel(sumlen);
            textBox.SelectionStart = startindex;
            textBox.SelectionLength = endindex - startindex;

            sumlen = textBox.SelectionStart + textBox.SelectionLength;
            startindex = JudgeIsRuleLDel();
            endindex = JudgeIsRuleRDel(sumlen);
            textBox.SelectionStart = startindex;
            textBox.SelectionLength = endindex - startindex;
        }

        private void Delete(KeyEventArgs e)
        {
            // When the selection touches a bracket, it is widened to whole blocks. One rule code
            // is removed per '[' inside it, starting at the index of the first placeholder. The
            // TextBox then deletes the widened text itself.
            if (KudgeRuleDel())
            {
                int sumlen = textBox.SelectionStart + textBox.SelectionLength;
                int startindex = JudgeIsRuleLDel();
                int endindex = JudgeIsRuleRDel(sumlen);
                textBox.SelectionStart = startindex;
                textBox.SelectionLength = endindex - startindex;
                /*Delete时删除的是数据库*/
                string Strdel = textBox.SelectedText;
                int delflags = 0, delindex;
                foreach (char i in Strdel)
                {
                    if (i == '[')
                    {
                        delflags++;
                    }
                }
                removeNormalIndexs();
                delindex = getDelIndexPosition(textBox.SelectionStart);
                for (int i = 0; i < delflags; i++)                    /*删除rule列表中*/
                {
                    WknameRule.RemoveAt(delindex);
                }
            }
            else
            {
                if (textBox.SelectionLength == 0)
                {
                    // With no selection, a placeholder the key would remove from (left of the cursor
                    // for Back, right for Delete) is selected as a whole and its rule is dropped, so
                    // the key deletes the entire block.
                    int keypos = e.KeyCode == Keys.Delete ? textBox.SelectionStart + 1 : textBox.SelectionStart;
                    // Checking keypos against the length keeps Delete at the very end of the text
                    // from indexing past it.
                    if (keypos <= textBox.Text.Length && JudgeIsRuleL(keypos))
                    {
                        SelectBlock();
                        /*删除rule列表中*/
                        removeNormalIndexs();
                        int delindex = getDelIndexPosition(textBox.SelectionStart);
                        /*Delete时删除的是数据库*/
                        WknameRule.RemoveAt(delindex);
                    }
                }
            }
        }


        /*小键盘处理 rule中对应的索引的值随着小键盘选择变化*/
        private bool JudgeIsRuleL(int startindex)
        {
            // At most RuleLeni characters left of startindex are scanned, and the nearest '['
            // wins. A cursor directly after a block's ']' therefore still finds that block.
            bool state = false;
            for (int i = startindex - 1, j = RuleLeni;
                i >= 0 && j > 0;
                i--, j--)
            {
                if (textBox.Text[i] == '[')
                {
                    state = true;
                    subRegion = i;
                    break;
                }
            }
            return state;
        }
        private int JudgeIsRuleLDel()
        {
            int SelectStart = textBox.SelectionStart;
            // With no selection, the start is returned unchanged.
            if (textBox.SelectionLength != 0)
            {
                if (textBox.SelectionStart == textBox.Text.Length)
                { /*可能拉到最前但是没选中*/
                    SelectStart = textBox.SelectionStart - 1;
                }
                // The scan includes the start character itself and steps back one when the start
                // sits at the end of the text, so it never reads past the last character.
                for (int i = SelectStart, j = RuleLeni;
                    i >= 0 && j > 0;
                    i--, j--)
                {
                    if (textBox.Text[i] == '[')
                    {
                        SelectStart = i;
                        break;
                    }
                }
            }
            return SelectStart;
        }
        private int JudgeIsRuleRDel(int startindex)
        {
            int endindex = startindex;
            // Only three characters from startindex are checked. A selection end inside a block
            // lies at most three before its ']', and a '[' right at startindex has its ']' out of
            // reach, so the next block is never pulled in.
            for (int i = startindex, j = RuleLeni;
                i < textBox.Text.Length && j > 1;
                i++, j--)
            {
                if (textBox.Text[i] == ']')
                {
                    endindex = i + 1;
                    break;
                }
            }
            return endindex;
        }

        private bool KudgeRuleDel()
        {
            bool kudge = false;
            // Either bracket counts, so a selection cutting into a placeholder from either side is
            // detected.
            if (textBox.SelectedText.Contains('[') || textBox.SelectedText.Contains(']'))
            {
                kudge = true;
            }
            return kudge;
        }
        private void RemoveSelectedRules()
        {
            // Same counting as Delete, but the selection is not widened first.
            int delflags = textBox.SelectedText.Count(c => c == '[');
            removeNormalIndexs();
            int delindex = getDelIndexPosition(textBox.SelectionStart);
            for (int i = 0; i < delflags; i++)
            {
                WknameRule.RemoveAt(delindex);
            }
        }
        /// <summary>
        /// Finds a '[' directly to the right of the cursor.
        /// </summary>
        private bool JudgeIsRuleR()
        {
            // The loop runs at most once and sets subRegion for SelectBlock when it matches.
            int startindex = textBox.SelectionStart - 1;
            bool state = false;
            for (int i = startindex + 1; i < textBox.Text.Length && i <= startindex + 1; i++)
            {
                if (textBox.Text[i] == '[')
                {
                    state = true;
                    subRegion = i;
                    break;
                }
            }
            return state;
        }
        private void SelectBlock()
        {
            // Assumes subRegion was just set by JudgeIsRuleL or JudgeIsRuleR.
            textBox.SelectionStart = subRegion;
            textBox.SelectionLength = RuleLeni;
        }

        /*格式处理,如果前面格式是做过，就是改变数据库的值，只要处理数据库*/
        private void FormData()
        {
            // WknameRule must hold only placeholder codes, in the order of their '[' (as after
            // removeNormalIndexs); otherwise the insert positions below shift. Each '[' skips its
            // whole placeholder and counts one rule; a non-empty run before it is stored and gets
            // a 30 inserted ahead of that rule. Example: "A", one placeholder, then "B", with
            // rules [12], gives [30, 12, 30] and ["A", "B"].
            NormalNameStrs.Clear();
            string temp = "";
            int textindex = 0;
            for (int i = 0; i < textBox.Text.Length; i++)
            {
                if (textBox.Text[i] == '[')
                {
                    if (temp != "")
                    {
                        NormalNameStrs.Add(temp);
                        WknameRule.Insert(textindex, 30);
                        textindex++;
                    }
                    textindex++;
                    i += RuleLeni - 1;
                    temp = "";
                }
                else
                {
                    temp += textBox.Text[i].ToString();
                }
            }
            if (temp != "")
            {
                NormalNameStrs.Add(temp);
                WknameRule.Add(30);
            }
        }
        /// <summary>
        /// Codes from 30 up to 讲课者 take NormalNameStrs entries in order. Without a try block, a
        /// missing string throws out of the constructor.
        /// </summary>
        private void GetInitialStringFromRecordConfig()
        {
            textBox.Text = "";
            int textindex = 0;
            foreach (int i in WknameRule)
            {
                if (i < 20)
                {
                    textBox.Text += hourstr;
                }
                else if (i < 30)
                {
                    textBox.Text += timestr;
                }
                else if (i >= (int)ENUMWKMC.讲课者)
                {
                    textBox.Text += UserText(i);
                }
                else
                {
                    textBox.Text += NormalNameStrs[textindex++];
                }
            }
            textBox.Refresh();
        }

        /// <summary>
        /// The text of a speaker (40) or subject (41) code: the logged-in user's name, or the subject
        /// of the user's teaching points. Once the box is edited these become plain text (30).
        /// </summary>
        private static string UserText(int rule)
        {
            if (rule == (int)ENUMWKMC.讲课者)
                return UserInfoHelper.UserInfo?.realname ?? string.Empty;
            return UserInfoHelper.Jxjd != null ? MB_KMDM.getText(UserInfoHelper.Jxjd.km) : string.Empty;
        }

        /*取得rule列表中NormalValue的值*/
        private int getAddIndexPosition(int pos)
        {
            // The number of '[' before pos is the index in WknameRule of the next placeholder
            // rule. It is valid only while text codes are removed.
            int j = 0;
            for (int i = 0; i < pos; i++)
            {
                if (textBox.Text[i] == '[')
                {
                    j++;
                }
            }
            return j;
        }
        private int getDelIndexPosition(int pos)
        {
            // Identical count to getAddIndexPosition, used when placeholder codes are removed.
            int j = 0;
            for (int i = 0; i < pos; i++)
            {
                if (textBox.Text[i] == '[')
                {
                    j++;
                }
            }
            return j;
        }
        /*去掉在AddNewFormate里面空白的normalstring引起的问题*/
        private void removeNormalIndexs()
        {
            // Indices are collected from the back, so removing them in descending order keeps the
            // earlier indices valid. Codes from 讲课者 up go too; their text stays in the box and
            // becomes plain text on the next FormData.
            List<int> normalindexs = new List<int>();
            for (int i = WknameRule.Count - 1; i >= 0; i--)
            {
                if (WknameRule[i] >= 30)
                {
                    normalindexs.Add(i);
                }
            }
            foreach (int i in normalindexs)
            {
                WknameRule.RemoveAt(i);
            }
        }
    }
}
