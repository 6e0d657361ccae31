/*
 * Copies single properties from MPXJ tasks and resources onto sal tasks and resources, with one
 * reader class per property, each overriding Read from TaskPropertyReader or
 * ResourcePropertyReader. Every reader except the AccrueAt one works the same way: it starts from
 * null, fetches the MPXJ value, wraps it in the matching sal property type only when the value
 * carries information, and then assigns the result unconditionally. An absent value therefore sets
 * the target property to null rather than leaving an earlier value in place. Strings count as
 * absent when null or empty, numbers and durations when null or zero, and flags when false; dates
 * pass through JavaDate. Duration and AccrueAt readers keep a factory, created in their
 * constructor, that converts MPXJ units or enumerations into sal values.
 */
namespace mpxj
{
	// Name
	internal class NameReader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			// Null is the default outcome and is what the property receives whenever the name is
			// missing or empty.
			sal.TaskName value = null;
			string MPXJValue = aMPXJTask.getName();
			// An empty name is treated like a missing one, so "" becomes null, while a name of
			// only spaces such as " " passes and is wrapped unchanged.
			if (MPXJValue != null && MPXJValue != string.Empty)
			{
				value = new sal.TaskName(MPXJValue);
			}
			// Assigned even when value is null, so reading a task without a name clears any name
			// already set on aTask.
			aTask.Name = value;
		}
	}
	// Duration
	internal class DurationReader : TaskPropertyReader
	{
		/// <summary>
		/// One factory per reader instance, reused by every Read call on it to turn an MPXJ amount
		/// and unit into a sal time value.
		/// </summary>
		private TimeValueFactory _Factory;
		// Constructor
		public DurationReader()
		{
			// Created here so Read never has to check for a missing factory.
			_Factory = new TimeValueFactory();
		}
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskDuration value = null;
			// MPXJ returns a Duration object holding an amount and a TimeUnit; both parts are
			// needed by the factory below.
			net.sf.mpxj.Duration MPXJValue = aMPXJTask.getDuration();
			if (MPXJValue != null)
			{
				net.sf.mpxj.TimeUnit MPXJUnits = MPXJValue.getUnits();
				double MPXJAmount = MPXJValue.getDuration();
				// A zero amount yields null whatever its unit, so 0 days and 0 hours both leave
				// the task duration empty; -0.0 also equals 0 and is dropped.
				if (MPXJAmount != 0)
				{
					// The amount is passed with its original units, so for example 2.5 with a days
					// unit is handed on as 2.5 days rather than converted here.
					value = new sal.TaskDuration(_Factory.Make(MPXJAmount, MPXJUnits));
				}
			}
			// Assigned unconditionally, so a null or zero duration overwrites any previous
			// duration on aTask with null.
			aTask.Duration = value;
		}
	}
	// IsEstimated
	internal class IsEstimatedReader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskIsEstimated value = null;
			// The MPXJ getter returns a plain bool, so there is no null case; only the true/false
			// distinction matters.
			bool MPXJValue = aMPXJTask.getEstimated();
			// Only true is stored; false becomes null, so the sal task cannot tell an explicit
			// false from an unset flag.
			if (MPXJValue)
			{
				value = new sal.TaskIsEstimated(MPXJValue);
			}
			aTask.IsEstimated = value;
		}
	}
	// Number4
	internal class Number4Reader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskNumber4 value = null;
			// The index selects custom number field 4; a null return means the field has no value.
			java.lang.Number MPXJValue = aMPXJTask.getNumber(4);
			if (MPXJValue != null)
			{
				// The boxed number is widened to a double whatever its underlying numeric type.
				double MPXJNumber = MPXJValue.doubleValue();
				// Zero is treated as unset, so a stored 0 ends up as null; a NaN compares unequal
				// to 0 and would be wrapped.
				if (MPXJNumber != 0)
				{
					value = new sal.TaskNumber4(MPXJNumber);
				}
			}
			// Overwrites Number4 with null when the source is null or zero.
			aTask.Number4 = value;
		}
	}
	// Number16
	internal class Number16Reader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskNumber16 value = null;
			// Same rules as Number4, applied to custom number field 16.
			java.lang.Number MPXJValue = aMPXJTask.getNumber(16);
			if (MPXJValue != null)
			{
				double MPXJNumber = MPXJValue.doubleValue();
				if (MPXJNumber != 0)
				{
					value = new sal.TaskNumber16(MPXJNumber);
				}
			}
			aTask.Number16 = value;
		}
	}
	// Flag5
	internal class Flag5Reader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskFlag5 value = null;
			// Custom flag 5 is read as a bool; as with IsEstimated, only true produces a wrapper.
			bool MPXJValue = aMPXJTask.getFlag(5);
			if (MPXJValue)
			{
				value = new sal.TaskFlag5(MPXJValue);
			}
			aTask.Flag5 = value;
		}
	}
	// Flag13
	internal class Flag13Reader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskFlag13 value = null;
			// Custom flag 13 follows the same true-or-null rule.
			bool MPXJValue = aMPXJTask.getFlag(13);
			if (MPXJValue)
			{
				value = new sal.TaskFlag13(MPXJValue);
			}
			aTask.Flag13 = value;
		}
	}
	// Cost8
	internal class Cost8Reader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskCost8 value = null;
			// Custom cost field 8; a cost of 0.0 is stored as null just like a missing cost.
			java.lang.Number MPXJValue = aMPXJTask.getCost(8);
			if (MPXJValue != null)
			{
				double MPXJNumber = MPXJValue.doubleValue();
				if (MPXJNumber != 0)
				{
					value = new sal.TaskCost8(MPXJNumber);
				}
			}
			aTask.Cost8 = value;
		}
	}
	// Date2
	internal class Date2Reader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskDate2 value = null;
			// Custom date field 2; dates have no zero check, so any non-null date is kept.
			java.util.Date MPXJValue = aMPXJTask.getDate(2);
			if (MPXJValue != null)
			{
				// JavaDate converts the Java date into the value the sal wrapper takes through its
				// Value property.
				JavaDate Date = new JavaDate(MPXJValue);
				value = new sal.TaskDate2(Date.Value);
			}
			aTask.Date2 = value;
		}
	}
	// Duration9
	internal class Duration9Reader : TaskPropertyReader
	{
		/// <summary>
		/// Same per-instance factory arrangement as DurationReader, used for custom duration field
		/// 9.
		/// </summary>
		private TimeValueFactory _Factory;
		// Constructor
		public Duration9Reader()
		{
			_Factory = new TimeValueFactory();
		}
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskDuration9 value = null;
			// The index argument picks custom duration 9 rather than the task's main duration.
			net.sf.mpxj.Duration MPXJValue = aMPXJTask.getDuration(9);
			if (MPXJValue != null)
			{
				net.sf.mpxj.TimeUnit MPXJUnits = MPXJValue.getUnits();
				double MPXJAmount = MPXJValue.getDuration();
				// Zero amounts are dropped here too, so a duration of 0 in any unit leaves
				// Duration9 null.
				if (MPXJAmount != 0)
				{
					value = new sal.TaskDuration9(_Factory.Make(MPXJAmount, MPXJUnits));
				}
			}
			aTask.Duration9 = value;
		}
	}
	// FinishDate6
	internal class FinishDate6Reader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskFinishDate6 value = null;
			// Custom finish date 6; only a null check applies before conversion.
			java.util.Date MPXJValue = aMPXJTask.getFinish(6);
			if (MPXJValue != null)
			{
				JavaDate Date = new JavaDate(MPXJValue);
				value = new sal.TaskFinishDate6(Date.Value);
			}
			aTask.FinishDate6 = value;
		}
	}
	// OvertimeCost
	internal class OvertimeCostReader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskOvertimeCost value = null;
			// Overtime cost follows the numeric rule: null or 0 gives null, anything else is
			// wrapped as a double.
			java.lang.Number MPXJValue = aMPXJTask.getOvertimeCost();
			if (MPXJValue != null)
			{
				double MPXJNumber = MPXJValue.doubleValue();
				if (MPXJNumber != 0)
				{
					value = new sal.TaskOvertimeCost(MPXJNumber);
				}
			}
			aTask.OvertimeCost = value;
		}
	}
	// StartDate2
	internal class StartDate2Reader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskStartDate2 value = null;
			// Custom start date 2, converted through JavaDate when present.
			java.util.Date MPXJValue = aMPXJTask.getStart(2);
			if (MPXJValue != null)
			{
				JavaDate Date = new JavaDate(MPXJValue);
				value = new sal.TaskStartDate2(Date.Value);
			}
			aTask.StartDate2 = value;
		}
	}
	// Text1
	internal class Text1Reader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskText1 value = null;
			// Custom text field 1; null and "" both give null.
			string MPXJValue = aMPXJTask.getText(1);
			if (MPXJValue != null && MPXJValue != string.Empty)
			{
				value = new sal.TaskText1(MPXJValue);
			}
			aTask.Text1 = value;
		}
	}
	// Text19
	internal class Text19Reader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskText19 value = null;
			// Custom text field 19, same null-or-empty rule.
			string MPXJValue = aMPXJTask.getText(19);
			if (MPXJValue != null && MPXJValue != string.Empty)
			{
				value = new sal.TaskText19(MPXJValue);
			}
			aTask.Text19 = value;
		}
	}
	// Baseline4Cost
	internal class Baseline4CostReader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskBaseline4Cost value = null;
			// Baseline cost for baseline 4; a zero baseline cost is not kept.
			java.lang.Number MPXJValue = aMPXJTask.getBaselineCost(4);
			if (MPXJValue != null)
			{
				double MPXJNumber = MPXJValue.doubleValue();
				if (MPXJNumber != 0)
				{
					value = new sal.TaskBaseline4Cost(MPXJNumber);
				}
			}
			aTask.Baseline4Cost = value;
		}
	}
	// Baseline3StartDate
	internal class Baseline3StartDateReader : TaskPropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Task aMPXJTask,
			sal.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.TaskBaseline3StartDate value = null;
			// Start date of baseline 3; present dates are always kept, including any date value
			// MPXJ returns.
			java.util.Date MPXJValue = aMPXJTask.getBaselineStart(3);
			if (MPXJValue != null)
			{
				JavaDate Date = new JavaDate(MPXJValue);
				value = new sal.TaskBaseline3StartDate(Date.Value);
			}
			aTask.Baseline3StartDate = value;
		}
	}
	// Text15
	internal class Text15ResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceText15 value = null;
			// Resource readers mirror the task readers but take an MPXJ resource and write to a
			// sal resource; this reads custom text 15.
			string MPXJValue = aMPXJResource.getText(15);
			if (MPXJValue != null && MPXJValue != string.Empty)
			{
				value = new sal.ResourceText15(MPXJValue);
			}
			aResource.Text15 = value;
		}
	}
	// OutlineCode1
	internal class OutlineCode1ResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceOutlineCode1 value = null;
			// Outline code 1 is fetched through its own getter rather than an indexed one, but the
			// empty-string rule is the same.
			string MPXJValue = aMPXJResource.getOutlineCode1();
			if (MPXJValue != null && MPXJValue != string.Empty)
			{
				value = new sal.ResourceOutlineCode1(MPXJValue);
			}
			aResource.OutlineCode1 = value;
		}
	}
	// Number5
	internal class Number5ResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceNumber5 value = null;
			// Custom resource number 5; 0 or null gives null.
			java.lang.Number MPXJValue = aMPXJResource.getNumber(5);
			if (MPXJValue != null)
			{
				double MPXJNumber = MPXJValue.doubleValue();
				if (MPXJNumber != 0)
				{
					value = new sal.ResourceNumber5(MPXJNumber);
				}
			}
			aResource.Number5 = value;
		}
	}
	// Number11
	internal class Number11ResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceNumber11 value = null;
			// Custom resource number 11, same zero-as-unset rule.
			java.lang.Number MPXJValue = aMPXJResource.getNumber(11);
			if (MPXJValue != null)
			{
				double MPXJNumber = MPXJValue.doubleValue();
				if (MPXJNumber != 0)
				{
					value = new sal.ResourceNumber11(MPXJNumber);
				}
			}
			aResource.Number11 = value;
		}
	}
	// Flag5
	internal class Flag5ResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceFlag5 value = null;
			// Resource flag 5 keeps only true, like the task flag readers.
			bool MPXJValue = aMPXJResource.getFlag(5);
			if (MPXJValue)
			{
				value = new sal.ResourceFlag5(MPXJValue);
			}
			aResource.Flag5 = value;
		}
	}
	// AccrueAt
	internal class AccrueAtResourcePropertyReader : ResourcePropertyReader
	{
		/// <summary>
		/// Converts the MPXJ accrue-at enumeration into sal's accrueat Enumeration; created once
		/// per reader.
		/// </summary>
		private AccrueAtFactory _Factory;
		// Constructor
		public AccrueAtResourcePropertyReader()
		{
			_Factory = new AccrueAtFactory();
		}
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.accrueat.Enumeration Value = null;
			// There is no null or default check here: whatever the factory returns is used
			// directly.
			Value = _Factory.Make(aMPXJResource.getAccrueAt());
			// Unlike the other readers, a wrapper is always assigned, even when Value is null, so
			// AccrueAt is never left as null by this reader.
			aResource.AccrueAt = new sal.ResourceAccrueAt(Value);
		}
	}
	// FinishDate3
	internal class FinishDate3ResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceFinishDate3 value = null;
			// Custom resource finish date 3, converted only when non-null.
			java.util.Date MPXJValue = aMPXJResource.getFinish(3);
			if (MPXJValue != null)
			{
				JavaDate Date = new JavaDate(MPXJValue);
				value = new sal.ResourceFinishDate3(Date.Value);
			}
			aResource.FinishDate3 = value;
		}
	}
	// Date6
	internal class Date6ResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceDate6 value = null;
			// Custom resource date 6; same conversion path through JavaDate.
			java.util.Date MPXJValue = aMPXJResource.getDate(6);
			if (MPXJValue != null)
			{
				JavaDate Date = new JavaDate(MPXJValue);
				value = new sal.ResourceDate6(Date.Value);
			}
			aResource.Date6 = value;
		}
	}
	// AvailableFromDate
	internal class AvailableFromDateResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceAvailableFromDate value = null;
			// Available-from date; a null source clears the sal property.
			java.util.Date MPXJValue = aMPXJResource.getAvailableFrom();
			if (MPXJValue != null)
			{
				JavaDate Date = new JavaDate(MPXJValue);
				value = new sal.ResourceAvailableFromDate(Date.Value);
			}
			aResource.AvailableFromDate = value;
		}
	}
	// RemainingCost
	internal class RemainingCostResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceRemainingCost value = null;
			// Remaining cost uses the numeric rule, so a fully spent resource with 0 remaining
			// ends up null.
			java.lang.Number MPXJValue = aMPXJResource.getRemainingCost();
			if (MPXJValue != null)
			{
				double MPXJNumber = MPXJValue.doubleValue();
				if (MPXJNumber != 0)
				{
					value = new sal.ResourceRemainingCost(MPXJNumber);
				}
			}
			aResource.RemainingCost = value;
		}
	}
	// OvertimeWork
	internal class OvertimeWorkResourcePropertyReader : ResourcePropertyReader
	{
		/// <summary>
		/// Per-instance factory for turning overtime work amounts and units into sal time values.
		/// </summary>
		private TimeValueFactory _Factory;
		// Constructor
		public OvertimeWorkResourcePropertyReader()
		{
			_Factory = new TimeValueFactory();
		}
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceOvertimeWork value = null;
			// Overtime work comes back as an MPXJ Duration, so it shares the duration readers'
			// unit handling.
			net.sf.mpxj.Duration MPXJValue = aMPXJResource.getOvertimeWork();
			if (MPXJValue != null)
			{
				net.sf.mpxj.TimeUnit MPXJUnits = MPXJValue.getUnits();
				double MPXJAmount = MPXJValue.getDuration();
				// Zero overtime in any unit is treated as none and stored as null.
				if (MPXJAmount != 0)
				{
					value = new sal.ResourceOvertimeWork(_Factory.Make(MPXJAmount, MPXJUnits));
				}
			}
			aResource.OvertimeWork = value;
		}
	}
	// HyperlinkAddress
	internal class HyperlinkAddressResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceHyperlinkAddress value = null;
			// The hyperlink address is copied as text without any parsing; null and "" give null.
			string MPXJValue = aMPXJResource.getHyperlinkAddress();
			if (MPXJValue != null && MPXJValue != string.Empty)
			{
				value = new sal.ResourceHyperlinkAddress(MPXJValue);
			}
			aResource.HyperlinkAddress = value;
		}
	}
	// BCWP
	internal class BCWPResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceBCWP value = null;
			// BCWP is read as a number; 0 and null both give null.
			java.lang.Number MPXJValue = aMPXJResource.getBCWP();
			if (MPXJValue != null)
			{
				double MPXJNumber = MPXJValue.doubleValue();
				if (MPXJNumber != 0)
				{
					value = new sal.ResourceBCWP(MPXJNumber);
				}
			}
			aResource.BCWP = value;
		}
	}
	// CanLevel
	internal class CanLevelResourcePropertyReader : ResourcePropertyReader
	{
		// Read
		public override void Read
			(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag
			)
		{
			sal.ResourceCanLevel value = null;
			// A plain bool from MPXJ, so only the true case needs handling.
			bool MPXJValue = aMPXJResource.getCanLevel();
			if (MPXJValue)
			{
				value = new sal.ResourceCanLevel(MPXJValue);
			}
			// False becomes null here, overwriting any earlier CanLevel value on the resource.
			aResource.CanLevel = value;
		}
	}
}
