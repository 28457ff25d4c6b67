/*
 * Declares two modes under a COM GUID, edit as zero and proofread as one.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
	[Guid("6580BA7D-1134-46C9-9784-14C7A69F3781")]
	public enum PROOFMODE
	{
		PROOFMODE_EDIT = 0, 
		PROOFMODE_PROOFREAD = 1
	}
}
