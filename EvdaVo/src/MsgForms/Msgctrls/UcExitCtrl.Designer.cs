namespace EvdaVo.MsgForms.Msgctrls
{
    partial class UcExit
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
        private void InitializeComponent()
        {
            this.lblOK = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOK
            // 
            this.lblOK.BackColor = System.Drawing.Color.Transparent;
            this.lblOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblOK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblOK.ForeColor = System.Drawing.Color.White;
            this.lblOK.Location = new System.Drawing.Point(239, 112);
            this.lblOK.Margin = new System.Windows.Forms.Padding(2);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new System.Drawing.Size(100, 36);
            this.lblOK.TabIndex = 6;
            this.lblOK.Text = "确定";
            this.lblOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOK.Click += new System.EventHandler(this.cSave_Click);
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.Transparent;
            this.lblCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(69, 112);
            this.lblCancel.Margin = new System.Windows.Forms.Padding(2);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(100, 36);
            this.lblCancel.TabIndex = 7;
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new System.EventHandler(this.cReCord_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblInfo.Location = new System.Drawing.Point(0, 64);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(420, 20);
            this.lblInfo.TabIndex = 8;
            this.lblInfo.Text = "The course is being recorded. Quit or not?";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // UcExit
            // 
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.lblCancel);
            this.Name = "UcExit";
            this.Size = new System.Drawing.Size(420, 200);
            this.Controls.SetChildIndex(this.lblCancel, 0);
            this.Controls.SetChildIndex(this.lblOK, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);

        }
        protected System.Windows.Forms.Label lblInfo;
        protected System.Windows.Forms.Label lblOK;
        protected System.Windows.Forms.Label lblCancel;
        #endregion
    }
}
