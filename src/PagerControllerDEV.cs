/*
 * A DevExpress user control that pages over a record count. The host sets TotalRecord, and
 * optionally PageSize. The control then fills a non-editable page drop-down with "n / total"
 * entries and writes a summary label. The first/previous/next/last buttons, the drop-down and the
 * size box move a zero-based PageIndex and raise CurrentPageChanged, so the host can load that
 * page. PageMax is recomputed from totalRecord and pageSize on every read, and PageIndex, PagePrev
 * and PageNext are clamped through it. This keeps them within the pages that exist after either
 * value changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Commons.Forms
{
	public class PagerControllerDEV : XtraUserControl
	{
		#region 组件设计器变量

		private System.ComponentModel.IContainer components = null;
		private SimpleButton btnFirstPage;
		private SimpleButton btnPrevPage;
		private SimpleButton btnNextPage;
		private SimpleButton btnLastPage;
		private ComboBoxEdit cmbPageNo;
		private LabelControl lblJump;
		private LabelControl lblYe2;
		private LabelControl lblPageInfo;
		private TextEdit txtTmpSize;
		private LayoutControl lytCtrl;
		private LayoutControlGroup lytGp;
		private LayoutControlItem lytItmTmpSize;
		private LayoutControlItem lytItmFirst;
		private LayoutControlItem lytItmPre;
		private LayoutControlItem lytItmNext;
		private LayoutControlItem lytItmLast;
		private LayoutControlItem lytItmJump;
		private LabelControl lblYe1;
		private LayoutControlItem lytItmPageSize;
		private LayoutControlItem lytItmYe2;
		private LayoutControlItem lytItmYe1;
		private LayoutControlItem lytItmSummary;
		private EmptySpaceItem emptySpaceItem1;
		private EmptySpaceItem emptySpaceItem2;
		private EmptySpaceItem emptySpaceItem3;
		private EmptySpaceItem emptySpaceItem4;
		private EmptySpaceItem emptySpaceItem5;
		private EmptySpaceItem emptySpaceItem6;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagerControllerDEV));
			this.btnFirstPage = new SimpleButton();
			this.lytCtrl = new LayoutControl();
			this.lblYe1 = new LabelControl();
			this.lblJump = new LabelControl();
			this.lblYe2 = new LabelControl();
			this.cmbPageNo = new ComboBoxEdit();
			this.btnLastPage = new SimpleButton();
			this.lblPageInfo = new LabelControl();
			this.btnNextPage = new SimpleButton();
			this.txtTmpSize = new TextEdit();
			this.btnPrevPage = new SimpleButton();
			this.lytGp = new LayoutControlGroup();
			this.lytItmSummary = new LayoutControlItem();
			this.lytItmTmpSize = new LayoutControlItem();
			this.lytItmFirst = new LayoutControlItem();
			this.lytItmPre = new LayoutControlItem();
			this.lytItmNext = new LayoutControlItem();
			this.lytItmLast = new LayoutControlItem();
			this.lytItmJump = new LayoutControlItem();
			this.lytItmPageSize = new LayoutControlItem();
			this.lytItmYe2 = new LayoutControlItem();
			this.lytItmYe1 = new LayoutControlItem();
			this.emptySpaceItem1 = new EmptySpaceItem();
			this.emptySpaceItem2 = new EmptySpaceItem();
			this.emptySpaceItem3 = new EmptySpaceItem();
			this.emptySpaceItem4 = new EmptySpaceItem();
			this.emptySpaceItem5 = new EmptySpaceItem();
			this.emptySpaceItem6 = new EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.lytCtrl)).BeginInit();
			this.lytCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbPageNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTmpSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytGp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmSummary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmTmpSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmFirst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmPre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmNext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmLast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmJump)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmPageSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmYe2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmYe1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
			this.SuspendLayout();
			// 
			// btnFirstPage
			// 
			resources.ApplyResources(this.btnFirstPage, "btnFirstPage");
			this.btnFirstPage.Name = "btnFirstPage";
			this.btnFirstPage.StyleController = this.lytCtrl;
			this.btnFirstPage.Click += new EventHandler(this.btnFirstPage_Click);
			// 
			// lytCtrl
			// 
			this.lytCtrl.AllowCustomizationMenu = false;
			this.lytCtrl.Controls.Add(this.lblYe1);
			this.lytCtrl.Controls.Add(this.lblJump);
			this.lytCtrl.Controls.Add(this.lblYe2);
			this.lytCtrl.Controls.Add(this.cmbPageNo);
			this.lytCtrl.Controls.Add(this.btnLastPage);
			this.lytCtrl.Controls.Add(this.lblPageInfo);
			this.lytCtrl.Controls.Add(this.btnNextPage);
			this.lytCtrl.Controls.Add(this.txtTmpSize);
			this.lytCtrl.Controls.Add(this.btnPrevPage);
			this.lytCtrl.Controls.Add(this.btnFirstPage);
			resources.ApplyResources(this.lytCtrl, "lytCtrl");
			this.lytCtrl.Name = "lytCtrl";
			this.lytCtrl.Root = this.lytGp;
			// 
			// lblYe1
			// 
			resources.ApplyResources(this.lblYe1, "lblYe1");
			this.lblYe1.Name = "lblYe1";
			this.lblYe1.StyleController = this.lytCtrl;
			// 
			// lblJump
			// 
			resources.ApplyResources(this.lblJump, "lblJump");
			this.lblJump.Name = "lblJump";
			this.lblJump.StyleController = this.lytCtrl;
			// 
			// lblYe2
			// 
			resources.ApplyResources(this.lblYe2, "lblYe2");
			this.lblYe2.Name = "lblYe2";
			this.lblYe2.StyleController = this.lytCtrl;
			// 
			// cmbPageNo
			// 
			resources.ApplyResources(this.cmbPageNo, "cmbPageNo");
			this.cmbPageNo.Name = "cmbPageNo";
			this.cmbPageNo.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(((ButtonPredefines)(resources.GetObject("cmbPageNo.Properties.Buttons"))))});
			this.cmbPageNo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.cmbPageNo.StyleController = this.lytCtrl;
			this.cmbPageNo.SelectedIndexChanged += new EventHandler(this.cmbPageNo_SelectedIndexChanged);
			// 
			// btnLastPage
			// 
			resources.ApplyResources(this.btnLastPage, "btnLastPage");
			this.btnLastPage.Name = "btnLastPage";
			this.btnLastPage.StyleController = this.lytCtrl;
			this.btnLastPage.Click += new EventHandler(this.btnLastPage_Click);
			// 
			// lblPageInfo
			// 
			resources.ApplyResources(this.lblPageInfo, "lblPageInfo");
			this.lblPageInfo.Name = "lblPageInfo";
			this.lblPageInfo.StyleController = this.lytCtrl;
			// 
			// btnNextPage
			// 
			resources.ApplyResources(this.btnNextPage, "btnNextPage");
			this.btnNextPage.Name = "btnNextPage";
			this.btnNextPage.StyleController = this.lytCtrl;
			this.btnNextPage.Click += new EventHandler(this.btnNextPage_Click);
			// 
			// txtTmpSize
			// 
			resources.ApplyResources(this.txtTmpSize, "txtTmpSize");
			this.txtTmpSize.Name = "txtTmpSize";
			this.txtTmpSize.StyleController = this.lytCtrl;
			this.txtTmpSize.EditValueChanged += new EventHandler(this.txtTmpSize_EditValueChanged);
			// 
			// btnPrevPage
			// 
			resources.ApplyResources(this.btnPrevPage, "btnPrevPage");
			this.btnPrevPage.Name = "btnPrevPage";
			this.btnPrevPage.StyleController = this.lytCtrl;
			this.btnPrevPage.Click += new EventHandler(this.btnPrevPage_Click);
			// 
			// lytGp
			// 
			resources.ApplyResources(this.lytGp, "lytGp");
			this.lytGp.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.lytGp.GroupBordersVisible = false;
			this.lytGp.Items.AddRange(new BaseLayoutItem[] {
				this.lytItmSummary,
				this.lytItmTmpSize,
				this.lytItmFirst,
				this.lytItmPre,
				this.lytItmNext,
				this.lytItmLast,
				this.lytItmJump,
				this.lytItmPageSize,
				this.lytItmYe2,
				this.lytItmYe1,
				this.emptySpaceItem1,
				this.emptySpaceItem2,
				this.emptySpaceItem3,
				this.emptySpaceItem4,
				this.emptySpaceItem5,
				this.emptySpaceItem6});
			this.lytGp.Location = new Point(0, 0);
			this.lytGp.Name = "Root";
			this.lytGp.Size = new Size(787, 46);
			this.lytGp.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lytGp.TextVisible = false;
			// 
			// lytItmSummary
			// 
			this.lytItmSummary.Control = this.lblPageInfo;
			resources.ApplyResources(this.lytItmSummary, "lytItmSummary");
			this.lytItmSummary.Location = new Point(0, 0);
			this.lytItmSummary.Name = "lytItmSummary";
			this.lytItmSummary.Size = new Size(217, 26);
			this.lytItmSummary.TextSize = new Size(0, 0);
			this.lytItmSummary.TextToControlDistance = 0;
			this.lytItmSummary.TextVisible = false;
			// 
			// lytItmTmpSize
			// 
			this.lytItmTmpSize.Control = this.txtTmpSize;
			resources.ApplyResources(this.lytItmTmpSize, "lytItmTmpSize");
			this.lytItmTmpSize.Location = new Point(297, 0);
			this.lytItmTmpSize.MinSize = new Size(54, 25);
			this.lytItmTmpSize.Name = "lytItmTmpSize";
			this.lytItmTmpSize.Size = new Size(54, 26);
			this.lytItmTmpSize.SizeConstraintsType = SizeConstraintsType.Custom;
			this.lytItmTmpSize.TextSize = new Size(0, 0);
			this.lytItmTmpSize.TextToControlDistance = 0;
			this.lytItmTmpSize.TextVisible = false;
			// 
			// lytItmFirst
			// 
			this.lytItmFirst.Control = this.btnFirstPage;
			resources.ApplyResources(this.lytItmFirst, "lytItmFirst");
			this.lytItmFirst.Location = new Point(377, 0);
			this.lytItmFirst.Name = "lytItmFirst";
			this.lytItmFirst.Size = new Size(63, 26);
			this.lytItmFirst.TextSize = new Size(0, 0);
			this.lytItmFirst.TextToControlDistance = 0;
			this.lytItmFirst.TextVisible = false;
			// 
			// lytItmPre
			// 
			this.lytItmPre.Control = this.btnPrevPage;
			resources.ApplyResources(this.lytItmPre, "lytItmPre");
			this.lytItmPre.Location = new Point(450, 0);
			this.lytItmPre.Name = "lytItmPre";
			this.lytItmPre.Size = new Size(51, 26);
			this.lytItmPre.TextSize = new Size(0, 0);
			this.lytItmPre.TextToControlDistance = 0;
			this.lytItmPre.TextVisible = false;
			// 
			// lytItmNext
			// 
			this.lytItmNext.Control = this.btnNextPage;
			resources.ApplyResources(this.lytItmNext, "lytItmNext");
			this.lytItmNext.Location = new Point(511, 0);
			this.lytItmNext.Name = "lytItmNext";
			this.lytItmNext.Size = new Size(51, 26);
			this.lytItmNext.TextSize = new Size(0, 0);
			this.lytItmNext.TextToControlDistance = 0;
			this.lytItmNext.TextVisible = false;
			// 
			// lytItmLast
			// 
			this.lytItmLast.Control = this.btnLastPage;
			resources.ApplyResources(this.lytItmLast, "lytItmLast");
			this.lytItmLast.Location = new Point(572, 0);
			this.lytItmLast.Name = "lytItmLast";
			this.lytItmLast.Size = new Size(63, 26);
			this.lytItmLast.TextSize = new Size(0, 0);
			this.lytItmLast.TextToControlDistance = 0;
			this.lytItmLast.TextVisible = false;
			// 
			// lytItmJump
			// 
			this.lytItmJump.Control = this.lblJump;
			this.lytItmJump.ControlAlignment = ContentAlignment.MiddleCenter;
			resources.ApplyResources(this.lytItmJump, "lytItmJump");
			this.lytItmJump.Location = new Point(645, 0);
			this.lytItmJump.Name = "lytItmJump";
			this.lytItmJump.Size = new Size(52, 26);
			this.lytItmJump.TextSize = new Size(0, 0);
			this.lytItmJump.TextToControlDistance = 0;
			this.lytItmJump.TextVisible = false;
			// 
			// lytItmPageSize
			// 
			this.lytItmPageSize.Control = this.cmbPageNo;
			resources.ApplyResources(this.lytItmPageSize, "lytItmPageSize");
			this.lytItmPageSize.Location = new Point(697, 0);
			this.lytItmPageSize.Name = "lytItmPageSize";
			this.lytItmPageSize.Size = new Size(54, 26);
			this.lytItmPageSize.TextSize = new Size(0, 0);
			this.lytItmPageSize.TextToControlDistance = 0;
			this.lytItmPageSize.TextVisible = false;
			// 
			// lytItmYe2
			// 
			this.lytItmYe2.Control = this.lblYe2;
			this.lytItmYe2.ControlAlignment = ContentAlignment.MiddleCenter;
			resources.ApplyResources(this.lytItmYe2, "lytItmYe2");
			this.lytItmYe2.Location = new Point(751, 0);
			this.lytItmYe2.Name = "lytItmYe2";
			this.lytItmYe2.Size = new Size(16, 26);
			this.lytItmYe2.TextSize = new Size(0, 0);
			this.lytItmYe2.TextToControlDistance = 0;
			this.lytItmYe2.TextVisible = false;
			// 
			// lytItmYe1
			// 
			this.lytItmYe1.Control = this.lblYe1;
			this.lytItmYe1.ControlAlignment = ContentAlignment.MiddleCenter;
			resources.ApplyResources(this.lytItmYe1, "lytItmYe1");
			this.lytItmYe1.Location = new Point(351, 0);
			this.lytItmYe1.Name = "lytItmYe1";
			this.lytItmYe1.Size = new Size(16, 26);
			this.lytItmYe1.TextSize = new Size(0, 0);
			this.lytItmYe1.TextToControlDistance = 0;
			this.lytItmYe1.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
			this.emptySpaceItem1.Location = new Point(217, 0);
			this.emptySpaceItem1.MaxSize = new Size(0, 26);
			this.emptySpaceItem1.MinSize = new Size(10, 26);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new Size(80, 26);
			this.emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
			this.emptySpaceItem1.TextSize = new Size(0, 0);
			// 
			// emptySpaceItem2
			// 
			resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
			this.emptySpaceItem2.Location = new Point(367, 0);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new Size(10, 26);
			this.emptySpaceItem2.TextSize = new Size(0, 0);
			// 
			// emptySpaceItem3
			// 
			resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
			this.emptySpaceItem3.Location = new Point(440, 0);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new Size(10, 26);
			this.emptySpaceItem3.TextSize = new Size(0, 0);
			// 
			// emptySpaceItem4
			// 
			resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
			this.emptySpaceItem4.Location = new Point(501, 0);
			this.emptySpaceItem4.Name = "emptySpaceItem4";
			this.emptySpaceItem4.Size = new Size(10, 26);
			this.emptySpaceItem4.TextSize = new Size(0, 0);
			// 
			// emptySpaceItem5
			// 
			resources.ApplyResources(this.emptySpaceItem5, "emptySpaceItem5");
			this.emptySpaceItem5.Location = new Point(562, 0);
			this.emptySpaceItem5.Name = "emptySpaceItem5";
			this.emptySpaceItem5.Size = new Size(10, 26);
			this.emptySpaceItem5.TextSize = new Size(0, 0);
			// 
			// emptySpaceItem6
			// 
			resources.ApplyResources(this.emptySpaceItem6, "emptySpaceItem6");
			this.emptySpaceItem6.Location = new Point(635, 0);
			this.emptySpaceItem6.Name = "emptySpaceItem6";
			this.emptySpaceItem6.Size = new Size(10, 26);
			this.emptySpaceItem6.TextSize = new Size(0, 0);
			// 
			// PagerControllerDEV
			// 
			this.Appearance.BackColor = ((Color)(resources.GetObject("PagerControllerDEV.Appearance.BackColor")));
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lytCtrl);
			this.Name = "PagerControllerDEV";
			((System.ComponentModel.ISupportInitialize)(this.lytCtrl)).EndInit();
			this.lytCtrl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbPageNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTmpSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytGp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmSummary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmTmpSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmFirst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmPre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmNext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmLast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmJump)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmPageSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmYe2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytItmYe1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public PagerControllerDEV()
		{
			InitializeComponent();
		}

		#endregion

		#region 内部变量

		/// <summary>
		/// Page size defaults to 20, and page indexes are zero-based, so the first page is 0.
		/// </summary>
		private int pageSize = 20;
		private int pageIndex = 0;
		private int pagePrev = 0;
		private int pageNext = 0;
		private int pageMax = 0;
		private int totalRecord = 0;

		#endregion

		#region 属性

		/// <summary>
		/// 每页数量
		/// </summary>
		[Description("每页数量")]
		public int PageSize
		{
			get { return pageSize; }
			set
			{
				pageSize = value;
				// Writing the text raises txtTmpSize_EditValueChanged, which finds the text equal
				// to PageSize and does nothing.
				txtTmpSize.Text = pageSize.ToString();
				// Rebuilds the page list and the summary for the records already counted.
				TotalRecord = totalRecord;
			}
		}

		/// <summary>
		/// 当前页,默认值0
		/// </summary>
		[Description("当前页,默认值0")]
		public int PageIndex
		{
			// A stored index outside 0..PageMax reads as 0; for example, index 7 after TotalRecord
			// drops to 30 at 20 per page gives PageMax 1, so 0 is returned.
			get { return (pageIndex >= 0 && pageIndex <= PageMax) ? pageIndex : 0; }
			set
			{
				pageIndex = value;
			}
		}

		/// <summary>
		/// 上一页
		/// </summary>
		[Description("上一页")]
		public int PagePrev
		{
			get
			{
				pagePrev = PageIndex - 1;
				// On the first page, 0 - 1 = -1 is clamped back to 0.
				return pagePrev < 0 ? 0 : pagePrev;
			}
			set
			{
				pagePrev = value;
			}
		}

		/// <summary>
		/// 下一页
		/// </summary>
		[Description("下一页")]
		public int PageNext
		{
			get
			{
				pageNext = PageIndex + 1;
				pageNext = pageNext < 0 ? 0 : pageNext;
				int max = PageMax;
				// With PageMax 4 and PageIndex 4, the next page 5 is clamped to 4.
				return pageNext >= max ? max : pageNext;
			}
			set
			{
				pageNext = value;
			}
		}

		/// <summary>
		/// 最小页
		/// </summary>
		[Description("最小页")]
		public int PageMin
		{
			get { return 0; }
		}

		/// <summary>
		/// 最大页(真正页数 等于 PageMax + 1)
		/// </summary>
		[Description("最大页(真正页数 等于 PageMax + 1)")]
		public int PageMax
		{
			get
			{
				// A size of zero or less is written back to the field as 1, so reading PageMax
				// also changes PageSize.
				pageSize = pageSize <= 0 ? 1 : pageSize;
				// This is the ceiling of totalRecord / pageSize, minus one; for 45 records at 20
				// per page it gives 2 + 1 - 1 = 2, so there are three pages. For 0 records it
				// gives -1, which the next line turns into 0.
				pageMax = (totalRecord / pageSize) + ((totalRecord % pageSize) == 0 ? 0 : 1) - 1;
				return pageMax < 0 ? 0 : pageMax; 
			}
			set
			{
				pageMax = value;
			}
		}

		/// <summary>
		/// 总记录数
		/// </summary>
		[Description("总记录数")]
		public int TotalRecord 
		{ 
			get { return totalRecord; } 
			set 
			{
				totalRecord = value;
				cmbPageNo.Properties.BeginUpdate();
				cmbPageNo.Properties.Items.Clear();
				// Item i - 1 is page i, so a drop-down index equals a PageIndex value.
				for( int i = 1 ; i <= (PageMax + 1) ; i ++)
				{
					cmbPageNo.Properties.Items.Add(i + " / " + (PageMax + 1));
				}
				cmbPageNo.Properties.EndUpdate();
				if (totalRecord > 0)
				{
					// The handler is detached so that restoring the selection raises no
					// CurrentPageChanged.
					cmbPageNo.SelectedIndexChanged -= new EventHandler(cmbPageNo_SelectedIndexChanged);
					cmbPageNo.SelectedIndex = PageIndex;
					cmbPageNo.SelectedIndexChanged += new EventHandler(cmbPageNo_SelectedIndexChanged);
				}
				else
				{
					cmbPageNo.SelectedIndexChanged -= new EventHandler(cmbPageNo_SelectedIndexChanged);
					cmbPageNo.Properties.Items.Add("0 / 0");
					cmbPageNo.SelectedIndex = 0;
					cmbPageNo.Properties.Items.Clear();
				}

				// With no records the label still reports one page, because PageMax never goes
				// below 0.
				lblPageInfo.Text = string.Format("每页 {0} 条，共 {1} 页，总计 {2} 条记录。", pageSize, PageMax + 1, totalRecord);
			}
		}

		#endregion

		#region 事件

		/// <summary>
		/// 数据分页
		/// </summary>
		[Description("数据分页")]
		public event EventHandler CurrentPageChanged;

		#endregion


		#region 按钮事件

		private void btnFirstPage_Click(object sender, EventArgs e)
		{
			this.PageIndex = this.PageMin;
			// Setting the selection raises cmbPageNo_SelectedIndexChanged, which returns at once
			// because the index already equals PageIndex.
			cmbPageNo.SelectedIndex = this.PageIndex;
			if (CurrentPageChanged != null)
			{
				// The event arguments are null, so handlers must read PageIndex and PageSize from
				// the sender.
				CurrentPageChanged(this, null);
			}
		}

		private void btnPrevPage_Click(object sender, EventArgs e)
		{
			this.PageIndex = this.PagePrev;
			cmbPageNo.SelectedIndex = this.PageIndex;
			if (CurrentPageChanged != null)
			{
				CurrentPageChanged(this, null);
			}
		}

		private void btnNextPage_Click(object sender, EventArgs e)
		{
			this.PageIndex = this.PageNext;
			cmbPageNo.SelectedIndex = this.PageIndex;
			if (CurrentPageChanged != null)
			{
				CurrentPageChanged(this, null);
			}
		}

		private void btnLastPage_Click(object sender, EventArgs e)
		{
			this.PageIndex = this.PageMax;
			cmbPageNo.SelectedIndex = this.PageIndex;
			if (CurrentPageChanged != null)
			{
				CurrentPageChanged(this, null);
			}
		}


		private void cmbPageNo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A button has already moved PageIndex to this page and raises CurrentPageChanged itself.
			if (cmbPageNo.SelectedIndex == this.PageIndex) return;
			// A page picked from the list becomes the new index directly, because item positions
			// match page indexes.
			this.PageIndex = cmbPageNo.SelectedIndex;
			if (CurrentPageChanged != null)
			{
				CurrentPageChanged(this, null);
			}
		}

		#endregion

		private void txtTmpSize_EditValueChanged(object sender, EventArgs e)
		{
			// Trimming lets a size typed with surrounding spaces still parse and compare equal to
			// the current size.
			string pageSizeStr = txtTmpSize.Text.Trim();
			int size;
			// PageSize is set only when the text parses as an integer and differs from the current
			// size. Because the setter writes txtTmpSize.Text back, the comparison stops a repeat
			// assignment. A typed size then has the host load the page again.
			if (pageSizeStr != PageSize.ToString()
				&& int.TryParse(pageSizeStr, out size))
			{
				PageSize = size;
				if (CurrentPageChanged != null)
				{
					CurrentPageChanged(this, null);
				}
			}
		}
	}
}
