/*
 * Models zones on a Page without holding any zone data. Zone and UserZone are abstract views, and
 * every read or write they make is forwarded to the owning Page, with the zone object itself
 * passed so the page can locate it. UserZones is the page's zone list and forwards counts,
 * lookups, inserts and deletes in the same way. It also exposes four events that code in this
 * assembly raises through its Fire methods. Since nothing is cached here, each read reflects the
 * page's current state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK.Objects
{
    /// <summary>An object used to analyze user zone on a page</summary>
    public abstract class Zone
    {
        /// <summary>
        /// Owning page. Every member below forwards to it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal Page page;

        /// <summary>Get or set the name of the zone</summary>
        public abstract String Name { get; set; }

        /// <summary>Get or set the form field name of the zone</summary>
        public abstract String FormFieldName { get; set; }

        /// <summary>
        /// Internal, so zones are created only within this assembly.
        /// </summary>
        internal Zone(Page p)
        {
            page = p;
        }

        /// <summary>Get the page this zone is associated with</summary>
        public Page Page
        {
            get { return page; }
        }

        /// <summary>Get the index of the zone for the associated page</summary>
        public virtual int Index
        {
            // The page reports int.MinValue when it cannot place the zone, and that value is
            // mapped to -1. Example: MinValue gives -1, while 3 stays 3.
            get { var index = page.GetUserZoneIndex(this); return (index == int.MinValue) ? -1 : index; }
        }

        /// <summary>Get zone information based on an image index</summary>
        /// <param name="imageindex">Which image to get the information about</param>
        /// <returns>The zone information based on the indexed image</returns>
        public virtual ZONE GetZoneInfo(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            // Defaults to II_BW. Pass another IMAGEINDEX to query a different image of the page.
            return page.GetUserZoneInfo(imageindex, this);
        }

        /// <summary>Get zone layout information</summary>
        /// <param name="imageindex">Which image to get the information about</param>
        /// <returns>Array of layout information</returns>
        public virtual RECT[] GetLayout(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetUserZoneLayout(imageindex, this);
        }

        /// <summary>Get a zone node array</summary>
        /// <param name="imageindex">Which image to get the information about</param>
        /// <returns>Array of node points</returns>
        public virtual POINT[] GetNodeArray(IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            return page.GetUserZoneNodeArray(imageindex, this);
        }

        /// <summary>Get a zone's attribute by key</summary>
        /// <param name="key">Key for the attribute</param>
        /// <returns>Attribute value</returns>
        public virtual String GetAttribute(String key)
        {
            // The page looks up the key for this zone on each call.
            return page.GetUserZoneAttribute(key, this);
        }

        /// <summary>Get all the associated attributes as a generic dictionary</summary>
        public virtual Dictionary<String, String> Attributes
        {
            // Rebuilt by the page on every read.
            get { return page.GetUserZoneAttributes(this); }
        }

        /// <summary>Information about the bar types associated with this zone</summary>
        /// <param name="binary">The bar type is binaried</param>
        /// <param name="zonelevel">The bar type is at zone level</param>
        public virtual BAR_ENA[] GetBarTypes(out bool binary, out bool zonelevel)
        {
            // Both flags come back from the page through out parameters.
            return page.GetUserZoneBarTypes(this, out binary, out zonelevel);
        }
    }

    /// <summary>An object used to create, modify, and delete zones on pages</summary>
    public abstract class UserZone : Zone
    {
        internal UserZone(Page p)
            : base(p)
        {
        }

        /// <summary>Set an attribute by key to a specific value</summary>
        /// <param name="key">Key for the attribute</param>
        /// <param name="value">Value for the attribute</param>
        public void SetAttribute(String key, String value)
        {
            // The write is made by the page, which is given this zone as the key.
            page.SetUserZoneAttribute(key, value, this);
        }

        /// <summary>Get or set the name of the zone</summary>
        public override String Name
        {
            get { return page.GetUserZoneName(this); }
            // Name and form field name are stored by the page, not by this object, so two wrappers
            // for the same zone see the same values.
            set { page.SetUserZoneName(value, this); }
        }

        /// <summary>Get or set the form field name of the zone</summary>
        public override String FormFieldName
        {
            get { return page.GetUserZoneFormFieldName(this); }
            set { page.SetUserZoneFormFieldName(value, this); }
        }

        /// <summary>Set the bar types of the zone</summary>
        /// <param name="bartypes">Bar type to set</param>
        /// <param name="binary">If the bar type is binary</param>
        public void SetBarTypes(BAR_ENA[] bartypes, bool binary)
        {
            // Argument order differs from this method: the page call takes the zone before the
            // binary flag.
            page.SetZoneBarTypes(bartypes, this, binary);
        }

        /// <summary>Delete the zone from the page</summary>
        public void Delete()
        {
            // Makes the same page call as UserZones.Delete.
            page.DeleteUserZone(this);
        }
    }

    /// <summary>
    /// List view over one page's user zones. It holds only the page, so counts and enumeration
    /// reflect edits made through any path.
    /// </summary>
    public class UserZones : IEnumerable
    {
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal Page page;
        internal UserZones(Page p)
        {
            page = p;
        }

        /// <summary>An enumerator to iterate over all zones on a page</summary>
        public IEnumerator GetEnumerator()
        {
            // Enumerates whatever GetUserZones returns at the moment of the call.
            return page.GetUserZones().GetEnumerator();
        }

        /// <summary>Get the count of all zones on the page</summary>
        public int Count
        {
            // Asked of the page on every read.
            get { return page.GetUserZoneCount(); }
        }

        /// <summary>Get a zone by index on the page and return it</summary>
        /// <param name="index">Get by index, index is from 0 to number of queries on the page, invalid index will throw an exception</param>
        public UserZone this[int index]
        {
            // Range checking is left to the page.
            get { return page.GetUserZone(index); }
        }

        /// <summary>Get the drop out color zone</summary>
        public UserZone DropOutColorZone
        {
            get { return page.GetDropOutColorZone(); }
        }

        /// <summary>Get one or more by name</summary>
        /// <param name="name">Get by name, name is of form "name" or "name*" to glob, possible to get many</param>
        public UserZone[] this[string name]
        {
            // A pattern such as "name*" can match several zones, hence the array return.
            get { return page.GetUserZonesByName(name); }
        }

        /// <summary>Insert an input zone on the page at the index or end depending, the new zone will have a unique name: New1 etc</summary>
        /// <param name="index">Get by index, index is from 0 to number of zones on the page, invalid index will throw an exception (index -1 appends)</param>
        public InputZone InsertInputZone(ZONE zone, int index = -1, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            // Argument order differs from this method: the page takes the image index first.
            return page.InsertInputZone(imageindex, zone, index);
        }

        /// <summary>Insert a drop out color zone on the page at the index or end depending</summary>
        /// <param name="index">Get by index, index is from 0 to number of zones on the page, invalid index will throw an exception (index -1 appends)</param>
        public InputZone InsertDropOutColorZone(RECT rect, int index = -1, IMAGEINDEX imageindex = IMAGEINDEX.II_BW)
        {
            // Returns an InputZone built by the page from the rectangle alone.
            return page.InsertDropOutColorZone(imageindex, rect, index);
        }

        /// <summary>Insert an anchor zone on the page at the index or end depending, the new zone will have a unique name: Anchor1 etc</summary>
        /// <param name="content">Anchor zone content type</param>
        /// <param name="type">Anchor zone type</param>
        public AnchorZone InsertAnchorZone(ANCHORCONTENT content, ANCHORTYPE type, int index = -1)
        {
            // Takes no image index, because anchor zones are inserted from content and type only.
            return page.InsertAnchorZone(content, type, index);
        }

        /// <summary>Delete all zones on the page</summary>
        public void DeleteAll()
        {
            page.DeleteAllUserZones();
        }

        /// <summary>Delete the zone from the page</summary>
        public void Delete(UserZone zone)
        {
            page.DeleteUserZone(zone);
        }

        /// <summary>This event gets fired whenever a zone is changed</summary>
        public event Action<UserZone> ZoneChanged;
        /// <summary>
        /// Each raiser checks for subscribers and catches any exception a handler throws, so a
        /// handler's failure never reaches the code that raised the event. Handlers after the one
        /// that threw, in the same delegate list, do not run.
        /// </summary>
        internal void FireZoneChanged(UserZone zone) { try { if (ZoneChanged != null) ZoneChanged(zone); } catch { } }

        /// <summary>This event gets fired whenever a zone is added</summary>
        public event Action<UserZone> ZoneAdded;
        internal void FireZoneAdded(UserZone zone) { try { if (ZoneAdded != null) ZoneAdded(zone); } catch { } }

        /// <summary>This event gets fired whenever a zone is deleted</summary>
        public event Action<UserZone> ZoneDeleted;
        internal void FireZoneDeleted(UserZone zone) { try { if (ZoneDeleted != null) ZoneDeleted(zone); } catch { } }

        /// <summary>This event gets fired whenever all zones are invalidated</summary>
        public event Action AllZonesInvalid;
        internal void FireAllZonesInvalid() { try { if (AllZonesInvalid != null) AllZonesInvalid(); } catch { } }
    }
}
