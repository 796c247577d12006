// Stand-in for DevExpress WinForms (commercial, not served by NuGet): DevExpress.XtraGrid's GridControl with
// a TileView, showing one tile per row of its DataSource, built on System.Windows.Forms from their callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.TableLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>Hosts its MainView: hands it the rows of DataSource, its painting and its mouse.</summary>
    public class GridControl : ScrollableControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        private object dataSource;

        public GridControl()
        {
            AutoScroll = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
        }

        public BaseView MainView { get; set; }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                MainView?.DataChanged();
            }
        }

        /// <summary>
        /// A DataSource that is not an IList, such as a DataTable, gives no rows and so no tiles in
        /// this stub, whereas DevExpress GridControl also binds IListSource sources like a
        /// DataTable.
        /// </summary>
        internal IList Rows => dataSource as IList ?? new object[0];

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            MainView?.Draw(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MainView?.MouseDownOnGrid(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MainView?.MouseMoveOnGrid(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MainView?.MouseUpOnGrid(e);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string FieldName { get; set; }
        public int MinWidth { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
    }

    public class TileViewColumn : GridColumn { }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>
    /// These args carry nothing here, unlike DevExpress, whose FocusedRowChangedEventArgs gives
    /// PrevFocusedRowHandle and FocusedRowHandle; in this stub a handler has to read the view's
    /// FocusedRowHandle instead.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs { }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        internal abstract void DataChanged();
        internal abstract void Draw(Graphics graphics);
        internal abstract void MouseDownOnGrid(MouseEventArgs e);
        internal abstract void MouseMoveOnGrid(MouseEventArgs e);
        internal abstract void MouseUpOnGrid(MouseEventArgs e);
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseHitInfo
    {
        public Point HitPoint { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    public class TileViewHitInfo : BaseHitInfo
    {
        public int RowHandle { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    public delegate void TileViewItemClickEventHandler(object sender, TileViewItemClickEventArgs e);

    /// <summary>
    /// These args carry no Item, unlike DevExpress, whose TileViewItemClickEventArgs names the
    /// clicked tile. In this stub the clicked tile is always the focused row, because the press
    /// focuses it before the release raises ItemClick.
    /// </summary>
    public class TileViewItemClickEventArgs : EventArgs { }

    public class TileViewAppearances
    {
        public AppearanceObject EmptySpace { get; } = new AppearanceObject();
    }

    public class TileViewItemOptions
    {
        public bool AllowPressAnimation { get; set; }
        public int ColumnCount { get; set; }
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public TileItemContentAlignment ItemBackgroundImageAlignment { get; set; }
        public Size ItemSize { get; set; } = new Size(248, 120);
        public Orientation Orientation { get; set; }
    }

    public class TileViewOptionsEditForm
    {
        public int EditFormColumnCount { get; set; }
    }

    public class TileItemElementImageOptions
    {
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
    }

    public class TileViewItemElement
    {
        public GridColumn Column { get; set; }
        public TileItemElementImageOptions ImageOptions { get; } = new TileItemElementImageOptions();
        public string Text { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
    }

    /// <summary>
    /// One tile per row, showing the image in the row's property that the template's column names; tiles run
    /// left to right, or down in OptionsTiles.ColumnCount columns when the orientation is vertical.
    /// A click focuses a tile and raises FocusedRowChanged, then ItemClick.
    /// </summary>
    public class TileView : BaseView
    {
        private const int Spacing = 8;
        private Color focusBorderColor;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private int pressedRowHandle = GridControl.InvalidRowHandle;

        public event TileViewItemClickEventHandler ItemClick;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;

        public TileViewAppearances Appearance { get; } = new TileViewAppearances();
        public BorderStyles BorderStyle { get; set; }
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public TileViewOptionsEditForm OptionsEditForm { get; } = new TileViewOptionsEditForm();
        public TileViewItemOptions OptionsTiles { get; } = new TileViewItemOptions();
        public List<TableColumnDefinition> TileColumns { get; } = new List<TableColumnDefinition>();
        public List<TableRowDefinition> TileRows { get; } = new List<TableRowDefinition>();
        public List<TableSpan> TileSpans { get; } = new List<TableSpan>();
        public List<TileViewItemElement> TileTemplate { get; } = new List<TileViewItemElement>();

        public Color FocusBorderColor
        {
            get => focusBorderColor;
            set
            {
                focusBorderColor = value;
                GridControl?.Invalidate();
            }
        }

        public int DataRowCount => GridControl?.Rows.Count ?? 0;

        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                if (focusedRowHandle != value)
                {
                    focusedRowHandle = value;
                    GridControl?.Invalidate();
                    FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
                }
            }
        }

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < DataRowCount ? GridControl.Rows[rowHandle] : null;

        public int[] GetSelectedRows() => focusedRowHandle >= 0 && focusedRowHandle < DataRowCount ? new[] { focusedRowHandle } : new int[0];

        public void RefreshRow(int rowHandle) => GridControl?.Invalidate();

        public TileViewHitInfo CalcHitInfo(Point pt)
        {
            int row = Enumerable.Range(0, DataRowCount).Where(i => TileBounds(i).Contains(pt)).DefaultIfEmpty(GridControl.InvalidRowHandle).First();
            return new TileViewHitInfo { HitPoint = pt, RowHandle = row };
        }

        /// <summary>A new data source: the view starts again at its first row.</summary>
        internal override void DataChanged()
        {
            int count = DataRowCount;
            Rectangle last = TileBounds(count - 1);
            GridControl.AutoScrollMinSize = count == 0 ? Size.Empty : new Size(last.Right - GridControl.AutoScrollPosition.X + Spacing, last.Bottom - GridControl.AutoScrollPosition.Y + Spacing);
            FocusedRowHandle = count > 0 ? 0 : GridControl.InvalidRowHandle;
            GridControl.Invalidate();
        }

        private Rectangle TileBounds(int rowHandle)
        {
            Size item = OptionsTiles.ItemSize;
            bool vertical = OptionsTiles.Orientation == Orientation.Vertical;
            int columns = vertical ? Math.Max(1, OptionsTiles.ColumnCount) : Math.Max(1, DataRowCount);
            Point origin = GridControl.AutoScrollPosition;
            return new Rectangle(origin.X + Spacing + rowHandle % columns * (item.Width + Spacing), origin.Y + Spacing + rowHandle / columns * (item.Height + Spacing), item.Width, item.Height);
        }

        /// <summary>
        /// Each tile draws only one image, taken from the first column named by TileTemplate or
        /// else by Columns. Text elements, TileColumns, TileRows and TileSpans are never laid out
        /// here, whereas DevExpress renders every template element in its tile table.
        /// </summary>
        private Image TileImage(int rowHandle)
        {
            string field = TileTemplate.Select(t => t.Column).Concat(Columns).FirstOrDefault(c => c != null)?.FieldName;
            object row = GetRow(rowHandle);
            return field == null || row == null ? null : row.GetType().GetProperty(field)?.GetValue(row) as Image;
        }

        internal override void Draw(Graphics graphics)
        {
            graphics.Clear(Appearance.EmptySpace.BackColor.IsEmpty ? SystemColors.Window : Appearance.EmptySpace.BackColor);
            for (int i = 0; i < DataRowCount; i++)
            {
                Rectangle tile = TileBounds(i);
                graphics.FillRectangle(Brushes.DimGray, tile);
                Image image = TileImage(i);
                if (image != null)
                {
                    graphics.DrawImage(image, ImageFit.Fit(image.Size, tile, false));
                }
                if (i == focusedRowHandle)
                {
                    using (var pen = new Pen(FocusBorderColor, 3))
                    {
                        graphics.DrawRectangle(pen, tile);
                    }
                }
            }
        }

        internal override void MouseDownOnGrid(MouseEventArgs e)
        {
            MouseDown?.Invoke(this, new DXMouseEventArgs(e));
            pressedRowHandle = CalcHitInfo(e.Location).RowHandle;
            if (pressedRowHandle >= 0)
            {
                FocusedRowHandle = pressedRowHandle;
            }
        }

        internal override void MouseMoveOnGrid(MouseEventArgs e)
        {
            MouseMove?.Invoke(this, new DXMouseEventArgs(e));
        }

        internal override void MouseUpOnGrid(MouseEventArgs e)
        {
            if (pressedRowHandle >= 0 && CalcHitInfo(e.Location).RowHandle == pressedRowHandle)
            {
                ItemClick?.Invoke(this, new TileViewItemClickEventArgs());
            }
            pressedRowHandle = GridControl.InvalidRowHandle;
        }
    }
}
