/*
 * Drives DevGridViewExporter end to end against a shown form holding a real grid, progress bar and
 * pager, with the save dialog opened on a fresh temp folder. Export runs its dialogs modally, so
 * each test first arms Ui.Answer to press their buttons from a timer and to record what each said.
 * Export receives a delegate for the row count, a delegate for one page of rows, and a flag
 * choosing Excel or HTML; the tests then read back the single file written and the pager state
 * left behind. xUnit creates a new instance per test, so folder, form and pager are never shared,
 * and Dispose removes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Commons.Forms.Tests
{
    public class ExporterTests : IDisposable
    {
        /// <summary>
        /// Property names become the column headers, as the header assertions show.
        /// </summary>
        public class Row
        {
            public string 车牌 { get; set; }
            public int 金额 { get; set; }
        }

        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly Form owner = new Form { Text = "收费记录" };
        /// <summary>
        /// PageSize 2 against three rows means the data spans two pages before export.
        /// </summary>
        private readonly PagerControllerDEV pager = new PagerControllerDEV { PageSize = 2 };
        private readonly DevGridViewExporter exporter;
        private readonly List<Row> rows = new List<Row> { new Row { 车牌 = "粤B12345", 金额 = 12 }, new Row { 车牌 = "粤B67890", 金额 = 5 }, new Row { 车牌 = "无车牌", 金额 = 0 } };

        public ExporterTests()
        {
            Directory.CreateDirectory(this.folder);
            GridControl grid = new GridControl();
            ProgressBarControl progress = new ProgressBarControl();
            this.owner.Controls.AddRange(new Control[] { grid, progress, this.pager });
            this.owner.Show();
            this.exporter = new DevGridViewExporter
            {
                Owner = this.owner,
                GridControl = grid,
                GridView = new GridView { GridControl = grid },
                ProgressBarControl = progress,
                SaveFileDialog = new SaveFileDialog { InitialDirectory = this.folder },
                PagerController = this.pager
            };
        }

        public void Dispose()
        {
            this.owner.Dispose();
            Directory.Delete(this.folder, true);
        }

        /// <summary>
        /// Zero-based paging: index 1 with size 2 skips two rows and returns only the third; an
        /// index past the end returns an empty array.
        /// </summary>
        private object[] Page(int pageIndex, int pageSize)
        {
            return this.rows.Skip(pageIndex * pageSize).Take(pageSize).Cast<object>().ToArray();
        }

        [Fact]
        public void ExportsEveryRowToXlsAndLeavesThePagerAtOnePage()
        {
            this.pager.TotalRecord = 3;
            // "Save" confirms the save dialog and "OK" dismisses the closing message, whose text
            // must contain the file path.
            List<string> said = Ui.Answer("Save", "OK");
            this.exporter.Export(() => this.rows.Count, this.Page, true);

            string file = Directory.GetFiles(this.folder).Single();
            Assert.EndsWith(".xls", file);
            Assert.Contains(file, said.Last());
            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                Assert.Equal(new[] { "车牌", "金额" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                Assert.Equal(this.rows.Select(r => r.车牌), Enumerable.Range(1, 3).Select(i => sheet.GetRow(i).GetCell(0).StringCellValue));
                // Amounts are read back as string cells, so 12 is checked as "12".
                Assert.Equal("12", sheet.GetRow(1).GetCell(1).StringCellValue);
                // Row 0 is the header and rows 1 to 3 the data; nothing follows.
                Assert.Null(sheet.GetRow(4));
            }
            // Afterwards the pager shows all three rows on a single page, index 0.
            Assert.Equal(0, this.pager.PageMax);
            Assert.Equal(3, this.pager.PageSize);
            Assert.False(this.exporter.ProgressBarControl.Visible);
        }

        [Fact]
        public void ExportsAnHtmlTableWhenExcelIsNotPreferred()
        {
            Ui.Answer("Save", "OK");
            this.exporter.Export(() => this.rows.Count, this.Page, false);

            string file = Directory.GetFiles(this.folder).Single();
            Assert.EndsWith(".html", file);
            // Decoding first lets the Chinese header and plate text be matched even if they were
            // written as entities.
            string html = WebUtility.HtmlDecode(File.ReadAllText(file));
            Assert.Contains("<tr><th>车牌</th><th>金额</th></tr>", html);
            Assert.Contains("<tr><td>粤B67890</td><td>5</td></tr>", html);
        }

        [Fact]
        public void ANoToTheEmptyExportWritesNothing()
        {
            int fetched = 0;
            List<string> said = Ui.Answer("No");
            // With a count of 0 the exporter asks first; answering "No" ends it before the page
            // delegate runs.
            this.exporter.Export(() => 0, (i, size) => { fetched++; return new object[0]; }, true);
            Assert.Equal("没有可导出的记录，是否继续导出？", said.Single());
            Assert.Equal(0, fetched);
            Assert.Empty(Directory.GetFiles(this.folder));
        }

        [Fact]
        public void ANullDelegateThrows()
        {
            // Both arguments are checked before any dialog opens, so no Ui.Answer is needed here.
            Assert.Throws<ArgumentNullException>(() => this.exporter.Export(null, this.Page, true));
            Assert.Throws<ArgumentNullException>(() => this.exporter.Export(() => 1, null, true));
        }
    }
}
