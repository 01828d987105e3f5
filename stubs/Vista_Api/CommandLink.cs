// A stand-in for the Vista command-link library (Vista_Api), built on Windows Forms: a button showing an arrow, its text and a note below.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vista_Api
{
    public class CommandLink : Button
    {
        string description = "";
        bool hot;

        public CommandLink() { TextAlign = ContentAlignment.TopLeft; }

        public string Description { get => description; set { description = value ?? ""; Invalidate(); } }
        public string CommandLinkText { get => Text; set => Text = value; }
        public string CommandLinkNoteText { get => Description; set => Description = value; }

        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(hot || Focused ? SystemColors.ControlLight : BackColor);
            if (hot || Focused) g.DrawRectangle(SystemPens.Highlight, 0, 0, Width - 1, Height - 1);
            int x = Padding.Left + 6, y = Padding.Top + 6;
            var image = Image ?? (ImageList != null && ImageIndex >= 0 && ImageIndex < ImageList.Images.Count ? ImageList.Images[ImageIndex] : null);
            if (image != null) { g.DrawImage(image, x, y); x += image.Width + 6; }
            else { TextRenderer.DrawText(g, "\u2192", new Font(Font.FontFamily, Font.Size + 4, FontStyle.Bold), new Point(x, y - 4), Color.SeaGreen); x += 22; }
            using (var titleFont = new Font(Font.FontFamily, Font.Size + 2))
            {
                var title = TextRenderer.MeasureText(g, Text ?? "", titleFont, new Size(Width - x - 6, Height), TextFormatFlags.WordBreak);
                TextRenderer.DrawText(g, Text, titleFont, new Rectangle(x, y, Width - x - 6, title.Height), Enabled ? Color.FromArgb(21, 28, 85) : SystemColors.GrayText, TextFormatFlags.WordBreak);
                TextRenderer.DrawText(g, description, Font, new Rectangle(x, y + title.Height + 2, Width - x - 6, Height - y - title.Height - 2), Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
        }
    }

    public static class VistaHelper
    {
        // Command links are native from Windows Vista (NT 6.0) on.
        public static bool IsVista => Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6;
    }
}
