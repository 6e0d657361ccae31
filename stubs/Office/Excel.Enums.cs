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
        xlSrcExternal = 0,
        xlSrcRange = 1,
        xlSrcXml = 2,
        xlSrcQuery = 3
    }

    public enum XlYesNoGuess
    {
        xlGuess = 0,
        xlYes = 1,
        xlNo = 2
    }

    public enum XlPasteType
    {
        xlPasteAll = -4104,
        xlPasteValues = -4163,
        xlPasteFormats = -4122,
        xlPasteFormulas = -4123
    }

    public enum XlPasteSpecialOperation
    {
        xlPasteSpecialOperationNone = -4142,
        xlPasteSpecialOperationAdd = 2,
        xlPasteSpecialOperationSubtract = 3,
        xlPasteSpecialOperationMultiply = 4,
        xlPasteSpecialOperationDivide = 5
    }

    public enum XlHAlign
    {
        xlHAlignGeneral = 1,
        xlHAlignLeft = -4131,
        xlHAlignCenter = -4108,
        xlHAlignRight = -4152,
        xlHAlignFill = 5,
        xlHAlignJustify = -4130
    }

    public enum XlBordersIndex
    {
        xlDiagonalDown = 5,
        xlDiagonalUp = 6,
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
        xlInsideVertical = 11,
        xlInsideHorizontal = 12
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlDash = -4115,
        xlDashDot = 4,
        xlDot = -4118,
        xlDouble = -4119,
        xlLineStyleNone = -4142
    }

    public enum XlBorderWeight
    {
        xlHairline = 1,
        xlThin = 2,
        xlMedium = -4138,
        xlThick = 4
    }
}
