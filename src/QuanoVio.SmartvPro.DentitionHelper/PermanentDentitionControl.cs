/*
 * Draws the 32 permanent teeth as a two-row, sixteen-column chart of DentitionBaseControl
 * children, each holding one FDI number and a ticked flag that it paints blue or white. The
 * constructor adds the children in the order of rows, so child i sits at column i % 16 and row i /
 * 16 when OnLayout places them. The ticked set goes out through GetCheckPoses and comes in through
 * SetCheckEdits, both as plain FDI numbers; only a click raises CheckStateChangedHandler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuanoVio.SmartvPro.DentitionHelper
{
    /// <summary>One tooth of the chart, ticked or not.</summary>
    public class DentitionBaseControl : Control
    {
        private static readonly Brush checkedBrush = new SolidBrush(Color.FromArgb(0, 122, 204));
        private readonly int index;
        private bool isChecked;

        public DentitionBaseControl(int index)
        {
            this.index = index;
            Text = index.ToString();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public bool Checked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                Invalidate();
            }
        }

        /// <summary>The tooth's FDI number.</summary>
        public int GetIndex()
        {
            return index;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The box is inset because DrawRectangle paints one pixel past the given size; for a
            // Width of 40 the frame runs from x 1 to x 38 and stays inside the control.
            var box = new Rectangle(1, 1, Width - 3, Height - 3);
            e.Graphics.FillRectangle(isChecked ? checkedBrush : Brushes.White, box);
            e.Graphics.DrawRectangle(Pens.Gray, box);
            TextRenderer.DrawText(e.Graphics, Text, Font, box, isChecked ? Color.White : Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// The 32 permanent teeth in FDI numbers, as a dentist reads them: upper 18…11 | 21…28, lower 48…41 | 31…38.
    /// A click ticks or unticks a tooth and raises CheckStateChangedHandler with that tooth as sender.
    /// </summary>
    public class PermanentDentitionControl : UserControl
    {
        private static readonly int[][] rows =
        {
            new[] { 18, 17, 16, 15, 14, 13, 12, 11, 21, 22, 23, 24, 25, 26, 27, 28 },
            new[] { 48, 47, 46, 45, 44, 43, 42, 41, 31, 32, 33, 34, 35, 36, 37, 38 }
        };

        private readonly List<DentitionBaseControl> teeth = new List<DentitionBaseControl>();

        public EventHandler CheckStateChangedHandler;

        public PermanentDentitionControl()
        {
            foreach (int index in rows.SelectMany(r => r))
            {
                var tooth = new DentitionBaseControl(index);
                tooth.Click += (s, e) =>
                {
                    // The tooth is toggled before the handler runs, so a handler reading sender's
                    // Checked already sees the new state.
                    tooth.Checked = !tooth.Checked;
                    CheckStateChangedHandler?.Invoke(tooth, e);
                };
                teeth.Add(tooth);
                Controls.Add(tooth);
            }
        }

        /// <summary>The ticked teeth, in a new list.</summary>
        public List<int> GetCheckPoses()
        {
            // The result is sorted by number, not by place on the chart: ticking 21, 11 and 48
            // gives [11, 21, 48].
            return teeth.Where(t => t.Checked).Select(t => t.GetIndex()).OrderBy(i => i).ToList();
        }

        /// <summary>Ticks exactly these teeth, raising nothing.</summary>
        public void SetCheckEdits(List<int> poses)
        {
            // Every tooth not in poses is unticked, numbers that match no tooth are ignored, and a
            // null list throws.
            teeth.ForEach(t => t.Checked = poses.Contains(t.GetIndex()));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // Each cell is a sixteenth of the width and half the height; each box is 2 pixels
            // smaller, leaving the gaps. The right half shifts 2 more pixels to mark the midline,
            // and the lower row shifts 2 down. With a Width of 480, tooth 21 in column 8 starts at
            // 8 × 30 + 2 = 242, and tooth 28 ends at 15 × 30 + 2 + 28 = 480.
            float width = Width / 16f, height = Height / 2f;
            for (int i = 0; i < teeth.Count; i++)
            {
                int column = i % 16, row = i / 16;
                teeth[i].Bounds = Rectangle.Round(new RectangleF(column * width + (column >= 8 ? 2 : 0), row * height + row * 2, width - 2, height - 2));
            }
        }
    }
}
