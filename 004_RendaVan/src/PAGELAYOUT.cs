/*
 * Enumerates nine page layout choices, 0 to 8, with PAGELAYOUT_AUTO as zero so that a
 * default-initialized field selects it.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
	[Guid("D5B4C97D-41ED-4289-9598-597B1678F6BB")]
	public enum PAGELAYOUT
	{
		PAGELAYOUT_AUTO = 0,
		PAGELAYOUT_SINGLECOLUMN_NOTABLE = 1,
		PAGELAYOUT_MULTICCOLUMN_NOTABLE = 2,
		PAGELAYOUT_SINGLECOLUMN_WITHTABLE = 3,
		PAGELAYOUT_SPREADSHEET = 4,
		PAGELAYOUT_FORM = 5,
		PAGELAYOUT_LEGAL = 6,
		PAGELAYOUT_CUSTOM = 7,
		PAGELAYOUT_TEMPLATE = 8
	}
}
