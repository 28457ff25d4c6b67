/*
 * Enumerates five positions, 0 to 4, for placing a new page, relative to the first, last or
 * current page or at a fixed position.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
	[Guid("7AC32535-C206-4348-B085-340BF769DB0F")]
	public enum NEWPAGEPOS
	{
		NPP_AFTER_LAST = 0,
		NPP_AFTER_CURRENT = 1,
		NPP_BEFORE_CURRENT = 2,
		NPP_BEFORE_FIRST = 3,
		NPP_FIX_POS = 4
	}
}
