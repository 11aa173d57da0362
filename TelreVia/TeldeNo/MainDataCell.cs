/*
 * Draws a grid cell that holds an Error as two text lines: its Description in the cell style's
 * font, then its Data in slate-gray Calibri, cut to fit the cell width.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using TeldeNo.Core;

namespace TeldeNo
{
    public class MainDataCell : DataGridViewTextBoxCell
    {
        private static readonly Font DataFont = new Font("Calibri", 11);

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            var error = (Error)this.Value;
            // Passing an empty value lets the base draw background and borders without its own
            // text.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, "", formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // The one-pixel inset keeps the grid lines visible around the fill.
            Rectangle rect = new Rectangle(cellBounds.X + 1, cellBounds.Y + 1, cellBounds.Width - 2, cellBounds.Height - 2);

            if (this.Selected)
                using (SolidBrush SelectionBrush = new SolidBrush(cellStyle.SelectionBackColor)) graphics.FillRectangle(SelectionBrush, rect);
            else graphics.FillRectangle(Brushes.White, rect);

            graphics.DrawString(error.Description, cellStyle.Font, Brushes.Black, new PointF(cellBounds.X + 6, cellBounds.Y + 7));

            int dataWidth = (int)graphics.MeasureString(error.Data, DataFont).Width;
            // The average pixel width per character estimates how many fit: 20 characters
            // measuring 100 px give 5 px each, so a 56-px cell fits 10, shown as 7 plus "...".
            double renderWidth = (double)dataWidth / error.Data.Length;
            int maxString = (int)((cellBounds.Width - 6) / renderWidth);

            string renderString = error.Data;
            if (error.Data.Length > 0 && error.Data.Length > maxString)
            {
                renderString = error.Data.Substring(0, Math.Max(0, maxString - 3)) + "...";
            }

            graphics.DrawString(renderString, DataFont, Brushes.SlateGray, new PointF(cellBounds.X + 6, cellBounds.Y + 26));
        }
    }
}
