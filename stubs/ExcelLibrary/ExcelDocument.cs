// Stand-in for ExcelLibrary, the .xls writer the reports call (ExcelDocument, its cells, ExcelColor,
// Alignment): only the members they use, written from those callers. The file itself is written by
// NPOI as a real Excel 97-2003 (BIFF8) workbook of one sheet.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace ExcelLibrary
{
    /// <summary>
    /// One sheet of cells addressed [row, column] from 0, kept until Save writes them.
    /// </summary>
    public class ExcelDocument
    {
        private readonly SortedDictionary<long, Cell> cells = new SortedDictionary<long, Cell>();
        private readonly Dictionary<int, int> widths = new Dictionary<int, int>();

        // Author of the file (its summary information) and the code page of that text.
        public string UserName { get; set; }
        public int CodePage { get; set; }

        // The cell at row, col, made on first use.
        public Cell this[int row, int col]
        {
            get
            {
                long key = ((long)row << 16) | (uint)col;
                Cell c;
                if (!cells.TryGetValue(key, out c))
                {
                    c = new Cell();
                    cells[key] = c;
                }
                return c;
            }
        }

        public void WriteCell(int row, int col, object value)
        {
            this[row, col].Value = value;
        }

        // Width of column col in pixels.
        public void ColumnWidth(int col, int width)
        {
            widths[col] = width;
        }

        public void Save(Stream stream)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            foreach (KeyValuePair<int, int> w in widths)
            {
                // Excel counts widths in 1/256 of a character of about 7 pixels.
                sheet.SetColumnWidth(w.Key, Math.Min(255 * 256, w.Value * 256 / 7));
            }
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            foreach (KeyValuePair<long, Cell> kv in cells)
            {
                int row = (int)(kv.Key >> 16), col = (int)(kv.Key & 0xFFFF);
                IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
                ICell c = r.CreateCell(col);
                Cell cell = kv.Value;
                if (cell.Value is string)
                {
                    c.SetCellValue((string)cell.Value);
                }
                else if (cell.Value is IConvertible)
                {
                    c.SetCellValue(Convert.ToDouble(cell.Value));
                }
                c.CellStyle = styleOf(book, styles, cell);
            }
            book.CreateInformationProperties();
            if (CodePage > 0)
            {
                ((MutableSection)book.SummaryInformation.FirstSection).Codepage = CodePage;
            }
            book.SummaryInformation.Author = UserName ?? "";
            book.Write(stream);
        }

        // One style (and font) for each look, as the format holds a limited number of them.
        private static ICellStyle styleOf(HSSFWorkbook book, Dictionary<string, ICellStyle> styles, Cell cell)
        {
            System.Drawing.Font f = cell.Font;
            short color = cell.ForeColor == null ? HSSFColor.Automatic.Index : cell.ForeColor.Index;
            string key = (f == null ? "" : f.OriginalFontName + "|" + f.SizeInPoints + "|" + f.Bold + "|" + f.Italic + "|" + f.Underline)
                + "|" + color + "|" + cell.Format + "|" + cell.Alignment;
            ICellStyle style;
            if (styles.TryGetValue(key, out style))
            {
                return style;
            }
            style = book.CreateCellStyle();
            IFont font = book.CreateFont();
            if (f != null)
            {
                font.FontName = f.OriginalFontName ?? f.Name;
                font.FontHeightInPoints = f.SizeInPoints;
                font.IsBold = f.Bold;
                font.IsItalic = f.Italic;
                font.Underline = f.Underline ? FontUnderlineType.Single : FontUnderlineType.None;
            }
            font.Color = color;
            style.SetFont(font);
            if (cell.Format != null)
            {
                style.DataFormat = book.CreateDataFormat().GetFormat(cell.Format);
            }
            if (cell.Alignment == Alignment.Centered)
            {
                style.Alignment = HorizontalAlignment.Center;
            }
            else if (cell.Alignment == Alignment.Right || cell.Alignment == Alignment.RightCentered)
            {
                style.Alignment = HorizontalAlignment.Right;
            }
            if (cell.Alignment == Alignment.RightCentered)
            {
                style.VerticalAlignment = VerticalAlignment.Center;
            }
            styles[key] = style;
            return style;
        }
    }

    /// <summary>
    /// A cell: its value (text or a number; null leaves it blank), number format, font, colour and
    /// alignment.
    /// </summary>
    public class Cell
    {
        public object Value { get; set; }
        public string Format { get; set; }
        public System.Drawing.Font Font { get; set; }
        public ExcelColor ForeColor { get; set; }
        public Alignment Alignment { get; set; }
    }

    /// <summary>
    /// A font colour of the workbook's palette.
    /// </summary>
    public class ExcelColor
    {
        public static readonly ExcelColor DarkRed = new ExcelColor(HSSFColor.DarkRed.Index);
        public static readonly ExcelColor DarkBlue = new ExcelColor(HSSFColor.DarkBlue.Index);

        internal readonly short Index;

        private ExcelColor(short index)
        {
            Index = index;
        }
    }

    /// <summary>
    /// Alignment of a cell; unset (0) keeps Excel's own (text left, numbers right).
    /// </summary>
    public enum Alignment
    {
        Centered = 1,
        Right,
        RightCentered
    }
}
