namespace Commons.Forms
{
    /// <summary>
    /// Returns how many rows DevGridViewExporter.Export is to write.
    /// </summary>
    public delegate int ExporterGetTotalCountFunc();

    /// <summary>
    /// Returns one page of rows: pageIndex counts from 0, and a page holds pageSize rows at most.
    /// </summary>
    public delegate object[] ExporterGetEntitiesPaged(int pageIndex, int pageSize);
}
