using System.Windows;
using System.Windows.Controls;
using Microsoft.Office.Interop.Excel;
using SPACommon;
using SPACommon.Interfaces;
using SPACommon.Objects;
using Window = System.Windows.Window;
using SPACommon.Exceptions;

namespace Renderers
{
    public partial class ZENVANOExcelOutput : IOutputRenderer
    {
    }
}
