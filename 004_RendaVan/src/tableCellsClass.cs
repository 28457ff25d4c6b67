/*
 * Wraps a COM table cells collection in a managed type. Its calls set a grid of columns and rows,
 * read and set column widths and row heights, merge and split cells, and locate cells, and foreach
 * walks the collection. Each extern call goes to the COM object by its dispatch ID, and integer
 * positions and sizes pass through unchanged.
 */
namespace RendaVan
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("C5705E90-CE01-4332-BF2D-329DFB7DEBF5"), ClassInterface(ClassInterfaceType.None)]
    public class TableCellsClass : ITableCells, TableCells, IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 is the COM new-enum ID, and the custom marshaler adapts the COM
        /// enumerator so foreach can walk the cells.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 0x41)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x67)]
        public virtual extern void LocateCells();
        [DispId(0x68)]
        public virtual extern void SetGrid([In] int Columns, [In] int Rows);
        [DispId(0x69)]
        public virtual extern int GetColumnWidth([In] int Column);
        [DispId(0x6a)]
        public virtual extern void SetColumnWidth([In] int Column, [In] int Width);
        [DispId(0x6b)]
        public virtual extern int GetRowHeight([In] int Row);
        [DispId(0x6c)]
        public virtual extern void SetRowHeight([In] int Row, [In] int Height);
        /// <summary>
        /// Row defaults to -1 when omitted, and MergeRows treats its Column parameter the same way.
        /// </summary>
        [DispId(0x6d)]
        public virtual extern void MergeColumns([In] int Start, [In] int End, [In] int Row = -1);
        [DispId(110)]
        public virtual extern void MergeRows([In] int Start, [In] int End, [In] int Column = -1);
        /// <summary>
        /// Position and Row default to -1 when omitted, and SplitRow gives Position and Column the
        /// same -1 defaults.
        /// </summary>
        [DispId(0x6f)]
        public virtual extern void SplitColumn([In] int Column, [In] int Position = -1, [In] int Row = -1);
        [DispId(0x70)]
        public virtual extern void SplitRow([In] int Row, [In] int Position = -1, [In] int Column = -1);
    }
}
