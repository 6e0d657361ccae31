/*
 * Builds a fixed set of 15 assessment criteria once, in the static constructor, keyed by their
 * assessment number (1 to 14 plus 99), along with one category that lists them. Four local
 * dictionaries, all keyed by the same number, hold each criterion's name, description, criteria id
 * and filter id. A loop then combines them into Criteria objects that all get the same scoring and
 * visibility flags. GetCriterion looks an entry up by number and returns the result of its Clone,
 * while GetCategory returns the one shared category.
 */
using System.Collections.Generic;
using System.Linq;
using SPACommon;
using SPACommon.Objects;

namespace SPAInternal.Objects
{
	/// <summary>
	/// Provides the built-in 14 point assessment criteria and their category.
	/// </summary>
	public static class DCMA14PtCriteria
	{
		/// <summary>
		/// Maps each assessment number to its prebuilt Criteria. It is filled only by the static
		/// constructor and read only by GetCriterion.
		/// </summary>
		private static readonly Dictionary<int, Criteria> criteriaDictionary;

		/// <summary>
		/// The single category instance. GetCategory returns this same reference on every call, so
		/// a change one caller makes to it is seen by every later caller.
		/// </summary>
		private static readonly CriteriaCategory category;

		static DCMA14PtCriteria()
		{
			criteriaDictionary = new Dictionary<int, Criteria>();

			// Every number in criteriaItems needs an entry in all four of these dictionaries,
			// because the loop indexes them directly. A missing key throws KeyNotFoundException
			// inside the static constructor, and that surfaces as TypeInitializationException on
			// any later use of the class.
			var criteriaNames = new Dictionary<int, string>();
			var criteriaDescriptions = new Dictionary<int, string>();
			// Holds brace-wrapped GUID strings that become each criterion's CriteriaId.
			var criteriaDictionaryIds = new Dictionary<int, string>();
			// Holds GUID strings without braces that become each criterion's FilterId. The
			// category's list is also built from these.
			var criteriaIds = new Dictionary<int, string>();

			criteriaNames.Add(1, "14 Point - Missing Logic");
			criteriaDescriptions.Add(1, "This metric helps you see how well the tasks in the schedule are linked together. A schedule with more than 5% of its tasks missing predecessors or successors may indicate problems with its logic.\n\nThe links should be examined to make sure that they make sense.");
			criteriaDictionaryIds.Add(1, "{2DF0DA75-B1F8-4542-BCBD-6C4979A4A044}");
			criteriaIds.Add(1, "8ADC42D5-D40F-4F79-830E-C339C51D8E6A");
			criteriaNames.Add(2, "14 Point - Have Leads (Negative Lag)");
			criteriaDescriptions.Add(2, "Having leads (negative lag) in a schedule makes it harder to analyze the critical path, distorts the total float in a schedule, and may cause resource conflicts. For these reasons, using leads in a schedule is not encouraged and the goal is 0%.");
			criteriaDictionaryIds.Add(2, "{6816D1D8-19D0-40A7-A218-900DE172D541}");
			criteriaIds.Add(2, "710A0757-860D-4C6F-BCD1-013928737B5B");
			criteriaNames.Add(3, "14 Point - Have Lags");
			criteriaDescriptions.Add(3, "Having lags in a schedule makes it harder to analyze the critical path and can be used to manipulate float or constrain the schedule. The goal is 5% or less.");
			criteriaDictionaryIds.Add(3, "{E0391F93-2035-4F3F-9F8B-1BA8C1D7EF36}");
			criteriaIds.Add(3, "B8142C75-E1CC-4F03-B022-E1D993E76D57");
			criteriaNames.Add(4, "14 Point - Relationship Types");
			criteriaDescriptions.Add(4, "The Finish-to-Start relationship should account for at least 90% of the links between tasks. Finish-to-Finish and Start-to-Start relationships should be used sparingly (goal: less than 10% combined). Start-to-Finish relationship types should only be used with good justification (goal: 0%).");
			criteriaDictionaryIds.Add(4, "{ED6AA443-304E-47AF-BCEB-89A588008151}");
			criteriaIds.Add(4, "E89EFBEE-C711-43C2-86C3-29E2C13EBB1C");
			criteriaNames.Add(5, "14 Point - Hard Constraints");
			criteriaDescriptions.Add(5, "The use of Hard Constraints prevent the schedule from being driven by links and should only be used with good justification. The number of tasks with hard constraints should not exceed 5%.");
			criteriaDictionaryIds.Add(5, "{8F2975F1-5555-46F8-9C52-076A00E31A39}");
			criteriaIds.Add(5, "CC84B03C-CF71-493C-A5C1-83A7B0796727");
			criteriaNames.Add(6, "14 Point - High Float");
			criteriaDescriptions.Add(6, "If more than 5% of tasks have float higher than 44 working days, the network might not have the proper logic.");
			criteriaDictionaryIds.Add(6, "{B64B00ED-922A-4DE1-B6F5-89696C78AE25}");
			criteriaIds.Add(6, "8A1ACD8B-6903-4940-A507-6A8E86AEF6EA");
			criteriaNames.Add(7, "14 Point - Negative Float");
			criteriaDescriptions.Add(7, "If more than 5% of tasks have negative float (less than 0 working days), there should be a corrective action plan to mitigate the negative float.");
			criteriaDictionaryIds.Add(7, "{0C1CD88E-55E2-4F22-BA1F-924F93D327BF}");
			criteriaIds.Add(7, "B0E87E97-6C9E-4D89-9685-3CC422F47B21");
			criteriaNames.Add(8, "14 Point - High Duration");
			criteriaDescriptions.Add(8,
				"If more than 5% of tasks have a duration of greater than 44 days, the project may be difficult to manage. The tasks should be broken up into two or more discrete tasks.");
			criteriaDictionaryIds.Add(8, "{BD192856-9CEB-4E89-AB06-1E9637FD3923}");
			criteriaIds.Add(8, "70C23CE3-7CFF-4510-A5A1-A5A526610442");
			// Number 99 is a separate criterion that sits in the sequence between 8 and 9. Its
			// entries are added here and it is placed at that position in criteriaItems too, so it
			// keeps its own key and shifts no other number.
			criteriaNames.Add(99, "14 Point - Invalid Forecast Dates");
			criteriaDescriptions.Add(99, "Tasks that haven't yet started should not have projected start or finish dates before the status date. If they do, we know already that they're wrong.  The goal is 0%.");
			criteriaDictionaryIds.Add(99, "{55121F26-D2CE-4BCB-8484-8BC62105DAF1}");
			criteriaIds.Add(99, "41977D87-107A-4C69-B2F7-B8751B08D1F7");
			criteriaNames.Add(9, "14 Point - Invalid Actual Dates");
			criteriaDescriptions.Add(9, "There should not be any actual start dates after the status date.  The goal is 0%.");
			criteriaDictionaryIds.Add(9, "{25A99094-FB9E-43D4-B41D-03B62B03DA86}");
			criteriaIds.Add(9, "165B0260-DEE1-4371-B039-6055D17BF2B6");
			criteriaNames.Add(10, "14 Point - No Assigned Resources");
			criteriaDescriptions.Add(10,
				"Tasks that have at least one day of duration should have baseline work and/or cost assigned. Otherwise, cost projections for the project will not be valid. The goal is 0%.");
			criteriaDictionaryIds.Add(10, "{4EDAD800-3FEE-4199-958C-2E3F78E79DFA}");
			criteriaIds.Add(10, "656F4FBE-5088-44CC-B181-B2FBD6ADE6C6");
			criteriaNames.Add(11, "14 Point - Missed Tasks");
			criteriaDescriptions.Add(11,
				"If more than 5% of tasks were missed, the schedule is not adequately meeting the baseline plan. Missed tasks are indicated with a Finish Variance greater than 0.");
			criteriaDictionaryIds.Add(11, "{2208331E-2FCA-491E-9045-FB0A3F25604E}");
			criteriaIds.Add(11, "222CE25B-821E-402F-BA36-C89C1E1E06AF");
			criteriaNames.Add(12, "14 Point - Critical Path Test");
			criteriaDescriptions.Add(12,
				"The purpose of the test is to check the integrity of the critical path by making sure a delay introduced into the path has the appropriate impact on the end date.");
			criteriaDictionaryIds.Add(12, "{035B041D-2453-4F38-B8FA-EA89CCB3240E}");
			criteriaIds.Add(12, "6AEA119A-93D8-46A7-95BA-B424A4B102D4");
			criteriaNames.Add(13, "14 Point - Critical Path Length Index (CPLI)");
			criteriaDescriptions.Add(13,
				"The CPLI gives you an indicator on the likelihood of completing the schedule on time. It is the critical path length plus the float divided by the critical path length. The goal is to have a CPLI of 0.95 or greater.\n\nIn November 2009, DCMA updated their guidelines for calculating CPLI. They now recommend a methodology that is consistent with the DCMA TripWire methodology for determining the Critical Path Length Index (CPLI). Specifically, the \"Constraint Method\" for finding the critical path is recommended prior to determining the critical path length and total float variables in the CPLI equation.");
			criteriaDictionaryIds.Add(13, "{F3AAF303-F55B-4D50-8BA5-21F9A8D92A1F}");
			criteriaIds.Add(13, "17598A2B-BF33-45EE-8085-0D224B84E66B");
			criteriaNames.Add(14, "14 Point - Baseline Execution Index (BEI)");
			criteriaDescriptions.Add(14,
				"The Baseline Execution Index measures the tasks that were completed as a percentage of the tasks that should have been completed per the original (baseline) plan. The goal is to have a BEI of 0.95 or greater.");
			criteriaDictionaryIds.Add(14, "{277E620E-F22F-4F89-937E-785778CE0664}");
			criteriaIds.Add(14, "65490BE6-2695-4DF3-9EC7-8CF43F38BA62");

			// The order of this list is the order in which entries are added to
			// criteriaDictionary. Listing a number twice would make criteriaDictionary.Add throw a
			// duplicate-key ArgumentException.
			var criteriaItems = new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 99, 9, 10, 11, 12, 13, 14 };

