// Stand-in for DevExpress WinForms editors (DevExpress.XtraEditors and its Controls, Repository and Mask
// namespaces), which no package registry serves. Built on System.Windows.Forms; only the members the
// ZalveRia windows and PosCommons use.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter }

    /// <summary>
    /// A plain Form here with no skin or look-and-feel painting, unlike DevExpress XtraForm.
    /// </summary>
    public class XtraForm : Form
    {
    }

    /// <summary>A button drawn with its Appearance; with AllowFocus = false a click leaves the focus where it was.</summary>
    public class SimpleButton : Button
    {
        private bool allowFocus = true;
        private BorderStyles buttonStyle;

        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
            ImageAlign = ContentAlignment.MiddleCenter;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public AppearanceObject Appearance { get; }
        /// <summary>
        /// Only stored; no tooltip icon is ever shown here, unlike DevExpress.
        /// </summary>
        public ToolTipIconType ToolTipIconType { get; set; }

        public bool AllowFocus
        {
            get => allowFocus;
            set { allowFocus = value; SetStyle(ControlStyles.Selectable, value); }
        }

        public BorderStyles ButtonStyle
        {
            get => buttonStyle;
            set { buttonStyle = value; ApplyAppearance(); }
        }

        private void ApplyAppearance()
        {
            AppearanceOptions o = Appearance.Options;
            if (o.UseBackColor) { BackColor = Appearance.BackColor; UseVisualStyleBackColor = false; }
            if (o.UseForeColor) ForeColor = Appearance.ForeColor;
            if (o.UseFont && Appearance.Font != null) Font = Appearance.Font;
            FlatStyle = buttonStyle != BorderStyles.Default || o.UseBackColor ? FlatStyle.Flat : FlatStyle.Standard;
            bool clearBorder = o.UseBorderColor && Appearance.BorderColor.A < 255;
            FlatAppearance.BorderSize = buttonStyle == BorderStyles.NoBorder || clearBorder ? 0 : 1;
            if (o.UseBorderColor && !clearBorder) FlatAppearance.BorderColor = Appearance.BorderColor;
        }
    }

    /// <summary>A text box; a Numeric mask lets only digits (and the decimal separator when the mask has decimals) be typed.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit();
            Properties.Changed += (s, e) => ApplyProperties();
        }

        public RepositoryItemTextEdit Properties { get; }

        private void ApplyProperties()
        {
            // A MaxLength of 0 gives the TextBox default of 32767 characters here, whereas
            // DevExpress treats 0 as no limit.
            MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            Font = Properties.Appearance.FontOr(Font);
            AutoSize = Properties.AutoHeight;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only typed characters are filtered here. Pasted or assigned text is not checked, and
            // the text is never reformatted to the mask as DevExpress numeric masks do.
            if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                bool separatorAllowed = Properties.Mask.Decimals > 0 && !Text.Remove(SelectionStart, SelectionLength).Contains(sep);
                e.Handled = !(sep == e.KeyChar.ToString() && separatorAllowed);
            }
            base.OnKeyPress(e);
        }
    }

    /// <summary>A date picker whose EditValue is a DateTime (or null, shown empty), shown in Properties.DisplayFormat.</summary>
    public class DateEdit : DateTimePicker
    {
        private object editValue;
        private bool settingValue;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Custom;
            Properties = new RepositoryItemDateEdit();
            Properties.Changed += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemDateEdit Properties { get; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                object v = value == null || value is DBNull ? null : (object)Convert.ToDateTime(value);
                if (Equals(v, editValue)) return;
                editValue = v;
                if (v != null)
                {
                    DateTime d = (DateTime)v;
                    settingValue = true;
                    try { Value = d < MinDate ? MinDate : d > MaxDate ? MaxDate : d; }
                    finally { settingValue = false; }
                }
                ApplyProperties();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ApplyProperties()
        {
            string f = Properties.DisplayFormat.FormatString;
            // An empty DisplayFormat shows yyyy-MM-dd here whatever the culture, whereas
            // DevExpress falls back to the culture's short date pattern.
            CustomFormat = editValue == null ? " " : string.IsNullOrEmpty(f) ? "yyyy-MM-dd" : f;
            Font = Properties.Appearance.FontOr(Font);
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (!settingValue) EditValue = Value.Date;
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            base.OnCloseUp(eventargs);
            if (editValue == null) EditValue = Value.Date;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, UltraFlat }
    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        /// <summary>
        /// Every setting is only stored; no editor here draws these buttons or reacts to their
        /// shortcuts, unlike DevExpress button editors.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, object superTip, bool enableImageTransparency) : this(kind)
        {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageLocation = imageLocation; Image = image; Shortcut = shortcut; Appearance = appearance;
            ToolTip = toolTip; Tag = tag; SuperTip = superTip; EnableImageTransparency = enableImageTransparency;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        public string ToolTip { get; set; } = "";
        public object Tag { get; set; }
        public object SuperTip { get; set; }
        public bool EnableImageTransparency { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
    }

    /// <summary>One value of an image combo box with the text shown for it.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description; Value = value; ImageIndex = imageIndex;
        }

        public string Description { get; set; } = "";
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem>
    {
        public void AddRange(ImageComboBoxItem[] items) { foreach (ImageComboBoxItem i in items) Add(i); }

        /// <summary>The item for a value: an equal value, else one whose text is the same ("1" matches 1).</summary>
        internal ImageComboBoxItem Find(object value)
        {
            foreach (ImageComboBoxItem i in this) if (Equals(i.Value, value)) return i;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            foreach (ImageComboBoxItem i in this)
                if (i.Value != null && Convert.ToString(i.Value, CultureInfo.InvariantCulture) == text) return i;
            return null;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";

        /// <summary>Decimal places a numeric mask allows: "n0" or "d" none, "n3" three, otherwise two.</summary>
        internal int Decimals
        {
            get
            {
                string m = (EditMask ?? "").Trim().ToLowerInvariant();
                if (m == "d" || m.StartsWith("d") && int.TryParse(m.Substring(1), out _)) return 0;
                return m.Length > 1 && (m[0] == 'n' || m[0] == 'f') && int.TryParse(m.Substring(1), out int n) ? n : 2;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor; the editor or grid that uses it reads them.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private bool autoHeight = true;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => OnChanged();
        }

        internal event EventHandler Changed;
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public string Name { get; set; } = "";
        public AppearanceObject Appearance { get; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public bool AutoHeight { get => autoHeight; set { autoHeight = value; OnChanged(); } }

        public void BeginInit() { }
        public void EndInit() => OnChanged();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    /// <summary>Value/description items; a grid column using it shows the description of each cell's value.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
    }
}
