// A stand-in for the commercial DevExpress library (DevExpress.XtraEditors), built on Windows Forms: each editor is its WinForms kin.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public interface IStyleController { }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class XtraForm : Form { }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl() { AutoSize = true; Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); FitHeight(); }; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// StyleController is only stored in this stub, unlike DevExpress, where the assigned
        /// controller supplies the control's appearance.
        /// </summary>
        public IStyleController StyleController { get; set; }
        // Vertical: the text wraps at the label's width and the height follows it.
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }
        void FitHeight()
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0)
                Height = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); if (Appearance.Options.UseImage) Image = Appearance.Image; }; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
        public RepositoryItemCheckEdit Properties { get; }
        /// <summary>
        /// In this stub any value other than true unchecks the box, and null never comes back. The
        /// DevExpress CheckEdit maps its value through its properties' checked, unchecked and
        /// grayed values.
        /// </summary>
        public object EditValue { get => Checked; set => Checked = value is bool b && b; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// In this stub every style except NoBorder draws the same single line. DevExpress draws
        /// the styles, such as Simple, Flat or Style3D, differently.
        /// </summary>
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    // A panel with its caption (Text) drawn in a bar along the top.
    public class GroupControl : PanelControl
    {
        public GroupControl() { ResizeRedraw = true; }
        public override Rectangle DisplayRectangle { get { var r = base.DisplayRectangle; return new Rectangle(r.X, r.Y + 20, r.Width, Math.Max(0, r.Height - 20)); } }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bar = new Rectangle(0, 0, ClientSize.Width, 20);
            e.Graphics.FillRectangle(SystemBrushes.Control, bar);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 20, ClientSize.Width, 20);
            TextRenderer.DrawText(e.Graphics, Text, new Font(Font, FontStyle.Bold), Rectangle.Inflate(bar, -4, 0), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        // A message box shows only the system's icons; the given one is matched to them.
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, Icon icon) =>
            MessageBox.Show(text, caption, buttons, icon == SystemIcons.Error || icon == SystemIcons.Hand ? MessageBoxIcon.Error
                : icon == SystemIcons.Warning || icon == SystemIcons.Exclamation ? MessageBoxIcon.Warning
                : icon == SystemIcons.Question ? MessageBoxIcon.Question : icon == null ? MessageBoxIcon.None : MessageBoxIcon.Information);
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public bool AutoHeight { get; set; } = true;
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    // The caption is the owning check box's text.
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        readonly CheckEdit owner;
        public RepositoryItemCheckEdit() { }
        internal RepositoryItemCheckEdit(CheckEdit owner) { this.owner = owner; }
        string caption;
        public string Caption { get => owner?.Text ?? caption; set { caption = value; if (owner != null) owner.Text = value; } }
    }
}