			foreach (var item in criteriaItems)
			{
				var c = new Criteria();
				// Each criterion is scored by an external tool and counts matched items. Only the
				// description and justification are visible, the description cannot be edited, and
				// the criterion cannot be removed from the manager.
				c.ScoringSource = ScoringSource.ExternalTool;
				c.ScoreType = ScoreType.Count;
				c.DescriptionVisible = true;
				c.ScoringVisible = false;
				c.GradingVisible = false;
				c.PrerequisitesVisible = false;
				c.CoachVisible = false;
				c.OverallScoreVisible = false;
				c.JustificationVisible = true;
				c.DescriptionEditable = false;
				c.RemovableFromManager = false;
				// Stores the lookup key on the criterion itself, so a copy returned by
				// GetCriterion still carries its number, for example 99 for Invalid Forecast
				// Dates.
				c.DCMA14PtNumber = item;
				c.Name = criteriaNames[item];
				c.Description = criteriaDescriptions[item];
				// The braced id from criteriaDictionaryIds goes to CriteriaId, and the unbraced
				// one from criteriaIds goes to FilterId. Swapping the two sources would change
				// both ids on every criterion.
				c.CriteriaId = criteriaDictionaryIds[item];
				c.FilterId = criteriaIds[item];
				criteriaDictionary.Add(item, c);
			}

			category = new CriteriaCategory();
			category.CategoryName = "14 Point Assessment";
			category.CategoryId = "481ABCD3-8886-4389-945C-1A94A07C1B5A";
			// The category holds the filter ids, meaning the same strings stored in each
			// criterion's FilterId, not their braced CriteriaId values.
			category.CriteriaItems = criteriaIds.Values.ToList(); // our filter ids
		}

		/// <summary>
		/// Returns null for any number outside the 15 known keys, for example 0 or 15, so callers
		/// must check the result. The number 99 is a valid key.
		/// </summary>
		public static Criteria GetCriterion(int criterionNumber)
		{
			if (criteriaDictionary.ContainsKey(criterionNumber))
			{
				// Returns whatever Clone produces for the stored entry rather than the
				// dictionary's own object.
				return criteriaDictionary[criterionNumber].Clone();
			}

			return null;
		}

		/// <summary>
		/// Returns the shared category built in the static constructor; no new instance is created
		/// per call.
		/// </summary>
		public static CriteriaCategory GetCategory()
		{
			return category;
		}
	}
}
