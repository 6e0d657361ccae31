/*
 * Enumerates the planning period choices, and gives each one a shorter alias with the same value.
 */
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;
using SPA;
using SPA.Tools;
using Ascertain;

namespace SPA.Tools
{
	#region TOOLS ENUMS

	public enum DetailPlanningPeriod
	{
		NoPlanningPeriod = 0,
		SixMonthsFromStatus = 1,
		CustomDateRange = 2,
		/// <summary>
		/// Each alias reuses a value from above, so None and NoPlanningPeriod compare equal.
		/// </summary>
		None = NoPlanningPeriod,
		SixMonths = SixMonthsFromStatus,
		Custom = CustomDateRange
	}

    #endregion
}
