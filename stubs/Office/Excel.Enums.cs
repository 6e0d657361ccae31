// Stand-in for Microsoft.Office.Interop.Excel: the Xl* enumerations the callers use, with
// Excel's own values.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlWindowState
    {
        xlMaximized = -4137,
        xlMinimized = -4140,
        xlNormal = -4143
    }

    public enum XlListObjectSourceType
    {
        xlSrcRange = 1
    }

    public enum XlYesNoGuess
    {
        xlGuess = 0,
        xlYes = 1
    }

    public enum XlPasteType
    {
        xlPasteAll = -4104,
        xlPasteFormats = -4122
    }

    public enum XlPasteSpecialOperation
    {
        xlPasteSpecialOperationNone = -4142
    }

    public enum XlHAlign
    {
        xlHAlignLeft = -4131,
        xlHAlignCenter = -4108,
        xlHAlignRight = -4152
    }

    public enum XlBordersIndex
    {
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlLineStyleNone = -4142
    }

    public enum XlBorderWeight
    {
        xlThin = 2
    }
}
