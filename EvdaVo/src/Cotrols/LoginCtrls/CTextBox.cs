/*
 * Text boxes for a login form. CTextBox shows a gray hint string when it is empty, restores the
 * hint on Leave, clears it on a mouse click, filters typed keys by Style and switches '*' masking
 * for password boxes. CActiveCodeBox turns the box into a fixed-width activation-code field.
 * Inital builds a pattern of '*' placeholder groups joined by " - ". The key handler then
 * overtypes one slot at a time, uppercases letters, keeps the caret off the separators and spreads
 * pasted text across the remaining slots. The points list maps each group to its start and end in
 * the displayed text, is shared by all the helpers, and is filled only by Inital.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using EvdaVo.Global;

namespace EvdaVo.Cotrols.LoginCtrls
{
    public class CTextBox : System.Windows.Forms.TextBox
    {

        /// <summary>
        /// 输入时，文本框的灰色字体
        /// </summary>
        public string GrayShowStr { get; set; }
        /// <summary>
        /// 输入类型：0为普通输入，1为数字输入，2为字母与数字输入
        /// </summary>
        public int Style = 0;
        /// <summary>
        /// When true, each key press sets PasswordChar to '*'; otherwise each key press clears the
        /// masking.
        /// </summary>
        public bool isPassword = false;
        /// <summary>
        /// GrayColor draws the hint text and InputColor draws real input; both default to colors
        /// from GLobalLogin.
        /// </summary>
        public Color GrayColor = GLobalLogin.GrayColor;
        public Color InputColor = GLobalLogin.BlackColor;

        public CTextBox()
        {
            this.Leave += this.CTextBox_LostFocus;
            KeyPress += CTextBox_KeyPress;
            MouseClick += CTextBox_MouseClick;
            BorderStyle = BorderStyle.None;
        }
        /// <summary>
        /// The Style filter runs first and sets e.Handled to drop a key. Whatever the filter
        /// decides, the handler then applies the masking and switches to InputColor, so the first
        /// real character is not drawn in the hint color.
        /// </summary>
        protected virtual void CTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (Style)
            {
                case 0:
                    break;
                case 1:
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    {

                    }
                    else if (e.KeyChar == 22)
                    {
                        // Key char 22 is Ctrl+V. The paste is let through only if the clipboard
                        // text parses as a nonzero long. So "123" passes, while "12a" and "0" are
                        // dropped, because a failed TryParse leaves result at 0.
                        string str1 = Clipboard.GetText(TextDataFormat.Text);
                        long result; ;
                        long.TryParse(str1, out result);
                        if (result == 0)
                        {
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyChar != 8)//如果输入的不是数字或Backspace键 
                    {
                        e.Handled = true;//不执行任何操作 

                    }
                    break;
                case 2:
                    // Style 2 lets digits, ASCII letters and Backspace (8) through and marks every
                    // other char as handled, char 22 included.
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    {

                    }
                    else if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == 8))
                    {

                    }
                    else
                        e.Handled = true;
                    break;
                default:
                    break;

            }

            // SetPassword(false) masks with '*' and sets GrayColor; the line after it replaces
            // that color with InputColor.
            if (isPassword)
                SetPassword(false);
            else
                SetPassword(true);
            this.ForeColor = InputColor;
        }

        protected void CTextBox_LostFocus(object sender, EventArgs e)
        {
            ShowGrayStr(Text);
        }
        /// <summary>
        /// true clears the masking ('\0') so the text shows plainly; false masks it with '*'. Both
        /// branches also set the text color.
        /// </summary>
        public void SetPassword(bool isShow = false)
        {
            if (isShow)
            {
                this.PasswordChar = '\0';
                this.ForeColor = InputColor;
            }
            else
            {
                this.PasswordChar = '*';
                this.ForeColor = GrayColor;
            }
        }
        /// <summary>
        /// 文本框为空时，显示灰色字显示一行提示文本
        /// </summary>
        public void ShowGrayStr(string GrayStr)
        {
            // An empty box gets the hint with masking turned off, so the hint stays readable even
            // in a password box. Text equal to the hint stays gray, and any other text uses
            // InputColor.
            if (this.Text == string.Empty || this.Text == "")
            {
                this.Text = GrayShowStr;
                this.ForeColor = GrayColor;
                this.PasswordChar = '\0';
            }
            else
            {
                if (this.Text != GrayShowStr)
                    this.ForeColor = InputColor;
                else
                {
                    this.ForeColor = GrayColor;
                    this.PasswordChar = '\0';
                }
            }
        }
        /// <summary>
        /// 设置点击灰色字显示后可以删除灰色字或通过鼠标定位于文本框中灰色字的前或后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void CTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking a box that shows the hint empties it, so typing starts in a blank field;
            // clicking real text leaves the text alone.
            if (this.Text.Equals(GrayShowStr))
            {
                this.Text = string.Empty;
                this.ForeColor = InputColor;
            }
        }


    }
    public class CActiveCodeBox : CTextBox
    {
        /// <summary>
        /// 输入一组激活码
        /// </summary>
        public event EventHandler InputFiniHander;
        /// <summary>
        /// One entry per group: X is the group's first slot and Y is one past its last slot in the
        /// displayed text. With 4 groups the entries are (0,4), (7,11), (14,18) and (21,25).
        /// </summary>
        List<Point> points = new List<Point>();
        /// <summary>
        /// Group width and separator width come from the constants below: 4 and 3.
        /// </summary>
        static int normalLen = normalstr.Length;
        static int linkLen = linkstr.Length;
        private const string normalstr = "****";
        private const string linkstr = " - ";
        private int nums = 4;
        /// <summary>
        /// The empty pattern built by getNormalStr; it is shown on focus or when the hint is
        /// clicked.
        /// </summary>
        private string normalShow = "";
        /// <summary>
        /// The entered code without separators, one char per slot, with '*' still in any slot not
        /// yet filled.
        /// </summary>
        public string UpStr
        {
            get
            {
                return getDataStr();
            }
        }
        public CActiveCodeBox() : base()
        {
            this.Click += TextBox_Click;
            DoubleClick += TextBox_Click;
        }
        /// <summary>
        /// 密集初始化
        /// </summary>
        /// <param name="nums">分几组输入框</param>
        public void Inital(int nums = 4)
        {
            // Rebuilds the pattern and points for the given number of groups, then hooks GotFocus
            // so that an empty box shows the pattern when it gets focus.
            this.nums = nums;
            getNormalStr(nums);

            this.GotFocus += CActiveCodeBox_GotFocus;
        }

        /// <summary>
        /// Returns true only when no '*' placeholder remains; "AB12 - **** - **** - ****" gives
        /// false.
        /// </summary>
        public bool JudgeData()
        {
            bool flag = true;
            if (Text.Contains(normalstr[0].ToString()))
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Left empty so that a click does not clear the text the way the base handler does;
        /// TextBox_Click handles clicks instead.
        /// </summary>
        public override void CTextBox_MouseClick(object sender, MouseEventArgs e)
        {
        }
        protected override void CTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The base filter runs first and applies the Style check, the masking and the input
            // color. After that, digits and letters are accepted only when checkInputPosition
            // selects a single slot, so the key overtypes that slot instead of inserting.
            // surePosition moves the one-char selection off a separator before the key replaces
            // it. Every other key, Backspace included, is dropped.
            base.CTextBox_KeyPress(sender, e);
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                if (!checkInputPosition())
                {
                    e.Handled = true;
                }
                else
                    surePosition(this.SelectionStart);
            }
            else if (e.KeyChar >= 'A' && e.KeyChar <= 'Z')
            {
                if (!checkInputPosition())
                {
                    e.Handled = true;
                }
                else
                    surePosition(this.SelectionStart);
            }
            else if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
            {
                // Subtracting 32 maps an ASCII lowercase letter to uppercase, so 'a' (97) becomes
                // 'A' (65) and the code is stored in uppercase.
                e.KeyChar -= (char)32;
                if (!checkInputPosition())
                {
                    e.Handled = true;
                }
                else
                    surePosition(this.SelectionStart);
            }
            else if (e.KeyChar == '\r')
            {
                // Enter is always swallowed and raises InputFiniHander with a null sender and null
                // args, whatever the position check returns.
                if (!checkInputPosition())
                {
                    e.Handled = true;
                    InputFiniHander?.Invoke(null, null);
                }
                else  
                {
                    e.Handled = true;
                    InputFiniHander?.Invoke(null, null);
                }
            }
            ////Ctrl+v判断

            else if (e.KeyChar == 22)
            {
                if (Clipboard.ContainsText())
                {
                    string str = Clipboard.GetText().Trim();
                    // The caret position translated into an index into the separator-free data.
                    int nIndex = showRealText();
                    // noDataLen is the number of slots from the caret to the end. With 4 groups
                    // (16 slots) and the caret at data index 5, it is 16-5 = 11, so a paste can
                    // fill up to the last slot.
                    int noDataLen = nums * normalLen - nIndex;
                    if (noDataLen > 0)
                    {
                        // Pasted text longer than the remaining slots is cut off at the last slot,
                        // and shorter text fills only as many slots as it has chars. For example,
                        // with the caret at data index 5, pasting "ab-12" fills slots 5 to 9 with
                        // A, B, *, 1, 2, because getChar turns the dash into '*'.
                        if (str.Length >= noDataLen)
                        {
                            char[] date = this.getDataStr().ToArray();
                            for (int a = 0; a < noDataLen; a++)
                            {
                                date[nIndex + a] = getChar(str[a]);
                            }
                            // copyStr puts the separators back, so the display keeps the layout of
                            // the pattern.
                            copyStr(new string(date));
                        }
                        else
                        {
                            if (str != "")
                            {
                                char[] date = this.getDataStr().ToArray();
                                for (int a = 0; a < str.Length; a++)
                                {
                                    date[nIndex + a] = getChar(str[a]);
                                }
                                copyStr(new string(date));
                            }
                        }
                        e.Handled = true;
                    }
                }

            }
            else
                e.Handled = true;

        }
        private void CActiveCodeBox_GotFocus(object sender, EventArgs e)
        {
            // Acts on an empty box only; a hint or a code already in the box is left in place.
            if (this.Text == "")
            {
                Text = normalShow;
            }
        }
        /// <summary>
        /// 文本框鼠标点击响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Click(object sender, EventArgs e)
        {
            // Clicking the hint swaps in the empty pattern. Otherwise the caret is moved off any
            // separator and one slot is selected.
            if (this.Text == GrayShowStr)
            {
                Text = normalShow;
                ForeColor = InputColor;
            }
            else
                surePosition(this.SelectionStart);
        }
        /// <summary>
        /// Digits and uppercase letters pass unchanged and lowercase letters are uppercased. Any
        /// other char becomes the '*' placeholder, so a slot never holds a separator or a symbol.
        /// </summary>
        private char getChar(char ch)
        {

            if (ch >= '0' && ch <= '9')
            {
                return ch;
            }
            else if (ch >= 'A' && ch <= 'Z')
            {
                return ch;
            }
            else if (ch >= 'a' && ch <= 'z')
            {
                return (char)(ch - 32);
            }
            return normalstr[0];
        }
        /// <summary>
        /// 实际的数据，中间没有短横
        /// </summary>
        /// <returns></returns>
        private int showRealText()
        {
            // Counts the groups whose start X is at or before the caret, then adds the caret's
            // offset within the last of them. Caret 15 lies past the starts 0, 7 and 14, giving
            // group 2, so the result is 2*4 + (15-14) = 9. The count starts at -1 so that it ends
            // on the group number.
            int selectIndex = -1;

            foreach (Point pt in points)
            {
                if (pt.X > this.SelectionStart)
                {
                    break;
                }
                selectIndex++;
            }

            return selectIndex = selectIndex * normalLen + (this.SelectionStart - points[selectIndex].X);
        }
        /// <summary>
        /// 生成初始化的字符串
        /// </summary>
        /// <param name="length"></param>
        private void getNormalStr(int length)
        {
            normalShow = "";
            points.Clear();
            normalShow += normalstr;
            points.Add(new Point(0, normalLen));
            for (int a = 1; a < length; a++)
            {
                normalShow += linkstr;
                normalShow += normalstr;
                // Each later group starts at (4+3)*a, which gives 7, 14 and 21, so with 4 groups
                // normalShow is 25 chars long.
                int now = (normalLen + linkLen) * a;
                points.Add(new Point(now, now + normalLen));
            }
        }
        /// <summary>
        /// 判断是否能输入(是否能被选中)
        /// </summary>
        /// <returns></returns>
        private bool checkInputPosition()
        {
            // Returns true only while the text is no longer than the pattern and the caret is
            // before the pattern's end. It also sets a one-char selection, so the typed key
            // replaces that slot. With the caret at 25 in a 25-char pattern it returns false and
            // the key is dropped.
            bool flag = false;
            int indexLen = this.Text.Length;
            if (indexLen <= normalShow.Length)
            {
                if (this.SelectionStart < normalShow.Length)
                {
                    this.SelectionLength = 1;
                    flag = true;
                }
            }
            return flag;
        }
        /// <summary>
        ///  对选中进行坚定，跳转选中，避免跳过‘-’
        /// </summary>
        /// <param name="indexi"></param>
        private void surePosition(int indexi)
        {
            // A caret at the end is pulled back onto the last slot. On a separator char, the caret
            // jumps to the next group's start when it is more than linkLen/2 (integer 1) chars
            // away; otherwise it goes to Y-1 of that group. Caret 4 gives buff 3 and moves to 7,
            // and caret 6 gives buff 1 and moves to 10. The method always ends with one char
            // selected.
            if (indexi == this.Text.Length)
            {
                this.SelectionStart = Math.Max(0, indexi - 1);
            }
            else
            {
                if (indexi == 0 && this.Text.Length == 1)
                {

                }
                else
                {
                    if (linkstr.Contains(this.Text[indexi].ToString()))
                    {
                        int n = 0;
                        foreach (Point pt in points)
                        {
                            if (indexi < pt.X)
                            {
                                int buff = pt.X - indexi;
                                if (buff > linkLen / 2)
                                {
                                    this.SelectionStart = pt.X;
                                }
                                else
                                {
                                    this.SelectionStart = points[n].Y - 1;
                                }
                                break;
                            }
                            n++;
                        }
                    }
                }
            }
            this.SelectionLength = 1;
        }
        private void sureSelect(int indexi)
        {
            int n = 0;
            foreach (Point pt in points)
            {
                if (pt.X > indexi)
                {
                    break;
                }
                n++;
            }
        }
        /// <summary>
        /// 获取输入的
        /// </summary>
        /// <returns></returns>
        private string getDataStr()
        {
            // Joins each group's slots and drops the separators, so a 25-char display becomes a
            // 16-char code. It expects Text to have the pattern layout, because Substring throws
            // when Text is shorter.
            string str = "";
            foreach (Point pt in points)
            {
                str += this.Text.Substring(pt.X, pt.Y - pt.X);
            }
            return str;
        }

        private void copyStr(string copystr)
        {
            // Does the reverse of getDataStr: splits a string of nums*4 chars into 4-char groups
            // and joins them with " - ".
            string showstr = copystr.Substring(0, normalLen);
            for (int a = 1; a < nums; a++)
            {
                showstr += linkstr;
                showstr += copystr.Substring(a * normalLen, normalLen);
            }
            this.Text = showstr;
        }
    }
}
