/*
 * Contract for a named, described calculation: PerformCalculation runs it and returns a Boolean,
 * and CalculationResult exposes a Double.
 */
using System;

namespace SPA.Tools.GASP
{
    public interface IGASPCalc
    {
        string CalculationName { get; }
        string Description { get; }
        string Rationale { get; }
        Double CalculationResult { get; }

        Boolean PerformCalculation();

    }
}
