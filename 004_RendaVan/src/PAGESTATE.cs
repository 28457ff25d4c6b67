/*
 * Declares page state as single-bit values from 0x1 to 0x400000 (bits 0 to 22) that combine with
 * OR, plus PS_NONE and PS_ALL. The enum has no [Flags] attribute, so ToString of a combination
 * prints a number; for example, PS_LOADED | PS_RECOGNIZED prints "3". Test a state with (state &
 * PS_RECOGNIZED) != 0.
 */
using System;
using System.Runtime.InteropServices;

namespace RendaVan
{
    [Guid("1985B105-774F-4569-B62F-CC7D958D2611")]
    public enum PAGESTATE
    {
        /// <summary>
        /// Zero, so state.HasFlag(PS_NONE) is true for every state.
        /// </summary>
        PS_NONE = 0x00000000,
        /// <summary>
        /// FHidden only hides the member in an exported type library; the value stays usable from
        /// code.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar(
System.Runtime.InteropServices.TypeLibVarFlags.FHidden)
        ]
        PS_LOADED = 0x00000001,
        PS_RECOGNIZED = 0x00000002,
        [System.Runtime.InteropServices.TypeLibVar(
System.Runtime.InteropServices.TypeLibVarFlags.FHidden)
        ]
        PS_PGFORMATTED = 0x00000004,
        [System.Runtime.InteropServices.TypeLibVar(
System.Runtime.InteropServices.TypeLibVarFlags.FHidden)
        ]
        PS_DOCFORMATTED = 0x00000008,
        PS_EXPORTED = 0x00000010,
        [System.Runtime.InteropServices.TypeLibVar(
System.Runtime.InteropServices.TypeLibVarFlags.FHidden)
        ]
        PS_EXPORTNEEDED = 0x00000020,
        PS_PREPROCESSED = 0x00000040,
        [System.Runtime.InteropServices.TypeLibVar(
System.Runtime.InteropServices.TypeLibVarFlags.FHidden)
        ]
        PS_FORMDATA_EXTRACTED = 0x00000080,
        PS_HAS_ZONES = 0x00000100,
        PS_HAS_TEXT = 0x00000200,
        PS_ZONES_EDITED = 0x00000400,
        PS_TEXT_EDITED = 0x00000800,
        PS_PROOFED = 0x00001000,
        [System.Runtime.InteropServices.TypeLibVar(
System.Runtime.InteropServices.TypeLibVarFlags.FHidden)
        ]
        PS_VISITED = 0x00002000,
        [System.Runtime.InteropServices.TypeLibVar(
System.Runtime.InteropServices.TypeLibVarFlags.FHidden)
        ]
        PS_NEEDSPELL = 0x00004000,
        [System.Runtime.InteropServices.TypeLibVar(
System.Runtime.InteropServices.TypeLibVarFlags.FHidden)
        ]
        PS_FAZ = 0x00008000,
        [System.Runtime.InteropServices.TypeLibVar(
System.Runtime.InteropServices.TypeLibVarFlags.FHidden)
        ]
        PS_KEEPZONEODER = 0x00010000,
        PS_SELECTED = 0x00020000,
        PS_ACTIVE = 0x00040000,
        [System.Runtime.InteropServices.TypeLibVar(
System.Runtime.InteropServices.TypeLibVarFlags.FHidden)
        ]
        PS_NEEDREDACT = 0x00080000,
        PS_BOOKMARKED = 0x00100000,
        [System.Runtime.InteropServices.TypeLibVar(
System.Runtime.InteropServices.TypeLibVarFlags.FHidden)
        ]
        PS_ACTIVELOCK = 0x00200000,
        PS_HAS_NOTE = 0x00400000,
        /// <summary>
        /// -1 has all 32 bits set, so PS_ALL &amp; x equals x for any state, including the
        /// undefined bits 23 to 31.
        /// </summary>
        PS_ALL = -1
    };
}
