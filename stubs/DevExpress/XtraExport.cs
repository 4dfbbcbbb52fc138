// Stand-in for DevExpress.XtraExport (DevExpress WinForms is served by no registry): providers that
// write the rows an export link hands them; .xls and .xlsx through NPOI, text and HTML as plain files.
namespace DevExpress.XtraExport
{
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;
    using NPOI.XSSF.UserModel;
    using System;
    using System.IO;
    using System.Net;
    using System.Text;

    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(int position)
        {
            this.Position = position;
        }

        public int Position { get; private set; }
    }

    /// <summary>
    /// Takes the header row first, then the data rows, and writes the file on Commit.
    /// </summary>
    public interface IExportProvider
    {
        void AddRow(string[] cells);

        void Commit();
    }

    public abstract class ExportWorkbookProvider : IExportProvider, IDisposable
    {
        private readonly string fileName;
        private readonly IWorkbook workbook;
        private readonly ISheet sheet;

        protected ExportWorkbookProvider(string fileName, IWorkbook workbook)
        {
            this.fileName = fileName;
            this.workbook = workbook;
            this.sheet = workbook.CreateSheet("Sheet1");
        }

        public void AddRow(string[] cells)
        {
            IRow row = this.sheet.CreateRow(this.sheet.PhysicalNumberOfRows);
            for (int i = 0; i < cells.Length; i++)
            {
                row.CreateCell(i).SetCellValue(cells[i]);
            }
        }

        public void Commit()
        {
            using (FileStream stream = new FileStream(this.fileName, FileMode.Create, FileAccess.Write))
            {
                this.workbook.Write(stream);
            }
        }

        public void Dispose()
        {
            this.workbook.Close();
        }
    }

    public class ExportXlsProvider : ExportWorkbookProvider
    {
        public ExportXlsProvider(string fileName) : base(fileName, new HSSFWorkbook())
        {
        }
    }

    public class ExportXlsxProvider : ExportWorkbookProvider
    {
        public ExportXlsxProvider(string fileName) : base(fileName, new XSSFWorkbook())
        {
        }
    }

    /// <summary>
    /// Tab-separated lines.
    /// </summary>
    public class ExportTxtProvider : IExportProvider, IDisposable
    {
        private readonly StreamWriter writer;

        public ExportTxtProvider(string fileName)
        {
            this.writer = new StreamWriter(fileName, false, Encoding.UTF8);
        }

        public void AddRow(string[] cells)
        {
            this.writer.WriteLine(string.Join("\t", cells));
        }

        public void Commit()
        {
            this.writer.Flush();
        }

        public void Dispose()
        {
            this.writer.Dispose();
        }
    }

    /// <summary>
    /// One table: the header row in th cells, the data rows in td cells.
    /// </summary>
    public class ExportHtmlProvider : IExportProvider, IDisposable
    {
        private readonly StreamWriter writer;
        private string cellTag = "th";

        public ExportHtmlProvider(string fileName)
        {
            this.writer = new StreamWriter(fileName, false, Encoding.UTF8);
            this.writer.WriteLine("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">");
        }

        public void AddRow(string[] cells)
        {
            StringBuilder line = new StringBuilder("<tr>");
            foreach (string cell in cells)
            {
                line.AppendFormat("<{0}>{1}</{0}>", this.cellTag, WebUtility.HtmlEncode(cell));
            }
            this.writer.WriteLine(line.Append("</tr>"));
            this.cellTag = "td";
        }

        public void Commit()
        {
            this.writer.WriteLine("</table></body></html>");
            this.writer.Flush();
        }

        public void Dispose()
        {
            this.writer.Dispose();
        }
    }
}
