// A stand-in for the commercial DevExpress library (DevExpress.XtraLayout), built on Windows Forms:
// items are placed at their designed bounds, scaled to the control's size; a tabbed group shows only its selected page.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left, Right, Top, Bottom;
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        internal LayoutControl Owner;
        public Locations TextLocation { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public int TextToControlDistance { get; set; }
        public string CustomizationFormText { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// This stub draws no item text, so Text, TextLocation, TextSize and TextVisible change
        /// nothing. DevExpress shows an item's text as a caption beside its control.
        /// </summary>
        public string Text { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        // Places this item in r (its bounds in the layout control); hidden items are not placed.
        internal abstract void Arrange(LayoutControl owner, Rectangle r);
        internal abstract void Hide(LayoutControl owner);

        // The bounds of a child, scaled from this item's designed size to r.
        internal Rectangle Scale(BaseLayoutItem child, Rectangle r)
        {
            double sx = Size.Width > 0 ? (double)r.Width / Size.Width : 1, sy = Size.Height > 0 ? (double)r.Height / Size.Height : 1;
            int x = r.X + (int)(child.Location.X * sx), y = r.Y + (int)(child.Location.Y * sy);
            return Rectangle.FromLTRB(x, y, r.X + (int)((child.Location.X + child.Size.Width) * sx), r.Y + (int)((child.Location.Y + child.Size.Height) * sy));
        }
    }

    public class LayoutItemCollection : List<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items) { base.AddRange(items); }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        /// <summary>
        /// In this stub MaxSize, MinSize and SizeConstraintsType are stored but never read, unlike
        /// DevExpress, where they bound an item's size.
        /// </summary>
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        internal override void Arrange(LayoutControl owner, Rectangle r)
        {
            Owner = owner;
            if (Control == null) return;
            Control.Bounds = r;
            Control.Visible = true;
        }
        internal override void Hide(LayoutControl owner) { Owner = owner; if (Control != null) Control.Visible = false; }
    }

    public class LayoutGroup : BaseLayoutItem
    {
        public LayoutItemCollection Items { get; } = new LayoutItemCollection();
        internal override void Arrange(LayoutControl owner, Rectangle r)
        {
            Owner = owner;
            foreach (var item in Items) item.Arrange(owner, Scale(item, r));
        }
        internal override void Hide(LayoutControl owner) { Owner = owner; foreach (var item in Items) item.Hide(owner); }
    }

    public class LayoutControlGroup : LayoutGroup { }

    public class TabbedGroup : BaseLayoutItem
    {
        LayoutGroup selected;
        public LayoutItemCollection TabPages { get; } = new LayoutItemCollection();
        /// <summary>
        /// In this stub ShowTabHeader is only stored and no tab headers are drawn, so pages change
        /// only through SelectedTabPage. DevExpress shows clickable headers.
        /// </summary>
        public DefaultBoolean ShowTabHeader { get; set; } = DefaultBoolean.Default;
        public LayoutGroup SelectedTabPage { get => selected; set { selected = value; Owner?.PerformLayout(); } }
        public int SelectedTabPageIndex
        {
            get => TabPages.IndexOf(selected);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = (LayoutGroup)TabPages[value]; }
        }

        internal override void Arrange(LayoutControl owner, Rectangle r)
        {
            Owner = owner;
            foreach (var page in TabPages) if (page != selected) page.Hide(owner);
            if (selected != null) selected.Arrange(owner, r);
        }
        internal override void Hide(LayoutControl owner) { Owner = owner; foreach (var page in TabPages) page.Hide(owner); }
    }

    public class TabbedControlGroup : TabbedGroup { }

    public class LayoutAppearanceCollection
    {
        public AppearanceObject DisabledLayoutGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
    }

    public class LayoutControl : ContainerControl, ISupportInitialize, IStyleController
    {
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();
        public LayoutControlGroup Root { get; set; }
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Root?.Arrange(this, ClientRectangle);
        }
    }
}
