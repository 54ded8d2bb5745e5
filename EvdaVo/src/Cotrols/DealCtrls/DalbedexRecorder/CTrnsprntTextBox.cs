/*
 * A text box with red text by default whose window is created with two extra style flags. When
 * msftedit.dll can be loaded, it is created as a RICHEDIT50W rich-edit window instead of the
 * standard edit class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class CTrnsprntTextBox : TextBox
    {
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto)]
        static extern IntPtr LoadLibrary(string lpFileName);//加载RichEdit所在的dll
        public CTrnsprntTextBox()
        {
            ImeMode = ImeMode.NoControl;
            ForeColor = Color.Red;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Result = base.CreateParams;
                Result.ExStyle |= 0X02000000;
                Result.Style |= 0x00020000;
                // LoadLibrary returns a null handle on failure, which keeps the default class.
                if (LoadLibrary("msftedit.dll") != IntPtr.Zero) Result.ClassName = "RICHEDIT50W";
                return Result;
            }
        }
    }
}
