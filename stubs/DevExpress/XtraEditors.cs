// Stand-in for DevExpress WinForms (commercial, not served by NuGet): the DevExpress.XtraEditors controls
// that the dialog and its panels are drawn with, built on System.Windows.Forms from their callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum TileItemContentAlignment { MiddleCenter, MiddleLeft }

    public enum TileItemImageScaleMode { Squeeze }

    public class FormIconOptions
    {
        private readonly Form owner;

        public FormIconOptions(Form owner)
        {
            this.owner = owner;
        }

        public bool ShowIcon { get => owner.ShowIcon; set => owner.ShowIcon = value; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public FormIconOptions IconOptions { get; }
    }

    public class XtraUserControl : UserControl { }

    /// <summary>A modal box with the text and the asked buttons; its answer is the button pressed.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Only OKCancel gets two buttons here. Any other MessageBoxButtons value, YesNo included,
        /// shows a single OK button and can answer only OK, or Cancel when the box is closed from
        /// its title bar. DevExpress XtraMessageBox shows the buttons that were asked for.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            Size textSize = TextRenderer.MeasureText(text, Control.DefaultFont);
            using (var box = new Form { Name = nameof(XtraMessageBox), Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                box.ClientSize = new Size(Math.Max(textSize.Width + 40, 260), textSize.Height + 84);
                box.Controls.Add(new Label { Text = text, AutoSize = true, Location = new Point(20, 20) });
                var answers = buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel } : new[] { DialogResult.OK };
                for (int i = 0; i < answers.Length; i++)
                {
                    var button = new Button { Text = answers[i] == DialogResult.OK ? "确定" : "取消", DialogResult = answers[i], Size = new Size(80, 28) };
                    button.Location = new Point(box.ClientSize.Width - (answers.Length - i) * 92, box.ClientSize.Height - 40);
                    box.Controls.Add(button);
                    if (answers[i] == DialogResult.OK)
                    {
                        box.AcceptButton = button;
                    }
                }
                return box.ShowDialog();
            }
        }
    }

    /// <summary>
    /// Shows its image as Properties.SizeMode says, framed in Properties.Appearance.BorderColor. While a drag that
    /// any PictureEdit started goes on, none raises MouseMove, as under Windows, where the drag loop takes the mouse.
    /// </summary>
    public class PictureEdit : PictureBox
    {
        private static bool dragging;

        public PictureEdit()
        {
            Properties.Appearance.AppliedTo(this);
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();

        public object EditValue { get => Image; set => Image = value as Image; }

        public new DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects)
        {
            dragging = true;
            try
            {
                return base.DoDragDrop(data, allowedEffects);
            }
            finally
            {
                dragging = false;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!dragging)
            {
                base.OnMouseMove(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, ImageFit.Fit(Image.Size, ClientRectangle, Properties.SizeMode == PictureSizeMode.Zoom));
            }
            if (Properties.BorderStyle != BorderStyles.NoBorder)
            {
                Color color = Properties.Appearance.BorderColor.IsEmpty ? Color.Gray : Properties.Appearance.BorderColor;
                using (var pen = new Pen(color, 2))
                {
                    e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
                }
            }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject().AppliedTo(this);
        }

        public AppearanceObject Appearance { get; }
    }

    public class SimpleButton : Button
    {
        private static readonly ToolTip toolTips = new ToolTip();
        private BorderStyles buttonStyle;
        private string toolTip;

        public SimpleButton()
        {
            Appearance = new AppearanceObject().AppliedTo(this);
        }

        public AppearanceObject Appearance { get; }

        /// <summary>
        /// ShowFocusRectangle is only stored, so the WinForms Button underneath draws its focus cue
        /// as usual. DevExpress SimpleButton hides the focus rectangle when this is False.
        /// </summary>
        public DefaultBoolean ShowFocusRectangle { get; set; }

        public BorderStyles ButtonStyle
        {
            get => buttonStyle;
            set
            {
                buttonStyle = value;
                FlatStyle = value == BorderStyles.NoBorder ? FlatStyle.Flat : FlatStyle.Standard;
                FlatAppearance.BorderSize = value == BorderStyles.NoBorder ? 0 : 1;
            }
        }

        public string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value;
                toolTips.SetToolTip(this, value);
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            Appearance = new AppearanceObject().AppliedTo(this);
            BorderStyle = BorderStyles.Default;
        }

        public AppearanceObject Appearance { get; }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>
    /// A drop-down list. As in DevExpress, the selected index is the place of EditValue in Properties.Items,
    /// so any text can stand in the box; setting it, from a pick or from code, redraws the box and raises TextChanged
    /// and SelectedIndexChanged.
    /// </summary>
    public class ComboBoxEdit : Control
    {
        private readonly ContextMenuStrip dropDown = new ContextMenuStrip();
        private object editValue;

        public ComboBoxEdit()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.Window;
            Properties.Appearance.AppliedTo(this);
        }

        public event EventHandler SelectedIndexChanged;

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();

        public object EditValue
        {
            get => editValue;
            set
            {
                int oldIndex = SelectedIndex;
                editValue = value;
                base.Text = value?.ToString() ?? string.Empty;
                Invalidate();
                if (SelectedIndex != oldIndex)
                {
                    SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public override string Text { get => base.Text; set => EditValue = value; }

        public int SelectedIndex
        {
            get => editValue == null ? -1 : Properties.Items.IndexOf(editValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        public object SelectedItem => SelectedIndex < 0 ? null : editValue;

        /// <summary>
        /// The list opens on a press of any mouse button anywhere on the box, and the stub handles
        /// no keys. DevExpress ComboBoxEdit can also open the list and step through its items from
        /// the keyboard.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dropDown.Items.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                dropDown.Items.Add(Properties.Items[i].ToString(), null, (s, a) => SelectedIndex = index);
            }
            dropDown.Show(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var flags = TextFormatFlags.VerticalCenter | (Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - Height - 4, Height), ForeColor, flags);
            TextRenderer.DrawText(e.Graphics, "▾", Font, new Rectangle(Width - Height, 0, Height, Height), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>A bar filled to Position out of Properties.Maximum.</summary>
    public class ProgressBarControl : Control
    {
        private int position;

        public ProgressBarControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();

        public int Position
        {
            get => position;
            set
            {
                position = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int filled = Properties.Maximum <= 0 ? 0 : Width * Math.Min(position, Properties.Maximum) / Properties.Maximum;
            using (var brush = new SolidBrush(Properties.StartColor.IsEmpty ? SystemColors.Highlight : Properties.StartColor))
            {
                e.Graphics.FillRectangle(brush, 0, 0, filled, Height);
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>Lists its items one under another, the way a radio group shows them.</summary>
    public class RadioGroup : Control
    {
        public RadioGroup()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Properties.Appearance.AppliedTo(this);
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();

        /// <summary>
        /// Only the item texts are drawn: no item is ever marked as chosen and a click selects
        /// nothing. In DevExpress RadioGroup a click picks an item and sets EditValue and
        /// SelectedIndex.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int lineHeight = Font.Height + 4;
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                TextRenderer.DrawText(e.Graphics, "○ " + Properties.Items[i].Description, Font, new Point(2, 2 + i * lineHeight), ForeColor);
            }
        }
    }
}

namespace DevExpress.Utils
{
    internal static class ImageFit
    {
        /// <summary>Where an image of this size stands, centred in the area: scaled to fit, or only shrunk when enlarge is false.</summary>
        public static Rectangle Fit(Size image, Rectangle area, bool enlarge)
        {
            float scale = Math.Min((float)area.Width / Math.Max(1, image.Width), (float)area.Height / Math.Max(1, image.Height));
            if (!enlarge)
            {
                scale = Math.Min(scale, 1f);
            }
            int width = (int)(image.Width * scale);
            int height = (int)(image.Height * scale);
            return new Rectangle(area.X + (area.Width - width) / 2, area.Y + (area.Height - height) / 2, width, height);
        }
    }
}
