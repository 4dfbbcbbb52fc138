namespace Commons.Forms.Example
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// 停车记录: a form built on BaseForm that pages through records made in memory with
    /// PagerControllerDEV and exports them all with DevGridViewExporter.
    /// </summary>
    public class frmParkingRecords : BaseForm
    {
        private readonly List<ParkingRecord> records = Enumerable.Range(1, 95).Select(i => new ParkingRecord {
            车牌 = string.Format("粤B{0:D5}", i * 37),
            进场时间 = new DateTime(2026, 12, 13, 8, 0, 0).AddMinutes(i * 7),
            通道 = (i % 2 == 0) ? "东门入口" : "西门入口",
            金额 = i * 1.5m
        }).ToList();
        private GridControl gridControl1;
        private GridView gridView1;
        private PagerControllerDEV pagerControllerDEV1;
        private ProgressBarControl progressBarControl1;
        private SimpleButton btnExport;
        private SaveFileDialog saveFileDialog1;
        private DevGridViewExporter devGridViewExporter1;

        public frmParkingRecords()
        {
            this.InitializeComponent();
        }

        private void frmParkingRecords_Load(object sender, EventArgs e)
        {
            this.pagerControllerDEV1.PageSize = 20;
            this.pagerControllerDEV1_CurrentPageChanged(this.pagerControllerDEV1, null);
        }

        /// <summary>
        /// Loads the page that the pager points at, then sets TotalRecord, as a host does.
        /// </summary>
        private void pagerControllerDEV1_CurrentPageChanged(object sender, EventArgs e)
        {
            int pageSize = this.pagerControllerDEV1.PageSize;
            this.gridControl1.DataSource = this.records.Skip(this.pagerControllerDEV1.PageIndex * pageSize).Take(pageSize).ToList();
            this.pagerControllerDEV1.TotalRecord = this.records.Count;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            this.devGridViewExporter1.Export(() => this.records.Count, (pageIndex, pageSize) => this.records.Skip(pageIndex * pageSize).Take(pageSize).ToArray(), true);
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.pagerControllerDEV1 = new PagerControllerDEV();
            this.progressBarControl1 = new ProgressBarControl();
            this.btnExport = new SimpleButton();
            this.saveFileDialog1 = new SaveFileDialog();
            this.devGridViewExporter1 = new DevGridViewExporter();
            base.SuspendLayout();
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Name = "gridControl1";
            this.gridView1.GridControl = this.gridControl1;
            this.pagerControllerDEV1.Dock = DockStyle.Bottom;
            this.pagerControllerDEV1.Name = "pagerControllerDEV1";
            this.pagerControllerDEV1.CurrentPageChanged += new EventHandler(this.pagerControllerDEV1_CurrentPageChanged);
            this.progressBarControl1.Dock = DockStyle.Bottom;
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Visible = false;
            this.btnExport.Dock = DockStyle.Top;
            this.btnExport.Name = "btnExport";
            this.btnExport.Text = "导出";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.devGridViewExporter1.GridControl = this.gridControl1;
            this.devGridViewExporter1.GridView = this.gridView1;
            this.devGridViewExporter1.Owner = this;
            this.devGridViewExporter1.PagerController = this.pagerControllerDEV1;
            this.devGridViewExporter1.ProgressBarControl = this.progressBarControl1;
            this.devGridViewExporter1.SaveFileDialog = this.saveFileDialog1;
            base.ClientSize = new Size(800, 560);
            base.Controls.Add(this.gridControl1);
            base.Controls.Add(this.btnExport);
            base.Controls.Add(this.progressBarControl1);
            base.Controls.Add(this.pagerControllerDEV1);
            base.Name = "frmParkingRecords";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "停车记录";
            base.Load += new EventHandler(this.frmParkingRecords_Load);
            base.ResumeLayout(false);
        }
    }

    public class ParkingRecord
    {
        public string 车牌 { get; set; }
        public DateTime 进场时间 { get; set; }
        public string 通道 { get; set; }
        public decimal 金额 { get; set; }
    }
}
