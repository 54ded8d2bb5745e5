/*
 * Provides borderless login text boxes that show a gray placeholder while empty, plus a derived
 * box for entering an activation code in a fixed layout. CTextBox puts GrayShowStr back on Leave
 * and takes it out on mouse click, and each key press sets the input color and the password mask.
 * CActiveCodeBox keeps its text as a template of nums groups of four '*' joined by " - ", with
 * each group's start and end held in points. Typing overwrites one selected character instead of
 * inserting one. Inital must run first to build that template; UpStr and paste read the groups
 * back without separators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


namespace EvdaVo.Cotrols.LogCtrls
{
    #region 登陆页面设置
    /// <summary>
    /// 自定义输入框
    /// </summary>
    public class CTextBox : TextBox
    {
        /// <summary>
        /// Placeholder text; in both classes a Text equal to it is treated as an empty box.
        /// </summary>
        private string grayshowstr;
        public string GrayShowStr
        {
            set
            {
                grayshowstr = value;
            }
            get
            {
                return grayshowstr;
            }
        }
        /// <summary>
        /// Read only by the key press handler: true masks typed text with '*', false shows it
        /// plain.
        /// </summary>
        public bool isPassword = false;
        public Color graycolor = Global.GLobalLogin.GrayColor;
        public Color inputColor =  Global.GLobalLogin.BlackColor;

        /// <summary>
        /// Leave restores the placeholder and MouseClick removes it, so an empty box shows the gray
        /// hint whenever focus moves away.
        /// </summary>
        public CTextBox()
        {
            this.Leave += new EventHandler(CTextBox_LostFocus);
            this.KeyPress += new KeyPressEventHandler(CTextBox_KeyPress);
            this.MouseClick += new MouseEventHandler(CTextBox_MouseClick);
            this.BorderStyle = BorderStyle.None;
        }


        /// <summary>
        /// 按键时设置密码显示方式和输入颜色
        /// </summary>
        protected virtual void CTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Runs before the typed character is inserted, so the mask and the switch from gray to
            // inputColor are already set when the character appears.
            if (isPassword) setPassword( false);
                else setPassword(true);
            this.ForeColor = inputColor;
        }
        protected void CTextBox_LostFocus(object sender, EventArgs e)
        {
            ShowGrayStr(this.Text);
        }

        #region public

        /// <summary>
        /// isShow true sets PasswordChar to '\0', which turns masking off; false masks with '*'.
        /// </summary>
        public void setPassword(bool isShow = false)
        {
            if (isShow) this.PasswordChar = '\0';
            else this.PasswordChar = '*';
        }

        public void ShowGrayStr(string GrayStr)
        {
            if (this.Text == string.Empty)
            {
                this.Text = GrayShowStr;
                this.ForeColor = graycolor;
                // The placeholder is unmasked so the hint stays readable even in a password box.
                setPassword(true);

            }
            else
            {
                // Text equal to the placeholder keeps the gray color.
                if (this.Text != GrayShowStr)
                    this.ForeColor = inputColor;
            }
        }

        /// <summary>
        /// 点击设置为空，成为可输入文本
        /// </summary>
        public virtual void CTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Clears only the placeholder; any text the user typed is left alone.
            if (this.Text == GrayShowStr)
            {
                this.Text = "";
                this.ForeColor = inputColor;
            }
        }
        #endregion
    }

    public class CActiveCodeBox : CTextBox
    {
        /// <summary>
        /// Four '*' mark an unfilled group, and JudgeData looks for '*' to find empty slots.
        /// </summary>
        private const string normalstr = "****";
        private const string linkstr = " - ";
        /// <summary>
        /// Cached lengths, 4 and 3, drive all the offset arithmetic between Text and the
        /// separator-free code.
        /// </summary>
        private static int normalLen = normalstr.Length;
        private static int linkLen = linkstr.Length;

        /// <summary>
        /// The code without separators; for example "AB12 - CD34" gives "AB12CD34".
        /// </summary>
        public string UpStr
        {
            get
            {
                return getDataStr();
            }
        }

        /// <summary>
        /// Raised with a null sender and null args when Enter is pressed.
        /// </summary>
        public event EventHandler InputFiniHander;//输入完毕之后触发

        private string normalShow = "";//普通显示
        /// <summary>
        /// One point per group: X is the index of the group's first character in Text and Y is the
        /// index just past its last.
        /// </summary>
        private List<Point> points = new List<Point>();
        private int nums = 4;

        public CActiveCodeBox()
        {
            this.Click += new EventHandler(TextBox_Click);
            this.DoubleClick += new EventHandler(TextBox_Click);
        }

        /// <summary>
        /// Must run before the box is used, because the template and points are empty until
        /// getNormalStr fills them.
        /// </summary>
        public void Inital(int nums = 4)
        {
            this.nums = nums;
            getNormalStr(nums);
            this.GotFocus += new EventHandler(CActiveCodeBox_GotFocus);
        }

        public bool JudgeData()
        {
            // Returns false while any '*' is left, meaning at least one slot is still unfilled.
            bool re = true;
            //若存在默认值
            if (this.Text.Contains(normalstr[0].ToString()))
            {
                re = false;
            }
            
            return re;
        }

        /// <summary>
        /// Left empty so a click does not blank the text, as the base class does; the template
        /// layout has to stay intact.
        /// </summary>
        public override void CTextBox_MouseClick(object sender, MouseEventArgs e)
        {
        }


        #region event
        protected override void CTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The base handler runs first to set the mask and the input color.
            base.CTextBox_KeyPress(sender, e);
            //数字
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                // checkInputPosition selects one character so the key overwrites it, and
                // surePosition first moves the caret off a separator.
                if (!checkInputPosition())//判断位置，如果合理位置，补充那个位置.
                    e.Handled = true;
                else
                {
                    surePosition(this.SelectionStart);
                }
            }
            //A-Z
            else if (e.KeyChar >= 'A' && e.KeyChar <= 'Z')
            {
                if (!checkInputPosition())//判断位置，如果合理位置，补充那个位置.
                    e.Handled = true;
                else
                {
                    surePosition(this.SelectionStart);
                }
            }
            //a-z
            else if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
            {
                //转成大写
                e.KeyChar = (char)(e.KeyChar - 32);
                if (!checkInputPosition())//判断位置，如果合理位置，补充那个位置.
                    e.Handled = true;
                else
                {
                    surePosition(this.SelectionStart);
                }
            }
            // 回车：触发输入完毕事件
            else if (e.KeyChar == '\r')
            {
                // Enter always marks the key handled and raises InputFiniHander; the position
                // check runs only for its side effect of selecting one character.
                if (!checkInputPosition())//判断位置，如果合理位置，补充那个位置.
                {
                    e.Handled = true;
                    if (InputFiniHander != null) InputFiniHander(null,null);
                }
                else
                {
                    e.Handled = true;
                    if (InputFiniHander != null) InputFiniHander(null, null);
                }

            }
            else if (e.KeyChar == 22)
            {
                if (Clipboard.ContainsText())
                {
                    string textboard = Clipboard.GetText().Trim();//获取的字符串

                    int indexi = showRealText();
                    // Slots left after the caret; for example with nums 4 and data offset 6,
                    // lengthi is 16 - 6 = 10.
                    int lengthi = nums * normalLen - indexi;//可以输入字符串的长度
                    if (lengthi > 0)
                    {
                        // Extra clipboard text past the last slot is cut off, and getChar maps
                        // each pasted character before it is written into the data array.
                        if (textboard.Length >= lengthi)
                        {
                            char[] arraych = getDataStr().ToArray();
                            for (int i = 0; i < lengthi; i++)
                                arraych[indexi + i] = getChar(textboard[i]);
                            copyStr(new string(arraych));
                        }
                        else
                        {
                            if (textboard != "")
                            {
                                char[] arraych = getDataStr().ToArray();
                                for (int i = 0; i < textboard.Length; i++)
                                    arraych[indexi + i] = getChar(textboard[i]);
                                copyStr(new string(arraych));
                            }
                        }
                        e.Handled = true;
                    }
                }
            }
            else
            {
                // Every other key is discarded, Backspace included, so characters can only be
                // overwritten and never removed.
                e.Handled = true;
            }

        }

        private void CActiveCodeBox_GotFocus(object sender, EventArgs e)
        {
            if (this.Text == "")
            {
                // Shows the '*' template on entry so the user types into the slots.
                this.Text = normalShow;
            }
        }

        private void TextBox_Click(object sender, EventArgs e)
        {
            // A click on the placeholder swaps in the template; any other click snaps the caret to
            // a slot.
            if (this.Text == GrayShowStr)
            {
                this.Text = normalShow;
                this.ForeColor = inputColor;
                return;
            }
            surePosition(this.SelectionStart);
        }
        #endregion


        #region privateMethods

        private char getChar(char ch)
        {
            // Keeps digits and uppercase letters, uppercases lowercase letters, and turns anything
            // else into '*' so it reads as an unfilled slot.
            if (ch >= '0' && ch <= '9')
                return ch;
            else if (ch >= 'A' && ch <= 'Z')
                return ch;
            else if (ch >= 'a' && ch <= 'z')
                return (char)(ch - 32);
            else
                return normalstr[0];
        }

        private int showRealText()
        {
            // Counts the groups that start at or before the caret, then converts the caret to a
            // data offset; for example caret 9 with points (0,4),(7,11) gives 1 * 4 + (9 - 7) = 6.
            int re = -1;
            foreach (var temp in points)
            {
                if (temp.X > this.SelectionStart)
                    break;
                    re++;
            }
            return re = re * normalLen + (this.SelectionStart - points[re].X);
        }



        private void getNormalStr(int length)
        {
            // For length 4 this builds "**** - **** - **** - ****", with points (0,4), (7,11),
            // (14,18) and (21,25).
            normalShow = "";
            points.Clear();
            normalShow += normalstr;
            points.Add(new Point(0, normalLen));

            for (int i = 1; i < length; i++)
            {
                normalShow += linkstr;
                normalShow += normalstr;

                int temp = (normalLen + linkLen) * i;
                points.Add(new Point(temp, temp + normalLen));
            }
        }

        //检查输入是否合理
        private bool checkInputPosition()
        {
            bool re = false;
            int lengthi = this.Text.Length;
            //说明输入合理
            if (lengthi <= normalShow.Length && this.SelectionStart < normalShow.Length)
            {
                this.SelectionLength = 1;
                re = true;
            }
            return re;
        }

        //检查位置是否合理
        private void surePosition(int indexi)
        {
            //光标移动时进行判断
            if (indexi == this.Text.Length)
            {
                // A caret at the very end is moved back onto the last character.
                this.SelectionStart = Math.Max(0, indexi - 1);
            }
            else if (indexi == 0 && this.Text.Length == 1)
            {
            }
            else if (linkstr.Contains(this.Text[indexi].ToString()))
            {
                int count = 0;
                foreach (var temps in points)
                {
                    if (indexi < temps.X)
                    {
                        int lengthL = temps.X - indexi;
                        if (lengthL > linkLen / 2)
                        {
                            this.SelectionStart = temps.X;
                        }
                        else
                        {
                            this.SelectionStart = points[count].Y - 1;
                        }
                        break;
                    }
                    count++;
                }
            }

            // One character stays selected so the next key overwrites it.
            this.SelectionLength = 1;
        }


        //检查选择内容
        private void sureSelect(int indexi)
        {
            //光标移动时进行判断
            int count = 0;
            foreach (var temp in points)
            {
                if (temp.X > indexi)
                    break;
                 count++;
            }
        }


        /// <summary>
        /// 获取具体字符
        /// </summary>
        private string getDataStr()
        {
            string re = "";
            foreach (var temp in points)
            {
                // Text must still have the template layout, or Substring throws
                // ArgumentOutOfRangeException.
                re += this.Text.Substring(temp.X, temp.Y - temp.X);

            }
            return re;
        }

        private void copyStr(string copystr)
        {
            // Rebuilds the layout from a nums*4 character string; for example "ABCD1234" with nums
            // 2 becomes "ABCD - 1234".
            string re = copystr.Substring(0, normalLen);
            for (int i = 1; i < nums; i++)
            {
                re += linkstr;
                re += copystr.Substring(i * normalLen, normalLen);
            }
            this.Text = re;
        }
        #endregion
    }
    #endregion

}
