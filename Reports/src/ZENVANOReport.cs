/*
 * Builds a scorecard report whose schedule-quality criteria are defined inside the class, and
 * answers the ISPAReport questions the host asks about showing, configuring and rendering it. The
 * constructor fills a lazily created list with the built-in criteria once per instance.
 * GetReportCriteria loads stored settings for a given id and returns either that built-in list or
 * the user's own criteria. The settings control is created on first request and cached in a field,
 * so later requests get the same control. RunReport simply returns true, and most of the other
 * members return fixed values.
 */
using System;
using System.Collections.Generic;
using SPACommon.Objects;
using System.Windows;
using System.Windows.Controls;
using SPACommon;

namespace Reports
{
	/// <summary>
	/// Implements ISPAReport with criteria held in the class (HasInternalCriteria is true) and
	/// BuiltInRenderer false, so renderers come from the two GUID lists further down. All state is
	/// per instance: the default criteria list, the cached settings control and the two error
	/// fields belong to each report object and are not shared.
	/// </summary>
	public class ZENVANOReport : ISPAReport
	{
		/// <summary>
		/// Backing value for HadError; it starts false.
		/// </summary>
		bool hadError = false;
		/// <summary>
		/// Cached settings control. It stays null until GetCustomReportSettingsControl first runs,
		/// and from then on every call returns this same instance.
		/// </summary>
		ZENVANOReportSettings reportSettings;

		/// <summary>
		/// Backing list for DefaultCriteria. The property getter creates it on first access, and
		/// the constructor triggers that access through PopulateDefaultCriteria, so by the time any
		/// caller reads the property it already holds the built-in entries.
		/// </summary>
		List<Criteria> defaultCriteria;
		/// <summary>
		/// Returns the live list, not a copy. GetReportCriteria hands out this same object, so a
		/// caller that adds, removes or edits entries changes the defaults seen by every later call
		/// on this instance.
		/// </summary>
		public List<Criteria> DefaultCriteria
		{
			get
			{
				// Lazy creation means reading through the property never yields null, even before
				// anything has been added.
				if (defaultCriteria == null)
				{
					defaultCriteria = new List<Criteria>();
				}

				return defaultCriteria;
			}
		}

		/// <summary>
		/// Backing value for LastError. It starts as an empty string rather than null, so callers
		/// that read it always get a string object.
		/// </summary>
		string lastError = "";

		/// <summary>
		/// The defaults are built once per report object. Each new ZENVANOReport gets its own list, so
		/// changes made to one instance's list do not carry over to another.
		/// </summary>
		public ZENVANOReport()
		{
			// Must run exactly once per instance. PopulateDefaultCriteria only appends, so a
			// second call would add a duplicate of every entry: a list of n entries would grow to
			// 2n.
			PopulateDefaultCriteria();
		}

