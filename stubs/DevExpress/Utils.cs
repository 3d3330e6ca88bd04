// Stand-in for DevExpress WinForms (DevExpress.Utils, DevExpress.Data), which no package registry serves.
// Only the members the ZalveRia windows and PosCommons use; appearance objects hold their values and
// tell their owner when something changes so that the owner can show it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime }
    public enum HorzAlignment { Default, Near }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum ToolTipIconType { None, Information, Hand }

    /// <summary>How a value is turned into text: FormatString is a .NET format ("n3", "yyyy-MM-dd") or a composite one ("{0:n3}").</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        internal string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            string f = FormatString;
            bool fits = FormatType == FormatType.None
                || (FormatType == FormatType.DateTime) == (value is DateTime);
            if (string.IsNullOrEmpty(f) || !fits || !(value is IFormattable formattable)) return Convert.ToString(value);
            return f.Contains("{0") ? string.Format(f, value) : formattable.ToString(f, null);
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class AppearanceOptions
    {
        private readonly Action changed;
        private bool useBackColor, useBorderColor, useFont, useForeColor, useTextOptions;
        internal AppearanceOptions(Action changed) { this.changed = changed; }

        public bool UseBackColor { get => useBackColor; set { useBackColor = value; changed(); } }
        public bool UseBorderColor { get => useBorderColor; set { useBorderColor = value; changed(); } }
        public bool UseFont { get => useFont; set { useFont = value; changed(); } }
        public bool UseForeColor { get => useForeColor; set { useForeColor = value; changed(); } }
        public bool UseTextOptions { get => useTextOptions; set { useTextOptions = value; changed(); } }
    }

    public class TextOptions
    {
        private readonly Action changed;
        private WordWrap wordWrap;
        private HorzAlignment hAlignment;
        internal TextOptions(Action changed) { this.changed = changed; }

        public WordWrap WordWrap { get => wordWrap; set { wordWrap = value; changed(); } }
        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; changed(); } }
    }

    /// <summary>Colors and font of an element; as in DevExpress, assigning a value also turns its Use* option on.</summary>
    public class AppearanceObject
    {
        private Color backColor, borderColor, foreColor;
        private Font font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(OnChanged);
            TextOptions = new TextOptions(OnChanged);
        }

        internal event EventHandler Changed;
        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = true; } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; } }
        public Font Font { get => font; set { font = value; Options.UseFont = value != null; } }

        internal Font FontOr(Font fallback) => Options.UseFont && font != null ? font : fallback;
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { None, Count }
}
