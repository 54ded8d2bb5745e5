/*
 * Checks that a cloud course card's share button opens a dialog whose picture is the QR code of
 * the expected share link. The card is built from a non-local course, placed in a shown window,
 * and its share button is clicked. A timer started just before the click ticks on the UI thread,
 * waits for the dialog to be visible, copies its picture and closes it. The copy is then compared
 * pixel by pixel with a code generated here for the same text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalbedexCommon;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex;
using QRCoder;
using RalviRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A cloud course's share link shown as a QR code: the course card's share button (011 UcDalbedexItem)
    /// opens UcShareQrCode with the code of the link built from the course's id.
    /// </summary>
    [Collection("Store")]
    public class ShareTests
    {
        /// <summary>
        /// Renders at error-correction level Q with 10 pixels per module, through PNG bytes decoded
        /// into a Bitmap; the dialog's image must match this rendering exactly, so another level or
        /// module size fails the comparison.
        /// </summary>
        static Bitmap QrOf(string text)
        {
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q))
            using (var png = new MemoryStream(new PngByteQRCode(data).GetGraphic(10)))
                return new Bitmap(png);
        }

        static bool SamePixels(Bitmap a, Bitmap b)
        {
            // A size mismatch returns false before any pixel is read, so the loops never index
            // past the smaller image.
            if (a.Size != b.Size) return false;
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb()) return false;
            return true;
        }

        [Fact]
        public void The_share_button_of_a_cloud_course_shows_the_QR_code_of_its_share_link()
        {
            // A cloud course as the course list makes it from the server's rows (MicroCourseCtrl).
            var course = new DalbedexModel
            {
                isLocal = false,
                Data = new HOSearchMyWkxxListV2_Rows_sub
                {
                    id = "wk20260108", wkmc = "Shared course", gkfw = "01", createtime = "2026-01-08 08:00:00",
                    gkfwList = new List<HOGkfwList_sub> { new HOGkfwList_sub { gkfw = "01", shzt = "2" } },
                },
            };
            // Stays null if the dialog never shows or has no image, which the NotNull assertion
            // reports.
            Bitmap shown = null;
            using (var window = new Form { Size = new Size(1200, 260) })
            using (var card = new UcDalbedexItem { Dock = DockStyle.Fill })
            using (var timer = new Timer { Interval = 100 })
            {
                window.Controls.Add(card);
                card.Initialization(course);
                window.Show();
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<UcShareQrCode>().FirstOrDefault();
                    // Ticks that find no visible dialog just return and the timer keeps polling.
                    if (dialog == null || !dialog.Visible) return;
                    // Stopped first so a later tick cannot handle the same dialog twice.
                    timer.Stop();
                    var picture = Descendants(dialog).OfType<PictureBox>().First();
                    // A new Bitmap keeps the pixels after the dialog and its image are disposed.
                    shown = picture.Image == null ? null : new Bitmap(picture.Image);
                    // Setting DialogResult on a form shown as a dialog closes it.
                    dialog.DialogResult = DialogResult.OK;
                };
                timer.Start();
                ((Button)card.Controls.Find("btnShare", true).Single()).PerformClick();
            }

            Assert.NotNull(shown);
            Assert.True(SamePixels(QrOf("https://share.example/shareMiniprogram/?from=share&wkid=wk20260108&spgkly=01"), shown));
        }

        /// <summary>
        /// Yields in depth-first pre-order: each child, then all of its descendants, before the
        /// next sibling.
        /// </summary>
        static IEnumerable<Control> Descendants(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child)) yield return inner;
            }
        }
    }
}
