using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace SPACommon
{
    /// <summary>
    /// Generic criteria interface for calculating a criteria score
    /// </summary>
    public interface ISPACriteria
    {
        /// <summary>
        /// the name of the criteria
        /// </summary>
        /// <returns></returns>
        string CriteriaName();

        /// <summary>
        /// Name of the author of this criteria
        /// </summary>
        /// <returns></returns>
        string Author();

        /// <summary>
        /// Descriptiom of this criteria
        /// </summary>
        /// <returns></returns>
        string Description();

        /// <summary>
        /// the version of this criteria
        /// </summary>
        /// <returns></returns>
        string Version();

        /// <summary>
        /// Provides additional?
        /// </summary>
        /// <returns></returns>
        string AdditionalInformation();

        /// <summary>
        /// Extra tabular data this criteria exposes alongside AdditionalInformation; it is read
        /// only, so callers cannot push table data back into the criteria.
        /// </summary>
        string AdditionalTableData { get; }

        /// <summary>
        /// Gets the Unique ID of this criteria
        /// </summary>
        /// <returns></returns>
        string id();

        /// <summary>
        /// returns the last error, or empty string if no error
        /// </summary>
        /// <returns></returns>
        string LastError();

        /// <summary>
        /// Actual algorithm processing for the criteria
        /// </summary>
        /// <param name="tasks">The list of tasks in the project file to process</param>
        /// <returns>The score when the calculation was completed</returns>
        bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation);

        /// <summary>
        /// Returns a the List of Criteria Inputs from the underlying Criteria.
        /// Can Be Null
        /// </summary>
        /// <param name="inputs"></param>
        /// <returns></returns>
        List<CriteriaInput> GetInputs();

        /// <summary>
        /// Tells the system if this criteria needs User inputs
        /// </summary>
        /// <returns></returns>
        bool HasInputs();

        /// <summary>
        /// Sets the criteria inputs
        /// </summary>
        /// <param name="inputs"></param>
        void SetInputs(List<CriteriaInput> inputs);

        /// <summary>
        /// Reset the criteria to unused state
        /// </summary>
        void Reset();

        /// <summary>
        /// Returns if the criteria is generic or not
        /// </summary>
        bool IsGeneric { get;}

        /// <summary>
        /// Get the default scoring structure
        /// </summary>
        /// <returns></returns>
        ScoringStructure GetDefaultScoring();

        /// <summary>
        /// If the rule is from SPA, the helpfile.aspx, outherwise a path to a local html page for help
        /// </summary>
        string HelpFile { get; }

        /// <summary>
        /// defines the return type of the score, whether its a percent of actual total
        /// </summary>
        /// <returns></returns>
        ScoreType CriteriaScoreType();


        /// <summary>
        /// Determines if the criteria is a PublicCriteria
        /// </summary>
        bool PublicCriteria { get; }

        /// <summary>
        /// Get the score of the criteria
        /// </summary>
        /// <returns></returns>
        float GetScore();

        /// <summary>
        /// Get the number of matched tasks
        /// </summary>
        /// <returns></returns>
        int GetMatched();

        /// <summary>
        /// Gets the number of total tasks
        /// </summary>
        /// <returns></returns>
        int GetTotal();

        /// <summary>
        /// creates a list of the UID's of tasks that 'pass' this criteria rule
        /// </summary>
        /// <returns></returns>
        List<string> GetMarkedTasks();
    }

    /// <summary>
    /// scoretype enumeration -- if a score comes these this decides how its going to be represented
    /// </summary>
    public enum ScoreType
    {
        /// <summary>
        /// Is just a taskcount
        /// </summary>
        TaskCount,
        /// <summary>
        /// -1.0 to 1.0 percentage value
        /// </summary>
        Percentage,
        /// <summary>
        /// float.min - float.max score
        /// </summary>
        RawValue,
        /// <summary>
        /// A count that is always good news, and one that must match exactly: neither is weighted.
        /// </summary>
        AlwaysAGoodThing,
        ExactMatch,
        // Other spellings of the three kinds above, by what the score holds: the matched count,
        // a percentage, or a raw value.
        Count = TaskCount,
        MatchedCount = TaskCount,
        NumberOfTasks = TaskCount,
        Task = TaskCount,
        IsTaskBased = TaskCount,
        fixedValue = TaskCount,
        Quality = TaskCount,
        Score = TaskCount,
        CompletionImpact = TaskCount,
        CriteriaScore = TaskCount,
        DCMA = TaskCount,
        DurationScore = TaskCount,
        Percent = Percentage,
        PercentPass = Percentage,
        PercentageOfTotal = Percentage,
        ProjectPercentage = Percentage,
        ScorePercentage = Percentage,
        Efficiency = Percentage,
        Significance = Percentage,
        Weighted = RawValue,
        WeightedValue = RawValue,
        Raw = RawValue,
        GenericFraction = RawValue,
    }

    /// <summary>
    /// available scoring sources.
    /// </summary>
    public enum ScoringSource
    {
        /// <summary>
        /// scores from the object stored in the project plan
        /// </summary>
        ProjectFile,
        /// <summary>
        /// scores and criteria from the belrovel library
        /// </summary>
        BelrovelLibrary,
        /// <summary>
        /// scores and criteria from custom spa filters
        /// </summary>
        CustomSPAFilters,
        /// <summary>
        /// scores from a criteria plugin run on the tasks here
        /// </summary>
        CriteriaPlugin,
        /// <summary>
        /// scores from a tool outside the criteria, such as the 14 point assessment
        /// </summary>
        ExternalTool,
        LocalScore = CriteriaPlugin,
    }

    /// <summary>
    /// the two most major types of fields in a project, value and flags
    /// </summary>
    public enum TaskFieldType
    {
        /// <summary>
        /// Ordinal order matters if these values are stored or compared as integers, so new kinds
        /// belong at the end rather than between existing entries.
        /// </summary>
        Flag,
        Cost,
        Duration,
        Date,
        Text,
        Constraint,
        ID,
        Number,
        TaskList,
        Percent,
        ResourceList,
        Double,
        BelrovelNumber = Number,
        BelrovelDouble = Double
    }

    /// <summary>
    /// available dependency relationship tyoes
    /// </summary>
    public enum TaskRelationship
    {
        /// <summary>
        /// Dependency link kinds between tasks; NoLink stands for the absence of a relationship, so
        /// code that inspects links has to treat it separately from the four real link types.
        /// </summary>
        StartToStart,
        StartToFinish,
        FinishToStart,
        FinishToFinish,
        NoLink,
        SS = StartToStart,
        StartStart = StartToStart,
        SF = StartToFinish,
        StartFinish = StartToFinish,
        FS = FinishToStart,
        FinishStart = FinishToStart,
        FF = FinishToFinish,
        FinishFinish = FinishToFinish
    }
}
