/*
 * Enumerations for conversion output: how files are split, how much of the layout is preserved,
 * which pages are converted and where a timestamp goes.
 */
using System;
using System.Runtime.InteropServices;

namespace RendaVan
{
  /// <summary>
  /// DONTCARE is -1, so CONV_FILEOPTIONS_1FILE is 0 and CONV_FILEOPTIONS_1FILEPERIMAGE is 3.
  /// </summary>
  [ Guid("C4AF8174-7571-4F71-AC40-8B384450358D")]
  public enum CONV_FILEOPTIONS
  {
    CONV_FILEOPTIONS_DONTCARE = -1,
    CONV_FILEOPTIONS_1FILE,
    CONV_FILEOPTIONS_1FILEPERPAGE,
    CONV_FILEOPTIONS_BLANKPAGE,
    CONV_FILEOPTIONS_1FILEPERIMAGE,
  }

  /// <summary>
  /// Here DONTCARE is 0 rather than -1, so the levels run from CONV_FORMATLEVEL_NF at 1 to
  /// CONV_FORMATLEVEL_SP at 5.
  /// </summary>
  [ Guid("482B6156-0A7D-4941-BE36-5C8D030144C3") ]
  public enum CONV_FORMATLEVEL
  {
    CONV_FORMATLEVEL_DONTCARE = 0,
    CONV_FORMATLEVEL_NF,		// Formatted
    CONV_FORMATLEVEL_RFP,		// Relaxed form preservation
    CONV_FORMATLEVEL_TP,		// Tighter form preservation
    CONV_FORMATLEVEL_FP,		// Full form preservation
    CONV_FORMATLEVEL_SP,		// Suit Preservation
  }

  /// <summary>
  /// Same -1 DONTCARE pattern, so CONV_PAGERANGE_ALL is 0 and CONV_PAGERANGE_SELECTEDZONES is 3.
  /// </summary>
  [ Guid("52F0EFF9-B23D-4F64-B76C-B53E155B4932") ]
  public enum CONV_PAGERANGE
  {
    CONV_PAGERANGE_DONTCARE = -1,
    CONV_PAGERANGE_ALL,
    CONV_PAGERANGE_SELECTED,
    CONV_PAGERANGE_CURRENT,
    CONV_PAGERANGE_SELECTEDZONES,
  }

  [ Guid("3EE4A331-CB3B-4253-AD72-112E23711063") ]
  public enum CONV_TIMESTAMP
  {
    CONV_TIMESTAMP_NONE = 0,
    CONV_TIMESTAMP_CREATEFOLDER,
    CONV_TIMESTAMP_ADDFILENAME,     // Add timestamp at the end of filename
  }
}
