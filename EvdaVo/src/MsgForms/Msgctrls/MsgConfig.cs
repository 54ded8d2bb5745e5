/*
 * Settings panel with a header docked at the top and one page from showlist docked below it.
 * ChangeItem swaps which page is in Controls. It sizes this control, and its parent when there is
 * one, to the page height plus the header height. A shown MRecordCtrl page also gets Focusdata.
 */
using EvdaVo.MsgForms.subctrols;
using EvdaVo.UItool;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    public class MsgConfig : MsgBase
    {
        private MconfigHead mconfigHead1;
        /// <summary>
        /// Only the page at index current is in Controls at any time.
        /// </summary>
        List<UserControl> showlist = new List<UserControl>();
        int current = 0;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public MsgConfig()
        {
            InitializeComponent();
            showlist.Add(new UcGeneralOptions());
            this.Controls.Add(showlist[0]);
            showlist[0].Dock = DockStyle.Bottom;
            current = 0;
            picTop.Visible = false;
            // With the 55 px header from the designer, a 300 px page gives a height of 355.
            this.Height = showlist[0].Height + mconfigHead1.Height;
        }

        public override void ChangeItem(int item)
        {
            if (current != item)
            {
                // The old page is removed before the new one is added, so one page sits under the
                // header; item must be a valid index into showlist.
                this.Controls.Remove(showlist[current]);
                current = item;
                this.Controls.Add(showlist[item]);
                if (this.Parent != null)
                {
                    this.Height = showlist[item].Height + mconfigHead1.Height;
                    this.Parent.Height = this.Height;
                }
                   
            }
            else
            {
                // Choosing the page already shown only recomputes this control's height; the
                // parent is left as is.
                this.Height = showlist[item].Height + mconfigHead1.Height;
            }
            showlist[item].Dock = DockStyle.Bottom;
            if (showlist[item] is MRecordCtrl)
            {
                ((MRecordCtrl)showlist[item]).Focusdata();
            }
        }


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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.mconfigHead1 = new EvdaVo.MsgForms.subctrols.MconfigHead();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // mconfigHead1
            // 
            this.mconfigHead1.BackColor = System.Drawing.Color.Transparent;
            this.mconfigHead1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mconfigHead1.Location = new System.Drawing.Point(0, 0);
            this.mconfigHead1.Margin = new System.Windows.Forms.Padding(2);
            this.mconfigHead1.Name = "mconfigHead1";
            this.mconfigHead1.Size = new System.Drawing.Size(760, 55);
            this.mconfigHead1.TabIndex = 2;
            // 
            // MsgConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mconfigHead1);
            this.Name = "MsgConfig";
            this.Size = new System.Drawing.Size(760, 352);
            this.Controls.SetChildIndex(this.picTop, 0);
            this.Controls.SetChildIndex(this.mconfigHead1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
