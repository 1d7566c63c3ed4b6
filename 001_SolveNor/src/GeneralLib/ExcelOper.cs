/*
 * Uses Excel through COM interop to build workbooks from two-dimensional arrays or lists, read a
 * sheet's used range back as strings, style and merge ranges, and then save, export to PDF, show,
 * or close the application. Instance methods share one application object, its Workbooks
 * collection and one workbook. Most of them find their target sheet through GetSheetByNum, which
 * adds missing sheets, so a sheet number past the end grows the workbook. Static helpers work on a
 * worksheet or range passed in, so they need no instance. The static ExportArrayToExcel runs the
 * whole path in one call: constructor, NewExcel, write, borders, then ShowExcel(true). Failures
 * are mostly logged through SystemLog and returned as false, zero or null rather than thrown.
 */
using System;
using System.Collections.Generic;

namespace GeneralLib
{
    /// <summary>
    /// Wraps one Excel instance and one workbook. Instance members need NewExcel or OpenExcel
    /// first. After SaveExcel, CloseExcel or ShowExcel(true), app, wbs and wb are null.
    /// The creating thread's culture is en-US until ShowExcel, SaveExcel or CloseExcel restores it.
    /// </summary>
    public class ExcelOper
    {
        /// <summary>
        /// Set by OpenExcel and NewExcel(path), and read by SaveAs as its target. NewExcel()
        /// without a path leaves it as it was.
        /// </summary>
        private String _FileName;
        /// <summary>
        /// Stays null if the constructor could not create Excel. Members that reach it then throw
        /// inside their try blocks, which log the error.
        /// </summary>
        public Microsoft.Office.Interop.Excel.ApplicationClass app;
        private Microsoft.Office.Interop.Excel.Workbooks wbs;
        /// <summary>
        /// Set by OpenExcel or NewExcel. Each of them replaces any workbook held before without
        /// closing it.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Workbook wb;
        /// <summary>
        /// Only GetSheetByNum updates this field. Other methods declare a local ws that hides it.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Worksheet ws;

        public String FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        /// <summary>
        /// Captured once by the constructor. RestoreCurrentCulture writes it back to whichever
        /// thread calls it, and may do so more than once.
        /// </summary>
        private System.Globalization.CultureInfo originalCultureInfo = null;

