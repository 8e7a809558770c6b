// Stands in for DevExpress.XtraBars (DevExpress WinForms): a BarManager with its items and a
// PopupMenu that shows its item links in a WinForms ContextMenuStrip and raises ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16 }

    public class ItemClickEventArgs : EventArgs
    {
        /// <summary>
        /// The link passed here is the LinkPersistInfo the menu was built from, unlike DevExpress,
        /// where ItemClickEventArgs.Link is a BarItemLink.
        /// </summary>
        public ItemClickEventArgs(BarItem item, LinkPersistInfo link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public LinkPersistInfo Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public int Id { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public BarManager Manager { get; set; }
        public event ItemClickEventHandler ItemClick;

        /// <summary>A menu entry for this item, or null where it is hidden.</summary>
        internal virtual ToolStripItem CreateMenuItem(LinkPersistInfo link, object images)
        {
            if (Visibility == BarItemVisibility.Never || Visibility == BarItemVisibility.OnlyInCustomizing) return null;
            var mi = new ToolStripMenuItem(Caption) { Enabled = Enabled, Image = ImageCollection.GetImage(images, ImageIndex) };
            mi.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
            return mi;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override ToolStripItem CreateMenuItem(LinkPersistInfo link, object images)
        {
            var mi = base.CreateMenuItem(link, images) as ToolStripMenuItem;
            if (mi != null) PopupMenu.AddLinks(mi.DropDownItems, LinksPersistInfo, images);
            return mi;
        }
    }

    /// <summary>A menu of skins; here the skin names are not offered, so it shows as empty.</summary>
    public class SkinBarSubItem : BarSubItem { }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { UserDefine = userDefine; UserPaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, bool beginGroup, BarItem item, bool visible) : this(item, beginGroup) { UserDefine = userDefine; Visible = visible; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public BarLinkUserDefines UserDefine { get; set; }
        public BarItemPaintStyle UserPaintStyle { get; set; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public Control Form { get; set; }
        public object Images { get; set; }
        public int MaxItemId { get; set; }
        public BarItems Items { get; } = new BarItems();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();

        public void BeginInit() { }
        public void EndInit() { foreach (var i in Items) i.Manager = this; }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        readonly ContextMenuStrip menu = new ContextMenuStrip();

        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }

        public string Name { get; set; } = "";
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            menu.Items.Clear();
            AddLinks(menu.Items, LinksPersistInfo, Manager?.Images);
            menu.Show(screenPoint);
        }

        internal static void AddLinks(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, object images)
        {
            foreach (var link in links.Where(l => l.Visible && l.Item != null))
            {
                var item = link.Item.CreateMenuItem(link, images);
                if (item == null) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(item);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing) { if (disposing) menu.Dispose(); base.Dispose(disposing); }
    }
}
