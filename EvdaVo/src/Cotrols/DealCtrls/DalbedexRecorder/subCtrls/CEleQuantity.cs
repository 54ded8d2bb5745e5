/*
 * Battery-level indicator: SetValue turns a level into a percentage label, a colour and a filled
 * bar painted over a copy of the battery image held in bit.
 */
using EvdaVo.Contrlers.DealContrls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvdaVo.Contrlers;
using EvdaVo.UItool;
namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    public partial class CEleQuantity : UserControl
    {
       
        Bitmap bit = null;
        public CEleQuantity()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            bit = EvdaVo.Properties.Resources.dianchi;
        }
      
        /// <summary>
        /// Each step is 20%, so 5 reads "100%" in green, 2 to 4 show light green, and 1 or below
        /// shows red; a negative value shows "--". Example: 3 gives "60%" in light green.
        /// </summary>
        public void SetValue(int value) {
            string text = (value*20).ToString()+"%";
            if (value < 0)
            {
                text = "--";
            }
            Color c = new Color();
            if (value == 5)
            {
                c = Color.Green;
            }
            else if (value > 1)
            {
                c = Color.LightGreen;
            }
            else
            {
                c = Color.Red;
            }
            lMsg.Text = text;
            lMsg.ForeColor = c;
            setImg(c,value);
        }
       
      
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        /// <summary>
        /// 获取电池图片
        /// </summary>
        /// <param name="color"></param>
        /// <param name="value"></param>
        private void setImg(Color color,int value) {
           
            // The bar starts at pixel (1, 1), is 5 high and value * 2 + 1 wide, so level 5 fills
            // 11 pixels. Each call paints a fresh clone, leaving bit unchanged so bars never pile
            // up.
            Rectangle rec = new Rectangle(1, 1, value*2+1, 5);
            if (bit != null)
            {
                Bitmap bit1 = bit.Clone(new Rectangle(0, 0, bit.Width, bit.Height), bit.PixelFormat);
                Graphics ph = Graphics.FromImage(bit1);
                ph.FillRectangle(new SolidBrush(color), rec);
                ph.Dispose();
                pImg.BackgroundImage = bit1;
            }
        
        }
         

      

    }
}
