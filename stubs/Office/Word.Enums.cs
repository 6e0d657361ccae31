// Stand-in for Microsoft.Office.Interop.Word: the Wd* enumerations the callers use, with Word's
// own values.
namespace Microsoft.Office.Interop.Word
{
    public enum WdWindowState
    {
        wdWindowStateNormal = 0,
        wdWindowStateMaximize = 1,
        wdWindowStateMinimize = 2
    }

    public enum WdUnits
    {
        wdCharacter = 1,
        wdWord = 2,
        wdSentence = 3,
        wdParagraph = 4,
        wdLine = 5,
        wdStory = 6,
        wdScreen = 7,
        wdSection = 8,
        wdColumn = 9,
        wdRow = 10,
        wdWindow = 11,
        wdCell = 12
    }

    public enum WdBreakType
    {
        wdSectionBreakNextPage = 2,
        wdSectionBreakContinuous = 3,
        wdLineBreak = 6,
        wdPageBreak = 7,
        wdColumnBreak = 8
    }

    public enum WdGoToItem
    {
        wdGoToBookmark = -1,
        wdGoToSection = 0,
        wdGoToPage = 1,
        wdGoToTable = 2,
        wdGoToLine = 3
    }

    public enum WdGoToDirection
    {
        wdGoToLast = -1,
        wdGoToFirst = 1,
        wdGoToAbsolute = 1,
        wdGoToNext = 2,
        wdGoToRelative = 2,
        wdGoToPrevious = 3
    }

    public enum WdTableFormat
    {
        wdTableFormatNone = 0,
        wdTableFormatSimple1 = 1,
        wdTableFormatGrid1 = 16,
        wdTableFormatElegant = 36,
        wdTableFormatProfessional = 37,
        wdTableFormatWeb1 = 40
    }

    public enum WdAutoFitBehavior
    {
        wdAutoFitFixed = 0,
        wdAutoFitContent = 1,
        wdAutoFitWindow = 2
    }
}
