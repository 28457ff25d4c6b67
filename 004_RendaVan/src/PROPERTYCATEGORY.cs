/*
 * Enumerates fourteen property categories numbered 0 to 13 without gaps, under a COM GUID. The
 * names classify the kind of a value, such as distance, code page, font attributes, file name or
 * password.
 */
using System;
using System.Runtime.InteropServices;

namespace RendaVan
{
    [Guid("FC814A03-61C6-454B-A2DC-6DE8C57AFE68")]
    public enum PROPERTYCATEGORY
    {
        PROPERTYCATEGORY_GENERAL = 0,
        PROPERTYCATEGORY_DISTANCE = 1,
        PROPERTYCATEGORY_CODEPAGE = 2,
        PROPERTYCATEGORY_LANGUAGE = 3,
        PROPERTYCATEGORY_FONTNAME = 4,
        PROPERTYCATEGORY_FONTFAMILY = 5,
        PROPERTYCATEGORY_FONTPITCH = 6,
        PROPERTYCATEGORY_FONTSIZE = 7,
        PROPERTYCATEGORY_COLOR = 8,
        PROPERTYCATEGORY_FILENAME = 9,
        PROPERTYCATEGORY_FILEEXTENSION = 10,
        PROPERTYCATEGORY_VOICENAME = 11,
        PROPERTYCATEGORY_PASSWORD = 12,
        PROPERTYCATEGORY_ESCAPEDSTRING = 13
    }
}
