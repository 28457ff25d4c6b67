/*
 * Declares a two-valued enum, input as zero and output as one, under a COM GUID.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
	[Guid("E28B6B66-54AF-470C-83BE-D67024D068BE")]
	public enum LINKTYPE
	{
		LINKTYPE_INPUT = 0,
		LINKTYPE_OUTPUT = 1
	}
}
