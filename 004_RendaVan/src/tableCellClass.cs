/*
 * Wraps a COM table cell class in a managed type with one extern method, Rect, which the runtime
 * forwards by dispatch ID 0x67 and which returns an IPRORECT for the given CELLMAPPING.
 */
namespace RendaVan
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("91A04990-5408-41F4-8F11-7FD481E7FFCC")]
    public class TableCellClass : ITableCell, TableCell
    {
        [DispId(0x67)]
        public virtual extern IPRORECT Rect([In] CELLMAPPING Mapping);
    }
}
