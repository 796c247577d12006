// Stand-in for DevExpress WinForms (commercial, not served by NuGet): the editor enums, buttons and
// radio items of DevExpress.XtraEditors.Controls and the tile template types of .TableLayout.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }

    public enum CameraMenuItemVisibility { Auto }

    public enum PictureSizeMode { Squeeze, Zoom }

    public enum ButtonPredefines { Combo }

    public enum TextEditStyles { DisableTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; }
        public string Description { get; }
    }
}

namespace DevExpress.XtraEditors.TableLayout
{
    public class TableColumnDefinition { }

    public class TableRowDefinition { }

    public class TableSpan
    {
        public int ColumnSpan { get; set; }
        public int RowSpan { get; set; }
    }
}
