/*
 * Builds the full set of resource property readers in its constructor, adding a new instance for
 * each entry. List<T> keeps insertion order, so a sequential loop over this list runs the readers
 * in the order they are added here. Readers such as Flag6ResourcePropertyReader and
 * Text16ResourcePropertyReader each read one field from an MPXJ resource and assign one property
 * on a sal resource, using null when there is no usable value. Every new list creates its own
 * independent set of reader objects.
 */
using System;
using System.Collections.Generic;
using net.sf.mpxj;


namespace mpxj
{
    /// <summary>
    /// Inheriting List&lt;T&gt; exposes Add, Remove and indexing, so code holding the list can
    /// change the reader set after construction.
    /// </summary>
    internal
    class ResourcePropertyReaderList : List<ResourcePropertyReader>
    {
        /// <summary>
        /// All entries are constructed with no arguments, so building the list needs no project,
        /// resource or finder.
        /// </summary>
        public
            ResourcePropertyReaderList()
        {

            // The position of each Add here is its run position in any sequential loop over the
            // list.
            Add(new AccrueAtResourcePropertyReader());
            Add(new ActualCostResourcePropertyReader());
            Add(new ActualOvertimeCostResourcePropertyReader());
            Add(new ActualOvertimeWorkResourcePropertyReader());
            Add(new ActualWorkResourcePropertyReader());

            Add(new ACWPResourcePropertyReader());

            Add(new AvailableFromDateResourcePropertyReader());
            Add(new AvailableToDateResourcePropertyReader());
            Add(new BaseCalendarResourcePropertyReader());

            // Baseline
            Add(new BaselineCostResourcePropertyReader());
            Add(new BaselineWorkResourcePropertyReader());

            Add(new Baseline1CostResourcePropertyReader());
            Add(new Baseline1WorkResourcePropertyReader());

            Add(new Baseline2CostResourcePropertyReader());
            Add(new Baseline2WorkResourcePropertyReader());

            Add(new Baseline3CostResourcePropertyReader());
            Add(new Baseline3WorkResourcePropertyReader());

            Add(new Baseline4CostResourcePropertyReader());
            Add(new Baseline4WorkResourcePropertyReader());

            Add(new Baseline5CostResourcePropertyReader());
            Add(new Baseline5WorkResourcePropertyReader());

            Add(new Baseline6CostResourcePropertyReader());
            Add(new Baseline6WorkResourcePropertyReader());

            Add(new Baseline7CostResourcePropertyReader());
            Add(new Baseline7WorkResourcePropertyReader());

            Add(new Baseline8CostResourcePropertyReader());
            Add(new Baseline8WorkResourcePropertyReader());

            Add(new Baseline9CostResourcePropertyReader());
            Add(new Baseline9WorkResourcePropertyReader());

            Add(new Baseline10CostResourcePropertyReader());
            Add(new Baseline10WorkResourcePropertyReader());

            Add(new BaselineCostResourcePropertyReader());
            Add(new BaselineWorkResourcePropertyReader());


            Add(new BCWPResourcePropertyReader());
            Add(new BCWSResourcePropertyReader());

            Add(new BookingTypeResourcePropertyReader());
            Add(new IsBudgetResourcePropertyReader());
            Add(new CanLevelResourcePropertyReader());
            Add(new CodeResourcePropertyReader());
            Add(new CostResourcePropertyReader());
            // Custom cost fields follow the plain cost reader, with a separate class for each
            // index from 1 to 10.
            Add(new Cost1ResourcePropertyReader());
            Add(new Cost2ResourcePropertyReader());
            Add(new Cost3ResourcePropertyReader());
            Add(new Cost4ResourcePropertyReader());
            Add(new Cost5ResourcePropertyReader());
            Add(new Cost6ResourcePropertyReader());
            Add(new Cost7ResourcePropertyReader());
            Add(new Cost8ResourcePropertyReader());
            Add(new Cost9ResourcePropertyReader());
            Add(new Cost10ResourcePropertyReader());
            Add(new CostPerUseResourcePropertyReader());
            Add(new CostRateTableResourcePropertyReader());
            Add(new CostVarianceResourcePropertyReader());
            Add(new CreatedDateResourcePropertyReader());

            Add(new CVResourcePropertyReader());

            // The custom date, duration, start, finish, flag, number, text and outline code fields
            // each use a separate reader class per index rather than one class that takes the
            // index, so adding an index means adding a class and an Add call here.
            Add(new Date1ResourcePropertyReader());
            Add(new Date2ResourcePropertyReader());
            Add(new Date3ResourcePropertyReader());
            Add(new Date4ResourcePropertyReader());
            Add(new Date5ResourcePropertyReader());
            Add(new Date6ResourcePropertyReader());
            Add(new Date7ResourcePropertyReader());
            Add(new Date8ResourcePropertyReader());
            Add(new Date9ResourcePropertyReader());
            Add(new Date10ResourcePropertyReader());

            // Custom duration readers for indexes 1 through 10.
            Add(new Duration1ResourcePropertyReader());
            Add(new Duration2ResourcePropertyReader());
            Add(new Duration3ResourcePropertyReader());
            Add(new Duration4ResourcePropertyReader());
            Add(new Duration5ResourcePropertyReader());
            Add(new Duration6ResourcePropertyReader());
            Add(new Duration7ResourcePropertyReader());
            Add(new Duration8ResourcePropertyReader());
            Add(new Duration9ResourcePropertyReader());
            Add(new Duration10ResourcePropertyReader());

            Add(new EMailAddressResourcePropertyReader());
            Add(new IsEnterpriseResourcePropertyReader());
            Add(new FinishDateResourcePropertyReader());
            // Custom finish date readers for indexes 1 through 10 follow the plain finish date
            // reader.
            Add(new FinishDate1ResourcePropertyReader());
            Add(new FinishDate2ResourcePropertyReader());
            Add(new FinishDate3ResourcePropertyReader());
            Add(new FinishDate4ResourcePropertyReader());
            Add(new FinishDate5ResourcePropertyReader());
            Add(new FinishDate6ResourcePropertyReader());
            Add(new FinishDate7ResourcePropertyReader());
            Add(new FinishDate8ResourcePropertyReader());
            Add(new FinishDate9ResourcePropertyReader());
            Add(new FinishDate10ResourcePropertyReader());

            // Flag readers cover indexes 1 through 20.
            Add(new Flag1ResourcePropertyReader());
            Add(new Flag2ResourcePropertyReader());
            Add(new Flag3ResourcePropertyReader());
            Add(new Flag4ResourcePropertyReader());
            Add(new Flag5ResourcePropertyReader());
            // Flag6ResourcePropertyReader assigns ResourceFlag6(true) only when the MPXJ flag is
            // true and null otherwise, replacing any earlier value.
            Add(new Flag6ResourcePropertyReader());
            Add(new Flag7ResourcePropertyReader());
            Add(new Flag8ResourcePropertyReader());
            Add(new Flag9ResourcePropertyReader());
            Add(new Flag10ResourcePropertyReader());
            Add(new Flag11ResourcePropertyReader());
            Add(new Flag11ResourcePropertyReader());
            Add(new Flag12ResourcePropertyReader());
            Add(new Flag13ResourcePropertyReader());
            Add(new Flag14ResourcePropertyReader());
            Add(new Flag15ResourcePropertyReader());
            Add(new Flag16ResourcePropertyReader());
            Add(new Flag17ResourcePropertyReader());
            Add(new Flag18ResourcePropertyReader());
            Add(new Flag19ResourcePropertyReader());
            Add(new Flag20ResourcePropertyReader());
            Add(new IsGenericResourcePropertyReader());
            Add(new GroupResourcePropertyReader());
            Add(new GUIDResourcePropertyReader());
            Add(new HyperlinkAddressResourcePropertyReader());
            Add(new HyperlinkSubaddressResourcePropertyReader());
            Add(new IDResourcePropertyReader());
            Add(new InactiveResourcePropertyReader());
            Add(new InitialsResourcePropertyReader());
            Add(new MaterialLabelResourcePropertyReader());
            Add(new MaxUnitsResourcePropertyReader());
            Add(new NameResourcePropertyReader());
            Add(new NotesResourcePropertyReader());
            // Number readers cover indexes 1 through 20.
            Add(new Number1ResourcePropertyReader());
            Add(new Number2ResourcePropertyReader());
            Add(new Number3ResourcePropertyReader());
            Add(new Number4ResourcePropertyReader());
            Add(new Number5ResourcePropertyReader());
            Add(new Number6ResourcePropertyReader());
            Add(new Number7ResourcePropertyReader());
            Add(new Number8ResourcePropertyReader());
            Add(new Number9ResourcePropertyReader());
            Add(new Number10ResourcePropertyReader());
            Add(new Number11ResourcePropertyReader());
            Add(new Number11ResourcePropertyReader());
            Add(new Number12ResourcePropertyReader());
            Add(new Number13ResourcePropertyReader());
            Add(new Number14ResourcePropertyReader());
            Add(new Number15ResourcePropertyReader());
            Add(new Number16ResourcePropertyReader());
            Add(new Number17ResourcePropertyReader());
            Add(new Number18ResourcePropertyReader());
            Add(new Number19ResourcePropertyReader());
            Add(new Number20ResourcePropertyReader());
            // Outline code readers cover indexes 1 through 10.
            Add(new OutlineCode1ResourcePropertyReader());
            Add(new OutlineCode2ResourcePropertyReader());
            Add(new OutlineCode3ResourcePropertyReader());
            Add(new OutlineCode4ResourcePropertyReader());
            Add(new OutlineCode5ResourcePropertyReader());
            Add(new OutlineCode6ResourcePropertyReader());
            Add(new OutlineCode7ResourcePropertyReader());
            Add(new OutlineCode8ResourcePropertyReader());
            Add(new OutlineCode9ResourcePropertyReader());
            Add(new OutlineCode10ResourcePropertyReader());
            Add(new OverallocatedResourcePropertyReader());
            Add(new OvertimeCostResourcePropertyReader());
            Add(new OvertimeRateResourcePropertyReader());
            Add(new OvertimeWorkResourcePropertyReader());
            Add(new PeakResourcePropertyReader());
            Add(new PercentWorkCompleteResourcePropertyReader());
            Add(new RegularWorkResourcePropertyReader());
            Add(new RemainingCostResourcePropertyReader());
            Add(new RemainingOvertimeCostResourcePropertyReader());
            Add(new RemainingOvertimeWorkResourcePropertyReader());
            Add(new RemainingWorkResourcePropertyReader());
            Add(new StandardRateResourcePropertyReader());
            Add(new StartDateResourcePropertyReader());
            // Custom start date readers for indexes 1 through 10 follow the plain start date
            // reader.
            Add(new StartDate1ResourcePropertyReader());
            Add(new StartDate2ResourcePropertyReader());
            Add(new StartDate3ResourcePropertyReader());
            Add(new StartDate4ResourcePropertyReader());
            Add(new StartDate5ResourcePropertyReader());
            Add(new StartDate6ResourcePropertyReader());
            Add(new StartDate7ResourcePropertyReader());
            Add(new StartDate8ResourcePropertyReader());
            Add(new StartDate9ResourcePropertyReader());
            Add(new StartDate10ResourcePropertyReader());
            Add(new StandardRateResourcePropertyReader());

            Add(new SVResourcePropertyReader());
            // Text readers cover indexes 1 through 30.
            Add(new Text1ResourcePropertyReader());
            Add(new Text2ResourcePropertyReader());
            Add(new Text3ResourcePropertyReader());
            Add(new Text4ResourcePropertyReader());
            Add(new Text5ResourcePropertyReader());
            Add(new Text6ResourcePropertyReader());
            Add(new Text7ResourcePropertyReader());
            Add(new Text8ResourcePropertyReader());
            Add(new Text9ResourcePropertyReader());
            Add(new Text10ResourcePropertyReader());
            Add(new Text11ResourcePropertyReader());
            Add(new Text11ResourcePropertyReader());
            Add(new Text12ResourcePropertyReader());
            Add(new Text13ResourcePropertyReader());
            Add(new Text14ResourcePropertyReader());
            Add(new Text15ResourcePropertyReader());
            // Text16ResourcePropertyReader wraps any non-empty text 16 as ResourceText16 and
            // assigns null for null or empty text.
            Add(new Text16ResourcePropertyReader());
            Add(new Text17ResourcePropertyReader());
            Add(new Text18ResourcePropertyReader());
            Add(new Text19ResourcePropertyReader());
            Add(new Text20ResourcePropertyReader());
            Add(new Text21ResourcePropertyReader());
            Add(new Text21ResourcePropertyReader());
            Add(new Text22ResourcePropertyReader());
            Add(new Text23ResourcePropertyReader());
            Add(new Text24ResourcePropertyReader());
            Add(new Text25ResourcePropertyReader());
            Add(new Text26ResourcePropertyReader());
            Add(new Text27ResourcePropertyReader());
            Add(new Text28ResourcePropertyReader());
            Add(new Text29ResourcePropertyReader());
            Add(new Text30ResourcePropertyReader());
            Add(new TypeResourcePropertyReader());
            Add(new UniqueIDResourcePropertyReader());

            // The last readers added run last in any sequential loop over the list.
            Add(new WindowsUserAccountResourcePropertyReader());
            Add(new WorkResourcePropertyReader());
            Add(new WorkVarianceResourcePropertyReader());
        }
    }
}
