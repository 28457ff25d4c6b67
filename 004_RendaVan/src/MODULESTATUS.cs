/*
 * Enumerates five module status codes, with MODULE_OK as zero, the enum's default value.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
	[Guid("E78212FB-FF0D-46BC-ADFE-028A279946D6")]
	public enum MODULESTATUS
	{
		MODULE_OK = 0,
		MODULE_INITERROR = 1,
		MODULE_MISSING = 2,
		MODULE_START = 3,
		MODULE_UNLOAD = 4
	}
}
