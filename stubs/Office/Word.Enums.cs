// Stand-in for Microsoft.Office.Interop.Word: the Wd* enumerations the callers use, with Word's
// own values.
namespace Microsoft.Office.Interop.Word
{
    public enum WdWindowState
    {
        wdWindowStateNormal = 0,
        wdWindowStateMinimize = 2
    }

    public enum WdUnits
    {
        wdStory = 6
    }

    public enum WdBreakType
    {
        wdPageBreak = 7
    }

    public enum WdGoToItem
    {
        wdGoToBookmark = -1,
        wdGoToPage = 1
    }

    public enum WdGoToDirection
    {
        wdGoToLast = -1,
        wdGoToFirst = 1
    }

    public enum WdTableFormat
    {
        wdTableFormatGrid1 = 16,
        wdTableFormatElegant = 36,
        wdTableFormatProfessional = 37,
        wdTableFormatWeb1 = 40
    }

    public enum WdAutoFitBehavior
    {
        wdAutoFitContent = 1,
        wdAutoFitWindow = 2
    }
}
