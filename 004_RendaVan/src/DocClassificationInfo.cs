/*
 * Native-layout record with a BSTR class name and an int confidence level, packed on 4-byte
 * boundaries.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
    [Guid("7B02F913-E895-4D41-AA6E-9D2732871C20")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DOCCLASSIFICATIONINFO
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string ClassName;

        public int ConfidenceLevel;
    }
}
