/*
 * Declares the ordered steps of a training sequence as an enum whose members take the default
 * values 0 (Intro) through 8 (Complete), so numeric comparisons follow declaration order.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Win32;
using SPACommon;
using SPACommon.Exceptions;
using SPACommon.Extensions;
using SPACommon.Interfaces;
using SPACommon.Objects;
using SPACommon.Util;
using Object = System.Object;
using Task = System.Threading.Tasks.Task;

namespace Renderers.ViewModel
{
    public enum GASPTrainingSteps
    {
        Intro,
        CriteriaExplanation,
        CriteriaHelp,
        ResultsExplanation,
        Thresholds,
        JustifiedTasksIntro,
        JustifiedTasksAdd,
        RemoveReportItem,
        Complete
    }
}
