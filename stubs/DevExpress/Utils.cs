// A stand-in for the commercial DevExpress library (DevExpress.Utils), built on Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum Locations { Default, Top, Bottom, Left, Right }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
    }

    // Keeps the values; the owning control copies them where it paints.
    public class AppearanceObject
    {
        public event EventHandler Changed;
        Color backColor, foreColor; Font font; Image image;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Font Font { get => font; set { font = value; Options.UseFont = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image Image { get => image; set { image = value; Options.UseImage = true; Changed?.Invoke(this, EventArgs.Empty); } }
        internal void ApplyTo(Control c)
        {
            if (Options.UseBackColor && !backColor.IsEmpty) c.BackColor = backColor;
            if (Options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor;
            if (Options.UseFont && font != null) c.Font = font;
        }
    }

    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
    }
    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }
    public class ToolTipTitleItem : BaseToolTipItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Image Image { get; set; }
    }
    public class ToolTipItemCollection : List<BaseToolTipItem> { }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public bool OwnerAllowHtmlText { get; set; }
        public override string ToString() => string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text));
    }

    // Shows the tips through a Windows Forms ToolTip.
    public class DefaultToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public DefaultToolTipController() { }
        public DefaultToolTipController(IContainer c) { c.Add(this); }
        /// <summary>
        /// Ignored in this stub. In DevExpress this setting turns HTML formatting in the control's
        /// tips on or off.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean value) { }
        public void SetToolTip(Control control, string value) { tip.SetToolTip(control, value); }
        /// <summary>
        /// The super tip becomes one plain tooltip string with its item texts joined by line
        /// breaks. Unlike DevExpress, titles, title appearance, images and indents are not drawn.
        /// </summary>
        public void SetSuperTip(Control control, SuperToolTip value) { tip.SetToolTip(control, value?.ToString()); }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    // The image list of an ImageCollection: one PNG strip of square images side by side.
    [Serializable, TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer : ISerializable
    {
        readonly byte[] data;
        public ImageCollectionStreamer(byte[] png) { data = png; }
        protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context) { data = (byte[])info.GetValue("Data", typeof(byte[])); }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { info.AddValue("Data", data); }
        internal List<Image> GetImages()
        {
            var list = new List<Image>();
            using (var strip = new Bitmap(new MemoryStream(data)))
                for (int x = 0; x + strip.Height <= strip.Width; x += strip.Height)
                    list.Add(strip.Clone(new Rectangle(x, 0, strip.Height, strip.Height), PixelFormat.Format32bppArgb));
            return list;
        }
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) =>
            value is byte[] b ? new ImageCollectionStreamer(b) : base.ConvertFrom(context, culture, value);
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer c) { c.Add(this); }
        public List<Image> Images { get; } = new List<Image>();
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>
        /// In this stub the getter always gives null, whereas DevExpress returns the collection's
        /// image stream. The setter replaces Images with squares cut from the strip, each as wide
        /// as the strip is high.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get => null; set { Images.Clear(); if (value != null) Images.AddRange(value.GetImages()); } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
