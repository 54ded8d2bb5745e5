/*
 * Shows a borderless pop-up list built from a TreeData hierarchy and reports the user's choice
 * through ItemSelectHandler. Initial must run before the form is shown. It clears both panels,
 * sizes the form from the tree's Bound, and fills the first panel with first-level items. At depth
 * 2, the children of items that have children fill a second panel, which stays hidden until one of
 * those items is clicked. Clicking a leaf hides the form and raises the event with that item's
 * TreeData, and losing focus raises it with null.
 */
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class LanForm : Form
    {
        /// <summary>
        /// Receives the chosen node, or null when the form is deactivated without a choice.
        /// </summary>
        public event Action<TreeData> ItemSelectHandler;

        Panel PanNationalLanague = new Panel();
        Panel PanProvincialism = new Panel();
        /// <summary>
        /// Items that have children, collected only at depth 2 and emptied on each Initial, so
        /// hovering a leaf can reset their selected look.
        /// </summary>
        List<CLabelItem> splist = new List<CLabelItem>();

        private IContainer components = null;

        internal Color CmbBackground
        {
            get; set;
        }
        internal Color CmbForeground
        {
            get; set;
        }
        internal Color CmbSelBackground
        {
            get; set;
        }

        public LanForm()
        {
            InitializeComponent();
            // Back color equals the transparency key, so form areas not covered by the panels are
            // see-through.
            this.BackColor = Color.FromArgb(255, 200, 255);
            this.TransparencyKey = Color.FromArgb(255, 200, 255);
            PanNationalLanague.BackColor = Color.White;
            PanProvincialism.BackColor = Color.White;
            PanNationalLanague.BorderStyle = BorderStyle.None;
            PanProvincialism.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Panels take CmbBackground on every paint, replacing the white set in the constructor.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PanNationalLanague.BackColor = CmbBackground;
            PanProvincialism.BackColor = CmbBackground;
        }

        /// <summary>
        /// Rebuilds all content on each call and uses the Bound values from the tree as given. Any
        /// depth reads SubBounds[0], and depth 2 also reads SubBounds[1], so SubBounds needs two
        /// entries there. Depths other than 1 and 2 add no items.
        /// </summary>
        public void Initial(TreeData treeData)
        {
            PanNationalLanague.Controls.Clear();
            PanProvincialism.Controls.Clear();
            this.splist.Clear();

            this.Width = treeData.Bound.Width;
            this.Height = treeData.Bound.Height;
            if (treeData.Deepth == 1)
            {
               
                foreach (var tree in treeData.Childlist)
                {
                    var lab = new CLabelItem();
                    lab.Bounds = tree.Bound;
                    lab.CmbForeground = this.CmbForeground;
                    lab.CmbSelBackground = this.CmbSelBackground;
                    lab.Font = this.Font;
                    lab.ForeColor = this.CmbForeground;
                    lab.Tag = tree;
                    lab.Text = tree.Text;
                    lab.TextAlign = ContentAlignment.MiddleLeft;
                    lab.Click += CLabelItem_Click;
                    lab.MouseEnter += CLabelItem_MouseEnter;
                    lab.MouseLeave += CLabelItem_MouseLeave;
                    PanNationalLanague.Controls.Add(lab);
                }
                this.Controls.Add(PanNationalLanague);
            }
            else if (treeData.Deepth == 2)
            {
                //国家
                foreach (var treelan in treeData.Childlist)
                {
                    var labCg = new CLabelItem();
                    labCg.Bounds = treelan.Bound;
                    labCg.CmbForeground = this.CmbForeground;
                    labCg.CmbSelBackground = this.CmbSelBackground;
                    labCg.Font = this.Font;
                    labCg.ForeColor = this.CmbForeground;
                    labCg.Tag = treelan;
                    labCg.Text = treelan.Text;
                    labCg.TextAlign = ContentAlignment.MiddleLeft;
                    PanNationalLanague.Controls.Add(labCg);
                   
                    //省或者城市
                    if (treelan.Childlist.Count > 0)
                    {
                        labCg.IsHaveChild = true;
                        this.splist.Add(labCg);
                        foreach (var treeProv in treelan.Childlist)
                        {
                            var labprv = new CLabelItem();
                            labprv.Bounds = treeProv.Bound;
                            labprv.CmbForeground = this.CmbForeground;
                            labprv.CmbSelBackground = this.CmbSelBackground;
                            labprv.Font = this.Font;
                            labprv.ForeColor = this.CmbForeground;
                            labprv.Tag = treeProv;
                            labprv.Text = treeProv.Text;
                            labprv.TextAlign = ContentAlignment.MiddleLeft;
                            PanProvincialism.Controls.Add(labprv);
                            labprv.Click += CLabelItem_Click2; 
                        }
                       
                        // No hover handlers are attached here, so moving over a parent leaves the
                        // open panel in place.
                        labCg.Click += CLabelItem_ClickM;
                    }
                    else
                    {
                        labCg.Click += CLabelItem_Click;
                        labCg.MouseEnter += CLabelItem_MouseEnter;
                        labCg.MouseLeave += CLabelItem_MouseLeave;
                    }
                }

                this.Controls.Add(PanNationalLanague);
                this.Controls.Add(PanProvincialism);
                PanProvincialism.Bounds = treeData.SubBounds[1];
            }
            PanNationalLanague.Bounds = treeData.SubBounds[0];
            // The second panel starts hidden after every rebuild.
            this.PanProvincialism.Visible = false;
        }

        private void LanForm_Deactivate(object sender, EventArgs e)
        {
            ItemSelectHandler?.Invoke(null);
        }

        /// <summary>
        /// Hovering a leaf hides the second panel, clears IsSel on every parent item and runs each
        /// parent's mouse-leave handling.
        /// </summary>
        void CLabelItem_MouseEnter(object sender, EventArgs e)
        {
            this.PanProvincialism.Visible = false;
            foreach (var item in this.splist)
            {
                item.IsSel = false;
                item.CLabel_MouseLeave(sender, e);
            }
        }
        /// <summary>
        /// Leaving a leaf also hides the second panel.
        /// </summary>
        void CLabelItem_MouseLeave(object sender, EventArgs e)
        {
            this.PanProvincialism.Visible = false;
        }
        /// <summary>
        /// Marks the clicked parent as selected and repaints it, so it stays highlighted while the
        /// panel of children is shown.
        /// </summary>
        void CLabelItem_ClickM(object sender, EventArgs e)
        {
            this.PanProvincialism.Visible = true;
            var ctl = sender as CLabelItem;
            ctl.IsSel = true;
            ctl.Invalidate();
        }

        /// <summary>
        /// The form is hidden before the event fires, and Tag holds the TreeData that Initial
        /// assigned.
        /// </summary>
        void CLabelItem_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            var ctl = sender as Control;
            var tree = ctl.Tag as TreeData;
            ItemSelectHandler?.Invoke(tree);
        }

        /// <summary>
        /// Works the same way as CLabelItem_Click but is attached to items in the second panel.
        /// </summary>
        void CLabelItem_Click2(object sender, EventArgs e)
        {
            this.Visible = false;
            var ctl = sender as Control;
            var tree = ctl.Tag as TreeData;
            ItemSelectHandler?.Invoke(tree);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Deactivate subscription here is what sends the null notification when focus leaves
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(LanForm));
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(244, 244, 244);
            this.ClientSize = new Size(210, 212);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(2);
            this.Name = "LanForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ColorForm";
            this.Deactivate += LanForm_Deactivate;
            this.ResumeLayout(false);
        }
    }
}
