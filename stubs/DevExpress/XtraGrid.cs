// Stand-in for DevExpress.XtraGrid (DevExpress WinForms is served by no registry): the grid hands
// on to DataGridView, and its export link writes the grid's rows through an export provider.
namespace DevExpress.XtraGrid
{
    using System.Windows.Forms;

    public class GridControl : DataGridView
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraExport;
    using DevExpress.XtraGrid.Export;

    public class GridView
    {
        public GridControl GridControl { get; set; }

        public BaseExportLink CreateExportLink(IExportProvider provider)
        {
            return new BaseExportLink(this, provider);
        }
    }
}

namespace DevExpress.XtraGrid.Export
{
    using DevExpress.XtraExport;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;

    public class BaseExportLink
    {
        private readonly GridView view;
        private readonly IExportProvider provider;

        public BaseExportLink(GridView view, IExportProvider provider)
        {
            this.view = view;
            this.provider = provider;
        }

        public event ProgressEventHandler Progress;

        /// <summary>
        /// Writes a header row of the columns (the public properties of the rows), then one row per
        /// item of the grid's DataSource, raising Progress from 0 to 100 when showProgress is set.
        /// </summary>
        public void ExportTo(bool showProgress)
        {
            List<object> rows = ((this.view.GridControl.DataSource as IEnumerable) ?? new object[0]).Cast<object>().ToList();
            PropertyDescriptor[] columns = (rows.Count == 0) ? new PropertyDescriptor[0] : TypeDescriptor.GetProperties(rows[0]).Cast<PropertyDescriptor>().ToArray();
            this.OnProgress(showProgress, 0);
            this.provider.AddRow(columns.Select(c => c.DisplayName).ToArray());
            for (int i = 0; i < rows.Count; i++)
            {
                this.provider.AddRow(columns.Select(c => Convert.ToString(c.GetValue(rows[i]), CultureInfo.CurrentCulture)).ToArray());
                this.OnProgress(showProgress, ((i + 1) * 100) / rows.Count);
            }
            this.provider.Commit();
            this.OnProgress(showProgress, 100);
        }

        private void OnProgress(bool showProgress, int position)
        {
            if (showProgress && (this.Progress != null))
            {
                this.Progress(this, new ProgressEventArgs(position));
            }
        }
    }
}
