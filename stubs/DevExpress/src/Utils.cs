// Stands in for DevExpress.Utils, DevExpress.LookAndFeel and DevExpress.Data (DevExpress WinForms):
// appearance, format and image-collection types as the project calls them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            return value.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours, font and image of a part; owners apply it through Changed.</summary>
    public class AppearanceObject
    {
        Color backColor = Color.Empty, foreColor = Color.Empty;
        Font font;
        Image image;
        int imageIndex = -1;
        object imageList;

        public event EventHandler Changed;
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Font Font { get { return font; } set { font = value; OnChanged(); } }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; OnChanged(); } }
        public object ImageList { get { return imageList; } set { imageList = value; if (value is ImageCollection c) c.Changed += (s, e) => OnChanged(); OnChanged(); } }
        public Image HoverImage { get; set; }
        public int HoverImageIndex { get; set; } = -1;

        /// <summary>Sets the set colours and font on a control.</summary>
        public void ApplyTo(Control c)
        {
            // Controls that take no see-through background (buttons, split containers) keep theirs.
            try { if (backColor != Color.Empty) c.BackColor = backColor; } catch (ArgumentException) { }
            if (foreColor != Color.Empty) c.ForeColor = foreColor;
            if (font != null) c.Font = font;
        }

        public void ApplyTo(DataGridViewCellStyle style)
        {
            if (backColor != Color.Empty) style.BackColor = backColor;
            if (foreColor != Color.Empty) style.ForeColor = foreColor;
            if (font != null) style.Font = font;
        }
    }

    /// <summary>The images of an ImageCollection as saved in a resx stream.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    /// <summary>A list of images, held in a WinForms ImageList.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        /// <summary>Raised when the images are loaded (ImageStream), so those showing one by index take it.</summary>
        public event EventHandler Changed;
        public ImageList.ImageCollection Images { get { return list.Images; } }
        public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
        public ImageList ImageList { get { return list; } }

        public ImageCollectionStreamer ImageStream
        {
            get { var s = new ImageCollectionStreamer(); foreach (Image i in list.Images) s.Images.Add(i); return s; }
            set { if (value != null) foreach (var i in value.Images) list.Images.Add(i); Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>ImageList for a WinForms control from an ImageCollection or ImageList.</summary>
        public static ImageList ToImageList(object images)
        {
            return images is ImageCollection ic ? ic.list : images as ImageList;
        }

        public static Image GetImage(object images, int index)
        {
            var l = ToImageList(images);
            return l != null && index >= 0 && index < l.Images.Count ? l.Images[index] : null;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing) { if (disposing) list.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Object state used by DevExpress painters.</summary>
    public enum ObjectState { Normal, Hot, Pressed, Disabled, Selected }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin settings; here they only keep their values.</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; } = "DevExpress Style";
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public Color SkinMaskColor { get; set; } = Color.Empty;
        public Color SkinMaskColor2 { get; set; } = Color.Empty;
    }
}

namespace DevExpress.Data
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) { }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
}
