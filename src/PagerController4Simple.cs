using System;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Commons.Forms
{
    /// <summary>
    /// Base of PagerController4: the paging state, CurrentPageChanged, and the 上一页 and 下一页
    /// buttons. The host handles CurrentPageChanged, loads the page and sets TotalRecord.
    /// </summary>
    public class PagerController4Simple : XtraUserControl
    {
        protected int pageIndex = 0;
        protected int totalRecord = 0;
        private int pageSize = 20;

        /// <summary>
        /// 每页数量
        /// </summary>
        [Description("每页数量")]
        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        /// <summary>
        /// 最大页(真正页数 等于 PageMax + 1)
        /// </summary>
        [Description("最大页(真正页数 等于 PageMax + 1)")]
        public int PageMax
        {
            get
            {
                // The same rule as PagerControllerDEV.PageMax.
                pageSize = pageSize <= 0 ? 1 : pageSize;
                int pageMax = (totalRecord / pageSize) + ((totalRecord % pageSize) == 0 ? 0 : 1) - 1;
                return pageMax < 0 ? 0 : pageMax;
            }
        }

        /// <summary>
        /// 数据分页
        /// </summary>
        [Description("数据分页")]
        public event EventHandler CurrentPageChanged;

        public void SendCurrentPageChanged()
        {
            if (CurrentPageChanged != null)
            {
                CurrentPageChanged(this, null);
            }
        }

        public PagerController4Simple()
        {
            InitializeComponent();
        }

        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            this.pageIndex = (this.pageIndex - 1 < 0) ? 0 : this.pageIndex - 1;
            SendCurrentPageChanged();
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            this.pageIndex = (this.pageIndex + 1 > PageMax) ? PageMax : this.pageIndex + 1;
            SendCurrentPageChanged();
        }

        public Commons.Forms.UserControls.ButtonXtraEx btnPrevPage;
        public Commons.Forms.UserControls.ButtonXtraEx btnNextPage;
        private void InitializeComponent()
        {
            this.btnPrevPage = new Commons.Forms.UserControls.ButtonXtraEx();
            this.btnNextPage = new Commons.Forms.UserControls.ButtonXtraEx();
            this.SuspendLayout();
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.ButtonText = "上一页";
            this.btnPrevPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(90, 36);
            this.btnPrevPage.TabIndex = 0;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.ButtonText = "下一页";
            this.btnNextPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(90, 36);
            this.btnNextPage.TabIndex = 1;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // PagerController4Simple
            // 
            this.Controls.Add(this.btnPrevPage);
            this.Controls.Add(this.btnNextPage);
            this.Name = "PagerController4Simple";
            this.ResumeLayout(false);
        }
    }
}
