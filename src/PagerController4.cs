/*
 * A paging bar that adds three fixed page links, a "current/total" label and a go-to-page box to
 * its base pager. Each click handler sets PageIndex first, which clamps the value and rebuilds the
 * label, and only then calls SendCurrentPageChanged, so the notification sees the new index.
 * Setting TotalRecord also rebuilds the label.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout.Utils;
using System.Drawing;

namespace Commons.Forms
{
    public class PagerController4 : PagerController4Simple
    {
        /// <summary>
        /// 当前页,默认值0
        /// </summary>
        [System.ComponentModel.Description("当前页,默认值0")]
        public int PageIndex
        {
            set
            {
                // Values above PageMax are clamped to PageMax, and values below 0 to 0.
                this.pageIndex = (value > PageMax) ? PageMax : ((value < 0) ? 0 : value);
                // The label is one-based: with PageMax 4, a value of 7 is stored as 4 and the
                // label reads "5/5".
                this.lblIndex.Text = string.Format("{0}/{1}", (this.pageIndex + 1).ToString(), (this.PageMax + 1).ToString());
            }
            get
            {
                // A stored index outside 0..PageMax reads as 0, which covers an index set before
                // PageMax later dropped below it.
                return (this.pageIndex >= 0 && this.pageIndex <= PageMax) ? this.pageIndex : 0;
            }
        }

       
        /// <summary>
        /// 总记录数
        /// </summary>
        [System.ComponentModel.Description("总记录数")]
        public int TotalRecord
        {
            get { return totalRecord; }
            set
            {
                totalRecord = value;
                // A stale index past the new PageMax shows as the first page, as PageIndex reads it.
                this.lblIndex.Text = string.Format("{0}/{1}", (this.PageIndex + 1).ToString(), (this.PageMax + 1).ToString());
            }
        }


        public PagerController4()
        {
            InitializeComponent();
        }

        private void lblOne_Click(object sender, EventArgs e)
        {
            this.PageIndex = 0;
            SendCurrentPageChanged();
        }

        private void lblTwo_Click(object sender, EventArgs e)
        {
            // If PageMax is 0, this clamps to index 0, and the change event is still sent.
            this.PageIndex = 1;
            SendCurrentPageChanged();
        }

        private void lblThree_Click(object sender, EventArgs e)
        {
            this.PageIndex = 2;
            SendCurrentPageChanged();
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            int page;
            // The box holds a one-based page number, so "3" becomes index 2. Empty, non-numeric
            // or out-of-int-range text is ignored, so no page change is sent.
            if (int.TryParse(this.txtPageNo.Text.Trim(), out page))
            {
                // "0" gives -1 and clamps to index 0, and "999" clamps to PageMax.
                this.PageIndex = page - 1;
                SendCurrentPageChanged();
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

        public DevExpress.XtraEditors.LabelControl lblIndex;
        public DevExpress.XtraEditors.LabelControl lblThree;
        public DevExpress.XtraEditors.LabelControl lblTwo;
        public DevExpress.XtraEditors.LabelControl lblOne;
        public DevExpress.XtraEditors.TextEdit txtPageNo;
        public Commons.Forms.UserControls.ButtonXtraEx btnGo;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The base's prev and next buttons are restyled here. The SetChildIndex(…, 0) calls run
        /// last-to-front, so btnNextPage ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagerController4));
            this.lblIndex = new DevExpress.XtraEditors.LabelControl();
            this.lblThree = new DevExpress.XtraEditors.LabelControl();
            this.lblTwo = new DevExpress.XtraEditors.LabelControl();
            this.lblOne = new DevExpress.XtraEditors.LabelControl();
            this.txtPageNo = new DevExpress.XtraEditors.TextEdit();
            this.btnGo = new Commons.Forms.UserControls.ButtonXtraEx();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNextPage
            // 
            this.btnNextPage.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnNextPage.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btnNextPage.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnNextPage.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnNextPage.Appearance.Options.UseBackColor = true;
            this.btnNextPage.Appearance.Options.UseBorderColor = true;
            this.btnNextPage.Appearance.Options.UseFont = true;
            this.btnNextPage.Appearance.Options.UseForeColor = true;
            this.btnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("btnNextPage.Image")));
            this.btnNextPage.ImageBtnClick = global::Commons.Forms.Properties.Resources.弹窗_取消底_默认;
            this.btnNextPage.ImageBtnDefault = ((System.Drawing.Image)(resources.GetObject("btnNextPage.ImageBtnDefault")));
            this.btnNextPage.Location = new System.Drawing.Point(357, 6);
            this.btnNextPage.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnNextPage.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnPrevPage.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btnPrevPage.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrevPage.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnPrevPage.Appearance.Options.UseBackColor = true;
            this.btnPrevPage.Appearance.Options.UseBorderColor = true;
            this.btnPrevPage.Appearance.Options.UseFont = true;
            this.btnPrevPage.Appearance.Options.UseForeColor = true;
            this.btnPrevPage.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevPage.Image")));
            this.btnPrevPage.ImageBtnClick = global::Commons.Forms.Properties.Resources.弹窗_取消底_默认;
            this.btnPrevPage.ImageBtnDefault = ((System.Drawing.Image)(resources.GetObject("btnPrevPage.ImageBtnDefault")));
            this.btnPrevPage.Location = new System.Drawing.Point(162, 6);
            this.btnPrevPage.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnPrevPage.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // lblIndex
            // 
            this.lblIndex.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblIndex.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndex.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblIndex.Location = new System.Drawing.Point(522, 14);
            this.lblIndex.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(42, 20);
            this.lblIndex.TabIndex = 253;
            this.lblIndex.Text = "1/500";
            // 
            // lblThree
            // 
            this.lblThree.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblThree.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThree.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblThree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThree.Location = new System.Drawing.Point(326, 13);
            this.lblThree.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblThree.Name = "lblThree";
            this.lblThree.Size = new System.Drawing.Size(9, 20);
            this.lblThree.TabIndex = 252;
            this.lblThree.Text = "3";
            this.lblThree.Click += new System.EventHandler(this.lblThree_Click);
            // 
            // lblTwo
            // 
            this.lblTwo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTwo.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTwo.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblTwo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTwo.Location = new System.Drawing.Point(292, 13);
            this.lblTwo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblTwo.Name = "lblTwo";
            this.lblTwo.Size = new System.Drawing.Size(9, 20);
            this.lblTwo.TabIndex = 251;
            this.lblTwo.Text = "2";
            this.lblTwo.Click += new System.EventHandler(this.lblTwo_Click);
            // 
            // lblOne
            // 
            this.lblOne.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblOne.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOne.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblOne.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOne.Location = new System.Drawing.Point(261, 13);
            this.lblOne.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblOne.Name = "lblOne";
            this.lblOne.Size = new System.Drawing.Size(9, 20);
            this.lblOne.TabIndex = 250;
            this.lblOne.Text = "1";
            this.lblOne.Click += new System.EventHandler(this.lblOne_Click);
            // 
            // txtPageNo
            // 
            this.txtPageNo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPageNo.Location = new System.Drawing.Point(472, 6);
            this.txtPageNo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPageNo.Name = "txtPageNo";
            this.txtPageNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPageNo.Properties.Appearance.Options.UseFont = true;
            this.txtPageNo.Properties.AutoHeight = false;
            this.txtPageNo.Properties.LookAndFeel.SkinName = "Foggy";
            this.txtPageNo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtPageNo.Size = new System.Drawing.Size(43, 36);
            this.txtPageNo.TabIndex = 249;
            // 
            // btnGo
            // 
            this.btnGo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnGo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnGo.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btnGo.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnGo.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnGo.Appearance.Options.UseBackColor = true;
            this.btnGo.Appearance.Options.UseBorderColor = true;
            this.btnGo.Appearance.Options.UseFont = true;
            this.btnGo.Appearance.Options.UseForeColor = true;
            this.btnGo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnGo.ButtonText = "GO";
            this.btnGo.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnGo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGo.Image = ((System.Drawing.Image)(resources.GetObject("btnGo.Image")));
            this.btnGo.ImageBtnClick = global::Commons.Forms.Properties.Resources.弹窗_取消底_默认;
            this.btnGo.ImageBtnDefault = ((System.Drawing.Image)(resources.GetObject("btnGo.ImageBtnDefault")));
            this.btnGo.ImageBtnMouseClick = null;
            this.btnGo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnGo.IsSelected = false;
            this.btnGo.Location = new System.Drawing.Point(582, 5);
            this.btnGo.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnGo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnGo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(90, 36);
            this.btnGo.TabIndex = 248;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // PagerController4
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.lblThree);
            this.Controls.Add(this.lblTwo);
            this.Controls.Add(this.lblOne);
            this.Controls.Add(this.txtPageNo);
            this.Controls.Add(this.btnGo);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MinimumSize = new System.Drawing.Size(568, 0);
            this.Name = "PagerController4";
            this.Size = new System.Drawing.Size(834, 43);
            this.Controls.SetChildIndex(this.btnGo, 0);
            this.Controls.SetChildIndex(this.txtPageNo, 0);
            this.Controls.SetChildIndex(this.lblOne, 0);
            this.Controls.SetChildIndex(this.lblTwo, 0);
            this.Controls.SetChildIndex(this.lblThree, 0);
            this.Controls.SetChildIndex(this.lblIndex, 0);
            this.Controls.SetChildIndex(this.btnPrevPage, 0);
            this.Controls.SetChildIndex(this.btnNextPage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtPageNo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
