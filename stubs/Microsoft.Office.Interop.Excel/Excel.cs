// Stand-in for Microsoft Excel and its interop assembly, which do not exist on this machine and
// are served by no registry. It holds only the members that MARI's report code calls, and each of
// them hands the work to ClosedXML, so SaveAs writes a real .xlsx file with the values, fills,
// font colours and weights and borders that the report sets.
using System;
using System.Globalization;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignLeft, xlHAlignCenter }

    /// <summary>Colours are stored as Excel stores them: blue, green and red bytes from high to low.</summary>
    public enum XlRgbColor { rgbRed = 0x0000FF, rgbYellow = 0x00FFFF, rgbYellowGreen = 0x32CD9A, rgbWhite = 0xFFFFFF }

    public enum XlLineStyle { xlContinuous }

    public enum XlSaveAsAccessMode { xlNoChange }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public Workbook ActiveWorkbook => Workbooks.Last;

        public bool DisplayAlerts { get; set; } = true;

        public void Quit()
        {
            Workbooks.Last?.Book.Dispose();
        }
    }

    public class Workbooks
    {
        internal Workbook Last;

        /// <summary>A new workbook holds one empty sheet, as Excel's does.</summary>
        public Workbook Add(object Template)
        {
            Last = new Workbook();
            return Last;
        }
    }

    public class Workbook
    {
        internal readonly XLWorkbook Book = new XLWorkbook();

        internal Workbook()
        {
            Sheets = new Sheets(this);
            ActiveSheet = new Worksheet(Book.Worksheets.Add("Sheet1"));
        }

        public string Author { get => Book.Properties.Author; set => Book.Properties.Author = value; }

        public Sheets Sheets { get; }

        public Worksheet ActiveSheet { get; internal set; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            Book.SaveAs((string)Filename);
        }
    }

    public class Sheets
    {
        private readonly Workbook owner;

        internal Sheets(Workbook owner)
        {
            this.owner = owner;
        }

        public int Count => owner.Book.Worksheets.Count;

        /// <summary>A sheet by its 1-based position or by its name.</summary>
        public Worksheet this[object index] =>
            new Worksheet(index is string name ? owner.Book.Worksheet(name) : owner.Book.Worksheet(Convert.ToInt32(index)));

        /// <summary>Adds a sheet behind the given one and makes it the active sheet.</summary>
        public Worksheet Add(object After)
        {
            IXLWorksheet after = ((Worksheet)After).Sheet;
            owner.ActiveSheet = new Worksheet(owner.Book.Worksheets.Add("Sheet" + (Count + 1), after.Position + 1));
            return owner.ActiveSheet;
        }
    }

    public class Worksheet
    {
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            Sheet = sheet;
        }

        public string Name { get => Sheet.Name; set => Sheet.Name = value; }

        public Range Cells => new Range(Sheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber);

        /// <summary>Range[first, last] spans the two cells given.</summary>
        public Range Range => Cells;

        public void Select(object Replace)
        {
            foreach (IXLWorksheet sheet in Sheet.Workbook.Worksheets)
            {
                sheet.TabSelected = sheet == Sheet;
            }
            Sheet.SetTabActive();
        }
    }

    /// <summary>A block of cells from row top, column left to row bottom, column right (1-based).</summary>
    public class Range
    {
        private readonly IXLWorksheet sheet;
        private readonly int top, left, bottom, right;

        internal Range(IXLWorksheet sheet, int top, int left, int bottom, int right)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
        }

        /// <summary>
        /// As in Excel's embedded interop types the result is dynamic. Two numbers give the cell at
        /// that row and column counted from this range's first cell; two ranges give the block that
        /// spans them. Assigning to it writes the value, as Value2 does.
        /// </summary>
        public dynamic this[object a, object b]
        {
            get
            {
                if (a is Range first && b is Range last)
                {
                    return new Range(sheet, Math.Min(first.top, last.top), Math.Min(first.left, last.left),
                        Math.Max(first.bottom, last.bottom), Math.Max(first.right, last.right));
                }
                int row = top + Convert.ToInt32(a) - 1;
                int column = left + Convert.ToInt32(b) - 1;
                return new Range(sheet, row, column, row, column);
            }
            set
            {
                ((Range)this[a, b]).Value2 = value;
            }
        }

        public Range Cells => this;

        public Range EntireColumn => new Range(sheet, 1, left, XLHelper.MaxRowNumber, right);

        private bool IsEntireColumn => top == 1 && bottom == XLHelper.MaxRowNumber;

        private IXLStyle Style => IsEntireColumn ? sheet.Columns(left, right).Style : sheet.Range(top, left, bottom, right).Style;

        public object ColumnWidth
        {
            set => sheet.Columns(left, right).Width = Convert.ToDouble(value);
        }

        public object HorizontalAlignment
        {
            set => Style.Alignment.Horizontal = (XlHAlign)value == XlHAlign.xlHAlignCenter ? XLAlignmentHorizontalValues.Center : XLAlignmentHorizontalValues.Left;
        }

        public object NumberFormat
        {
            set => Style.NumberFormat.Format = (string)value;
        }

        public Font Font => new Font(Style.Font);

        public Interior Interior => new Interior(Style.Fill);

        public Borders Borders => new Borders(Style.Border);

        public Range get_Resize(object RowSize, object ColumnSize)
        {
            return new Range(sheet, top, left, top + Convert.ToInt32(RowSize) - 1, left + Convert.ToInt32(ColumnSize) - 1);
        }

        /// <summary>
        /// The values of the block as a 2-D array, row by row; setting it takes such an array, whose
        /// cells fill the block from its first cell, or one value for every cell of the block.
        /// </summary>
        public object Value2
        {
            get
            {
                object[,] values = new object[bottom - top + 1, right - left + 1];
                for (int r = top; r <= bottom; r++)
                {
                    for (int c = left; c <= right; c++)
                    {
                        values[r - top, c - left] = ReadCell(sheet.Cell(r, c).Value);
                    }
                }
                return values;
            }
            set
            {
                Array values = value as Array;
                for (int r = top; r <= bottom; r++)
                {
                    for (int c = left; c <= right; c++)
                    {
                        if (values == null)
                        {
                            WriteCell(sheet.Cell(r, c), value);
                        }
                        else if (r - top < values.GetLength(0) && c - left < values.GetLength(1))
                        {
                            WriteCell(sheet.Cell(r, c), values.GetValue(values.GetLowerBound(0) + r - top, values.GetLowerBound(1) + c - left));
                        }
                    }
                }
            }
        }

        public object Value => Value2;

        private static object ReadCell(XLCellValue value)
        {
            if (value.IsNumber) return value.GetNumber();
            if (value.IsText) return value.GetText();
            if (value.IsBoolean) return value.GetBoolean();
            return null;
        }

        /// <summary>Text that reads as a number is stored as a number, as Excel does with typed text.</summary>
        private static void WriteCell(IXLCell cell, object value)
        {
            switch (value)
            {
                case null:
                    cell.Value = Blank.Value;
                    break;
                case bool flag:
                    cell.Value = flag;
                    break;
                case string text:
                    if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                        cell.Value = number;
                    else
                        cell.Value = text;
                    break;
                case IConvertible convertible when !(value is char) && !(value is DateTime):
                    cell.Value = convertible.ToDouble(CultureInfo.InvariantCulture);
                    break;
                default:
                    cell.Value = value.ToString();
                    break;
            }
        }

        /// <summary>Excel colour values hold blue, green and red bytes from high to low.</summary>
        internal static XLColor ToColor(object bgr)
        {
            int value = Convert.ToInt32(bgr);
            return XLColor.FromArgb(value & 0xFF, (value >> 8) & 0xFF, (value >> 16) & 0xFF);
        }
    }

    public class Font
    {
        private readonly IXLFont font;

        internal Font(IXLFont font)
        {
            this.font = font;
        }

        public object Bold { set => font.Bold = Convert.ToBoolean(value); }

        public object Italic { set => font.Italic = Convert.ToBoolean(value); }

        public object Underline { set => font.Underline = Convert.ToBoolean(value) ? XLFontUnderlineValues.Single : XLFontUnderlineValues.None; }

        public object Color { set => font.FontColor = Range.ToColor(value); }
    }

    public class Interior
    {
        private readonly IXLFill fill;

        internal Interior(IXLFill fill)
        {
            this.fill = fill;
        }

        public object Color { set => fill.BackgroundColor = Range.ToColor(value); }

        /// <summary>Excel's palette index n is the file format's indexed colour n + 7.</summary>
        public object ColorIndex { set => fill.BackgroundColor = XLColor.FromIndex(Convert.ToInt32(value) + 7); }
    }

    public class Borders
    {
        private readonly IXLBorder border;

        internal Borders(IXLBorder border)
        {
            this.border = border;
        }

        /// <summary>Every edge of every cell in the block gets a thin line.</summary>
        public object LineStyle
        {
            set
            {
                border.OutsideBorder = XLBorderStyleValues.Thin;
                border.InsideBorder = XLBorderStyleValues.Thin;
            }
        }
    }
}
