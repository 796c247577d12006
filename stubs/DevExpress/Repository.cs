// Stand-in for DevExpress WinForms (commercial, not served by NuGet): the `Properties` objects of the
// editors (DevExpress.XtraEditors.Repository), holding what the designers set on them.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public bool AllowFocused { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public string NullText { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        /// <summary>
        /// ShowMenu is only stored. PictureEdit in this stub opens no context menu, whereas
        /// DevExpress PictureEdit shows its cut, copy, paste, load and save menu when ShowMenu is
        /// true.
        /// </summary>
        public bool ShowMenu { get; set; }
        public PictureSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public List<object> Items { get; } = new List<object>();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public int Maximum { get; set; } = 100;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public List<RadioGroupItem> Items { get; } = new List<RadioGroupItem>();
    }
}
