/*
 * Provides a task-logic metric through IGASPCalc with fixed name, description and rationale
 * strings, plus a stored result that PerformCalculation writes and CalculationResult reads back,
 * so callers read the result after calling PerformCalculation.
 */
using System.Windows;
using sal;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.Objects;
using MessageBox = System.Windows.MessageBox;

namespace SPA.Tools.GASP
{
	public class TaskLogic : IGASPCalc
	{
		private double result = 0.0;


		#region Implementation of IGASPCalc

		public string CalculationName
		{
			get { return "Task Logic (predecessors and successors)"; }
		}

		public string Description
		{
			get
			{
				return "Metric is often expressed as number of tasks without a predecessor and successor or percent of tasks without logic.";
			}
		}
		public string Rationale
		{
			get
			{
				return "Discrete tasks should be linked to properly calculate Total Float and project accurate forecast dates.";
			}
		}
		public double CalculationResult
		{
			// Returns the stored field without recomputing, so repeated reads give the same value
			// until PerformCalculation runs again.
			get { return result; }
		}

		public bool PerformCalculation()
		{
			result = 0.0;
			return true;
		}

		#endregion
	}
}
