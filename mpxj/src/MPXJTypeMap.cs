/*
 * Maps MPXJ project data onto the sal model: MPXJTypeMap fills the inherited property tables with
 * eight MPXJ-specific property sets, and the many small reader classes each copy one field from an
 * MPXJ task, resource or project header onto the matching sal object. Each reader follows the same
 * pattern: it builds a sal wrapper when the source value counts as present and assigns null
 * otherwise, then always writes the result so any earlier value is replaced. Numbers and durations
 * count as absent when null or zero, booleans when false, strings when null or empty, and dates
 * only when null. Duration readers keep a TimeValueFactory for their lifetime, and date readers
 * convert through JavaDate.
 */
namespace mpxj
{
using net.sf.mpxj;
using sal;
using Task = net.sf.mpxj.Task;
using Resource = net.sf.mpxj.Resource;
using ProjectFile = net.sf.mpxj.ProjectFile;
using TimeUnit = net.sf.mpxj.TimeUnit;


	/// <summary>
	/// Provides the map of property names to types for the MPXJ SAL representation.
	/// </summary>
	public class MPXJTypeMap : TypeMap
	{
		/// <summary>
		/// Creates the map of property names to type objects.
		/// </summary>
		public MPXJTypeMap() : base()
		{
			// Runs after base() has finished, so these eight assignments replace whatever the
			// TypeMap constructor left in the inherited property members.
			AssignmentProperties = new MPXJAssignmentProperties();
			CalendarProperties = new MPXJCalendarProperties();
			CostRateProperties = new MPXJCostRateProperties();
			ProjectProperties = new MPXJProjectProperties();
			RelationProperties = new MPXJRelationProperties();
			ResourceProperties = new MPXJResourceProperties();
			TaskProperties = new MPXJTaskProperties();
			FilterProperties = new MPXJFilterProperties();
		}
	}

    /// <summary>
    /// Copies the task's actual cost, treating a zero cost the same as a missing one.
    /// </summary>
    internal class ActualCostReader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            // Starting from null means the assignment at the end clears the sal property when the
            // MPXJ value is missing or zero, rather than leaving a stale value behind.
            sal.TaskActualCost Result = null;
            java.lang.Number Temp = aMPXJTask.getActualCost();
            
            if (Temp != null)
            {
                // The boxed java.lang.Number is unboxed with doubleValue, so integer and decimal
                // costs are handled alike; a cost of 125.5 becomes TaskActualCost(125.5), while 0
                // leaves Result null.
                double Value = Temp.doubleValue();
                
                if (Value != 0)
                {
                    Result = new sal.TaskActualCost(Value);
                }
            }
            
