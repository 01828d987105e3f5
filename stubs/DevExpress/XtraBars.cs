// A stand-in for the commercial DevExpress library (DevExpress.XtraBars, .Ribbon), built on Windows Forms:
// the ribbon shows its pages as tab buttons, the selected page's groups and their items as buttons, and a drop-down application menu.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItem : Component
    {
        string caption; bool enabled = true; int imageIndex = -1, largeImageIndex = -1;
        internal event EventHandler Changed;
        public event ItemClickEventHandler ItemClick;
        void Set<T>(ref T field, T value) { field = value; Changed?.Invoke(this, EventArgs.Empty); }
        public string Caption { get => caption; set => Set(ref caption, value); }
        public bool Enabled { get => enabled; set => Set(ref enabled, value); }
        public int ImageIndex { get => imageIndex; set => Set(ref imageIndex, value); }
        public int LargeImageIndex { get => largeImageIndex; set => Set(ref largeImageIndex, value); }
        public RibbonItemStyles RibbonStyle { get; set; }
        public int LargeWidth { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public void PerformClick() { if (enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }
    }

    public class BarButtonItem : BarItem { }

    // The links of a group or menu; a change tells the owner to show them again.
    public class BarItemLinkCollection : List<BarItem>
    {
        readonly Action changed;
        internal BarItemLinkCollection(Action changed) { this.changed = changed; }
        public new void Add(BarItem item) { base.Add(item); changed?.Invoke(); }
        public void AddRange(BarItem[] items) { base.AddRange(items); changed?.Invoke(); }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public delegate void RibbonPageChangingEventHandler(object sender, RibbonPageChangingEventArgs e);

    public class RibbonPageChangingEventArgs : CancelEventArgs
    {
        public RibbonPageChangingEventArgs(RibbonPage prevPage, RibbonPage page) { PrevPage = prevPage; Page = page; }
        public RibbonPage Page { get; }
        public RibbonPage PrevPage { get; }
    }

    public class RibbonPageGroup : Component
    {
        internal RibbonPage Page;
        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(() => Page?.Ribbon?.Rebuild()); }
        public BarItemLinkCollection ItemLinks { get; }
        public bool ShowCaptionButton { get; set; } = true;
        public string KeyTip { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        readonly RibbonPage owner;
        internal RibbonPageGroupCollection(RibbonPage owner) { this.owner = owner; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) g.Page = owner; base.AddRange(groups); owner.Ribbon?.Rebuild(); }
    }

    public class RibbonPage : Component
    {
        string text;
        internal RibbonControl Ribbon;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPageGroupCollection Groups { get; }
        public string KeyTip { get; set; }
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Ribbon?.Rebuild(); } }
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        readonly RibbonControl owner;
        internal RibbonPageCollection(RibbonControl owner) { this.owner = owner; }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) p.Ribbon = owner; base.AddRange(pages); owner.Rebuild(); }
    }

    public class BarItems : List<BarItem> { }
    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class ApplicationMenu : Component, ISupportInitialize
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer c) { c.Add(this); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection(null);
        public RibbonControl Ribbon { get; set; }
        public int RightPaneWidth { get; set; }
        public object BottomPaneControlContainer { get; set; }
        public object RightPaneControlContainer { get; set; }
        public string Name { get; set; }
        public void AddItem(BarItem item) { ItemLinks.Add(item); }
        public void BeginInit() { }
        public void EndInit() { }

        // Drops down the menu's item links below the given control.
        internal void ShowAt(Control at, RibbonControl ribbon)
        {
            var menu = new ContextMenuStrip();
            foreach (var item in ItemLinks)
            {
                var it = item;
                menu.Items.Add(new ToolStripMenuItem(it.Caption, ribbon.ImageOf(it, false), (s, e) => it.PerformClick()) { Enabled = it.Enabled });
            }
            menu.Show(at, new Point(0, at.Height));
        }
    }

    public class RibbonControl : Control
    {
        RibbonPage selectedPage;
        readonly Dictionary<BarItem, List<Button>> shown = new Dictionary<BarItem, List<Button>>();

        public RibbonControl() { Pages = new RibbonPageCollection(this); Dock = DockStyle.Top; Height = 148; BackColor = SystemColors.Control; }
        public event RibbonPageChangingEventHandler SelectedPageChanging;
        public BarItems Items { get; } = new BarItems();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RibbonPageCollection Pages { get; }
        public Image ApplicationIcon { get; set; }
        public int MaxItemId { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public string ApplicationButtonKeyTip { get; set; }

        // Changing the page raises SelectedPageChanging first; a handler may cancel it.
        public RibbonPage SelectedPage
        {
            get => selectedPage;
            set
            {
                if (value == selectedPage) return;
                var e = new RibbonPageChangingEventArgs(selectedPage, value);
                SelectedPageChanging?.Invoke(this, e);
                if (e.Cancel) return;
                selectedPage = value;
                Rebuild();
            }
        }

        internal Image ImageOf(BarItem item, bool large)
        {
            var list = ((large ? LargeImages : null) ?? Images) as ImageCollection;
            int i = large ? item.LargeImageIndex : item.ImageIndex;
            if (list == null || i < 0 || i >= list.Images.Count) return null;
            return large ? list.Images[i] : new Bitmap(list.Images[i], 16, 16);
        }

        bool rebuildPending;
        // Shown again once the current event is over (a clicked button may be replaced).
        internal void Rebuild()
        {
            if (!IsHandleCreated || rebuildPending) return;
            rebuildPending = true;
            BeginInvoke((Action)(() => { rebuildPending = false; ShowPage(); }));
        }

        void ShowPage()
        {
            foreach (var item in shown.Keys) item.Changed -= ItemChanged;
            shown.Clear();
            while (Controls.Count > 0) Controls[0].Dispose();
            int x = 2;
            var appButton = new Button { Text = ApplicationIcon == null ? "\u2261" : "", Image = ApplicationIcon == null ? null : new Bitmap(ApplicationIcon, 18, 18), Bounds = new Rectangle(x, 1, 34, 24), FlatStyle = FlatStyle.Flat };
            appButton.Click += (s, e) => (ApplicationButtonDropDownControl as ApplicationMenu)?.ShowAt(appButton, this);
            Controls.Add(appButton);
            x += 38;
            foreach (var page in Pages)
            {
                var p = page;
                var tab = new Button { Text = p.Text, AutoSize = true, Location = new Point(x, 1), Height = 24, FlatStyle = FlatStyle.Flat, BackColor = p == selectedPage ? SystemColors.Window : SystemColors.Control };
                tab.FlatAppearance.BorderSize = p == selectedPage ? 1 : 0;
                tab.Click += (s, e) => SelectedPage = p;
                Controls.Add(tab);
                x += TextRenderer.MeasureText(p.Text ?? "", Font).Width + 24;
            }
            if (selectedPage == null) return;
            x = 2;
            foreach (var group in selectedPage.Groups)
            {
                var box = new Panel { Location = new Point(x, 26), Height = Height - 28, BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Window };
                int gx = 3, row = 0;
                foreach (var item in group.ItemLinks)
                {
                    var it = item;
                    bool large = (it.RibbonStyle & RibbonItemStyles.Large) != 0 || it.RibbonStyle == RibbonItemStyles.Default;
                    if (large && row > 0) { gx += 100; row = 0; }
                    var b = new Button { FlatStyle = FlatStyle.Flat, Tag = large };
                    b.FlatAppearance.BorderSize = 0;
                    b.Bounds = large ? new Rectangle(gx, 3, it.LargeWidth > 0 ? it.LargeWidth : 70, box.Height - 24) : new Rectangle(gx, 3 + row * 26, 96, 24);
                    b.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                    b.Click += (s, e) => it.PerformClick();
                    box.Controls.Add(b);
                    if (!shown.ContainsKey(it)) { shown[it] = new List<Button>(); it.Changed += ItemChanged; }
                    shown[it].Add(b);
                    ShowItem(it, b);
                    if (large) gx += b.Width + 3; else if (++row == 3) { gx += 100; row = 0; }
                }
                if (row > 0) gx += 100;
                box.Width = Math.Max(gx, TextRenderer.MeasureText(group.Text ?? "", Font).Width) + 6;
                box.Controls.Add(new Label { Text = group.Text, Dock = DockStyle.Bottom, Height = 18, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText });
                Controls.Add(box);
                x += box.Width + 2;
            }
        }

        void ShowItem(BarItem it, Button b)
        {
            b.Text = it.Caption;
            b.Enabled = it.Enabled;
            b.Image = ImageOf(it, (bool)b.Tag);
        }

        void ItemChanged(object sender, EventArgs e)
        {
            foreach (var b in shown[(BarItem)sender]) ShowItem((BarItem)sender, b);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ShowPage(); }
    }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
    }
}
