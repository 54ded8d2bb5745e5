using EvdaVo.Cotrols.MainFCtrls;
using EvdaVo.Cotrols.PlayPage;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvdaVo
{
    partial class FDalbedexPlay
    {
            /// <summary>
            /// 必需的设计器变量。
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// 清理所有正在使用的资源。
            /// </summary>
            /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows 窗体设计器生成的代码

            /// <summary>
            /// 设计器支持所需的方法 - 不要
            /// 使用代码编辑器修改此方法的内容。
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDalbedexPlay));
                this.pHeader = new System.Windows.Forms.Panel();
                this.fDalbedexPlayHead1 = new UcFDalbedexPlayHead();
                this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
                this.tblayoutC = new System.Windows.Forms.TableLayoutPanel();
                this.tbCenter = new System.Windows.Forms.TableLayoutPanel();
                this.cLukePlayView1 = new Cotrols.PlayPage.CDalbedexPlayView1();
                this.lChgBut = new System.Windows.Forms.Label();
                this.cLukeInfosView1 = new UcVideoInfo();
                this.cLukeItemView1 = new UcVideoFrameHeader();
                this.pHeader.SuspendLayout();
                this.tableLayoutPanel1.SuspendLayout();
                this.tblayoutC.SuspendLayout();
                this.SuspendLayout();
                // 
                // pHeader
                // 
                this.pHeader.BackColor = System.Drawing.Color.Transparent;
                this.pHeader.Controls.Add(this.fDalbedexPlayHead1);
                this.pHeader.Dock = System.Windows.Forms.DockStyle.Top;
                this.pHeader.Location = new System.Drawing.Point(0, 0);
                this.pHeader.Margin = new System.Windows.Forms.Padding(2);
                this.pHeader.Name = "pHeader";
                this.pHeader.Size = new System.Drawing.Size(0, 64);
                this.pHeader.TabIndex = 1;
                // 
                // fDalbedexPlayHead1
                // 
                this.fDalbedexPlayHead1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
                this.fDalbedexPlayHead1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.fDalbedexPlayHead1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.fDalbedexPlayHead1.Location = new System.Drawing.Point(0, 0);
                this.fDalbedexPlayHead1.Margin = new System.Windows.Forms.Padding(2);
                this.fDalbedexPlayHead1.Name = "fDalbedexPlayHead1";
                this.fDalbedexPlayHead1.Size = new System.Drawing.Size(0, 64);
                this.fDalbedexPlayHead1.TabIndex = 0;
                // 
                // tableLayoutPanel1
                // 
                this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
                this.tableLayoutPanel1.ColumnCount = 1;
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tableLayoutPanel1.Controls.Add(this.tblayoutC, 0, 0);
                this.tableLayoutPanel1.Controls.Add(this.cLukeInfosView1, 0, 1);
                this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 64);
                this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
                this.tableLayoutPanel1.Name = "tableLayoutPanel1";
                this.tableLayoutPanel1.RowCount = 2;
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
                this.tableLayoutPanel1.Size = new System.Drawing.Size(0, 0);
                this.tableLayoutPanel1.TabIndex = 2;
                // 
                // tblayoutC
                // 
                this.tblayoutC.ColumnCount = 3;
                this.tblayoutC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tblayoutC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
                this.tblayoutC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 375F));
                this.tblayoutC.Controls.Add(this.tbCenter, 2, 0);
                this.tblayoutC.Controls.Add(this.cLukePlayView1, 0, 0);
                this.tblayoutC.Controls.Add(this.lChgBut, 1, 0);
                this.tblayoutC.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tblayoutC.Location = new System.Drawing.Point(2, 2);
                this.tblayoutC.Margin = new System.Windows.Forms.Padding(2);
                this.tblayoutC.Name = "tblayoutC";
                this.tblayoutC.RowCount = 1;
                this.tblayoutC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tblayoutC.Size = new System.Drawing.Size(1, 1);
                this.tblayoutC.TabIndex = 0;
                // 
                // tbCenter
                // 
                this.tbCenter.ColumnCount = 1;
                this.tbCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tbCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
                this.tbCenter.Controls.Add(this.cLukeItemView1, 0, 0);
                this.tbCenter.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tbCenter.Location = new System.Drawing.Point(-372, 2);
                this.tbCenter.Margin = new System.Windows.Forms.Padding(2);
                this.tbCenter.Name = "tbCenter";
                this.tbCenter.RowCount = 2;
                this.tbCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
                this.tbCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tbCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.tbCenter.Size = new System.Drawing.Size(371, 1);
                this.tbCenter.TabIndex = 0;
                // 
                // cLukePlayView1
                // 
                this.cLukePlayView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
                this.cLukePlayView1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.cLukePlayView1.Location = new System.Drawing.Point(2, 2);
                this.cLukePlayView1.Margin = new System.Windows.Forms.Padding(2);
                this.cLukePlayView1.Name = "cDalbedexPlayView1";
                this.cLukePlayView1.Size = new System.Drawing.Size(1, 1);
                this.cLukePlayView1.TabIndex = 1;
                // 
                // lChgBut
                // 
                this.lChgBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.lChgBut.BackColor = System.Drawing.Color.Transparent;
                this.lChgBut.Font = new System.Drawing.Font("微软雅黑", 9F);
                this.lChgBut.Image = global::EvdaVo.Properties.Resources.Play_close;
                this.lChgBut.Location = new System.Drawing.Point(-391, 0);
                this.lChgBut.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lChgBut.Name = "lChgBut";
                this.lChgBut.Size = new System.Drawing.Size(15, 1);
                this.lChgBut.TabIndex = 2;
                this.lChgBut.Click += new System.EventHandler(this.LChgBut_Click);
                // 
                // cLukeInfosView1
                // 
                this.cLukeInfosView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
                this.cLukeInfosView1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.cLukeInfosView1.Location = new System.Drawing.Point(2, -117);
                this.cLukeInfosView1.Margin = new System.Windows.Forms.Padding(2);
                this.cLukeInfosView1.Name = "cLukeInfosView1";
                this.cLukeInfosView1.Size = new System.Drawing.Size(1, 116);
                this.cLukeInfosView1.TabIndex = 1;
                // 
                // cLukeItemView1
                // 
                this.cLukeItemView1.BackColor = System.Drawing.Color.Transparent;
                this.cLukeItemView1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.cLukeItemView1.Location = new System.Drawing.Point(2, 2);
                this.cLukeItemView1.Margin = new System.Windows.Forms.Padding(2);
                this.cLukeItemView1.Name = "cLukeItemView1";
                this.cLukeItemView1.Size = new System.Drawing.Size(367, 48);
                this.cLukeItemView1.TabIndex = 0;
                // 
                // FDalbedexPlay
                // 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.ClientSize = new System.Drawing.Size(0, 0);
                this.Controls.Add(this.tableLayoutPanel1);
                this.Controls.Add(this.pHeader);
                this.DoubleBuffered = true;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Margin = new System.Windows.Forms.Padding(2);
                this.Name = "FDalbedexPlay";
                this.ShowInTaskbar = false;
                this.pHeader.ResumeLayout(false);
                this.tableLayoutPanel1.ResumeLayout(false);
                this.tblayoutC.ResumeLayout(false);
                this.ResumeLayout(false);

            }

            #endregion

            private Panel pHeader;
            private UcFDalbedexPlayHead fDalbedexPlayHead1;
            TableLayoutPanel tableLayoutPanel1;
        private UcVideoFrameHeader cLukeItemView1;
        private UcVideoInfo cLukeInfosView1;
        private TableLayoutPanel tblayoutC;
        private TableLayoutPanel tbCenter;
        private CDalbedexPlayView1 cLukePlayView1;
        private Label lChgBut;
        private CDalbedexPalyItemBaseView cLukePalyItemBaseView1;
    }
}
