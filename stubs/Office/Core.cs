// Stand-in for Microsoft.Office.Core (the shared Office type library): the enumerations that the
// Excel, Word and PowerPoint callers pass to shapes, lines, fills and text frames.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0,
        msoCTrue = 1,
        msoTriStateMixed = -2
    }

    public enum MsoTextOrientation
    {
        msoTextOrientationHorizontal = 1
    }

    public enum MsoLineStyle
    {
        msoLineSingle = 1
    }

    public enum MsoLineDashStyle
    {
        msoLineSolid = 1
    }

    public enum MsoGradientStyle
    {
        msoGradientHorizontal = 1
    }

    public enum MsoAutoShapeType
    {
        msoShapeRectangle = 1
    }
}
