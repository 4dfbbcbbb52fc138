/*
 * Exports every row of a paged source to a file through a DevExpress grid view, not just the page
 * on screen. Export asks the caller for the total count, asks the user to confirm empty or large
 * exports, and lets them pick a file. It then pulls each batch of 10000 rows into one list, which
 * becomes the grid's data source. It chooses an Excel, HTML or text provider from the row count
 * and writes the grid view through an export link whose progress drives the bar. Owner,
 * GridControl, GridView, ProgressBarControl and SaveFileDialog must be set before Export is
 * called; PagerController may be null.
 */
namespace Commons.Forms
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraExport;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Export;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    public class DevGridViewExporter : Component
    {
        /// <summary>
        /// The batch size, and the .xls and .xlsx row limits.
        /// </summary>
        private const int BigBatchCount = 10000;
        private const int Excel03MaxRowCount = 65536;
        private const int Excel07MaxRowCount = 1048576;

        public DevGridViewExporter()
        {
        }

        /// <summary>
        /// Receives export link progress while the bar's Maximum is 100. Owner.Update forces a
        /// synchronous repaint so the bar moves while the export blocks the caller's thread.
        /// </summary>
        private void exportLink_Progress(object sender, ProgressEventArgs e)
        {
            this.ProgressBarControl.EditValue = e.Position;
            this.Owner.Update();
        }

        public void Export(ExporterGetTotalCountFunc getTotalCountFunc, ExporterGetEntitiesPaged getEntitiesPaged, bool excelPreferential)
        {
            // Both delegates are checked before any dialog opens or the grid changes, so a null
            // argument throws with the UI untouched.
            if (getTotalCountFunc == null)
            {
                throw new ArgumentNullException("getTotalCountFunc");
            }
            if (getEntitiesPaged == null)
            {
                throw new ArgumentNullException("getEntitiesPaged");
            }
            int totalCount = getTotalCountFunc();
            // With no rows the user may still go on and export an empty grid; any answer other
            // than Yes ends the export.
            if ((totalCount == 0) && (XtraMessageBox.Show(this.Owner, Properties.Resources.ExportRecordCountZeroConfirmFormat, this.Owner.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes))
            {
                return;
            }
            // Above 10000 rows the count is formatted into the prompt, and declining returns
            // before the file dialog opens.
            if ((totalCount > BigBatchCount) && (XtraMessageBox.Show(this.Owner, string.Format(CultureInfo.InvariantCulture, Properties.Resources.ExportTooManyRecordsConfirmFormat, totalCount), this.Owner.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes))
            {
                return;
            }
            if (excelPreferential)
            {
                // Only the Excel path sets the filter; the HTML path keeps whatever filter the
                // dialog already has. Both file names are formatted from the owner's caption and
                // the current time.
                this.SaveFileDialog.Filter = "excel文件（*.xls）|*.xls";
                this.SaveFileDialog.FileName = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ExportExcelFileNameFormat, this.Owner.Text, DateTime.Now);
            }
            else
            {
                this.SaveFileDialog.FileName = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ExportHtmlFileNameFormat, this.Owner.Text, DateTime.Now);
            }
            if (this.SaveFileDialog.ShowDialog(this.Owner) != DialogResult.OK)
            {
                return;
            }
            // The ceiling of totalCount / 10000; for example, 25000 gives 2 + 1 = 3. It serves as
            // the bar's maximum while loading.
            int pageCount = (totalCount / BigBatchCount) + (((totalCount % BigBatchCount) == 0) ? 0 : 1);
            // The grid stays unbound while batches load and is rebound to the full list
            // afterwards.
            this.GridControl.DataSource = null;
            if (this.PagerController != null)
            {
                // Setting the page size to the total makes the pager report one page that covers
                // every record.
                this.PagerController.PageSize = totalCount;
                this.PagerController.TotalRecord = totalCount;
            }
            this.ProgressBarControl.Visible = true;
            this.ProgressBarControl.EditValue = 0;
            this.ProgressBarControl.Properties.Maximum = pageCount;
            List<object> dataSource = new List<object>();
            // Runs totalCount/10000 + 1 times, with page indexes from 0. For 20000 rows it asks for
            // pages 0, 1 and 2, and the last one is expected to be empty. Each call must return a
            // non-null array.
            for (int i = 0; i <= (totalCount / BigBatchCount); i++)
            {
                this.ProgressBarControl.EditValue = i;
                // Forces a synchronous repaint so the bar advances between blocking fetches.
                this.Owner.Update();
                dataSource.AddRange(getEntitiesPaged(i, BigBatchCount));
            }
            this.ProgressBarControl.EditValue = this.ProgressBarControl.Properties.Maximum;
            this.Owner.Update();
            // Binding the full list is what makes the export cover every row rather than only the
            // current page.
            this.GridControl.DataSource = dataSource;
            string fileName = this.SaveFileDialog.FileName;
            IExportProvider provider = null;
            try
            {
                if (excelPreferential)
                {
                    // Excel path: below 65536 rows uses .xls, below 1048576 uses .xlsx, and
                    // anything larger uses text. Other path: HTML below 65536 rows, text
                    // otherwise. The file name takes the extension of what is written.
                    if (totalCount < Excel03MaxRowCount)
                    {
                        provider = new ExportXlsProvider(fileName);
                    }
                    else if (totalCount < Excel07MaxRowCount)
                    {
                        fileName = Path.ChangeExtension(fileName, ".xlsx");
                        provider = new ExportXlsxProvider(fileName);
                    }
                    else
                    {
                        fileName = Path.ChangeExtension(fileName, ".txt");
                        provider = new ExportTxtProvider(fileName);
                    }
                }
                else if (totalCount < Excel03MaxRowCount)
                {
                    provider = new ExportHtmlProvider(fileName);
                }
                else
                {
                    fileName = Path.ChangeExtension(fileName, ".txt");
                    provider = new ExportTxtProvider(fileName);
                }
                // The same bar is reused for the write phase on a 0–100 scale, fed by
                // exportLink_Progress.
                this.ProgressBarControl.EditValue = 0;
                this.ProgressBarControl.Properties.Maximum = 100;
                BaseExportLink link = this.GridView.CreateExportLink(provider);
                link.Progress += new ProgressEventHandler(this.exportLink_Progress);
                link.ExportTo(true);
            }
            finally
            {
                // Runs even if the export throws, so the provider is released; the exception then
                // skips the steps below.
                if (provider != null)
                {
                    ((IDisposable) provider).Dispose();
                }
            }
            this.ProgressBarControl.EditValue = this.ProgressBarControl.Properties.Maximum;
            this.ProgressBarControl.Visible = false;
            this.Owner.Update();
            // Reports fileName, which carries any .xlsx or .txt extension chosen above.
            XtraMessageBox.Show(this.Owner, string.Format(CultureInfo.InvariantCulture, Properties.Resources.ExportSuccessfulFormat, fileName), this.Owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        [Description("待导出的表控件")]
        public DevExpress.XtraGrid.GridControl GridControl {
            get; set;}

        [Description("待导出的表格")]
        public GridView GridView {
            get; set;
        }

        [Description("主窗体")]
        public Form Owner {
            get;set;
        }

        [Description("分页控件")]
        public PagerControllerDEV PagerController {
            get;set;
        }

        [Description("操作进度条")]
        public DevExpress.XtraEditors.ProgressBarControl ProgressBarControl {
            get;set;
        }

        [Description("保存到的路径选择对话框")]
        public SaveFileDialog SaveFileDialog {
            get; set;
        }
    }
}
