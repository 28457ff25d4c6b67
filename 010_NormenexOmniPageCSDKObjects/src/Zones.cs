/*
 * The zone views that Page creates, written like Zone and UserZone: no zone data is held here, every
 * read and write goes to the owning Page with the zone itself, so the page can locate it. OCRZone is a
 * zone found by recognition (its own Page methods), InputZone a user zone with its layout, comb and
 * table, AnchorZone a user zone that anchors others. OCRZones is the page's list of OCR zones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK.Objects
{
    /// <summary>A zone found by recognition.</summary>
    public class OCRZone : Zone
    {
        /// <summary>
        /// Internal, so only library code makes these zones; the members below reach the page
        /// through the inherited page field.
        /// </summary>
        internal OCRZone(Page p)
            : base(p)
        {
        }

        public override int Index
        {
            // The page signals a zone it cannot find with int.MinValue, and that becomes -1, so
            // callers only need to test for a negative index. Any other value, including other
            // negatives, passes through as is.
            get { var index = page.GetOCRZoneIndex(this); return (index == int.MinValue) ? -1 : index; }
        }

        /// <summary>
        /// The name setter passes the value before the zone, as the other OCR and anchor setters in
        /// this file do.
        /// </summary>
        public override String Name
        {
            get { return page.GetOCRZoneName(this); }
            set { page.SetOCRZoneName(value, this); }
        }

        public override String FormFieldName
        {
            get { return page.GetOCRZoneFormFieldName(this); }
            set { page.SetOCRZoneFormFieldName(value, this); }
        }

        /// <summary>
        /// With no argument the coordinates refer to the page's black-and-white image (II_BW), the
        /// default that every image-dependent method here uses.
        /// </summary>
        public override ZONE GetZoneInfo(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetOCRZoneInfo(imageindex, this);
        }

        public override RECT[] GetLayout(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetOCRZoneLayout(imageindex, this);
        }

        public override POINT[] GetNodeArray(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetOCRZoneNodeArray(imageindex, this);
        }

        public override String GetAttribute(String key)
        {
            return page.GetOCRZoneAttribute(key, this);
        }

        public override Dictionary<String, String> Attributes
        {
            get { return page.GetOCRZoneAttributes(this); }
        }

        /// <summary>
        /// The bar code enable array is the return value, while binary and zonelevel come back from
        /// the same page call as out parameters.
        /// </summary>
        public override BAR_ENA[] GetBarTypes(out bool binary, out bool zonelevel)
        {
            return page.GetOCRZoneBarTypes(this, out binary, out zonelevel);
        }

        /// <summary>
        /// Replaces the zone's description from zoneinfo; the page takes the image first, then the
        /// data, then the zone.
        /// </summary>
        public void Update(ZONE zoneinfo, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.UpdateOCRZone(imageindex, zoneinfo, this);
        }

        /// <summary>The recognized text of the zone.</summary>
        public String Text
        {
            // Asked of the page on every read; the zone caches nothing.
            get { return page.GetOCRZoneText(this); }
        }

        /// <summary>
        /// Unlike GetZoneInfo, this page call takes the zone before the image index.
        /// </summary>
        public ZONEDATA GetZoneData(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetOCRZoneData(this, imageindex);
        }
    }

    /// <summary>A user zone to read from: its layout, and its comb or table when it has one.</summary>
    public class InputZone : UserZone
    {
        internal InputZone(Page p)
            : base(p)
        {
        }

        /// <summary>
        /// Goes through UpdateUserZone, a user-zone call rather than one for input zones alone.
        /// </summary>
        public void Update(ZONE zoneinfo, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.UpdateUserZone(imageindex, zoneinfo, this);
        }

        public void AddRect(RECT rect, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.AddUserZoneRect(imageindex, rect, this);
        }

        public void SubRect(RECT rect, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.SubUserZoneRect(imageindex, rect, this);
        }

        public void SetLayout(RECT[] rects, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            // Passes the whole rectangle array at once, while AddRect and SubRect each send one
            // rectangle.
            page.SetUserZoneLayout(imageindex, rects, this);
        }

        public UserZone[] GetRefAnchors()
        {
            return page.GetUserZoneRefAnchors(this);
        }

        /// <summary>
        /// params lets callers list anchor zones inline. Calling with no anchors hands the page an
        /// empty array, not null, and mode is forwarded unchanged.
        /// </summary>
        public void SetRefAnchors(REF_ANCHOR_MODE mode, params UserZone[] anchors)
        {
            page.SetUserZoneRefAnchors(mode, anchors, this);
        }

        public void LocateComb()
        {
            page.LocateComb(this);
        }

        public void CreateCombInfo(bool hastopborder, COMB_SPLITTER_HEIGHT splitterHeight)
        {
            page.CreateCombInfo(this, hastopborder, splitterHeight);
        }

        public void DeleteCombInfo()
        {
            page.DeleteCombInfo(this);
        }

        /// <summary>
        /// IsComb and CombCellCount query the page on each read, so they reflect comb info created
        /// or deleted since.
        /// </summary>
        public bool IsComb
        {
            get { return page.IsComb(this); }
        }

        public int CombCellCount
        {
            get { return page.GetCombCellCount(this); }
        }

        /// <summary>
        /// Takes the same arguments as CreateCombInfo but reaches a separate page method.
        /// </summary>
        public void SetCombInfo(bool hastopborder, COMB_SPLITTER_HEIGHT splitterHeight)
        {
            page.SetCombInfo(this, hastopborder, splitterHeight);
        }

        public void GetCombInfo(out bool hastopborder, out COMB_SPLITTER_HEIGHT splitterHeight)
        {
            page.GetCombInfo(this, out hastopborder, out splitterHeight);
        }

        /// <summary>
        /// Comb and table calls pass the zone first, then the image index, then the data, the
        /// reverse of the order Update uses.
        /// </summary>
        public void SetCombCells(COMB_CELL_INFO[] cells, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.SetCombCells(this, imageindex, cells);
        }

        public COMB_CELL_INFO[] GetCombCells(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetCombCells(this, imageindex);
        }

        /// <summary>
        /// force is passed straight to the page; the page decides what it changes.
        /// </summary>
        public void LocateTable(bool force)
        {
            page.LocateTable(this, force);
        }

        public void CreateTableInfo()
        {
            page.CreateTableInfo(this);
        }

        public int TableCellCount
        {
            get { return page.GetTableCellCount(this); }
        }

        public void SetTableCells(CELL_INFO[] cells, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.SetTableCells(this, imageindex, cells);
        }

        public CELL_INFO[] GetTableCells(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetTableCells(this, imageindex);
        }

        /// <summary>
        /// Every argument goes to the page unchanged; linecolor is an int here, while the table
        /// cell colours below are uint.
        /// </summary>
        public void SplitTableCells(bool vertical, RECT rect, POINT position, int linewidth, RLSTYLE linestyle, int linecolor,
            IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.SplitTableCells(this, imageindex, vertical, rect, position, linewidth, linestyle, linecolor);
        }

        public void MergeTableCells(RECT rect, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.MergeTableCells(this, imageindex, rect);
        }

        /// <summary>
        /// Both results come back as out parameters from one page call; xdist and ydist are
        /// forwarded as given.
        /// </summary>
        public void GetPointInfoFromTable(POINT point, int xdist, int ydist, out int cellindex, out BORDERINDEX borderindex,
            IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.GetPointInfoFromTable(this, imageindex, point, xdist, ydist, out cellindex, out borderindex);
        }

        public POINT GetTabPositionInTable(POINT point, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetTabPositionInTable(this, imageindex, point);
        }

        /// <summary>
        /// Colours are uint and address a cell by cellindex, with no image index, unlike the
        /// geometry calls.
        /// </summary>
        public void SetTableCellColor(int cellindex, uint color)
        {
            page.SetTableCellColor(this, cellindex, color);
        }

        public uint GetTableCellColor(int cellindex)
        {
            return page.GetTableCellColor(this, cellindex);
        }

        public int[] GetTableHSplitters(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetTableHSplitters(this, imageindex);
        }

        public int[] GetTableVSplitters(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetTableVSplitters(this, imageindex);
        }

        /// <summary>
        /// Moves one border of one cell to newposition on the given image; the page receives zone,
        /// image, cell, border and position in that order.
        /// </summary>
        public void MoveTableCellBorder(int cellindex, BORDERINDEX borderindex, POINT newposition, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.MoveTableCellBorder(this, imageindex, cellindex, borderindex, newposition);
        }
    }

    /// <summary>A user zone that anchors other zones, found by its text or pattern.</summary>
    public class AnchorZone : UserZone
    {
        internal AnchorZone(Page p)
            : base(p)
        {
        }

        /// <summary>
        /// An anchor zone is updated from a single rectangle, not from a ZONE description as OCR
        /// and input zones are.
        /// </summary>
        public void Update(RECT rect, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.UpdateAnchorZone(imageindex, rect, this);
        }

        /// <summary>
        /// Each flag is read and written one at a time through the page, by its ANCHORFLAG value.
        /// </summary>
        public bool GetFlag(ANCHORFLAG flag)
        {
            return page.GetAnchorZoneFlag(flag, this);
        }

        public void SetFlag(ANCHORFLAG flag, bool value)
        {
            page.SetAnchorZoneFlag(flag, value, this);
        }

        public String Text
        {
            get { return page.GetAnchorZoneText(this); }
            set { page.SetAnchorZoneText(value, this); }
        }

        /// <summary>
        /// Text and RegExp are separate page properties, each read and written with its own call.
        /// </summary>
        public String RegExp
        {
            get { return page.GetAnchorZoneRegExp(this); }
            set { page.SetAnchorZoneRegExp(value, this); }
        }

        public SIZE GetDrift(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetAnchorZoneDrift(imageindex, this);
        }

        public void SetDrift(SIZE size, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            page.SetAnchorZoneDrift(imageindex, size, this);
        }

        public ANCHOR_REF_POINT RefPoint
        {
            get { return page.GetAnchorZoneRefPoint(this); }
            set { page.SetAnchorZoneRefPoint(value, this); }
        }

        /// <summary>
        /// Content and Type share one page call that fills both ref values. Both start at
        /// ANCHOR_NONE and ANCHOR_NO_RELOCATION, so those values are returned if the page leaves
        /// them untouched. Reading both properties costs two calls.
        /// </summary>
        public ANCHORCONTENT Content
        {
            get { ANCHORCONTENT content = ANCHORCONTENT.ANCHOR_NONE; ANCHORTYPE type = ANCHORTYPE.ANCHOR_NO_RELOCATION; page.GetUserZoneAnchorInfo(this, ref content, ref type); return content; }
            // Writing, unlike reading, uses a separate page call for content and for type.
            set { page.SetUserZoneAnchorContent(value, this); }
        }

        public ANCHORTYPE Type
        {
            get { ANCHORCONTENT content = ANCHORCONTENT.ANCHOR_NONE; ANCHORTYPE type = ANCHORTYPE.ANCHOR_NO_RELOCATION; page.GetUserZoneAnchorInfo(this, ref content, ref type); return type; }
            set { page.SetUserZoneAnchorType(value, this); }
        }
    }

    /// <summary>The OCR zones of a page, asked of the page on every read.</summary>
    public class OCRZones : IEnumerable
    {
        internal Page page;

        internal OCRZones(Page p)
        {
            page = p;
        }

        /// <summary>
        /// Each enumeration asks the page for its zones again, so it sees them as they are when it
        /// starts; items come out as object through the non-generic IEnumerable.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return page.GetOCRZones().GetEnumerator();
        }

        /// <summary>
        /// Count and the indexer each call the page, so a loop over them reads the page's current
        /// state on every step.
        /// </summary>
        public int Count
        {
            get { return page.GetOCRZoneCount(); }
        }

        public OCRZone this[int index]
        {
            get { return page.GetOCRZone(index); }
        }

        /// <summary>Copies the OCR zones to the page's user zones.</summary>
        public void CopyToUserZones()
        {
            page.CopyOCRZones();
        }

        public void Save(string filename)
        {
            page.SaveOCRZones(filename);
        }

        public event Action<OCRZone> ZoneChanged;
        /// <summary>
        /// A handler's exception is caught and dropped, so it never reaches the page code that
        /// fires the event; the handlers after it in the delegate are then not called.
        /// </summary>
        internal void FireZoneChanged(OCRZone zone) { try { if (ZoneChanged != null) ZoneChanged(zone); } catch { } }
        public event Action AllZonesInvalid;
        /// <summary>
        /// Uses the same catch-all as FireZoneChanged; this event carries no zone.
        /// </summary>
        internal void FireAllZonesInvalid() { try { if (AllZonesInvalid != null) AllZonesInvalid(); } catch { } }
    }
}