		/// <summary>
		/// Appends the built-in criteria to DefaultCriteria in a fixed order, and that is the order
		/// GetReportCriteria returns them in when defaults are used. Every entry here has the same
		/// flags, weighting (Weighted false, Weight 0), justification settings (field "Text1", none
		/// allowed), ScoringSource.LocalScore, EndValue 0, ScaleLeft 0, ScaleRight 100 and
		/// DCMA14PtNumber -1. Only these vary from entry to entry: the name, description, grading
		/// type, the two GUID strings, ScoreColorCount, LeftValue and, for some entries, a
		/// CriteriaInputs list.
		/// </summary>
		private void PopulateDefaultCriteria()
		{
			// Penta grading with three score colours and LeftValue 2. CriteriaId is reused only by
			// the duration and slack variants further down, and every FilterId in this method is
			// distinct. A new entry therefore needs its own FilterId even when it shares a
			// CriteriaId.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks With Missing WBS",
				Description = "All tasks should have a Work Breakdown Structure (WBS) identifier assigned. The WBS is the key to cost schedule integration. A missing WBS identifier gives the appearance of work being done that is not within the budget or scope of the program.\r\n\r\nCalculation is tasks with missing WBS as a percentage of all tasks.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{BD5BCDE9-8BC5-4f97-A708-9A31E4E5DBF1}",
				FilterId = "{ED10BD76-1964-4CCD-BB06-13FA922834DD}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 2,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Same grading settings as the missing-WBS entry above (Penta, three colours,
			// LeftValue 2). Each entry is its own Criteria object, so retuning one leaves the
			// other unchanged.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Missing Predecessors",
				Description = "All tasks should have a predecessor, with a few exceptions like starting milestones.\r\n\r\nThe calculation is tasks that are missing predecessors as a percentage of incomplete tasks & milestones.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{B024FB4D-97D7-4ad7-8DEC-870A5289E562}",
				FilterId = "{9A3E049B-7E8D-4BCD-BECA-651E551F8F95}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 2,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Graded PassOrFail but with ScoreColorCount 3 and LeftValue 2. Every other PassOrFail
			// entry in this method uses two colours and LeftValue 0, so copying this block as a
			// template for a pass-or-fail check carries these different values with it.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,

				Name = "Baseline Vertical Schedule Integration",
				Description = "Looks at each summary task and makes sure that the next level tasks all roll up.  The calculation compares the baseline start and finish dates of the summary tasks to those of the lower level details tasks.  Note: the task count represents the number of child tasks that are in issue, however, the display will show the corresponding summary tasks for reference purposes.",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{7FBB3468-EDF5-49b3-914C-2028FCBC0776}",
				FilterId = "{A49D48A3-659A-49ED-9BEB-4F79D63B6B03}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 2,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Counterpart of the missing-predecessors entry, with identical grading values. A
			// threshold change meant for both checks has to be made in both initializers.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Missing Successors",
				Description = "Almost every task should have a successor, with a few exceptions like the end of project milestone.\r\n\r\nThe question to ask is: 'If the output of the task's effort does not go to anyone else, why are we doing the work?'\r\n\r\nThe calculation is tasks that are missing successors as a percentage of incomplete tasks & milestones.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{8D2852AE-4DC5-45e5-BE00-305AA31D00D9}",
				FilterId = "{DD424D8C-D016-4E5B-8504-D45A291AE7A2}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 2,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Two-colour pass-or-fail with LeftValue 0. Its Description is the same text as the
			// Summary Tasks With Predecessors entry further down, but the two are separate string
			// literals, so editing one does not change the other.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Summary Tasks With Successors",
				Description = "Summary tasks should not have predecessors or successors. Many scheduling software applications have difficulty calculating dates and critical paths when summary tasks and detail tasks are linked.",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{E61353EA-02D5-4513-A63E-8357D5BE8514}",
				FilterId = "{4B24DF94-C66C-4B9F-A1A4-528D8FC22A3C}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Graded LowMiddleGood rather than Penta, one of only three such entries along with
			// Project Has Status Date and Baseline Execution Index. LeftValue 10 sits on the same
			// 0 to 100 scale as its neighbours.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Effort Tasks",
				Description = "Effort tasks as a percentage of all tasks.",
				Grading = GradingType.LowMiddleGood,
				CountOnly = false,
				CriteriaId = "{149F7574-DCC0-4ad6-9F18-60E423FCD047}",
				FilterId = "{9CD86728-F512-4BFC-9FBD-C334CA6A10DC}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 10,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Penta with LeftValue 20, the same values as the Summary Tasks entry that follows.
			// The two descriptions share their opening sentence but are stored as separate
			// literals.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Milestones",
				Description = "The schedule should be primarily made up of discrete tasks that have work associated with them. Summaries and Milestones are needed for reporting and program tracking but should not be the majority of the line items.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{8B0874BA-4695-4815-867D-43648423BEE7}",
				FilterId = "{5A355720-6293-4CB2-B8A8-904D97BB1EE0}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 20,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false 
			});
			// Penta, three colours, LeftValue 20. Like the other multi-paragraph descriptions, it
			// separates paragraphs with doubled carriage-return/line-feed pairs inside the string.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Summary Tasks",
				Description = "The schedule should be primarily made up of discrete tasks that have work associated with them. \r\n\r\nSummaries are needed for reporting and program tracking but should not be the majority of the line items.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{6748BDF1-B90C-43ad-9423-A4C81B3E957F}",
				FilterId = "{212404BC-662B-48DF-B2E2-E6F74D21C704}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 20,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Two-colour pass-or-fail with LeftValue 0. These are the values every pass-or-fail
			// entry here uses, except Baseline Vertical Schedule Integration.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Dangling Activities",
				Description = "Discovers tasks that are missing links to its start or finish points.  These tasks can change duration without a detectable impact to the schedule.",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{F8C3FD5B-5278-4413-9F0E-4B4DA36F0283}",
				FilterId = "{BE6452E6-520D-4F69-AC80-0F1577A73314}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Penta with LeftValue 15, the same threshold as the constrained-dates,
			// incomplete-critical and schedule-criticality entries.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks Without Finish-to-Start Predecessors",
				Description = "The majority of the task dependencies should be Finish-to-Start. Since most of the tasks represent work that will have a start and an end date resulting in some product or document that is needed by someone else, the work is performed in some sequence most of the time. If the majority of the tasks require parallel linkages the tasks may be at too high a level.\r\n\r\nCalculation is tasks without finish-to-start predecessors as a percentage of effort tasks.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{1098F5C3-BAD7-4c34-8C40-35520AEA8086}",
				FilterId = "{A86C9920-58A1-458A-B8AB-0D4C08984B56}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 15,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false 
			});
			// Penta with LeftValue 15. The hard-constraints entry near the end of the list is a
			// separate criterion with its own CriteriaId, its own FilterId and LeftValue 0.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks with Constrained Dates",
				Description = "Tasks should rarely be artificially tied to dates. Durations and/or Resources combined with schedule logic and work day calendars should determine schedule dates. If a significant number of constrained dates are used, the schedule may not calculate the critical path and near critical paths correctly.\r\n\r\nCalculation is tasks with a constrained date as a percentage of incomplete tasks and milestones.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{128DA9D1-528B-49e5-87C8-F2891C7D391A}",
				FilterId = "{6B7FDA16-A6E3-4E31-A1A0-CD5484BA04A8}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 15,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Two-colour pass-or-fail with LeftValue 0. The acceptable cases mentioned in its
			// description are text only and set no scoring field here.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Summary Tasks With Resources",
				Description = "As a general rule, summary tasks should not have resources assigned to them. They are strictly an outlining or rolling up feature and should not drive schedule dates or resource loading.\r\n\r\nThere may be instances when it is acceptable to assign resources to summary tasks instead of detail tasks. This is acceptable as long as resources are not loaded at both levels where they would be double counted.\r\n\r\nThe calculation is tasks with summary resources as a percentage of effort tasks.",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{0EB8EC48-5FDF-4373-B22E-D6B14800C4AB}",
				FilterId = "{0805AD0E-8C9B-4C56-ABF6-B0B096F711B8}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Penta with LeftValue 5, the threshold also used by the 20, 44 and 66 day duration
			// entries, the -20 day slack entry and the two lead/lag entries.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks Without Assigned Resources",
				Description = "A resource loaded project schedule should have resources assigned to all discrete tasks and should not have resources assigned to summary tasks. Resource planning requires that all discrete tasks be resource loaded in order to analyze and identify resource constraints or overloaded resources.\r\n\r\nCalculation is tasks without assigned resources as a percentage of incomplete tasks.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{E782515F-4A61-4652-B734-FBBA9629DBCA}",
				FilterId = "{50B6463C-91B7-4093-8F6F-38A71FCD4C2F}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 5,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// First parameterised duration entry. CriteriaInputs gives a Days value of 20 and a
			// Comparison index of 0. Every entry whose name uses ">" carries Comparison 0, and
			// every entry whose name uses "<" carries 2, so keep Name, Days and Comparison in step
			// when editing. It shares its CriteriaId with the other three duration entries, and
			// FilterId tells them apart.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Task With Duration > 20d",
				CriteriaInputs = new List<CriteriaInput>() 
				{ 
					new CriteriaInput("Days", CriteriaInputType.Int, 20), 
					new CriteriaInput("Comparison", CriteriaInputType.Combobox, 0) 
				},
				Description = "Task durations should generally be between 5 and 20 working days.\r\n\r\nToo much detail can make the schedule unreadable, unmaintainable, and ultimately unusable as a management tool. Too little detail can make the schedule little more than window dressing. Sufficient detail must exist to clearly identify all the key deliverables and must contain enough information to know what state the project is in at any given point in time.\r\nIndustry consensus is that near term tasks should be a week to a month in length. When less than a week, you will spend more time maintaining and updating the schedule than is practical. When more than a month, you will not be able to get an accurate estimate of progress and forecasted completion dates.\r\n\r\nCalculation is tasks with a duration of less than 20 days as a percentage of effort tasks.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{18824EA7-67BE-4894-8419-DE20FE4C5454}",
				FilterId = "{ED73E466-5EC2-4811-BF91-38F1D9E8E98A}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 5,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Shares its CriteriaId with the 20-day entry but uses Days 5 with Comparison 2, and a
			// higher LeftValue of 25. Each entry builds its own CriteriaInput list, so changing
			// this threshold leaves the other duration entries alone.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Task With Duration < 5d",
				CriteriaInputs = new List<CriteriaInput>() 
				{ 
					new CriteriaInput("Days", CriteriaInputType.Int, 5), 
					new CriteriaInput("Comparison", CriteriaInputType.Combobox, 2) 
				},
				Description = "Task durations should generally be between 5 and 20 working days.\r\n\r\nToo much detail can make the schedule unreadable, unmaintainable, and ultimately unusable as a management tool. Too little detail can make the schedule little more than window dressing. Sufficient detail must exist to clearly identify all the key deliverables and must contain enough information to know what state the project is in at any given point in time.\r\n\r\nIndustry consensus is that near term tasks should be a week to a month in length. When less than a week, you will spend more time maintaining and updating the schedule than is practical. When more than a month, you will not be able to get an accurate estimate of progress and forecasted completion dates.\r\n\r\nCalculation is tasks with a duration of less than 5 days as a percentage of effort tasks.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{18824EA7-67BE-4894-8419-DE20FE4C5454}",
				FilterId = "{AE5CED1D-FD22-417C-B2CE-7789F6D39D58}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 25,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false 
			});
			// Slack check with three inputs: Days 200, Comparison 0 and a Bool input set to true.
			// That Bool input appears only on the four slack entries, which all share one
			// CriteriaId. This one is graded pass-or-fail with two colours, unlike the 30-day
			// slack entry, which uses Penta.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks with Total Slack > 200d",
				CriteriaInputs = new List<CriteriaInput>() 
				{ 
					new CriteriaInput("Days", CriteriaInputType.Int, 200), 
					new CriteriaInput("Comparison", CriteriaInputType.Combobox, 0), 
					new CriteriaInput("Actual Finish = NA", CriteriaInputType.Bool, true) 
				},
				Description = "All schedules should have a reasonably small amount of slack or float. Large positive or negative slack values may indicate a poorly constructed schedule. Large negative slack indicates a logic error or a program that is no longer on track to meet its commitment dates. Large positive slack may indicate poor or missing logic.",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{B4D315F2-E6DC-4427-89CA-2CE8AD47C4C2}",
				FilterId = "{B441F340-F76E-4821-BA5A-D9641541CC56}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Negative counterpart of the 200-day slack entry. Days is -200 and Comparison is 2.
			// The sign is part of the Int input, so the threshold is held as a signed day count;
			// for example, -200 and 200 are two distinct inputs, not one magnitude.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks with Total Slack < -200d",
				CriteriaInputs = new List<CriteriaInput>() 
				{ 
					new CriteriaInput("Days", CriteriaInputType.Int, -200), 
					new CriteriaInput("Comparison", CriteriaInputType.Combobox, 2), 
					new CriteriaInput("Actual Finish = NA", CriteriaInputType.Bool, true) 

				},
				Description = "Most projects fall behind schedule during their normal execution. However, a project should not operate for a significant period of time with large negative slack. Recovery plans or workarounds should be identified and implemented. If none are feasible, a new plan should be drafted to an agreed-upon completion date.",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{B4D315F2-E6DC-4427-89CA-2CE8AD47C4C2}",
				FilterId = "{4DE27D93-BD22-4603-B059-FD6C45847D7A}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Shares the slack CriteriaId with the 200-day entries but is graded Penta with three
			// colours and LeftValue 25 instead of pass-or-fail. Its Description is the same
			// literal text as the 200-day positive entry.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks with Total Slack > 30d",
				CriteriaInputs = new List<CriteriaInput>() 
				{ 
					new CriteriaInput("Days", CriteriaInputType.Int, 30), 
					new CriteriaInput("Comparison", CriteriaInputType.Combobox, 0), 
					new CriteriaInput("Actual Finish = NA", CriteriaInputType.Bool, true) 
				},
				Description = "All schedules should have a reasonably small amount of slack or float. Large positive or negative slack values may indicate a poorly constructed schedule. Large negative slack indicates a logic error or a program that is no longer on track to meet its commitment dates. Large positive slack may indicate poor or missing logic.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{B4D315F2-E6DC-4427-89CA-2CE8AD47C4C2}",
				FilterId = "{F4583D2A-ABF9-46A0-B31A-59A7544A069E}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 25,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Negative slack at -20 days with Comparison 2, Penta and LeftValue 5. Its description
			// text matches the positive slack entries and does not state the -20 figure, so only
			// the Name and the Days input carry that threshold.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks with Total Slack < -20d",
				CriteriaInputs = new List<CriteriaInput>() 
				{ 
					new CriteriaInput("Days", CriteriaInputType.Int, -20), 
					new CriteriaInput("Comparison", CriteriaInputType.Combobox, 2), 
					new CriteriaInput("Actual Finish = NA", CriteriaInputType.Bool, true) 
				},
				Description = "All schedules should have a reasonably small amount of slack or float. Large positive or negative slack values may indicate a poorly constructed schedule. Large negative slack indicates a logic error or a program that is no longer on track to meet its commitment dates. Large positive slack may indicate poor or missing logic.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{B4D315F2-E6DC-4427-89CA-2CE8AD47C4C2}",
				FilterId = "{6668866C-FD9F-4F93-B09E-78CB201854F4}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 5,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false 
			});
			// Graded LowMiddleGood with LeftValue 25. It has no CriteriaInputs, so its only
			// settings are the shared fields and its two GUIDs.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Project Has Status Date",
				Description = "Without a status date, it isn't known whether the status information in the file is up to date.",
				Grading = GradingType.LowMiddleGood,
				CountOnly = false,
				CriteriaId = "{CDB6E2A9-606A-45bc-BA45-6E090F8CE033}",
				FilterId = "{6C507062-2E8A-475C-A1ED-6E48611AAF9E}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 25,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Penta with LeftValue 15. Schedule Criticality further down uses the same grading and
			// threshold but has a different CriteriaId and FilterId, so the two are scored as
			// separate criteria.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Incomplete Critical Tasks",
				Description = "The Critical Path is one of the most important areas of the program schedule. It is usually the most difficult, time-consuming, and technically challenging portion of the schedule. It should represent a small portion of the overall program schedule.\r\n\r\nThis score measures the percent of all incomplete tasks that are critical.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{524E04BA-9243-44de-9C6E-692998D91DA5}",
				FilterId = "{395187C3-5D91-4FEA-8332-7FFE6AD15C51}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 15,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// InfoOnly grading, one of two such entries along with Critical Tasks at the end.
			// ScoreColorCount 3 and LeftValue 0 are still filled in like those of graded entries.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Incomplete Tasks",
				Description = "The closer a project is to completion, the less we are able to influence its final financial and schedule outcome without a significant intervention.\r\n\r\nThe calculation is incomplete tasks as a percentage of effort tasks.",
				Grading = GradingType.InfoOnly,
				CountOnly = false,
				CriteriaId = "{65AF2B58-F45A-4ac7-A5B8-6C9A77918D28}",
				FilterId = "{5C0D326B-C4E1-4E79-8639-B8DB356D9A34}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Two-colour pass-or-fail. The description sets out its rule as indented lines
			// separated by line breaks, and those spaces and breaks are part of the stored string.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Delinquent Tasks",
				Description = "Tasks that should have started but didn't or should have finished (but didn't).\r\n\r\n    Task.Summary is No\r\n\r\nand\r\n\r\n    Task.Start <= Project.StatusDate\r\n    and\r\n    ActualStart is not set\r\nor\r\n    Task.Finish <= Project.Status\r\n    and\r\n    ActualFinish is not set",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{1321B819-9529-4073-9F92-B28D1B1CF0E2}",
				FilterId = "{B30EC27E-C18D-416B-8525-A50C6D8D2B47}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Two-colour pass-or-fail with LeftValue 0. Its description separates sentences with a
			// single line break rather than the doubled break used in most multi-paragraph
			// descriptions here.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Actual Finish Before Actual Start",
				Description = "An actual finish date should never be before an actual start date.\r\nCalculation is tasks with actual finish dates before the actual start dates as a percentage of effort tasks.",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{412F29BA-5A84-48e0-8717-0EBD2BECE04F}",
				FilterId = "{3E2398B9-8334-4589-8E1B-254E4FFD4566}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Pass-or-fail with two colours and LeftValue 0. It is a separate criterion from the
			// finish-before-start entry just above, even though its description repeats that rule.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Actual Start / Finish Dates in the Future",
				Description = "Actual dates must reflect when a task started and or completed. They should not be auto-generated and should not exist in the future. An actual finish date cannot be earlier than the actual start date for a task.\r\n\r\nCalculation is tasks with start / finish dates in the future as a percentage of effort tasks.",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{A10B0F77-090A-40f5-9793-3436AC061766}",
				FilterId = "{DAFFC8CE-B4E0-498A-B853-BA6CBEE7E3AF}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Two-colour pass-or-fail with LeftValue 0. Its description has no calculation
			// paragraph.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Out of Sequence Tasks",
				Description = "Determines tasks that have begun when their predecessors or successors are not 100% complete",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{92F70415-1188-4453-B6F3-EF7A0A4778A6}",
				FilterId = "{E9D512AC-0D3F-4561-90DC-FD6FE9A4235F}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Two-colour pass-or-fail with LeftValue 0. Its description gives the calculation base
			// as incomplete tasks and milestones.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks Without Baseline Dates",
				Description = "Baseline dates for tasks and milestones should be established in the project schedule early in the program. For large projects involving a customer, the contract may require this to be done in 60 to 90 days after the start date and prior to a formal review.\r\n\r\nCalculation is tasks with out a baseline finish as a percentage of incomplete tasks and milestones.",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{DAFC5796-91F5-4409-9BB8-D9B29874AEFE}",
				FilterId = "{4C595D22-C514-428F-91BC-7693E2C2781E}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// LowMiddleGood grading with LeftValue .85. Its CriteriaId is the only one in this
			// method written wholly in lower case. The GUID strings are plain literals, so their
			// letter case is kept exactly as written.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Baseline Execution Index",
				Description = "Finished tasks as a percentage of tasks that should be finished",
				Grading = GradingType.LowMiddleGood,
				CountOnly = false,
				CriteriaId = "{a773c2bf-a100-4363-ad83-2438027a02f3}",
				FilterId = "{8CE91518-ECB7-47A5-9BF3-1858F63A0FCD}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = .85,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Penta with LeftValue 10. Effort Tasks uses the same LeftValue, but under
			// LowMiddleGood grading.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Predecessors Complete, Task Not Started",
				Description = "Schedule progress should drive the end dates of the program. Not scheduling forward or leaving incomplete work in the past does not allow for a true picture of the project status and projected end date.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{8368B679-A677-4251-BE49-49FFA82D3342}",
				FilterId = "{8344F85E-4E23-4CAC-B470-8E3A1B85ADAF}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 10,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Penta with three colours and LeftValue 25, matching the under-5-day duration and
			// 30-day slack entries.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Should Start Tasks",
				Description = "Tasks that have a start date that has passed as a percentage of non-summary tasks",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{648D90A5-B09D-4931-9C9F-CAF10F850995}",
				FilterId = "{E94376FB-FC0C-4FC9-AA19-4E05DA5C0655}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 25,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Duration variant with Days 44 and Comparison 0, using the shared duration
			// CriteriaId, Penta grading and LeftValue 5. This initializer sets no Description, so
			// that property keeps whatever value the Criteria constructor leaves.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks With Duration > 44d",
				CriteriaInputs = new List<CriteriaInput>() 
				{ 
					new CriteriaInput("Days", CriteriaInputType.Int, 44), 
					new CriteriaInput("Comparison", CriteriaInputType.Combobox, 0) 
				},
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{18824EA7-67BE-4894-8419-DE20FE4C5454}",
				FilterId = "{719FCECA-1559-4A17-8021-A46574F3EDBE}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 5,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Days 66 with Comparison 0 and the shared duration CriteriaId. Apart from Name,
			// FilterId and the Days value, it differs from the 44-day entry only in having a
			// Description.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks With Duration > 66d",
				CriteriaInputs = new List<CriteriaInput>() 
				{ 
					new CriteriaInput("Days", CriteriaInputType.Int, 66), 
					new CriteriaInput("Comparison", CriteriaInputType.Combobox, 0) 
				},
				Description = "Task durations should generally be between 5 and 20 working days.\r\n\r\nToo much detail can make the schedule unreadable, unmaintainable, and ultimately unusable as a management tool. Too little detail can make the schedule little more than window dressing. Sufficient detail must exist to clearly identify all the key deliverables and must contain enough information to know what state the project is in at any given point in time. \r\n\r\nIndustry consensus is that near term tasks should be a week to a month in length. When less than a week, you will spend more time maintaining and updating the schedule than is practical. When more than a month, you will not be able to get an accurate estimate of progress and forecasted completion dates.\r\n\r\nCalculation is tasks with a duration of greater than 20 days as a percentage of effort tasks.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{18824EA7-67BE-4894-8419-DE20FE4C5454}",
				FilterId = "{F17AE739-BDA3-4F2E-8639-6BDB9E58D9CA}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 5,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Two-colour pass-or-fail with LeftValue 0. Its description gives the rule as the
			// predecessor or successor text containing SF.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks With Start-to-Finish Relationships",
				Description = "Start-to-Finish relationships are used when a schedule is planned from the finish date of the project backwards.\r\n\r\nThe formula is Predecessor contains SF or Successor contains SF.",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{AB9CA219-039E-4BFF-9184-154DA823A2D6}",
				FilterId = "{4E5A948A-108C-44F3-A7BD-CD3AFA1F4B59}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Penta with three colours but LeftValue 0. It is one of two Penta entries with that
			// threshold; the other is Critical Tasks with Duration > 66d.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks with Hard Constraints",
				Description = "Tasks with Hard Constraints. Hard constraints are defined by DCMA as: Must Start On, Must Finish On, Start No Later Than, and Finish No Later Than.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{AD085E91-BA95-42D1-9C76-AE5BAFC0C038}",
				FilterId = "{1C619CCA-A7BA-4684-B1AE-0DC2D7DC2714}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Predecessor counterpart of Summary Tasks With Successors, with the same description
			// text and grading values but its own CriteriaId and FilterId.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Summary Tasks With Predecessors",
				Description = "Summary tasks should not have predecessors or successors. Many scheduling software applications have difficulty calculating dates and critical paths when summary tasks and detail tasks are linked.",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{B16177D2-4704-4030-B48E-B5ACC76BFD6D}",
				FilterId = "{F968102B-1D2D-4804-BFC3-E3053978F8C0}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Penta with LeftValue 15, the same grading values as Incomplete Critical Tasks. Both
			// are kept as separate criteria with distinct identifiers.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Schedule Criticality",
				Description = "Critical Tasks divided by the total of Incomplete Tasks",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{6EBA8978-C61F-461D-A082-0DCC38935062}",
				FilterId = "{54089BDE-28B2-4E0C-8266-A334AD957CFE}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 15,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Penta with LeftValue 5. It pairs with the successor lead/lag entry that follows,
			// which has identical grading values.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks with Predecessors Containing Leads or Lags",
				Description = "Tasks with predecessors containing leads or lags. Leads and lags can be eliminated through additional tasks or improved logic.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{0B30439D-5471-468B-B2CA-C2BC3E888FBA}",
				FilterId = "{D70FFA06-1800-4589-8071-165F87C2BBED}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 5,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Successor counterpart of the predecessor lead/lag entry above. Retune both together
			// if they are meant to stay matched.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Tasks with Successors Containing Leads or Lags",
				Description = "Tasks with successors containing leads or lags. Leads and lags can be eliminated through additional tasks or improved logic.",
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{CA9DA252-EB73-4A4E-AD90-9909CE96DD58}",
				FilterId = "{B40C74BD-7F13-4A5B-BAFE-69D0ED133263}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 5,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false 
			});
			// Two-colour pass-or-fail with LeftValue 0, separate from the non-critical constraint
			// entries.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Critical Tasks with Constraints",
				Description = "Critcal Tasks with Constraints",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{5AB496E3-343E-4E97-BBD3-28A723A5629C}",
				FilterId = "{DEDC5902-4439-42EB-A4FE-8F0F8538A554}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// First of the critical-task checks. Like every entry from here to the end of the
			// method, it sets no Description.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Critical Tasks with Missing Predecessors",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{F411368F-99CA-4234-AE9A-1BAC1203C4BD}",
				FilterId = "{6F5F607D-C38D-474A-A42D-E93716BA96AC}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Uses the same Days 66 and Comparison 0 inputs as Tasks With Duration > 66d, but it
			// has its own CriteriaId rather than the shared duration one, and LeftValue 0 instead
			// of 5.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Critical Tasks with Duration > 66d",
				CriteriaInputs = new List<CriteriaInput>() 
				{ 
					new CriteriaInput("Days", CriteriaInputType.Int, 66), 
					new CriteriaInput("Comparison", CriteriaInputType.Combobox, 0) 
				},
				Grading = GradingType.Penta,
				CountOnly = false,
				CriteriaId = "{2A1A5814-E0CE-4470-B5B6-4B331E509EA3}",
				FilterId = "{507EC998-3DF7-4C0A-A75C-DCBE77DE4707}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Two-colour pass-or-fail with LeftValue 0 for predecessor leads. Predecessor lags are
			// a separate entry further down with their own identifiers.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Critical Tasks with Predecessors containing Leads",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{2DAF0C8E-33E4-4627-AE33-A4617765ADB5}",
				FilterId = "{B468C971-FBB4-41D1-AA49-2721C0DF2E9A}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false 
			});
			// Successor-side counterpart of the critical predecessor-lead check, with identical
			// grading values.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Critical Tasks with Successors containing Leads",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{62B210A8-C28D-499D-B359-3A1FDEE73BDB}",
				FilterId = "{9B2E603F-AA00-4CA4-B8BA-16D4BB93DD7B}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Two-colour pass-or-fail with LeftValue 0, the critical-task counterpart of Missing
			// Successors.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Critical Tasks with Missing Successors",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{22D2E591-8ED9-45A0-9A0B-DB05685B0348}",
				FilterId = "{8028A1F8-C9FB-4971-88B8-847AAF5C2993}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Lag counterpart of the critical predecessor-lead entry, with the same grading values
			// and its own identifiers.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Critical Tasks with Predecessors containing Lags",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{D8A8BC05-3DE0-4FBE-B2BB-ADFF00F776CD}",
				FilterId = "{3960172B-7D14-4914-8ACC-4AE6170CE12D}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false 
			});
			// Successor-side lag check, matching its predecessor-side entry above in every scoring
			// field.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Critical Tasks with Successors containing Lags",
				Grading = GradingType.PassOrFail,
				CountOnly = false,
				CriteriaId = "{B0630A93-A63F-42CD-9CED-0F99E16EAB76}",
				FilterId = "{97E99D98-C721-44DE-A76C-1AD4630E7AE9}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 2,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
			// Last entry and the second InfoOnly one, with three colours and LeftValue 0.
			DefaultCriteria.Add(new Criteria()
			{
				GlobalJustificationFlagOn = false,
				ReadOnly = false,
				Weighted = false,
				Weight = 0,
				DescriptionVisible = true,
				ScoringVisible = true,
				GradingVisible = true,
				CoachVisible = true,
				OverallScoreVisible = true,
				JustificationVisible = true,
				DescriptionEditable = true,
				RemovableFromManager = true,
				DCMA14PtNumber = -1,
				Name = "Critical Tasks",
				Grading = GradingType.InfoOnly,
				CountOnly = false,
				CriteriaId = "{CEAD17EF-E90C-442E-9B54-F15E9C8346FD}",
				FilterId = "{B595AA14-8189-4BAF-A3BB-143BA8E2689B}",
				ScoringSource = ScoringSource.LocalScore,
				ScoreColorCount = 3,
				LeftValue = 0,
				EndValue = 0,
				ScaleLeft = 0,
				ScaleRight = 100,
				AllowsJustification = false,
				JustificationField = "Text1",
				JustificationAffectsScoring = false
			});
		}
		#region ISPAReport Members

		/// <summary>
		/// Fixed identifier for this report type; every instance returns the same literal.
		/// </summary>
		public string Id
		{
			get { return "{BCE76128-A785-41B7-B542-7D62BC1A10C7}"; }
		}

		public string ReportName
		{
			get { return "ZENVANO Report"; }
		}

		/// <summary>
		/// Fixed text, identical for every instance and every call.
		/// </summary>
		public string ReportDescription
		{
			get { return "A scorecard based report based on criteria put forth by the General Accounting Office"; }
		}

		/// <summary>
		/// Returns true for every instance.
		/// </summary>
		public bool IsProFeature
		{
			get { return true; }
		}

		/// <summary>
		/// Returns true for any arguments, including null dictionaries, because none of them are
		/// dereferenced here.
		/// </summary>
		public bool RunReport(Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasks, Dictionary<ExtractedTaskInformation, List<Score>> scores, object data)
		{
			return true;
		}

        /// <summary>
        /// Always false for this report.
        /// </summary>
        public bool RequiresReportItems
        {
            get
            {
                return false;
            }
        }

		/// <summary>
		/// Reports the hadError field, which starts false.
		/// </summary>
		public bool HadError
		{
			get { return hadError; }
		}

        /// <summary>
        /// Reports the lastError field, which starts as an empty string.
        /// </summary>
        public string LastError
        {
            get { return lastError; }
        }

        /// <summary>
        /// Always false here, while HasCustomReportSettingsControl below is always true; the two
        /// answers are independent constants.
        /// </summary>
        public bool NeedsReportSettings
        {
            get { return false; }
        }


		#region ISPAReport Members

		/// <summary>
		/// Always true; GetCustomReportSettingsControl supplies the control.
		/// </summary>
		public bool HasCustomReportSettingsControl
		{
			get { return true; }
		}

		/// <summary>
		/// Creates the ZENVANOReportSettings control with the given id on the first call and caches
		/// it. Later calls return that same control whatever id they pass, so a control made for
		/// one id is reused for every other id on this instance.
		/// </summary>
		public UserControl GetCustomReportSettingsControl(string id)
		{
			if (reportSettings == null)
			{
				reportSettings = new ZENVANOReportSettings(id);
			}

			return reportSettings;
		}

		#endregion

		#region ISPAReport Members



		/// <summary>
		/// Always false; the renderer choice comes from SupportedRenderers and DefaultRenderers.
		/// </summary>
		public bool BuiltInRenderer
		{
			get { return false; }
		}

		/// <summary>
		/// Returns null rather than an empty list, so any caller that iterates it must check for
		/// null first.
		/// </summary>
		public List<OutputDefinition> FinalOutputs
		{
			get { return null; }
		}

		/// <summary>
		/// Builds a new list on each read, so a caller may modify the result without affecting
		/// later reads. Its first GUID is also the first entry of DefaultRenderers.
		/// </summary>
		public List<string> SupportedRenderers
		{
			get { return new List<string>() { "{7E77349D-E33D-4458-9736-63CA183E5F8F}", "{63C8B8B9-0040-400E-93D4-E5C8CA072785}"}; }
		}

		#endregion

		#region ISPAReport Members


		/// <summary>
		/// Always true; the criteria come from GetReportCriteria rather than from outside the
		/// report.
		/// </summary>
		public bool HasInternalCriteria
		{
			get { return true; }
		}

		/// <summary>
		/// Always false for this report.
		/// </summary>
		public bool ReportHandlesScore
		{
			get { return false; }
		}

		/// <summary>
		/// Chooses which criteria list to return for an id. There are three cases: when no settings
		/// are loaded, it returns the defaults; when the loaded settings have
		/// UseDefaultZENVANOCriteria set, it returns the defaults; otherwise it returns the user's
		/// list. In both default cases the caller gets the live DefaultCriteria list.
		/// </summary>
		public List<Criteria> GetReportCriteria(string id)
		{
			// A new storage object is built for the id on every call, and nothing loaded is cached
			// in this class between calls.
			ZENVANOReportSettingsStorage store = new ZENVANOReportSettingsStorage(id);
			ZENVANOSettings settings = store.LoadSettings();
			// When LoadSettings returns null, control falls through to the final return of the
			// defaults.
			if (settings != null)
			{
				if (settings.UseDefaultZENVANOCriteria)
				{
					return DefaultCriteria;
				}
				else
				{
					// Returned as loaded. This method applies no null or empty check of its own to
					// UserCriteria, so whatever the settings hold reaches the caller.
					return settings.UserCriteria;
				}
			}

			// Reached only when no settings object was loaded for the id.
			return DefaultCriteria;
		}

		/// <summary>
		/// Always false for this report.
		/// </summary>
		public bool RequiresInitialSetup
		{
			get { return false; }
		}

		/// <summary>
		/// Returns false for every id without storing anything.
		/// </summary>
		public bool SaveInitialSettings(string id)
		{
			return false;
		}

		/// <summary>
		/// Returns null for every id.
		/// </summary>
		public object GetInitialSettings(string id)
		{
			return null;
		}

		/// <summary>
		/// Always returns true.
		/// </summary>
		public bool DisplayReport()
		{
			return true;
		}

		/// <summary>
		/// Builds a new list on each read. Its first GUID matches the first entry of
		/// SupportedRenderers.
		/// </summary>
		public List<string> DefaultRenderers
		{
			get { return new List<string>() { "{7E77349D-E33D-4458-9736-63CA183E5F8F}", "{19400320-6CD8-41a6-B720-46D93CD36491}" }; }
		}
		#endregion
		#endregion
	}
}
