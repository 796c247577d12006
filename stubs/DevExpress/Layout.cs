// Stand-in for DevExpress WinForms (commercial, not served by NuGet): DevExpress.Utils.Layout.TablePanel,
// a panel that lays its children out in columns and rows (Absolute pixels, Relative shares, AutoSize).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Layout
{
    /// <summary>
    /// Lays the panel's children out in a grid on every layout pass: Absolute columns and rows keep
    /// their length, AutoSize ones take their largest unspanned child plus margins, and Relative
    /// ones share what is left by their lengths. Docked children fill their cell less margins,
    /// while others keep their size and are centred vertically. Changing a length, adding entries
    /// or placing a control lays the panel out again.
    /// </summary>
    public enum TablePanelEntityStyle { Absolute, Relative, AutoSize }

    public abstract class TablePanelEntity
    {
        private float length;

        protected TablePanelEntity(TablePanelEntityStyle style, float length)
        {
            Style = style;
            this.length = length;
        }

        public TablePanelEntityStyle Style { get; }

        internal TablePanel Owner { get; set; }

        /// <summary>Width of a column or height of a row; a change lays the panel out again.</summary>
        protected internal float Length
        {
            get => length;
            set
            {
                length = value;
                Owner?.PerformLayout();
            }
        }
    }

    public class TablePanelColumn : TablePanelEntity
    {
        public TablePanelColumn(TablePanelEntityStyle style, float width) : base(style, width) { }
    }

    public class TablePanelRow : TablePanelEntity
    {
        public TablePanelRow(TablePanelEntityStyle style, float height) : base(style, height) { }

        public float Height { get => Length; set => Length = value; }
    }

    public class TablePanelEntityCollection<T> : List<T> where T : TablePanelEntity
    {
        private readonly TablePanel owner;

        public TablePanelEntityCollection(TablePanel owner)
        {
            this.owner = owner;
        }

        public new void AddRange(IEnumerable<T> entities)
        {
            foreach (T entity in entities)
            {
                entity.Owner = owner;
                Add(entity);
            }
            owner.PerformLayout();
        }
    }

    public class TablePanel : Panel, ISupportInitialize
    {
        private class Cell
        {
            public int Column, Row, ColumnSpan = 1, RowSpan = 1;
        }

        private readonly Dictionary<Control, Cell> cells = new Dictionary<Control, Cell>();
        private bool layingOut;

        public TablePanel()
        {
            Columns = new TablePanelEntityCollection<TablePanelColumn>(this);
            Rows = new TablePanelEntityCollection<TablePanelRow>(this);
            Appearance = new AppearanceObject().AppliedTo(this);
        }

        public AppearanceObject Appearance { get; }
        public TablePanelEntityCollection<TablePanelColumn> Columns { get; }
        public TablePanelEntityCollection<TablePanelRow> Rows { get; }

        public void SetColumn(Control control, int column) => Place(control, c => c.Column = column);
        public void SetRow(Control control, int row) => Place(control, c => c.Row = row);
        public void SetColumnSpan(Control control, int span) => Place(control, c => c.ColumnSpan = span);
        public void SetRowSpan(Control control, int span) => Place(control, c => c.RowSpan = span);

        public void BeginInit() { }

        public void EndInit() { }

        private void Place(Control control, Action<Cell> set)
        {
            if (!cells.TryGetValue(control, out Cell cell))
            {
                cells[control] = cell = new Cell();
            }
            set(cell);
            PerformLayout();
        }

        private Cell CellOf(Control control) => cells.TryGetValue(control, out Cell cell) ? cell : new Cell();

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (layingOut)
            {
                return;
            }
            layingOut = true;
            try
            {
                Rectangle area = DisplayRectangle;
                float[] widths = Measure(Columns, area.Width, c => c.Column, c => c.ColumnSpan, c => c.Width + c.Margin.Horizontal);
                float[] heights = Measure(Rows, area.Height, c => c.Row, c => c.RowSpan, c => c.Height + c.Margin.Vertical);
                foreach (Control control in Controls)
                {
                    Cell cell = CellOf(control);
                    int column = Math.Min(cell.Column, widths.Length - 1), row = Math.Min(cell.Row, heights.Length - 1);
                    var bounds = Rectangle.Round(RectangleF.FromLTRB(
                        area.X + widths.Take(column).Sum(), area.Y + heights.Take(row).Sum(),
                        area.X + widths.Take(column + Math.Max(1, cell.ColumnSpan)).Sum(), area.Y + heights.Take(row + Math.Max(1, cell.RowSpan)).Sum()));
                    Padding margin = control.Margin;
                    if (control.Dock != DockStyle.None)
                    {
                        control.Bounds = new Rectangle(bounds.X + margin.Left, bounds.Y + margin.Top,
                            Math.Max(0, bounds.Width - margin.Horizontal), Math.Max(0, bounds.Height - margin.Vertical));
                    }
                    else
                    {
                        control.Location = new Point(bounds.X + margin.Left, bounds.Y + (bounds.Height - control.Height) / 2);
                    }
                }
            }
            finally
            {
                layingOut = false;
            }
        }

        /// <summary>Sizes of the columns or rows: Absolute as given, AutoSize as their largest control, Relative sharing the rest.</summary>
        private float[] Measure<T>(List<T> entities, int total, Func<Cell, int> index, Func<Cell, int> span, Func<Control, int> size) where T : TablePanelEntity
        {
            if (entities.Count == 0)
            {
                return new float[] { total };
            }
            var sizes = new float[entities.Count];
            for (int i = 0; i < sizes.Length; i++)
            {
                if (entities[i].Style == TablePanelEntityStyle.Absolute)
                {
                    sizes[i] = entities[i].Length;
                }
                else if (entities[i].Style == TablePanelEntityStyle.AutoSize)
                {
                    sizes[i] = Controls.Cast<Control>().Where(c => index(CellOf(c)) == i && span(CellOf(c)) <= 1).Select(size).DefaultIfEmpty(0).Max();
                }
            }
            float relative = entities.Where(e => e.Style == TablePanelEntityStyle.Relative).Sum(e => e.Length);
            float rest = Math.Max(0, total - sizes.Sum());
            for (int i = 0; i < sizes.Length; i++)
            {
                if (entities[i].Style == TablePanelEntityStyle.Relative && relative > 0)
                {
                    sizes[i] = rest * entities[i].Length / relative;
                }
            }
            return sizes;
        }
    }
}