            // Runs on every path, so each call overwrites ActualCost even when nothing was found.
            aTask.ActualCost = Result;
        }
    }
	
    /// <summary>
    /// Same null-or-zero rule as the actual cost reader, applied to the task's ACWP value.
    /// </summary>
    internal class ACWPReader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskACWP Result = null;
            java.lang.Number Temp = aMPXJTask.getACWP();
            
            if (Temp != null)
            {
                double Value = Temp.doubleValue();
                
                if (Value != 0)
                {
                    Result = new sal.TaskACWP(Value);
                }
            }
            
            aTask.ACWP = Result;
        }
    }
	
    /// <summary>
    /// Reads resource baseline work for index 4; getBaselineWork(4) picks that baseline out of the
    /// numbered set.
    /// </summary>
    internal class Baseline4WorkResourcePropertyReader : ResourcePropertyReader
    {
		/// <summary>
		/// Created once in the constructor and reused by every Read call on this instance.
		/// </summary>
		TimeValueFactory _Factory;
		
		public Baseline4WorkResourcePropertyReader() : base()
		{
			_Factory = new TimeValueFactory();
		}
		
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceBaseline4Work Result = null;
            net.sf.mpxj.Duration Temp = aMPXJResource.getBaselineWork(4);
            
            if (Temp != null)
            {
				// Units and amount are read separately so the factory can rebuild the value with
				// both; for example 16 hours becomes _Factory.Make(16, hours).
				TimeUnit TimeUnit = Temp.getUnits();
                double Value = Temp.getDuration();
                
                // The zero test looks only at the amount, so 0 days and 0 hours both give null
                // whatever their units.
                if (Value != 0)
                {
                    Result = new sal.ResourceBaseline4Work(_Factory.Make(Value, TimeUnit));
                }
            }
            
            aResource.Baseline4Work = Result;
        }
    }
	
    /// <summary>
    /// Reads baseline cost number 9 with the null-or-zero rule used for numbers.
    /// </summary>
    internal class Baseline9CostReader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskBaseline9Cost Result = null;
            java.lang.Number Temp = aMPXJTask.getBaselineCost(9);
            
            if (Temp != null)
            {
                double Value = Temp.doubleValue();
                
                if (Value != 0)
                {
                    Result = new sal.TaskBaseline9Cost(Value);
                }
            }
            
            aTask.Baseline9Cost = Result;
        }
    }
	
    /// <summary>
    /// Duration reader for task baseline 7, using its own TimeValueFactory like the other duration
    /// readers.
    /// </summary>
    internal class Baseline7DurationReader : TaskPropertyReader
    {
		TimeValueFactory _Factory;
		
		public Baseline7DurationReader() : base()
		{
			_Factory = new TimeValueFactory();
		}
		
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskBaseline7Duration Result = null;
            // A missing baseline duration and one of length zero both end as a null
            // Baseline7Duration.
            net.sf.mpxj.Duration Temp = aMPXJTask.getBaselineDuration(7);
            
            if (Temp != null)
            {
				TimeUnit TimeUnit = Temp.getUnits();
                double Value = Temp.getDuration();
                
                if (Value != 0)
                {
                    Result = new sal.TaskBaseline7Duration(_Factory.Make(Value, TimeUnit));
                }
            }
            
            aTask.Baseline7Duration = Result;
        }
    }
	
    /// <summary>
    /// Project header counterpart of the duration readers; it works on the header objects rather
    /// than on a task or resource.
    /// </summary>
    internal class BaselineDurationProjectHeaderPropertyReader : ProjectHeaderPropertyReader
    {
		TimeValueFactory _Factory;
		
		public BaselineDurationProjectHeaderPropertyReader() : base()
		{
			_Factory = new TimeValueFactory();
		}
		
        /// <summary>
        /// Only aMPXJHeader and aHeader are used here; the file name, project files and finder bag
        /// are part of the shared header reader signature.
        /// </summary>
        override public void Read(string aFileName, ProjectFile aMPXJProjectFile, sal.Project aProject, net.sf.mpxj.ProjectHeader aMPXJHeader, sal.ProjectHeader aHeader, FinderBag aFinderBag)
        {
            sal.ProjectHeaderBaselineDuration Result = null;
            net.sf.mpxj.Duration Temp = aMPXJHeader.getBaselineDuration();
            
            if (Temp != null)
            {
				TimeUnit TimeUnit = Temp.getUnits();
                double Value = Temp.getDuration();
                
                if (Value != 0)
                {
                    Result = new sal.ProjectHeaderBaselineDuration(_Factory.Make(Value, TimeUnit));
                }
            }
            
            aHeader.BaselineDuration = Result;
        }
    }
	
    /// <summary>
    /// Copies task date 6; dates have no zero test, so any non-null date is kept.
    /// </summary>
    internal class Date6Reader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskDate6 Result = null;
            java.util.Date Temp = aMPXJTask.getDate(6);
            
            if (Temp != null)
            {
                // JavaDate wraps the java.util.Date and its Value is what the sal property stores.
                JavaDate Value = new JavaDate(Temp);
                Result = new sal.TaskDate6(Value.Value);
            }
            
            aTask.Date6 = Result;
        }
    }
	
    /// <summary>
    /// Reads resource duration 2; a zero amount gives null regardless of the unit returned by
    /// getUnits.
    /// </summary>
    internal class Duration2ResourcePropertyReader : ResourcePropertyReader
    {
		TimeValueFactory _Factory;
		
		public Duration2ResourcePropertyReader() : base()
		{
			_Factory = new TimeValueFactory();
		}
		
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceDuration2 Result = null;
            net.sf.mpxj.Duration Temp = aMPXJResource.getDuration(2);
            
            if (Temp != null)
            {
				TimeUnit TimeUnit = Temp.getUnits();
                double Value = Temp.getDuration();
                
                if (Value != 0)
                {
                    Result = new sal.ResourceDuration2(_Factory.Make(Value, TimeUnit));
                }
            }
            
            aResource.Duration2 = Result;
        }
    }
	
    /// <summary>
    /// Resource finish date 7, kept whenever MPXJ returns a date at all.
    /// </summary>
    internal class FinishDate7ResourcePropertyReader : ResourcePropertyReader
    {
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceFinishDate7 Result = null;
            java.util.Date Temp = aMPXJResource.getFinish(7);
            
            if (Temp != null)
            {
                JavaDate Value = new JavaDate(Temp);
                Result = new sal.ResourceFinishDate7(Value.Value);
            }
            
            aResource.FinishDate7 = Result;
        }
    }
	
    /// <summary>
    /// Flags come back as a plain bool, so there is no null check, only the false test.
    /// </summary>
    internal class Flag2Reader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskFlag2 Result = null;
            bool Value = aMPXJTask.getFlag(2);

            // Only true produces an object, so a present TaskFlag2 always wraps true and false is
            // stored as null.
            if (Value != false)
            {
                Result = new sal.TaskFlag2(Value);
            }
            
            aTask.Flag2 = Result;
        }
    }
	
    /// <summary>
    /// Same true-or-null mapping as the other flag readers, for task flag 9.
    /// </summary>
    internal class Flag9Reader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskFlag9 Result = null;
            bool Value = aMPXJTask.getFlag(9);

            if (Value != false)
            {
                Result = new sal.TaskFlag9(Value);
            }
            
            aTask.Flag9 = Result;
        }
    }
	
    /// <summary>
    /// Resource flag 15 follows the task flag rule: true is wrapped, false becomes null.
    /// </summary>
    internal class Flag15ResourcePropertyReader : ResourcePropertyReader
    {
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceFlag15 Result = null;
            bool Value = aMPXJResource.getFlag(15);

            if (Value != false)
            {
                Result = new sal.ResourceFlag15(Value);
            }
            
            aResource.Flag15 = Result;
        }
    }
	
    /// <summary>
    /// Task flag 17, mapped with the same true-or-null rule.
    /// </summary>
    internal class Flag17Reader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskFlag17 Result = null;
            bool Value = aMPXJTask.getFlag(17);

            if (Value != false)
            {
                Result = new sal.TaskFlag17(Value);
            }
            
            aTask.Flag17 = Result;
        }
    }
	
    /// <summary>
    /// Copies the task hyperlink as a plain string.
    /// </summary>
    internal class HyperlinkAddressReader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskHyperlinkAddress Result = null;
            string Value = aMPXJTask.getHyperlink();
            
            // The null test comes first and short-circuits the comparison; a string of spaces is
            // not empty and is kept as written.
            if (Value != null && Value != string.Empty)
            {
                Result = new sal.TaskHyperlinkAddress(Value);
            }
            
            aTask.HyperlinkAddress = Result;
        }
    }
	
    /// <summary>
    /// Summary status uses the flag rule, so a non-summary task gets a null IsSummary rather than a
    /// false value.
    /// </summary>
    internal class IsSummaryReader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskIsSummary Result = null;
            bool Value = aMPXJTask.getSummary();
            
            if (Value != false)
            {
                Result = new sal.TaskIsSummary(Value);
            }
            
            aTask.IsSummary = Result;
        }
    }
	
    /// <summary>
    /// Resource max units, where a stored 0 counts as unset and yields null.
    /// </summary>
    internal class MaxUnitsResourcePropertyReader : ResourcePropertyReader
    {
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceMaxUnits Result = null;
            java.lang.Number Temp = aMPXJResource.getMaxUnits();
            
            if (Temp != null)
            {
                double Value = Temp.doubleValue();
                
                if (Value != 0)
                {
                    Result = new sal.ResourceMaxUnits(Value);
                }
            }
            
            aResource.MaxUnits = Result;
        }
    }
	
    /// <summary>
    /// Task number 8; zero and missing both clear Number8.
    /// </summary>
    internal class Number8Reader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskNumber8 Result = null;
            java.lang.Number Temp = aMPXJTask.getNumber(8);
            
            if (Temp != null)
            {
                double Value = Temp.doubleValue();
                
                if (Value != 0)
                {
                    Result = new sal.TaskNumber8(Value);
                }
            }
            
            aTask.Number8 = Result;
        }
    }
	
    /// <summary>
    /// Resource number 9 under the null-or-zero rule.
    /// </summary>
    internal class Number9ResourcePropertyReader : ResourcePropertyReader
    {
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceNumber9 Result = null;
            java.lang.Number Temp = aMPXJResource.getNumber(9);
            
            if (Temp != null)
            {
                double Value = Temp.doubleValue();
                
                if (Value != 0)
                {
                    Result = new sal.ResourceNumber9(Value);
                }
            }
            
            aResource.Number9 = Result;
        }
    }
	
    /// <summary>
    /// Resource number 15, read with the same numeric rule as number 9.
    /// </summary>
    internal class Number15ResourcePropertyReader : ResourcePropertyReader
    {
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceNumber15 Result = null;
            java.lang.Number Temp = aMPXJResource.getNumber(15);
            
            if (Temp != null)
            {
                double Value = Temp.doubleValue();
                
                if (Value != 0)
                {
                    Result = new sal.ResourceNumber15(Value);
                }
            }
            
            aResource.Number15 = Result;
        }
    }
	
    /// <summary>
    /// Outline code 5 comes from a dedicated getter rather than an indexed one; null and empty both
    /// give null.
    /// </summary>
    internal class OutlineCode5ResourcePropertyReader : ResourcePropertyReader
    {
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceOutlineCode5 Result = null;
            string Value = aMPXJResource.getOutlineCode5();
            
            if (Value != null && Value != string.Empty)
            {
                Result = new sal.ResourceOutlineCode5(Value);
            }
            
            aResource.OutlineCode5 = Result;
        }
    }
	
    /// <summary>
    /// Outline code 10, handled like outline code 5 through its own getter.
    /// </summary>
    internal class OutlineCode10ResourcePropertyReader : ResourcePropertyReader
    {
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceOutlineCode10 Result = null;
            string Value = aMPXJResource.getOutlineCode10();
            
            if (Value != null && Value != string.Empty)
            {
                Result = new sal.ResourceOutlineCode10(Value);
            }
            
            aResource.OutlineCode10 = Result;
        }
    }
	
    /// <summary>
    /// Holds one int fixed at construction; the read-only Value property returns it unchanged.
    /// </summary>
    internal class UniqueIDOffset
    {
        private int _Value;

        public UniqueIDOffset(int aValue)
        {
            _Value = aValue;
        }

        public int Value 
        { 
            get
            {
                return _Value; 
            }
        }
    }

    /// <summary>
    /// Task start date 6, stored whenever MPXJ returns a non-null date.
    /// </summary>
    internal class StartDate6Reader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskStartDate6 Result = null;
            java.util.Date Temp = aMPXJTask.getStart(6);
            
            if (Temp != null)
            {
                JavaDate Value = new JavaDate(Temp);
                Result = new sal.TaskStartDate6(Value.Value);
            }
            
            aTask.StartDate6 = Result;
        }
    }
	
    /// <summary>
    /// Resource start date 9, converted through JavaDate like the task dates.
    /// </summary>
    internal class StartDate9ResourcePropertyReader : ResourcePropertyReader
    {
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceStartDate9 Result = null;
            java.util.Date Temp = aMPXJResource.getStart(9);
            
            if (Temp != null)
            {
                JavaDate Value = new JavaDate(Temp);
                Result = new sal.ResourceStartDate9(Value.Value);
            }
            
            aResource.StartDate9 = Result;
        }
    }
	
    /// <summary>
    /// Task start date 10 with the same null-only test as the other dates.
    /// </summary>
    internal class StartDate10Reader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskStartDate10 Result = null;
            java.util.Date Temp = aMPXJTask.getStart(10);
            
            if (Temp != null)
            {
                JavaDate Value = new JavaDate(Temp);
                Result = new sal.TaskStartDate10(Value.Value);
            }
            
            aTask.StartDate10 = Result;
        }
    }
	
    /// <summary>
    /// Copies the task stop date; only a null date leaves StopDate null.
    /// </summary>
    internal class StopDateReader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskStopDate Result = null;
            java.util.Date Temp = aMPXJTask.getStop();
            
            if (Temp != null)
            {
                JavaDate Value = new JavaDate(Temp);
                Result = new sal.TaskStopDate(Value.Value);
            }
            
            aTask.StopDate = Result;
        }
    }
	
    /// <summary>
    /// Task text 5 under the string rule: null or empty gives null.
    /// </summary>
    internal class Text5Reader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskText5 Result = null;
            string Value = aMPXJTask.getText(5);
            
            if (Value != null && Value != string.Empty)
            {
                Result = new sal.TaskText5(Value);
            }
            
            aTask.Text5 = Result;
        }
    }
	
    /// <summary>
    /// Resource text 24, handled with the same null-or-empty test.
    /// </summary>
    internal class Text24ResourcePropertyReader : ResourcePropertyReader
    {
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceText24 Result = null;
            string Value = aMPXJResource.getText(24);
            
            if (Value != null && Value != string.Empty)
            {
                Result = new sal.ResourceText24(Value);
            }
            
            aResource.Text24 = Result;
        }
    }
	
    /// <summary>
    /// Reads the task WBS string into WBSCode; an empty WBS is stored as null.
    /// </summary>
    internal class WBSCodeReader : TaskPropertyReader
    {
        override public void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.TaskWBSCode Result = null;
            string Value = aMPXJTask.getWBS();
            
            if (Value != null && Value != string.Empty)
            {
                Result = new sal.TaskWBSCode(Value);
            }
            
            aTask.WBSCode = Result;
        }
    }
	
    /// <summary>
    /// Copies the resource's Windows account name, read from MPXJ through getNtAccount.
    /// </summary>
    internal class WindowsUserAccountResourcePropertyReader : ResourcePropertyReader
    {
        override public void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag)
        {
            sal.ResourceWindowsUserAccount Result = null;
            string Value = aMPXJResource.getNtAccount();
            
            // The tests are in reverse order here, but C# string != handles null without throwing,
            // so null and empty both still give null, as in the other string readers.
            if (Value != string.Empty && Value != null)
            {
                Result = new sal.ResourceWindowsUserAccount(Value);
            }
            
            aResource.WindowsUserAccount = Result;
        }
    }
}
