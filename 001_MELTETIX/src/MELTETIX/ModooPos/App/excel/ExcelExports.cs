/*
 * Builds .xlsx files with the Open XML SDK. A base class edits single cells of a workbook already
 * open through a WorkbookPart, and a derived class creates a new one-sheet workbook listing
 * orders. Every cell write goes through UpdateValue. It finds the sheet by name, locates or
 * creates the row and cell through InsertCellInWorksheet, GetRow and CreateCell, then stores text
 * in the shared string table or numbers inline, and saves the worksheet. exportOrderList must
 * attach the workbook, the stylesheet and the worksheet part before its first UpdateValue call,
 * and the style indexes it passes refer to the cell formats built in createDefaultStylesheet.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.excel
{
    /// <summary>
    /// Cell-level helpers for an open workbook; every member is virtual, so a subclass can replace
    /// any step of the find-or-create chain.
    /// </summary>
    public class ExcelExportBase
    {
        /// <summary>
        /// Returns the cell at an address such as "C5", reusing a cell whose reference matches
        /// exactly (case-sensitive) or creating one; a missing row is appended first by GetRow, so
        /// a missing row or cell is added rather than reported.
        /// </summary>
        public virtual Cell InsertCellInWorksheet(Worksheet ws, string addressName)
        {
            var wsData = ws.GetFirstChild<SheetData>();
            Cell cell = null;

            uint rowIndex = GetRowIndex(addressName);
            Row row = GetRow(wsData, rowIndex);

            Cell refCell = row.Elements<Cell>().Where(c => c.CellReference.Value == addressName).FirstOrDefault();
            if (refCell != null)
            {

                cell = refCell;
            }
            else
            {
                cell = CreateCell(row, addressName);
            }

            return cell;
        }

        /// <summary>
        /// Places the new empty cell before the first existing cell whose reference compares
        /// greater, ignoring case; for example, with A5 and C5 in the row, inserting B5 stops at C5
        /// and puts B5 in front of it.
        /// </summary>
        public virtual Cell CreateCell(Row row, string address)
        {
            Cell cellResult;
            Cell refCell = null;

            foreach (Cell cell in row.Elements<Cell>())
            {
                if (string.Compare(cell.CellReference.Value, address, true) > 0)
                {
                    refCell = cell;
                    break;
                }
            }

            Cell newCell = new Cell() { CellReference = address };
            cellResult = newCell;
            row.InsertBefore(newCell, refCell);
            return cellResult;
        }

        /// <summary>
        /// Finds the row with this RowIndex or appends a new one at the end of SheetData, so rows
        /// stay in order only when they are first touched in ascending order, as exportOrderList
        /// does.
        /// </summary>
        public virtual Row GetRow(SheetData wsData, UInt32 rowIndex)
        {
            var row = wsData.Elements<Row>().Where(r => r.RowIndex.Value == rowIndex).FirstOrDefault();
            if (row == null)
            {
                row = new Row();
                row.RowIndex = rowIndex;
                wsData.Append(row);
            }
            return row;
        }

        /// <summary>
        /// Finds the first digit and parses everything from there to the end, e.g. "C12": index 1
        /// is '1', the tail "12" parses, result 12; if the tail fails to parse the scan moves to
        /// the next digit, and an address with no parsable numeric tail yields 0.
        /// </summary>
        public virtual UInt32 GetRowIndex(string address)
        {
            string rowPart;
            UInt32 l;
            UInt32 result = 0;
            for (int i = 0; i < address.Length; i++)
            {
                if (UInt32.TryParse(address.Substring(i, 1), out l))
                {
                    rowPart = address.Substring(i, address.Length - i);
                    if (UInt32.TryParse(rowPart, out l))
                    {
                        result = l;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false only when no sheet has this name, and saves the worksheet after every
        /// single write. Strings are stored as an index into the shared string table, other values
        /// are written as given with the Number type. A styleIndex of 0 leaves any style already on
        /// the cell unchanged instead of resetting it.
        /// </summary>
        public virtual bool UpdateValue(WorkbookPart workbookPart, string sheetName, string addressName, string value, UInt32Value styleIndex, bool isString)
        {
            bool flag = false;

            Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().Where(s => s.Name == sheetName).FirstOrDefault();
            if (sheet != null)
            {
                Worksheet ws = ((WorksheetPart)(workbookPart.GetPartById(sheet.Id))).Worksheet;
                Cell cell = InsertCellInWorksheet(ws, addressName);

                if (isString)
                {
                    int idx = InsertSharedStringItem(workbookPart, value);
                    cell.CellValue = new CellValue(idx.ToString());
                    cell.DataType = new EnumValue<CellValues>(CellValues.SharedString);
                }
                else
                {
                    cell.CellValue = new CellValue(value);
                    cell.DataType = new EnumValue<CellValues>(CellValues.Number);
                }

                if (styleIndex > 0)
                {
                    cell.StyleIndex = styleIndex;
                }

                ws.Save();

                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// Returns the zero-based index of value in the shared string table, creating the table
        /// part on first use. When no item matches exactly, i has counted every item and so equals
        /// the index of the appended string: with three items and no match, i is 3 and the new item
        /// lands at index 3.
        /// </summary>
        public virtual int InsertSharedStringItem(WorkbookPart wbPart, String value)
        {
            int i = 0;
            bool flag = false;
            SharedStringTablePart sstPart = wbPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
            if (sstPart == null)
            {
                sstPart = wbPart.AddNewPart<SharedStringTablePart>();
                sstPart.SharedStringTable = new SharedStringTable();
            }

            SharedStringTable sst = sstPart.SharedStringTable;

            foreach (SharedStringItem item in sst.Elements<SharedStringItem>())
            {
                if (item.InnerText == value)
                {
                    flag = true;
                    break;
                }

                i++;
            }

            if (!flag)
            {
                sst.AppendChild(new SharedStringItem(new Text(value)));
                sst.Save();
            }

            return i;
        }

        /// <summary>
        /// Returns false only when the sheet is not found; because the lookup goes through
        /// InsertCellInWorksheet, an address with no cell gets an empty cell created, and the
        /// cell's data type and style stay in place.
        /// </summary>
        public virtual bool RemoveCellValue(WorkbookPart workbookPart, String sheetName, String addressName)
        {
            bool flag = false;

            Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().Where(s => s.Name == sheetName).FirstOrDefault();

            if (sheet != null)
            {
                Worksheet ws = ((WorksheetPart)(workbookPart.GetPartById(sheet.Id))).Worksheet;

                Cell theCell = InsertCellInWorksheet(ws, addressName);

                // Remove value
                if(theCell.CellValue != null)
                {
                    theCell.CellValue.Remove();
                }

                ws.Save();

                flag = true;
            }

            return flag;
        }
    }

    /// <summary>
    /// Produces the order list export as a new workbook built from scratch.
    /// </summary>
    public class ExcelExports : ExcelExportBase
    {
        /// <summary>
        /// The position of each appended cell format is the style index UpdateValue uses: 0 is the
        /// default, 1 applies built-in number format 22, and 2 applies the custom format "#,##0_ "
        /// registered under id 176. Any exception is logged and the partly built stylesheet is
        /// still returned.
        /// </summary>
        public DocumentFormat.OpenXml.Spreadsheet.Stylesheet createDefaultStylesheet()
        {
            DocumentFormat.OpenXml.Spreadsheet.Stylesheet stylesheet = new Stylesheet();

            try
            {
                Fonts fonts = new Fonts() { Count = 1U, KnownFonts = BooleanValue.FromBoolean(true) };
                Font font = new Font()
                {
                    FontSize = new FontSize() { Val = 11D },
                    FontName = new FontName() { Val = "맑은 고딕" },
                    FontFamilyNumbering = new FontFamilyNumbering() { Val = 2 },
                    FontScheme = new FontScheme() { Val = FontSchemeValues.Minor }
                };
                fonts.Append(font);
                stylesheet.Append(fonts);

                Fills fills = new Fills() { Count = 1U };

                Fill fill = new Fill();
                fill.PatternFill = new PatternFill() { PatternType = PatternValues.None };
                fills.Append(fill);
                stylesheet.Append(fills);

                Borders borders = new Borders() { Count = 1U };

                Border border = new Border() { LeftBorder = new LeftBorder(), RightBorder = new RightBorder(), TopBorder = new TopBorder(), BottomBorder = new BottomBorder(), DiagonalBorder = new DiagonalBorder() };

                borders.Append(border);
                stylesheet.Append(borders);

                // Count starts at 0 and is set later from the actual number of child formats,
                // three in the end.
                CellFormats cellFormats = new CellFormats() { Count = 0U };
                CellFormat cellFormat = new CellFormat() { NumberFormatId = 0U, FormatId = 0U, FontId = 0U, BorderId = 0U, FillId = 0U };
                cellFormats.Append(cellFormat);

                CellFormat cellFormatDate = new CellFormat() { NumberFormatId = 22U, FormatId = 0U, FontId = 0U, BorderId = 0U, FillId = 0U, ApplyNumberFormat = BooleanValue.FromBoolean(true) };
                cellFormats.Append(cellFormatDate);

                uint countNumberingFormats = 176;
                var numberingFormats = new NumberingFormats();
                NumberingFormat numberingFormat = new NumberingFormat()
                {
                    NumberFormatId = countNumberingFormats++,
                    FormatCode = "#,##0_ "
                };
                numberingFormats.Append(numberingFormat);
                var cellFormatNumberingFormat = new CellFormat()
                {
                    NumberFormatId = numberingFormat.NumberFormatId,
                    FontId = 0,
                    FillId = 0,
                    BorderId = 0,
                    FormatId = 0,
                    ApplyNumberFormat = true
                };
                cellFormats.Append(cellFormatNumberingFormat);

                numberingFormats.Count = (UInt32)numberingFormats.ChildElements.Count;
                cellFormats.Count = (UInt32)cellFormats.ChildElements.Count;

                stylesheet.NumberingFormats = numberingFormats;

                stylesheet.Append(cellFormats);
            }
            catch (Exception ex)
            {
                Log.Error("ExcelExports", ex);
            }

            return stylesheet;
        }

        /**
         * 
         * 주문리스트 내보내기
         * 
         */
        public int exportOrderList(
            string exportFilePathName, 
            DateTime dateTimeStart,
            DateTime dateTimeEnd,
            IList<Order> orders,
            bool includeOrderGoods)
        {

            // Returns 0 on success; any failure is logged and rethrown, so 0 is the only value a
            // caller ever receives.
            int result;

            try
            {
                using (SpreadsheetDocument ssDocument = SpreadsheetDocument.Create(exportFilePathName, SpreadsheetDocumentType.Workbook))
                {
                    // 시트이름
                    string sheetName = "주문리스트";

                    WorkbookPart workbookPart = ssDocument.AddWorkbookPart();

                    Workbook workbook = new Workbook();
                    Sheets sheets = new Sheets();

                    // The relationship id "rId1" must match the id given to the worksheet part
                    // below, because UpdateValue resolves the sheet's part through GetPartById.
                    var sheet = new Sheet() { Name = sheetName, SheetId = (UInt32Value)1U, Id = "rId1" };
                    sheets.Append(sheet);
                    workbook.Append(sheets);

                    workbookPart.Workbook = workbook;
                    var workbookStylesPart = workbookPart.AddNewPart<WorkbookStylesPart>();
                    workbookStylesPart.Stylesheet = createDefaultStylesheet();
                    workbookStylesPart.Stylesheet.Save();
                    var worksheetPart = workbookPart.AddNewPart<WorksheetPart>("rId1");
                    // Custom widths are set only for columns A, B and E; the other columns keep
                    // the default width.
                    worksheetPart.Worksheet = new Worksheet(
                       new Columns(
                            new Column() { Min = 1, Max = 1, Width = 18, CustomWidth = true },
                            new Column() { Min = 2, Max = 2, Width = 17, CustomWidth = true },
                            new Column() { Min = 5, Max = 5, Width = 13, CustomWidth = true } 
                       ),
                       new SheetData()
                       );
                    workbook.Save();

                    // Row layout: the period goes on row 2, the headers on row 4 after one blank
                    // row, and the orders from row 5 on.
                    int rowIndex = 1;

                    rowIndex++;
                    // 기간
                    this.UpdateValue(workbookPart, sheetName, "B" + rowIndex, "기간", 0, true);
                    this.UpdateValue(workbookPart, sheetName, "C" + rowIndex, dateTimeStart.ToString("yyyy년 MM월 dd일") + " ~ " + dateTimeEnd.ToString("yyyy년 MM월 dd일"), 0, true);

                    rowIndex += 2;

                    // 제목행
                    this.UpdateValue(workbookPart, sheetName, "A" + rowIndex, "주문일시", 0, true);
                    this.UpdateValue(workbookPart, sheetName, "B" + rowIndex, "주문번호", 0, true);
                    this.UpdateValue(workbookPart, sheetName, "C" + rowIndex, "주문상태", 0, true);
                    this.UpdateValue(workbookPart, sheetName, "D" + rowIndex, "주문구분", 0, true);
                    this.UpdateValue(workbookPart, sheetName, "E" + rowIndex, "주문유입처", 0, true);
                    this.UpdateValue(workbookPart, sheetName, "F" + rowIndex, "결제구분", 0, true);
                    this.UpdateValue(workbookPart, sheetName, "G" + rowIndex, "결제금액", 0, true);
                    if (includeOrderGoods)
                    {
                        this.UpdateValue(workbookPart, sheetName, "H" + rowIndex, "상품", 0, true);
                    }


                    rowIndex++;
                    // Each order's row is its zero-based position plus the first data row, e.g.
                    // the third order (index 2) goes on row 5 + 2 = 7.
                    foreach (var p in orders.Select((value, index) => new { value, index }))
                    {
                        var row = (p.index) + rowIndex;
                        var suffix = row.ToString();
                        this.UpdateValue(workbookPart, sheetName, "A" + suffix, p.value.ORDER_DATE.ToString("yyyy-MM-dd HH:mm:ss"), 0, true);
                        this.UpdateValue(workbookPart, sheetName, "B" + suffix, p.value.ORDER_NO, 0, true);
                        this.UpdateValue(workbookPart, sheetName, "C" + suffix, OrderUtils.getDisplayOrderStatus(p.value), 0, true);
                        this.UpdateValue(workbookPart, sheetName, "D" + suffix, OrderUtils.getOrderTypeDisplayNameIncludeTogo(p.value), 0, true);
                        this.UpdateValue(workbookPart, sheetName, "E" + suffix, p.value.ORDER_FROM?? String.Empty, 0, true);
                        this.UpdateValue(workbookPart, sheetName, "F" + suffix, OrderUtils.getOrderPaymentMethodDisplayName(p.value), 0, true);
                        // Payment is the only numeric cell and uses style index 2, the
                        // thousands-separated format from createDefaultStylesheet.
                        this.UpdateValue(workbookPart, sheetName, "G" + suffix, p.value.PAYMENT.ToString(), (UInt32)2U, false);

                        if (includeOrderGoods)
                        {
                           // All goods of the order go in one cell, separated by line breaks.
                           this.UpdateValue(workbookPart, sheetName, "H" + suffix, OrderUtils.getDisplayStringOrderGoods(p.value, "\r\n", true), 0, true);
                        }
                    }

                    ssDocument.Close();
                }

                result = 0;
            }
            catch (System.Exception ex)
            {
                Log.Error("ExcelExportst", ex);
                throw ex;
            }

            return result;
        }
    }
}
