/*
 * Shows up to eight related items for the current model in a two-column grid of picture controls,
 * each with a caption label below it. Initial stores the model and loads the eight pictures and
 * eight labels into two parallel lists in grid order. It then asks the API for page 1 with 8 rows
 * for the model's id, passing HandlerResult as the callback. HandlerResult fills slot i from row i
 * and hides the slots that no row reached.
 */
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    public class CDalbedexRelevantView : CDalbedexPalyItemBaseView
    {
        private TableLayoutPanel tableLayoutPanel1;
        private CDalbedexRelatePic cLukeRelatePic1;
        private CDalbedexRelatePic cLukeRelatePic2;
        private CDalbedexRelatePic cLukeRelatePic3;
        private CDalbedexRelatePic cLukeRelatePic4;
        private CDalbedexRelatePic cLukeRelatePic5;
        private CDalbedexRelatePic cLukeRelatePic6;
        private CDalbedexRelatePic cLukeRelatePic7;
        private CDalbedexRelatePic cLukeRelatePic8;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private ToolTip toolTip1;

        /// <summary>
        /// Parallel to LabelList: index i in both lists is the same grid cell, with the picture
        /// above the label. Both lists are filled only in Initial.
        /// </summary>
        private List<CDalbedexRelatePic> CLukeRelatePicList = new List<CDalbedexRelatePic>();
        List<Label> LabelList = new List<Label>();

        /// <summary>
        /// Replaced by the model given to Initial, then handed to each picture control when it is
        /// filled.
        /// </summary>
        DalbedexCommon.DalbedexModel data = new DalbedexCommon.DalbedexModel();

        private IContainer components = null;

        public CDalbedexRelevantView()
        {
            InitializeComponent();

        }
        /// <summary>
        /// The Add order matches each picture's Tag from 0 to 7 and the grid order: left to right,
        /// then top to bottom.
        /// </summary>
        public override void Initial(DalbedexCommon.DalbedexModel data)
        {
            this.data = data;
            CLukeRelatePicList.Add(cLukeRelatePic1);
            CLukeRelatePicList.Add(cLukeRelatePic2);
            CLukeRelatePicList.Add(cLukeRelatePic3);
            CLukeRelatePicList.Add(cLukeRelatePic4);
            CLukeRelatePicList.Add(cLukeRelatePic5);
            CLukeRelatePicList.Add(cLukeRelatePic6);
            CLukeRelatePicList.Add(cLukeRelatePic7);
            CLukeRelatePicList.Add(cLukeRelatePic8);
            LabelList.Add(label1);
            LabelList.Add(label2);
            LabelList.Add(label3);
            LabelList.Add(label4);
            LabelList.Add(label5);
            LabelList.Add(label6);
            LabelList.Add(label7);
            LabelList.Add(label8);

            // Page and row count are sent as strings. Eight rows matches the eight slots, and wkid
            // is the current model's Data.id.
            AlteVia.VISearchMyRelatedWkxxList_InParam param = new AlteVia.VISearchMyRelatedWkxxList_InParam
            {
                loginid = SytaRo.ProjectConfig.Instance.LoginID,
                page = (1).ToString(),
                rows = (8).ToString(),
                wkid = data.Data.id,

            };
            // The response arrives later through HandlerResult, so the grid keeps its designer
            // text until then.
            Foundation.handler<AlteVia.VISearchMyRelatedWkxxList_OutParam> callback = HandlerResult;
            AlteVia.DalbedexVideoEditingAPI
                .searchMyRelatedWkxxList(param, callback);
        }

        private void HandlerResult<T>(T result, Foundation.Error error) where T : AlteVia.VISearchMyRelatedWkxxList_OutParam
        {
            // A null result is only written to the console, so every slot keeps its designer
            // content.
            if (result == null)
            {
                Console.WriteLine("服务器不在线!");
            }
            else if (result != null && result.isSuccess.ToLower() == "true")
            {
                // Row i goes to slot i. This relies on the server returning no more than the eight
                // rows requested, because only eight slots exist.
                List<AlteVia.VISearchMyRelatedWkxxList_Rows_sub> list = result.rows;
                int length = 0;
                //显示数据
                for (int i = 0; i < list.Count; i++)
                {
                    CLukeRelatePicList[i].initial(list[i], data);
                    // Titles longer than 22 by StrLength are cut with StrCut to 22 and get "...".
                    // For example, a 30-length title shows its first 22 plus "...", while the
                    // tooltip keeps the full title.
                    if (DalbedexUtility.JsonString.StrLength(list[i].wkmc) > 22)
                    {
                        LabelList[i].Text = DalbedexUtility.JsonString.StrCut(list[i].wkmc, 22) + "...";
                    }
                    else
                    {
                        LabelList[i].Text = list[i].wkmc;
                    }
                    toolTip1.SetToolTip(LabelList[i],list[i].wkmc);
                    length++;
                }
                // length ends equal to list.Count. For example, 5 rows hide slots 5 to 7, and 0
                // rows hide all eight.
                for (int i = length; i < 8; i++)
                {
                    CLukeRelatePicList[i].Visible = false;
                    LabelList[i].Visible = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Five columns split 5/43/4/43/5 percent. Nine rows alternate picture rows (18.3%) and
        /// label rows (5.8%), so pictures sit in odd rows and their labels in the even row below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CDalbedexRelevantView));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cLukeRelatePic1 = new CDalbedexRelatePic();
            this.cLukeRelatePic2 = new CDalbedexRelatePic();
            this.cLukeRelatePic3 = new CDalbedexRelatePic();
            this.cLukeRelatePic4 = new CDalbedexRelatePic();
            this.cLukeRelatePic5 = new CDalbedexRelatePic();
            this.cLukeRelatePic6 = new CDalbedexRelatePic();
            this.cLukeRelatePic7 = new CDalbedexRelatePic();
            this.cLukeRelatePic8 = new CDalbedexRelatePic();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 43F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 43F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel1.Controls.Add(this.cLukeRelatePic1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cLukeRelatePic2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.cLukeRelatePic3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cLukeRelatePic4, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.cLukeRelatePic5, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cLukeRelatePic6, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.cLukeRelatePic7, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.cLukeRelatePic8, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label6, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.label7, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label8, 3, 8);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ForeColor = Color.FromArgb(188, 188, 188);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 3.333333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 18.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5.833333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 18.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5.833333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 18.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5.833333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 18.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5.833333F));
            this.tableLayoutPanel1.Size = new Size(452, 525);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cLukeRelatePic1
            // 
            this.cLukeRelatePic1.BackColor = Color.Transparent;
            this.cLukeRelatePic1.BackgroundImage = ((Image)(resources.GetObject("cLukeRelatePic1.BackgroundImage")));
            this.cLukeRelatePic1.BackgroundImageLayout = ImageLayout.Stretch;
            this.cLukeRelatePic1.Dock = DockStyle.Fill;
            this.cLukeRelatePic1.IsShow = false;
            this.cLukeRelatePic1.Location = new Point(24, 19);
            this.cLukeRelatePic1.Margin = new Padding(2);
            this.cLukeRelatePic1.Name = "cLukeRelatePic1";
            this.cLukeRelatePic1.Size = new Size(190, 92);
            this.cLukeRelatePic1.TabIndex = 0;
            this.cLukeRelatePic1.Tag = "0";
            // 
            // cLukeRelatePic2
            // 
            this.cLukeRelatePic2.BackColor = Color.Transparent;
            this.cLukeRelatePic2.BackgroundImage = ((Image)(resources.GetObject("cLukeRelatePic2.BackgroundImage")));
            this.cLukeRelatePic2.BackgroundImageLayout = ImageLayout.Stretch;
            this.cLukeRelatePic2.Dock = DockStyle.Fill;
            this.cLukeRelatePic2.IsShow = false;
            this.cLukeRelatePic2.Location = new Point(236, 19);
            this.cLukeRelatePic2.Margin = new Padding(2);
            this.cLukeRelatePic2.Name = "cLukeRelatePic2";
            this.cLukeRelatePic2.Size = new Size(190, 92);
            this.cLukeRelatePic2.TabIndex = 1;
            this.cLukeRelatePic2.Tag = "1";
            // 
            // cLukeRelatePic3
            // 
            this.cLukeRelatePic3.BackColor = Color.Transparent;
            this.cLukeRelatePic3.BackgroundImage = ((Image)(resources.GetObject("cLukeRelatePic3.BackgroundImage")));
            this.cLukeRelatePic3.BackgroundImageLayout = ImageLayout.Stretch;
            this.cLukeRelatePic3.Dock = DockStyle.Fill;
            this.cLukeRelatePic3.IsShow = false;
            this.cLukeRelatePic3.Location = new Point(24, 145);
            this.cLukeRelatePic3.Margin = new Padding(2);
            this.cLukeRelatePic3.Name = "cLukeRelatePic3";
            this.cLukeRelatePic3.Size = new Size(190, 92);
            this.cLukeRelatePic3.TabIndex = 2;
            this.cLukeRelatePic3.Tag = "2";
            // 
            // cLukeRelatePic4
            // 
            this.cLukeRelatePic4.BackColor = Color.Transparent;
            this.cLukeRelatePic4.BackgroundImage = ((Image)(resources.GetObject("cLukeRelatePic4.BackgroundImage")));
            this.cLukeRelatePic4.BackgroundImageLayout = ImageLayout.Stretch;
            this.cLukeRelatePic4.Dock = DockStyle.Fill;
            this.cLukeRelatePic4.IsShow = false;
            this.cLukeRelatePic4.Location = new Point(236, 145);
            this.cLukeRelatePic4.Margin = new Padding(2);
            this.cLukeRelatePic4.Name = "cLukeRelatePic4";
            this.cLukeRelatePic4.Size = new Size(190, 92);
            this.cLukeRelatePic4.TabIndex = 3;
            this.cLukeRelatePic4.Tag = "3";
            // 
            // cLukeRelatePic5
            // 
            this.cLukeRelatePic5.BackColor = Color.Transparent;
            this.cLukeRelatePic5.BackgroundImage = ((Image)(resources.GetObject("cLukeRelatePic5.BackgroundImage")));
            this.cLukeRelatePic5.BackgroundImageLayout = ImageLayout.Stretch;
            this.cLukeRelatePic5.Dock = DockStyle.Fill;
            this.cLukeRelatePic5.IsShow = false;
            this.cLukeRelatePic5.Location = new Point(24, 271);
            this.cLukeRelatePic5.Margin = new Padding(2);
            this.cLukeRelatePic5.Name = "cLukeRelatePic5";
            this.cLukeRelatePic5.Size = new Size(190, 92);
            this.cLukeRelatePic5.TabIndex = 4;
            this.cLukeRelatePic5.Tag = "4";
            // 
            // cLukeRelatePic6
            // 
            this.cLukeRelatePic6.BackColor = Color.Transparent;
            this.cLukeRelatePic6.BackgroundImage = ((Image)(resources.GetObject("cLukeRelatePic6.BackgroundImage")));
            this.cLukeRelatePic6.BackgroundImageLayout = ImageLayout.Stretch;
            this.cLukeRelatePic6.Dock = DockStyle.Fill;
            this.cLukeRelatePic6.IsShow = false;
            this.cLukeRelatePic6.Location = new Point(236, 271);
            this.cLukeRelatePic6.Margin = new Padding(2);
            this.cLukeRelatePic6.Name = "cLukeRelatePic6";
            this.cLukeRelatePic6.Size = new Size(190, 92);
            this.cLukeRelatePic6.TabIndex = 5;
            this.cLukeRelatePic6.Tag = "5";
            // 
            // cLukeRelatePic7
            // 
            this.cLukeRelatePic7.BackColor = Color.Transparent;
            this.cLukeRelatePic7.BackgroundImage = ((Image)(resources.GetObject("cLukeRelatePic7.BackgroundImage")));
            this.cLukeRelatePic7.BackgroundImageLayout = ImageLayout.Stretch;
            this.cLukeRelatePic7.Dock = DockStyle.Fill;
            this.cLukeRelatePic7.IsShow = false;
            this.cLukeRelatePic7.Location = new Point(24, 397);
            this.cLukeRelatePic7.Margin = new Padding(2);
            this.cLukeRelatePic7.Name = "cLukeRelatePic7";
            this.cLukeRelatePic7.Size = new Size(190, 92);
            this.cLukeRelatePic7.TabIndex = 6;
            this.cLukeRelatePic7.Tag = "6";
            // 
            // cLukeRelatePic8
            // 
            this.cLukeRelatePic8.BackColor = Color.Transparent;
            this.cLukeRelatePic8.BackgroundImage = ((Image)(resources.GetObject("cLukeRelatePic8.BackgroundImage")));
            this.cLukeRelatePic8.BackgroundImageLayout = ImageLayout.Stretch;
            this.cLukeRelatePic8.Dock = DockStyle.Fill;
            this.cLukeRelatePic8.IsShow = false;
            this.cLukeRelatePic8.Location = new Point(236, 397);
            this.cLukeRelatePic8.Margin = new Padding(2);
            this.cLukeRelatePic8.Name = "cLukeRelatePic8";
            this.cLukeRelatePic8.Size = new Size(190, 92);
            this.cLukeRelatePic8.TabIndex = 7;
            this.cLukeRelatePic8.Tag = "7";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(97, 122);
            this.label1.Margin = new Padding(3, 5, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9F);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(309, 122);
            this.label2.Margin = new Padding(3, 5, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(43, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "label2";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 9F);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(97, 248);
            this.label3.Margin = new Padding(3, 5, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(43, 17);
            this.label3.TabIndex = 10;
            this.label3.Text = "label3";
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 9F);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(309, 248);
            this.label4.Margin = new Padding(3, 5, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(43, 17);
            this.label4.TabIndex = 11;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 9F);
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(97, 374);
            this.label5.Margin = new Padding(3, 5, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(43, 17);
            this.label5.TabIndex = 12;
            this.label5.Text = "label5";
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 9F);
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(309, 374);
            this.label6.Margin = new Padding(3, 5, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(43, 17);
            this.label6.TabIndex = 13;
            this.label6.Text = "label6";
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 9F);
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(97, 502);
            this.label7.Margin = new Padding(3, 5, 3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(43, 17);
            this.label7.TabIndex = 14;
            this.label7.Text = "label7";
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.None;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 9F);
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(309, 502);
            this.label8.Margin = new Padding(3, 5, 3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(43, 17);
            this.label8.TabIndex = 15;
            this.label8.Text = "label8";
            // 
            // CDalbedexRelevantView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CDalbedexRelevantView";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
