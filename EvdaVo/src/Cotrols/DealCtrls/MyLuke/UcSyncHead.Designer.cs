using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using FenriVan;
using DalbedexUtility;
using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    partial class UcSyncHead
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TlpOperation = new System.Windows.Forms.TableLayoutPanel();
            this.LblDelete = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.LblSelect = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.LblCancel = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.LblStart = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.LblStop = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.cLukeTypeLabel_openlocal = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.LblInfo = new System.Windows.Forms.Label();
            this.TlpOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpOperation
            // 
            this.TlpOperation.ColumnCount = 7;
            this.TlpOperation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TlpOperation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TlpOperation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TlpOperation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TlpOperation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpOperation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TlpOperation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.TlpOperation.Controls.Add(this.LblDelete, 0, 0);
            this.TlpOperation.Controls.Add(this.LblSelect, 0, 0);
            this.TlpOperation.Controls.Add(this.LblCancel, 0, 0);
            this.TlpOperation.Controls.Add(this.LblStart, 0, 0);
            this.TlpOperation.Controls.Add(this.LblStop, 0, 0);
            this.TlpOperation.Controls.Add(this.cLukeTypeLabel_openlocal, 6, 0);
            this.TlpOperation.Controls.Add(this.LblInfo, 5, 0);
            this.TlpOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpOperation.Location = new System.Drawing.Point(0, 0);
            this.TlpOperation.Name = "TlpOperation";
            this.TlpOperation.RowCount = 1;
            this.TlpOperation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpOperation.Size = new System.Drawing.Size(729, 40);
            this.TlpOperation.TabIndex = 0;
            // 
            // LblDelete
            // 
            this.LblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblDelete.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblDelete.ForeColor = System.Drawing.Color.Gray;
            this.LblDelete.Image = global::EvdaVo.Properties.Resources.syncdelete;
            this.LblDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblDelete.Location = new System.Drawing.Point(282, 0);
            this.LblDelete.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.LblDelete.Name = "LblDelete";
            this.LblDelete.Size = new System.Drawing.Size(62, 20);
            this.LblDelete.TabIndex = 10;
            this.LblDelete.Text = "Delete";
            this.LblDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblDelete.Click += new System.EventHandler(this.cLukeTypeLabel_alldelete_Click);
            // 
            // LblSelect
            // 
            this.LblSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblSelect.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblSelect.ForeColor = System.Drawing.Color.Gray;
            this.LblSelect.Image = global::EvdaVo.Properties.Resources.syncallselect;
            this.LblSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblSelect.Location = new System.Drawing.Point(362, 0);
            this.LblSelect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.LblSelect.Name = "LblSelect";
            this.LblSelect.Size = new System.Drawing.Size(62, 20);
            this.LblSelect.TabIndex = 7;
            this.LblSelect.Text = "    Select";
            this.LblSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblSelect.Click += new System.EventHandler(this.cLukeTypeLabel_allselect_Click);
            // 
            // LblCancel
            // 
            this.LblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblCancel.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblCancel.ForeColor = System.Drawing.Color.Gray;
            this.LblCancel.Image = global::EvdaVo.Properties.Resources.synccancel;
            this.LblCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCancel.Location = new System.Drawing.Point(202, 0);
            this.LblCancel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.LblCancel.Name = "LblCancel";
            this.LblCancel.Size = new System.Drawing.Size(62, 20);
            this.LblCancel.TabIndex = 6;
            this.LblCancel.Text = "Cancel";
            this.LblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblCancel.Click += new System.EventHandler(this.cLukeTypeLabel_allcancel_Click);
            // 
            // LblStart
            // 
            this.LblStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblStart.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblStart.ForeColor = System.Drawing.Color.Gray;
            this.LblStart.Image = global::EvdaVo.Properties.Resources.allstart;
            this.LblStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblStart.Location = new System.Drawing.Point(2, 0);
            this.LblStart.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.LblStart.Name = "LblStart";
            this.LblStart.Size = new System.Drawing.Size(75, 20);
            this.LblStart.TabIndex = 5;
            this.LblStart.Text = "   全部开始";
            this.LblStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblStart.Click += new System.EventHandler(this.cLukeTypeLabel_allstart_Click);
            // 
            // LblStop
            // 
            this.LblStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblStop.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblStop.ForeColor = System.Drawing.Color.Gray;
            this.LblStop.Image = global::EvdaVo.Properties.Resources.allstop;
            this.LblStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblStop.Location = new System.Drawing.Point(102, 0);
            this.LblStop.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.LblStop.Name = "LblStop";
            this.LblStop.Size = new System.Drawing.Size(75, 20);
            this.LblStop.TabIndex = 4;
            this.LblStop.Text = "   全部停止";
            this.LblStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblStop.Click += new System.EventHandler(this.cLukeTypeLabel_allstop_Click);
            // 
            // cLukeTypeLabel_openlocal
            // 
            this.cLukeTypeLabel_openlocal.AutoSize = true;
            this.cLukeTypeLabel_openlocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLukeTypeLabel_openlocal.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cLukeTypeLabel_openlocal.ForeColor = System.Drawing.Color.Gray;
            this.cLukeTypeLabel_openlocal.Image = global::EvdaVo.Properties.Resources.My_i_tubiao_;
            this.cLukeTypeLabel_openlocal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cLukeTypeLabel_openlocal.Location = new System.Drawing.Point(731, 0);
            this.cLukeTypeLabel_openlocal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.cLukeTypeLabel_openlocal.Name = "cLukeTypeLabel_openlocal";
            this.cLukeTypeLabel_openlocal.Size = new System.Drawing.Size(1, 17);
            this.cLukeTypeLabel_openlocal.TabIndex = 9;
            this.cLukeTypeLabel_openlocal.Text = "  打开文件夹";
            this.cLukeTypeLabel_openlocal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblInfo
            // 
            this.LblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblInfo.AutoSize = true;
            this.LblInfo.BackColor = System.Drawing.Color.Transparent;
            this.LblInfo.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.LblInfo.Location = new System.Drawing.Point(551, 0);
            this.LblInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.LblInfo.Name = "LblInfo";
            this.LblInfo.Size = new System.Drawing.Size(176, 17);
            this.LblInfo.TabIndex = 8;
            this.LblInfo.Text = "上传完成后将自动删除本地文件";
            this.LblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UcSyncHead
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.TlpOperation);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.2F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "UcSyncHead";
            this.Size = new System.Drawing.Size(729, 40);
            this.TlpOperation.ResumeLayout(false);
            this.TlpOperation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TlpOperation;
        private MyDalbedex.subCtrls.CDalbedexTypeLabel LblSelect;
        private MyDalbedex.subCtrls.CDalbedexTypeLabel LblCancel;
        private MyDalbedex.subCtrls.CDalbedexTypeLabel LblStart;
        private MyDalbedex.subCtrls.CDalbedexTypeLabel LblStop;
        private System.Windows.Forms.Label LblInfo;
        private MyDalbedex.subCtrls.CDalbedexTypeLabel cLukeTypeLabel_openlocal;
        private MyDalbedex.subCtrls.CDalbedexTypeLabel LblDelete;

        public event EventHandler Event_AllSelect = null;
        public event EventHandler Event_AllCancel = null;
        public event EventHandler Event_AllDelete = null;
        public event EventHandler Event_AllStart = null;
        public event EventHandler Event_AllStop = null;
    }
}
