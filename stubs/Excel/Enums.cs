// Stand-in for the Excel interop enumerations the report add-in passes (values as in Excel).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSearchOrder { xlByRows = 1, xlByColumns = 2 }
    public enum XlSearchDirection { xlNext = 1, xlPrevious = 2 }
    public enum XlLookAt { xlWhole = 1, xlPart = 2 }
    public enum XlFindLookIn { xlFormulas = -4123, xlComments = -4144, xlValues = -4163 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignGeneral = 1, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    /// <summary>
    /// Only two paper sizes are defined here, while Excel's XlPaperSize has many more.
    /// </summary>
    public enum XlPaperSize { xlPaperA4 = 9, xlPaperLetter = 1 }
    public enum XlPageOrientation { xlPortrait = 1, xlLandscape = 2 }
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10, xlInsideVertical = 11, xlInsideHorizontal = 12 }
    public enum XlLineStyle { xlContinuous = 1, xlDouble = -4119, xlLineStyleNone = -4142 }
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlSheetVisibility { xlSheetVisible = -1, xlSheetHidden = 0, xlSheetVeryHidden = 2 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }
    public enum XlFileFormat { xlWorkbookNormal = -4143, xlHtml = 44 }
    public enum XlSourceType { xlSourceWorkbook = 0, xlSourceSheet = 1, xlSourcePrintArea = 2 }
    public enum XlHtmlType { xlHtmlStatic = 0 }
    public enum XlDeleteShiftDirection { xlShiftToLeft = -4159, xlShiftUp = -4162 }
    public enum XlInsertShiftDirection { xlShiftToRight = -4161, xlShiftDown = -4121 }
}