        /// <summary>
        /// The culture is switched before the application object is created, so every COM call made
        /// through this instance runs under en-US formatting. If creation throws, the error is
        /// logged and the object is still built with app null.
        /// </summary>
        public ExcelOper()
        {
            SetCurrentCultureAsENU();
            try
            {
                app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, false, "");
            }
        }
        /// <summary>
        /// Restores the saved culture unconditionally, even if ShowExcel, SaveExcel or CloseExcel
        /// already did.
        /// </summary>
        ~ExcelOper()
        {
            RestoreCurrentCulture();
        }
        /// <summary>
        /// Called only from the constructor. A second call would overwrite the saved culture with
        /// en-US and lose the original.
        /// </summary>
        private void SetCurrentCultureAsENU()
        {
            originalCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
        }
        private void RestoreCurrentCulture()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = originalCultureInfo;
        }

        /// <summary>
        /// 选择WORKSHEET
        /// </summary>
        /// <param name="SheetNum">WORKSHEET序号</param>
        /// <returns>代表特定worksheet workSheet类型</returns>
        public Microsoft.Office.Interop.Excel.Worksheet GetSheetByNum(Int32 SheetNum)
        {
            //如果序号大于Excel存在的序列，那么增加序列
            if (wb.Worksheets.Count < SheetNum)
            {
                // Before is left missing, After is the current last sheet, and Count is the
                // shortfall, so all the new sheets go to the end in one call.
                wb.Worksheets.Add(System.Type.Missing,
                                  wb.Worksheets[wb.Worksheets.Count],
                                  SheetNum - wb.Worksheets.Count,
                                  Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet
                                  );
            }
            ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[SheetNum];
            return ws;
        }
        /// <summary>
        /// 获取Sheet，如果没就返回null
        /// </summary>
        public Microsoft.Office.Interop.Excel.Worksheet GetSheetByName(String SheetName)
        {
            Microsoft.Office.Interop.Excel.Worksheet ws = null;
            try
            {
                // Excel throws when no sheet has this name. The empty catch turns that, and any
                // other failure such as a null workbook, into a null result.
                ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[SheetName];
            }
            catch { }
            return ws;
        }

        private Microsoft.Office.Interop.Excel.Worksheet AddSheetByName(String SheetName)
        {
            // With Before and After both missing, Excel inserts the new sheet before the active
            // sheet. Invalid or duplicate names make the rename throw, and this method does not
            // catch it.
            Microsoft.Office.Interop.Excel.Worksheet ws =
                (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets.Add
                (
                    System.Type.Missing, System.Type.Missing,
                    System.Type.Missing, System.Type.Missing
                );

            ws.Name = SheetName;
            return ws;
        }

        /// <summary>
        /// 打开到制定目录
        /// </summary>
        /// <param name="path">制定文件位置</param>
        /// <returns>true:打开正常 false：发生异常</returns>
        public Boolean OpenExcel(String path)
        {
            try
            {

                // Kept so that CloseExcel can close the collection as well as the workbook.
                wbs = app.Workbooks;
                wb = wbs.Open(path,
                              System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing
                              , System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing
                              , System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing
                              );
                // FileName changes only after the open succeeded. A failed open leaves the
                // previous name and workbook reference.
                FileName = path;
                return true;
            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, "");
                return false;
            }
        }
        /// <summary>
        /// 打开到制定目录
        /// </summary>
        /// <param name="path">制定文件位置</param>
        /// <param name="version">返回excel版本</param>
        /// <returns>true:打开正常 false：发生异常</returns>
        public Boolean OpenExcel(String path, out String version)
        {
            try
            {

                wbs = app.Workbooks;
                wb = wbs.Open(path,
                              System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing
                              , System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing
                              , System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing
                              );
                // This is Excel's own version string, the same value that ExtName parses.
                version = app.Version;
                FileName = path;
                return true;
            }
            catch (System.Exception e)
            {
                // An out parameter must be assigned on every path, so the failure branch sets it
                // to empty.
                version = String.Empty;
                SystemLog.WriterLog(e, "");
                return false;
            }
        }
        /// <summary>
        /// 新建Excel
        /// </summary>
        /// <returns>true：新建成功 false：新建发生异常</returns>
        public Boolean NewExcel()
        {
            try
            {
                wbs = app.Workbooks;
                // The worksheet template creates a new workbook holding a single worksheet.
                // FileName is not touched, so SaveAs would use whatever name was set before.
                wb = wbs.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                return true;
            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, "");
                return false;
            }
        }
        /// <summary>
        /// 新建Excel
        /// </summary>
        /// <returns>true：新建成功 false：新建发生异常</returns>
        public Boolean NewExcel(String path)
        {
            try
            {
                wbs = app.Workbooks;
                // Workbooks.Add with a path creates a new workbook based on that file. Because
                // FileName is set to the same path, a later SaveAs writes over that file.
                wb = wbs.Add(path);
                FileName = path;
                return true;
            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, "");
                return false;
            }
        }

        /// <summary>
        /// 返回office version 扩展名
        /// office 2007 以上返回xlsx, 2003及以下返回xls
        /// </summary>
        public String ExtName
        {
            get
            {
                try
                {
                    if (Convert.ToDouble(ConvertOper.DoNumberString(app.Version)) < 12)
                        return "xls";
                    else
                        return "xlsx";
                }
                catch (System.Exception e)
                {
                    // Any failure, including a null app or a version that cannot be parsed, falls
                    // back to xls.
                    SystemLog.WriterLog(e, false, "");
                    return "xls";
                }
            }
        }

        /// <summary>
        /// 显示Excel
        /// </summary>
        public void ShowExcel(Boolean isFreeObj)
        {
            // The culture is restored before Excel is shown, so the thread's culture is back even
            // when the instance stays in use with isFreeObj false.
            RestoreCurrentCulture();
            app.Visible = true;
            if (isFreeObj)
            { // 仅以显示excel为目的的情况下就free excel对象
                // Only the references are dropped. Excel is not quit and stays open and visible
                // for the user.
                wb = null;
                wbs = null;
                app = null;
            }
        }

        /// <summary>
        /// 保存到指定地点
        /// </summary>
        /// <param name="fileSave">目标文件名</param>
        public void SaveExcel(String fileSave)
        {
            try
            {
                // File.Delete does not throw when the file is missing, so a first-time save goes
                // through. Deleting first means Excel finds no existing file to ask about.
                System.IO.File.Delete(fileSave); //清除原文件防止弹出覆盖提示框
                // The format is chosen from the last four characters only. A name shorter than
                // four characters makes Substring throw, and control goes to the catch below.
                if (fileSave.Substring(fileSave.Length - 4).ToLower() == ".pdf")
                {
                    foreach (Microsoft.Office.Interop.Excel.Worksheet oSheet in wb.Worksheets)
                    {
                        // Gridline printing is switched on for every sheet, so the PDF shows cell
                        // grid lines. This also changes the workbook's page setup.
                        oSheet.PageSetup.PrintGridlines = true;
                    }
                    // The arguments are PDF type, target file, standard quality, include document
                    // properties, and honour print areas. The export writes only the PDF and does
                    // not save the workbook itself.
                    wb.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, fileSave, Microsoft.Office.Interop.Excel.XlFixedFormatQuality.xlQualityStandard, true, false);
                }
                else
                {
                    // ReadOnlyRecommended and CreateBackup are false and the access mode is left
                    // unchanged. The file format is left missing, so it is not set explicitly
                    // here.
                    wb.SaveAs(fileSave,
                            System.Reflection.Missing.Value,
                            System.Reflection.Missing.Value,
                            System.Reflection.Missing.Value,
                            false,
                            false,
                            Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                            System.Reflection.Missing.Value,
                            System.Reflection.Missing.Value,
                            System.Reflection.Missing.Value,
                            System.Reflection.Missing.Value,
                            System.Reflection.Missing.Value);
                }
                // Quit is asked for, then the wait polls for up to 3000 ms for the workbooks to go
                // away before the references are dropped.
                app.Quit();
                WaitExcelClose(3000);
            }
            catch
            {
                // On any failure the Excel window is made visible. The references are still
                // cleared below, so the user is left with that window.
                app.Visible = true;
            }
            // These run on both the success path and the failure path, so the instance cannot be
            // used again after SaveExcel.
            wb = null;
            wbs = null;
            app = null;
            RestoreCurrentCulture();
        }
        //wait excel file closed, until msOutTime exceed
        public void WaitExcelClose(Int32 msOutTime)
        {
            // The do-while checks the workbook count at least once, pumping Windows Forms messages
            // on each pass. It stops when no workbook remains or when TimerCount's elapsed
            // milliseconds reach msOutTime. If reading app.Workbooks throws, the exception goes to
            // the caller.
            TimerCount wt = new TimerCount();
            wt.StartCount();
            do
            {
                System.Windows.Forms.Application.DoEvents();
                if (wt.GetCountMS() >= msOutTime)
                {
                    break;
                }
            }
            while (app.Workbooks.Count > 0);
        }
        
        /// <summary>
        /// 关闭Excel
        /// </summary>
        public void CloseExcel()
        {
            try
            {
                // The order is workbook, then the Workbooks collection, then the application. If
                // any step throws, the references below stay set and GC.Collect is skipped, but
                // the culture is still restored.
                wb.Close(System.Type.Missing, System.Type.Missing, System.Type.Missing);
                wbs.Close();
                app.Quit();
                wb = null;
                wbs = null;
                app = null;
                // Forces a collection once the references are cleared, so the runtime wrappers
                // around the released COM objects can be finalized.
                GC.Collect();
            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, "");
            }
            RestoreCurrentCulture();
        }
        public Boolean SaveAs()
        {
            try
            {
                // Turning alerts off lets SaveAs overwrite an existing file without asking. The
                // setting stays off on the application afterwards.
                wb.Application.DisplayAlerts = false;
                // The seventh argument asks for exclusive access mode. If FileName was never set,
                // Excel rejects the call, the error is logged, and false is returned.
                wb.SaveAs(this.FileName,
                                  System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing
                                  , System.Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, System.Type.Missing, System.Type.Missing, System.Type.Missing
                                  , System.Type.Missing, System.Type.Missing);
                return true;
            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, "");
                return false;
            }
        }


        /// <summary>
        /// 数据导入到工作表
        /// 1.从0，0开始导出，
        /// 2.指定工作表，行、列
        /// </summary>
        /// <param name="dataArray"></param>
        /// <returns>true：成功导出、</returns>
        public Boolean ExportToSheetByArraySheetNum(String[,] dataArray, Int32 sheetNum, Int32 x, Int32 y)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = GetSheetByNum(sheetNum);
                Int32 row = dataArray.GetUpperBound(0);
                Int32 col = dataArray.GetUpperBound(1);
                ws.get_Range(ws.Cells[x, y], ws.Cells[row + x, col + y]).Value2 = dataArray;  //直接对Value2赋值
                // The font is applied after the values, to the same block, using the configured
                // system font name.
                ExcelOper.SetRangeFontName(ws.get_Range(ws.Cells[x, y], ws.Cells[row + x, col + y]));
                return true;
            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, "");
                return false;
            }
        }

        /// <summary>
        /// 数据导入到工作表
        /// 1.从0，0开始导出，
        /// 2.指定工作表，行、列
        /// </summary>
        /// <param name="dataArray"></param>
        /// <returns>true：成功导出、</returns>
        public Boolean ExportToSheetByArraySheetNum(String[,] dataArray, Int32 sheetNum, String sheetName, Int32 x, Int32 y)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = GetSheetByNum(sheetNum);
                // A rename that Excel rejects, such as a duplicate name, throws before any data is
                // written, and the method then returns false.
                ws.Name = sheetName;
                Int32 row = dataArray.GetUpperBound(0);
                Int32 col = dataArray.GetUpperBound(1);
                ws.get_Range(ws.Cells[x, y], ws.Cells[row + x, col + y]).Value2 = dataArray;  //直接对Value2赋值
                ExcelOper.SetRangeFontName(ws.get_Range(ws.Cells[x, y], ws.Cells[row + x, col + y]));
                return true;
            }
            catch (System.Exception e)
            {
              SystemLog.WriterLog(e, "");
                return false;
            }
        }

        /// <summary>
        /// 将Excel导出到Array
        /// 1.从0，0开始导出，
        /// 2.指定工作表，行、列
        /// </summary>
        /// <param name="sheetNum"></param>
        /// <returns>Array：失败返回NULL</returns>
        public String[,] ImportToSheetBySheetNum(Int32 sheetNum)
        {
            // An empty sheet's used range gives a null Value2, so null is returned. A used range
            // of a single cell gives a scalar, so the cast throws, the error is logged, and null
            // is returned.
            String[,] ret = null;
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = GetSheetByNum(sheetNum);
                Object[,] value = (Object[,])ws.UsedRange.Value2;

                if (!(value == null))
                {
                    // Bounds are read from the array rather than assumed. The loop shifts them so
                    // the result starts at 0,0. For example, a used range of B2:D3 comes back as a
                    // 2x3 array whose [0,0] is B2, not A1.
                    Int32 rowCount = value.GetLowerBound(0);
                    Int32 colCount = value.GetLowerBound(1);
                    Int32 rowLimits = value.GetUpperBound(0);
                    Int32 colLimits = value.GetUpperBound(1);

                    ret = new String[rowLimits - rowCount + 1, colLimits - colCount + 1];

                    for (Int32 iRow = rowCount; iRow <= rowLimits; iRow++)
                    {
                        for (Int32 iCol = colCount; iCol <= colLimits; iCol++)
                        {
                            // Convert.ToString turns an empty cell into an empty string and
                            // formats numbers with the current thread culture.
                            ret[iRow - rowCount, iCol - colCount] = Convert.ToString(value[iRow, iCol]);
                        }
                    }

                }
                return ret;
            }
            catch (System.Exception e)
            {
              SystemLog.WriterLog(e, "");
                return ret;
            }
        }

        #region 设置样式核对报表
        /// <summary>
        /// 根据范围返回Range
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Range GetRange(Microsoft.Office.Interop.Excel.Worksheet oSheet, Int32 startX, Int32 startY, Int32 endX, Int32 endY)
        {
            // startX and endX are 1-based rows, and startY and endY are 1-based columns, as in
            // Cells.
            return oSheet.get_Range(oSheet.Cells[startX, startY], oSheet.Cells[endX, endY]);
        }

        /// <summary>
        /// 设置背景区域背景颜色（使用RGB颜色）
        /// </summary>
        public static void SetRangeColor(Microsoft.Office.Interop.Excel.Range oRange, Int32 color)
        {
            // The int is read as ARGB, then red and blue are swapped because Excel's Color value
            // keeps red in the low byte. For example, 0x00FF0000 gives R=255, then
            // FromArgb(0,0,255) puts 255 in the low byte, which Excel shows as red.
            System.Drawing.Color colors = System.Drawing.Color.FromArgb(color);
            oRange.Interior.Color = (System.Drawing.Color.FromArgb(colors.B, colors.G, colors.R)).ToArgb();
        }

        /// <summary>
        /// 设置区域中字体颜色（使用RGB颜色）
        /// </summary>
        public static void SetRangeTextColor(Microsoft.Office.Interop.Excel.Range oRange, System.Drawing.Color color)
        {
            // ColorTranslator.ToOle already gives Excel's byte order, so no manual swap is needed
            // here, unlike SetRangeColor.
            oRange.Font.Color = System.Drawing.ColorTranslator.ToOle(color);
        }
        /// <summary>
        /// 设置区域中字体样式
        /// </summary>
        public static void SetRangeTextFont(Microsoft.Office.Interop.Excel.Range oRange, String fontName = "", Boolean fontBold = false)
        {
            // An empty name keeps the current font. Bold is always written, so calling with the
            // defaults clears bold.
            if (fontName.Length > 0) oRange.Font.Name = fontName;
            oRange.Font.Bold = fontBold;
        }
        /// <summary>
        /// 设置指定边框的线条样式
        /// </summary>
        public static void SetBorderLine(Microsoft.Office.Interop.Excel.Range oRange, Microsoft.Office.Interop.Excel.XlLineStyle lineStyle, Microsoft.Office.Interop.Excel.XlBordersIndex bordersIndex)
        {
            oRange.Borders[bordersIndex].LineStyle = lineStyle;
        }
        /// <summary>
        /// 指定边框设为实线
        /// </summary>
        public static void SetBorderLine(Microsoft.Office.Interop.Excel.Range oRange, Microsoft.Office.Interop.Excel.XlBordersIndex bordersIndex)
        {
            oRange.Borders[bordersIndex].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
        }
        /// <summary>
        /// 全部边框设为实线
        /// </summary>
        public static void SetBorderLine(Microsoft.Office.Interop.Excel.Range oRange)
        {
            // Borders without an index sets the line style on all border edges of the range at
            // once.
            oRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
        }

        /// <summary>
        /// 设置单元格样式
        /// </summary>
        public static void SetRangeFormat(Microsoft.Office.Interop.Excel.Range oRange, String sFormat)
        {
            // NumberFormatLocal reads the format code in Excel's local language settings rather
            // than in English.
            oRange.NumberFormatLocal = sFormat;
        }
        /// <summary>
        /// 关闭Display，否则合并时提示
        /// </summary>
        public static void CloseMergeDisplayAlerts(Microsoft.Office.Interop.Excel.Worksheet oSheet)
        {
            // DisplayAlerts belongs to the whole application, not to the sheet passed in, and it
            // stays off until set back.
            oSheet.Application.DisplayAlerts = false;
        }
     

        /// <summary>
        /// 合并单元格
        /// </summary>
        public static void MergeCells(Microsoft.Office.Interop.Excel.Range oRange)
        {
            // Passing false merges the whole block into one cell rather than row by row. Excel
            // keeps only the upper-left value and asks first if alerts are on.
            oRange.Merge(false);
        }

        /// <summary>
        /// 合并文本位置
        /// </summary>
        public static void MergeCells(Microsoft.Office.Interop.Excel.Range oRange, Microsoft.Office.Interop.Excel.XlHAlign hAlign, Microsoft.Office.Interop.Excel.XlVAlign vAlign)
        {
            oRange.Merge(false);
            oRange.HorizontalAlignment = hAlign;
            oRange.VerticalAlignment = vAlign;
        }
        /// <summary>
        /// 自动调整
        /// </summary>
        public static void SetAutoFit(Microsoft.Office.Interop.Excel.Worksheet oSheet, Boolean autoFitCols, Boolean autoFitRows)
        {
            // Widths are set to 50 before AutoFit, then any column still wider than 60 is capped.
            // Row wrapping and AutoFit run afterwards, so row heights follow the capped widths.
            // Errors are logged and the rest of the steps are skipped.
            try
            {
                if (autoFitCols)
                {
                    oSheet.UsedRange.ColumnWidth = 50;
                    oSheet.UsedRange.Columns.AutoFit();
                    foreach (Object obj in oSheet.UsedRange.Columns)
                    {
                        Microsoft.Office.Interop.Excel.Range colRange = obj as Microsoft.Office.Interop.Excel.Range;
                        // ColumnWidth comes back as an object. For a single column it holds a
                        // double, which the cast reads.
                        if ((Double)colRange.ColumnWidth > 60)
                            colRange.ColumnWidth = 60;
                    }
                }
                if (autoFitRows)
                {
                    oSheet.UsedRange.Rows.WrapText = true;
                    oSheet.UsedRange.Rows.AutoFit();
                }

            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, "");
            }
        }
        /// <summary>
        /// 数据导入到工作表
        /// 1.从0，0开始导出，
        /// 2.指定工作表，行、列
        /// </summary>
        /// <param name="dataArray">导出数据</param>
        /// <returns>true：成功导出、</returns>
        public static Int32 ExportArrayToSheet(Microsoft.Office.Interop.Excel.Worksheet oSheet, object[,] dataArray, Int32 x, Int32 y)
        {
            Int32 rowCount = 0;
            try
            {
                Int32 rows = dataArray.GetUpperBound(0);
                Int32 cols = dataArray.GetUpperBound(1);
                oSheet.get_Range(oSheet.Cells[x, y], oSheet.Cells[rows + x, cols + y]).Value2 = dataArray;  //直接对Value2赋值
                ExcelOper.SetRangeFontName(oSheet.get_Range(oSheet.Cells[x, y], oSheet.Cells[rows + x, cols + y]));
                rowCount = rows + x; //导出的总行数，x表示空行数
            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, "");
            }
            return rowCount;
        }

        /// <summary>
        /// 设定默认的字形
        /// </summary>
        public static void SetRangeFontName(Microsoft.Office.Interop.Excel.Range oRange)
        {
            try {
              // Any failure, including a null SysFontName, is swallowed and the range keeps its
              // font.
              if (SolveNor.GlobalInfo.SysFontName.Length > 0) oRange.Font.Name = SolveNor.GlobalInfo.SysFontName;
            }
            catch
            { }
        }

        /// <summary>
        /// 数据导入到工作表
        /// 1.从0，0开始导出，
        /// 2.指定工作表，行、列
        /// </summary>
        /// <param name="lstTable">导出数据</param>
        /// <returns>true：成功导出、</returns>
        public static Int32 ExportArrayToSheet(Microsoft.Office.Interop.Excel.Worksheet oSheet, List<List<Object>> lstTable, Int32 x, Int32 y)
        {
            // A null or empty list makes ListToArrayTable return null. Then the sheet is not
            // touched and 0 is returned.
            Int32 rowCount = 0;
            Object[,] dataArray = ListToArrayTable(lstTable);
             if( dataArray != null) rowCount = ExportArrayToSheet(oSheet, dataArray, x, y);
            return rowCount;
        }

        /// <summary>
        /// 取得行的最大数
        /// </summary>
        public static int  GetListTableMaxCols(List<List<Object>> lstTable)
        {
          // Finds the widest row. A null inner list throws here, and ListToArrayTable catches that
          // and returns null.
          int rows = lstTable.Count;
          int cols = 0;
          for (int i = 0; i < rows; i++)
          {
            if(cols < lstTable[i].Count)  cols = lstTable[i].Count;
          }
          return cols;
        }

        /// <summary>
        /// Ragged rows are padded to the widest row with null. For example, rows [a,b] and [c]
        /// become a 2x2 array whose [1,1] is null. Any failure is logged and null is returned.
        /// </summary>
        public static object[,] ListToArrayTable(List<List<Object>> lstTable)
        {
            object[,] ret = null;
            try
            {
                if (lstTable != null)
                {
                  int rows = lstTable.Count;
                  int cols = GetListTableMaxCols(lstTable);

                  if (rows > 0 && cols > 0)
                    {
                        ret = new Object[rows, cols];

                        for (Int32 i = 0; i < rows ; i++)
                        {
                            for (Int32 j = 0; j < cols ; j++)
                            {
                                if (j < lstTable[i].Count)  ret[i, j] = lstTable[i][j];
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, "");
            }
            return ret;
        }



        /// <summary>
        /// Freeze pane
        /// </summary>
        public static void FreezeSheet(Microsoft.Office.Interop.Excel.Worksheet oSheet, Int32 x, Int32 y)
        {
            // FreezePanes works on the active window at the selected cell, freezing the rows above
            // it and the columns to its left. For example, x=2, y=1 freezes row 1 only. The sheet
            // must be the one shown in that window for Select to work.
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[x, y], oSheet.Cells[x, y]);
            range.Select();
            oSheet.Application.ActiveWindow.FreezePanes = true;
        }

        #endregion 设置样式核对报表

        #region 设置样式核对报表

        /// <summary>
        /// 设置背景区域背景颜色
        /// 1. 为实色方式
        /// </summary>
        public void SetRangeBackground(Int32 sheetNum, Int32 startX, Int32 startY, Int32 endX, Int32 endY, Int32 colorIndex)
        {
            // Fills the block solid with the Light2 theme colour, where a positive TintAndShade
            // lightens it, and makes its text bold. Each step builds the same range again through
            // its own COM call.
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = GetSheetByNum(sheetNum);
                ws.get_Range(ws.Cells[startX, startY], ws.Cells[endX, endY]).Interior.Pattern = Microsoft.Office.Interop.Excel.Constants.xlSolid;
                ws.get_Range(ws.Cells[startX, startY], ws.Cells[endX, endY]).Interior.PatternColorIndex = Microsoft.Office.Interop.Excel.Constants.xlAutomatic;
                ws.get_Range(ws.Cells[startX, startY], ws.Cells[endX, endY]).Interior.ThemeColor = Microsoft.Office.Interop.Excel.XlThemeColor.xlThemeColorLight2;
                ws.get_Range(ws.Cells[startX, startY], ws.Cells[endX, endY]).Interior.TintAndShade = 0.599993896298105;
                ws.get_Range(ws.Cells[startX, startY], ws.Cells[endX, endY]).Font.Bold = true;
            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, "");
            }
        }

        /// <summary>
        /// 设置边框
        /// </summary>
        public void SetBorderLine(Int32 sheetNum, Int32 startX, Int32 startY, Int32 endX, Int32 endY)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = GetSheetByNum(sheetNum);
                // The width changes after the borders act on the whole used range, not on the
                // given block.
                ws.get_Range(ws.Cells[startX, startY], ws.Cells[endX, endY]).Cells.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                ws.UsedRange.ColumnWidth = 50;
                ws.UsedRange.Columns.AutoFit();
                ws.UsedRange.Rows.AutoFit();

            }
            catch (System.Exception e)
            {
              SystemLog.WriterLog(e, "");
            }
        }

        /// <summary>
        /// 合并区域
        /// </summary>
        /// <returns>true：设置成功 false：设置失败</returns>
        public Boolean MergeCells(Int32 sheetNum, Int32 startX, Int32 startY, Int32 endX, Int32 endY)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = GetSheetByNum(sheetNum);
                // Alerts are switched off on the application so that merging several filled cells
                // goes ahead without asking. They stay off afterwards.
                ws.Application.DisplayAlerts = false;
                ws.get_Range(ws.Cells[startX, startY], ws.Cells[endX, endY]).Merge(false);
                return true;
            }
            catch (System.Exception e)
            {
                SystemLog.WriterLog(e, "");
                return false;
            }
        }
        /// <summary>
        /// 设置字体颜色
        /// </summary>
        public void SetFontColor(Int32 sheetNum, Int32 X, Int32 Y, Int32 Color)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = GetSheetByNum(sheetNum);
                // Color is passed to Excel unchanged, so it must already be in Excel's order with
                // red in the low byte. For example, 255 gives red. This differs from
                // SetRangeColor, which swaps the bytes.
                ws.get_Range(ws.Cells[X, Y], ws.Cells[X, Y]).Font.Color = Color;
            }
            catch (System.Exception e)
            {
              SystemLog.WriterLog(e, "");
            }
        }

        #endregion 设置样式核对报表

        /// <summary>
        /// excel中的sheet table
        /// </summary>
        public String[] ExcelSheetList()
        {
            // The array is sized from Sheets.Count and filled in tab order, one name per sheet.
            Int32 count = wb.Sheets.Count;
            String[] tables = new String[count];
            Int32 i = 0;
            foreach (Microsoft.Office.Interop.Excel.Worksheet obj in wb.Sheets)
            {
                tables[i] = obj.Name;
                i++;
            }
            return tables;
        }

        /// <summary>
        /// 取得列名
        /// </summary>
        public String[] GetColList(String sheetName)
        {
            // Reads the first row of the used range as column names, which need not be sheet row
            // 1. There is no try block here, so an unknown sheet name gives a null sheet and the
            // exception reaches the caller. An empty sheet returns null.
            String[] ret = null;
              Microsoft.Office.Interop.Excel.Worksheet ws = GetSheetByName(sheetName);
                Object[,] value = (Object[,])ws.UsedRange.Value2;

                if (!(value == null))
                {
                    Int32 rowCount = value.GetLowerBound(0);
                    Int32 colCount = value.GetLowerBound(1);
                    Int32 rowLimits = value.GetUpperBound(0);
                    Int32 colLimits = value.GetUpperBound(1);

                    ret = new String[colLimits - colCount + 1];

                    for (Int32 iCol = colCount; iCol <= colLimits; iCol++)
                    {
                        // Excel's array is 1-based, so iCol - 1 gives the zero-based slot in ret.
                        ret[iCol - 1] = Convert.ToString(value[1, iCol]);
                    }

                }
                return ret;
        }




        //导出数据，根据指定数组写入生成EXCEL文件
        #region
        public static void ExportArrayToExcel(String[,] aryTable, String title)
        {
            // Writes the array to sheet 1 from A1, names that sheet after title, and draws borders
            // over the array's extent. For example, a 10x4 array gets borders on A1:D10. The
            // workbook is then shown and the instance released. A null array still shows a new,
            // empty workbook. The result of NewExcel is not checked.
            try
            {
                ExcelOper eaclass = new ExcelOper();
                //获取exacl操作对象
                eaclass.NewExcel();
                if (!(aryTable == null))
                {
                    //调用excel的逐行导出功能
                    eaclass.ExportToSheetByArraySheetNum(aryTable, 1, title, 1, 1);
                    //对导出的模块进行边框设置
                    eaclass.SetBorderLine(1, 1, 1, aryTable.GetUpperBound(0) + 1, aryTable.GetUpperBound(1) + 1);
                }
                eaclass.ShowExcel(true); //显示Excel

            }
            catch (System.Exception e)
            {
              SystemLog.WriterLog(e, "");
            }
        }
        #endregion
        //导出数据，根据指定数组写入生成EXCEL文件
        #region
        public static void ExportArrayToExcel(Object[,] aryTable, String title, Boolean setBorder)
        {
            try
            {
                ExcelOper eaclass = new ExcelOper();
                //获取exacl操作对象
                eaclass.NewExcel();
                if (!(aryTable == null))
                {
                    //调用excel的逐行导出功能
                    eaclass.ExportToSheetByArraySheetNum(aryTable, 1, title, 1, 1);
                    //对导出的模块进行边框设置
                    if (setBorder)
                        eaclass.SetBorderLine(1, 1, 1, aryTable.GetUpperBound(0) + 1, aryTable.GetUpperBound(1) + 1);
                }
                eaclass.ShowExcel(true); //显示Excel

            }
            catch (System.Exception e)
            {
              SystemLog.WriterLog(e, "");
            }
        }

        /// <summary>
        /// 数据导入到工作表
        /// 1.从0，0开始导出，
        /// 2.指定工作表，行、列
        /// </summary>
        /// <param name="dataArray"></param>
        /// <returns>true：成功导出、</returns>
        public Boolean ExportToSheetByArraySheetNum(Object[,] dataArray, Int32 sheetNum, String sheetName, Int32 x, Int32 y)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = GetSheetByNum(sheetNum);
                ws.Name = sheetName;
                Int32 row = dataArray.GetUpperBound(0);
                Int32 col = dataArray.GetUpperBound(1);
                ws.get_Range(ws.Cells[x, y], ws.Cells[row + x, col + y]).Value2 = dataArray;  //直接对Value2赋值
                ExcelOper.SetRangeFontName(ws.get_Range(ws.Cells[x, y], ws.Cells[row + x, col + y]));
                return true;
            }
            catch (System.Exception e)
            {
              SystemLog.WriterLog(e, "");
                return false;
            }
        }
        #endregion

        //设置经典字体宋体样式问题
        #region
        public static void SetFontName(Microsoft.Office.Interop.Excel.Worksheet oSheet)
        {
            try
            {
              // Unlike SetRangeFontName, an empty configured name falls back to Calibri instead of
              // leaving the font as it is. Only the used range is changed.
              String fontName = "Calibri";  //default font
              if (SolveNor.GlobalInfo.SysFontName.Length > 0) fontName = SolveNor.GlobalInfo.SysFontName;
              oSheet.UsedRange.Font.Name = fontName;
            }
            catch
            { }
        }
        #endregion

      /// <summary>
      /// 设置SHEET的名字，限制长度31
      /// </summary>
        public static void SetSheetName(Microsoft.Office.Interop.Excel.Worksheet oSheet, String name)
        {
          // Excel allows at most 31 characters in a sheet name, so longer names are cut to their
          // first 31. A null sheet or an empty name does nothing. Other names that Excel rejects
          // throw and are logged.
          try
          {
            if (oSheet == null) return;
            if (String.IsNullOrEmpty(name)) return;
            Int32 nameSize = 31; //sheet name long has limits
            if (name.Length > nameSize)
              oSheet.Name = name.Substring(0, nameSize);
            else
              oSheet.Name = name;
          }
          catch (System.Exception e)
          {
            SystemLog.WriterLog(e, "");
          }
        }
    }
}
