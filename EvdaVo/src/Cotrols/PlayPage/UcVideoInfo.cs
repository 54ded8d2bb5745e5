/*
 * Shows a micro-course's name and a detail line of creation time and duration, reading local
 * courses from the SQLData dictionary and cloud ones from Data.
 */
using DalbedexCommon;
using DalbedexUtility;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    /// <summary>
    /// 播放窗口底部的微课信息：名称、创建时间、时长
    /// </summary>
    public class UcVideoInfo : UserControl
    {
        private Label LblName;
        private Label LblDetail;

        public UcVideoInfo()
        {
            LblName = new Label() { AutoSize = true, ForeColor = Color.White, Font = new Font(Font.FontFamily, 14F), Location = new Point(40, 24) };
            LblDetail = new Label() { AutoSize = true, ForeColor = Color.DarkGray, Location = new Point(40, 64) };
            Controls.Add(LblName);
            Controls.Add(LblDetail);
        }

        /// <summary>
        /// 本地微课取 SQLData，云端微课取 Data
        /// </summary>
        public void Initial(DalbedexModel data)
        {
            // For a local course, a missing wkmc, cjsj or zsc key throws KeyNotFoundException.
            string name = data.isLocal ? data.SQLData["wkmc"] : data.Data.wkmc;
            string time = data.isLocal ? data.SQLData["cjsj"] : data.Data.createtime;
            string zsc = data.isLocal ? data.SQLData["zsc"] : data.Data.zsc;
            LblName.Text = name;
            // An empty duration shows 00:00; otherwise zsc must parse as an integer, or Convert
            // throws FormatException.
            LblDetail.Text = time + "    " + (string.IsNullOrEmpty(zsc) ? "00:00" : MathUtl.GetPlayTime(Convert.ToInt32(zsc, CultureInfo.InvariantCulture)));
        }
    }
}
