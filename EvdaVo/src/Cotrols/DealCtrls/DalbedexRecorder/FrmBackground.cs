/*
 * A borderless picker with two rows of background choices: three solid-color labels and three
 * dot-paper pattern pictures. Each click builds an InsertImg with DrawPointerType.ModifyBackground
 * and hands it to InsertOneImg, and the canvas then applies the color, image, layout and ImgType.
 * A solid color is sent with a null image and type -1; a pattern is sent with white, its image and
 * its index.
 */
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Protocol;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    /// <summary>
    /// 白板背景选择：纯色或点阵纸背景图（VeldaVo.PenPaperMap.Images 的前三种）
    /// </summary>
    public class FrmBackground : Form
    {
        private static readonly Color[] Colors = { Color.White, Color.Black, Color.FromArgb(35, 75, 55) };

        public FrmBackground()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.Size = new Size(200, 90);
            for (int i = 0; i < Colors.Length; i++)
            {
                // The color is declared inside the loop body, so each click lambda captures its
                // own color. Swatches are spaced 62 pixels apart: x = 10, 72, 134.
                Color color = Colors[i];
                Label lbl = new Label() { BackColor = color, Size = new Size(50, 30), Location = new Point(10 + 62 * i, 10), Cursor = Cursors.Hand, BorderStyle = BorderStyle.FixedSingle };
                lbl.Click += (s, e) => Insert(color, null, -1);
                this.Controls.Add(lbl);
            }
            for (int i = 0; i < 3; i++)
            {
                // All lambdas share the for-loop variable i, so capturing it would give every
                // click the value 3 after the loop; the copy keeps each pattern's own index.
                int type = i;
                PictureBox pic = new PictureBox() { Size = new Size(50, 30), Location = new Point(10 + 62 * i, 50), Cursor = Cursors.Hand, BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.StretchImage, Image = VeldaVo.PenPaperMap.Images[i] };
                pic.Click += (s, e) => Insert(Color.White, VeldaVo.PenPaperMap.Images[type], type);
                this.Controls.Add(pic);
            }
        }

        /// <summary>
        /// 改背景：交给画布（InsertImg.E_InsertImgHandler）
        /// </summary>
        private void Insert(Color color, Image img, int imgType)
        {
            // The static tool state is switched as well, because the canvas reads
            // InsertImg.DrawType to set its cursor after applying the change.
            InsertImg.DrawType = DrawPointerType.ModifyBackground;
            new InsertImg()
            {
                DrawPointerType = DrawPointerType.ModifyBackground,
                Bgcolor = color,
                Img = img,
                ImgType = imgType,
                Type = ImageLayout.Stretch,
                PictureType = 2
            }.InsertOneImg();
        }
    }
}
