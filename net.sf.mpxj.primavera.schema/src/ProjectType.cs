/*
 * Holds one project element of an XML exchange format as JAXB-bound fields. The element's scalar
 * settings and summary figures come first, followed by repeated child collections such as
 * calendars, WBS entries, activities, resource assignments and relationships. JAXB reads and
 * writes the fields directly, and the type-level property order fixes the sequence of child
 * elements when writing. Optional scalars take two forms. Plain fields use null to mean the
 * element was absent, while JAXBElement wrappers resolved as element references can also tell an
 * explicit nil apart from absence. Two date fields pass through an adapter between the element's
 * string form and java.util.Date, and one Boolean travels as an attribute rather than an element.
 */
namespace net.sf.mpxj.primavera.schema {
    using System;
    using ikvm.@internal;
    using IKVM.Attributes;
    using javax.xml.bind.annotation;
    using javax.xml.bind.annotation.adapters;
    using java.util;
    
    
    // Field access means JAXB binds each annotated field below directly and ignores any
    // properties. The propOrder list must name every element-bound field exactly once, using the
    // field name rather than the XML name, or creating the JAXBContext fails. The list also drives
    // output order: an instance with activityIdPrefix and name both set writes ActivityIdPrefix
    // before Name, because that is their order here. With no root-element attribute, an instance
    // can be marshalled on its own only when wrapped in a JAXBElement that supplies an element
    // name.
    [XmlAccessorTypeAttribute(XmlAccessType.FIELD)]
    [XmlTypeAttribute(name="ProjectType", propOrder=new string[] {"activityDefaultActivityType", "activityDefaultCalendarObjectId", "activityDefaultCostAccountObjectId", "activityDefaultDurationType", "activityDefaultPercentCompleteType", "activityDefaultPricePerUnit", "activityIdBasedOnSelectedActivity", "activityIdIncrement", "activityIdPrefix", "activityIdSuffix", "activityPercentCompleteBasedOnActivitySteps", "addActualToRemaining", "addedBy", "allowNegativeActualUnitsFlag", "annualDiscountRate", "anticipatedFinishDate", "anticipatedStartDate", "assignmentDefaultDrivingFlag", "assignmentDefaultRateType", "checkOutDate", "checkOutStatus", "checkOutUserObjectId", "containsSummaryData", "containsSummaryDataOnly", "costQuantityRecalculateFlag", "createDate", "createUser", "criticalActivityFloatLimit", "criticalActivityPathType", "currentBaselineProjectObjectId", "currentBudget", "currentVariance", "dataDate", "dateAdded", "defaultPriceTimeUnits", "discountApplicationPeriod", "distributedCurrentBudget", "earnedValueComputeType", "earnedValueETCComputeType", "earnedValueETCUserValue", "earnedValueUserPercent", "enableSummarization", "estimatedWeight", "finishDate", "fiscalYearStartMonth", "forecastFinishDate", "forecastStartDate", "guid", "hasFutureBucketData", "id", "independentETCLaborUnits", "independentETCTotalCost", "integratedType", "lastApplyActualsDate", "lastFinancialPeriodObjectId", "lastSummarizedDate", "lastUpdateDate", "lastUpdateUser", "levelingPriority", "linkActualToActualThisPeriod", "linkPercentCompleteWithActual", "linkPlannedAndAtCompletionFlag", "msProjectManagedFlag", "mustFinishByDate", "name", "obsName", "obsObjectId", "objectId", "originalBudget", "overallProjectScore", "ownerResourceObjectId", "parentEPSObjectId", "plannedStartDate", "primaryResourcesCanMarkActivitiesAsCompleted", "projectForecastStartDate", "proposedBudget", "resetPlannedToRemainingFlag", "resourceCanBeAssignedToSameActivityMoreThanOnce", "resourcesCanAssignThemselvesToActivities", "resourcesCanEditAssignmentPercentComplete", "resourcesCanMarkAssignmentAsCompleted", "resourcesCanViewInactiveActivities", "riskLevel", "scheduledFinishDate", "sourceProjectObjectId", "startDate", "status", "strategicPriority", "summarizeToWBSLevel", "summarizedDataDate", "summaryAccountingVarianceByCost", "summaryAccountingVarianceByLaborUnits", "summaryActivityCount", "summaryActualDuration", "summaryActualExpenseCost", "summaryActualFinishDate", "summaryActualLaborCost", "summaryActualLaborUnits", "summaryActualMaterialCost", "summaryActualNonLaborCost", "summaryActualNonLaborUnits", "summaryActualStartDate", "summaryActualThisPeriodCost", "summaryActualThisPeriodLaborCost", "summaryActualThisPeriodLaborUnits", "summaryActualThisPeriodMaterialCost", "summaryActualThisPeriodNonLaborCost", "summaryActualThisPeriodNonLaborUnits", "summaryActualTotalCost", "summaryActualValueByCost", "summaryActualValueByLaborUnits", "summaryAtCompletionDuration", "summaryAtCompletionExpenseCost", "summaryAtCompletionLaborCost", "summaryAtCompletionLaborUnits", "summaryAtCompletionMaterialCost", "summaryAtCompletionNonLaborCost", "summaryAtCompletionNonLaborUnits", "summaryAtCompletionTotalCost", "summaryAtCompletionTotalCostVariance", "summaryBaselineCompletedActivityCount", "summaryBaselineDuration", "summaryBaselineExpenseCost", "summaryBaselineFinishDate", "summaryBaselineInProgressActivityCount", "summaryBaselineLaborCost", "summaryBaselineLaborUnits", "summaryBaselineMaterialCost", "summaryBaselineNonLaborCost", "summaryBaselineNonLaborUnits", "summaryBaselineNotStartedActivityCount", "summaryBaselineStartDate", "summaryBaselineTotalCost", "summaryBudgetAtCompletionByCost", "summaryBudgetAtCompletionByLaborUnits", "summaryCompletedActivityCount", "summaryCostPercentComplete", "summaryCostPercentOfPlanned", "summaryCostPerformanceIndexByCost", "summaryCostPerformanceIndexByLaborUnits", "summaryCostVarianceByCost", "summaryCostVarianceByLaborUnits", "summaryCostVarianceIndex", "summaryCostVarianceIndexByCost", "summaryCostVarianceIndexByLaborUnits", "summaryDurationPercentComplete", "summaryDurationPercentOfPlanned", "summaryDurationVariance", "summaryEarnedValueByCost", "summaryEarnedValueByLaborUnits", "summaryEstimateAtCompletionByCost", "summaryEstimateAtCompletionByLaborUnits", "summaryEstimateAtCompletionHighPercentByLaborUnits", "summaryEstimateAtCompletionLowPercentByLaborUnits", "summaryEstimateToCompleteByCost", "summaryEstimateToCompleteByLaborUnits", "summaryExpenseCostPercentComplete", "summaryExpenseCostVariance", "summaryFinishDateVariance", "summaryInProgressActivityCount", "summaryLaborCostPercentComplete", "summaryLaborCostVariance", "summaryLaborUnitsPercentComplete", "summaryLaborUnitsVariance", "summaryLevel", "summaryMaterialCostPercentComplete", "summaryMaterialCostVariance", "summaryNonLaborCostPercentComplete", "summaryNonLaborCostVariance", "summaryNonLaborUnitsPercentComplete", "summaryNonLaborUnitsVariance", "summaryNotStartedActivityCount", "summaryPerformancePercentCompleteByCost", "summaryPerformancePercentCompleteByLaborUnits", "summaryPlannedValueByCost", "summaryPlannedValueByLaborUnits", "summaryProgressFinishDate", "summaryRemainingDuration", "summaryRemainingExpenseCost", "summaryRemainingFinishDate", "summaryRemainingLaborCost", "summaryRemainingLaborUnits", "summaryRemainingMaterialCost", "summaryRemainingNonLaborCost", "summaryRemainingNonLaborUnits", "summaryRemainingStartDate", "summaryRemainingTotalCost", "summarySchedulePercentComplete", "summarySchedulePercentCompleteByCost", "summarySchedulePercentCompleteByLaborUnits", "summarySchedulePerformanceIndexByCost", "summarySchedulePerformanceIndexByLaborUnits", "summaryScheduleVarianceByCost", "summaryScheduleVarianceByLaborUnits", "summaryScheduleVarianceIndex", "summaryScheduleVarianceIndexByCost", "summaryScheduleVarianceIndexByLaborUnits", "summaryStartDateVariance", "summaryToCompletePerformanceIndexByCost", "summaryTotalCostVariance", "summaryTotalFloat", "summaryUnitsPercentComplete", "summaryVarianceAtCompletionByLaborUnits", "totalBenefitPlan", "totalBenefitPlanTally", "totalFunding", "totalSpendingPlan", "totalSpendingPlanTally", "unallocatedBudget", "undistributedCurrentVariance", "useProjectBaselineForEarnedValue", "wbsCodeSeparator", "wbsObjectId", "webSiteRootDirectory", "webSiteURL", "code", "udf", "spread", "projectResourceSpread", "projectRoleSpread", "calendar", "wbs", "projectResource", "projectResourceQuantity", "projectBudgetChangeLog", "projectRisk", "wbsMilestone", "projectNote", "projectThreshold", "projectSpendingPlan", "projectFunding", "projectEstimate", "activityCodeType", "activityCode", "activity", "resourceAssignment", "activityExpense", "activityNote", "activityStep", "relationship", "activityPeriodActual", "projectIssue", "resourceAssignmentPeriodActual", "document", "projectDocument"})]
    public partial class ProjectType : java.lang.Object {
        
        // A plain string element. A missing element leaves this null. Unlike the reference fields,
        // an explicit nil also leaves it null, so the two cases cannot be told apart after
        // unmarshalling.
        [XmlElementAttribute(name="ActivityDefaultActivityType")]
        protected internal string activityDefaultActivityType;
        
        // Bound as an element reference, so JAXB matches the element by the name and namespace in
        // the attribute and stores the whole JAXBElement. The Signature attribute keeps the
        // Integer type argument that the raw C# field type drops, which is how JAXB learns the
        // value type. Null means the element was absent. A wrapper whose isNil() is true records
        // an explicit xsi:nil, and its getValue() then returns null.
        [XmlElementRefAttribute(name="ActivityDefaultCalendarObjectId", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement activityDefaultCalendarObjectId;
        
        // Follows the same reference pattern as activityDefaultCalendarObjectId but binds its own
        // element: a CostAccountObjectId element with text 12 unmarshals to a wrapper holding
        // Integer 12.
        [XmlElementRefAttribute(name="ActivityDefaultCostAccountObjectId", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement activityDefaultCostAccountObjectId;
        
        // The text is kept verbatim. JAXB checks it against no fixed set of values unless a schema
        // has been set on the unmarshaller, so any text in the element is stored as is.
        [XmlElementAttribute(name="ActivityDefaultDurationType")]
        protected internal string activityDefaultDurationType;
        
        // Another plain string. Absence and nil both give null here, so code reading it must treat
        // null as "not supplied" in either case.
        [XmlElementAttribute(name="ActivityDefaultPercentCompleteType")]
        protected internal string activityDefaultPercentCompleteType;
        
        // A Double carried in a JAXBElement. Text 2.5 yields Double 2.5, and other xs:double
        // lexical forms also parse: 1E3 gives 1000.0.
        [XmlElementRefAttribute(name="ActivityDefaultPricePerUnit", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement activityDefaultPricePerUnit;
        
        // A boxed java.lang.Boolean rather than a primitive, so an absent element stays null
        // instead of defaulting to false. Under xs:boolean rules the element text true or 1 both
        // read as true.
        [XmlElementAttribute(name="ActivityIdBasedOnSelectedActivity")]
        protected internal java.lang.Boolean activityIdBasedOnSelectedActivity;
        
        // An Integer reference. When building one to write, give the wrapper the
        // ActivityIdIncrement name and the namespace from the attribute, because JAXB writes the
        // element under the name stored in the wrapper itself.
        [XmlElementRefAttribute(name="ActivityIdIncrement", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement activityIdIncrement;
        
        // A plain string element. The XML name starts with a capital letter while the field and
        // its propOrder entry do not, so a rename must keep the two forms apart.
        [XmlElementAttribute(name="ActivityIdPrefix")]
        protected internal string activityIdPrefix;
        
        // Although it sits beside the string prefix, this field carries an Integer. Element text
        // 1000 yields a wrapper holding Integer 1000, and the text must be an xs:int lexical value
        // to become a value at all.
        [XmlElementRefAttribute(name="ActivityIdSuffix", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement activityIdSuffix;
        
        // A boxed Boolean. Null after unmarshalling means the element was missing or nil, not that
        // it was false.
        [XmlElementAttribute(name="ActivityPercentCompleteBasedOnActivitySteps")]
        protected internal java.lang.Boolean activityPercentCompleteBasedOnActivitySteps;
        
        // A plain Boolean element. JAXB ties it to no other field, so it is read and written
        // independently of the actual and remaining figures further down.
        [XmlElementAttribute(name="AddActualToRemaining")]
        protected internal java.lang.Boolean addActualToRemaining;
        
        // A free-text string. It is kept exactly as read, including surrounding whitespace inside
        // the element.
        [XmlElementAttribute(name="AddedBy")]
        protected internal string addedBy;
        
        // A boxed Boolean. Writing null omits the element entirely, while writing false emits it
        // with text false.
        [XmlElementAttribute(name="AllowNegativeActualUnitsFlag")]
        protected internal java.lang.Boolean allowNegativeActualUnitsFlag;
        
        // A Double reference with no range check. Both 0.05 and 5 are accepted and stored as read,
        // so any scaling is left to whatever consumes the value.
        [XmlElementRefAttribute(name="AnnualDiscountRate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement annualDiscountRate;
        
        // A Date reference. JAXB maps java.util.Date to xs:dateTime by default, so this text goes
        // through the standard dateTime conversion rather than through the adapter used by
        // dateAdded and plannedStartDate.
        [XmlElementRefAttribute(name="AnticipatedFinishDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement anticipatedFinishDate;
        
        // Paired by name with anticipatedFinishDate but read on its own. Nothing here checks that
        // one date precedes the other.
        [XmlElementRefAttribute(name="AnticipatedStartDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement anticipatedStartDate;
        
        // A plain Boolean, null when the element is absent or nil.
        [XmlElementAttribute(name="AssignmentDefaultDrivingFlag")]
        protected internal java.lang.Boolean assignmentDefaultDrivingFlag;
        
        // A plain string element, stored verbatim with no check against a value list.
        [XmlElementAttribute(name="AssignmentDefaultRateType")]
        protected internal string assignmentDefaultRateType;
        
        // A Date reference. A nil element here yields a wrapper whose getValue() is null, which is
        // distinct from the field itself being null.
        [XmlElementRefAttribute(name="CheckOutDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement checkOutDate;
        
        // A boxed Boolean element. It is independent of checkOutDate and checkOutUserObjectId, so
        // any combination of the three may be present.
        [XmlElementAttribute(name="CheckOutStatus")]
        protected internal java.lang.Boolean checkOutStatus;
        
        // An Integer reference. Text 7 gives a wrapper holding Integer 7, and nil gives a wrapper
        // with no value.
        [XmlElementRefAttribute(name="CheckOutUserObjectId", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement checkOutUserObjectId;
        
        // ContainsSummaryData and ContainsSummaryDataOnly are separate Booleans. JAXB enforces no
        // relation between them, so true in the second with null in the first is stored exactly as
        // read.
        [XmlElementAttribute(name="ContainsSummaryData")]
        protected internal java.lang.Boolean containsSummaryData;
        
        // A boxed Boolean. Null, false and true are three distinct states after unmarshalling.
        [XmlElementAttribute(name="ContainsSummaryDataOnly")]
        protected internal java.lang.Boolean containsSummaryDataOnly;
        
        // A plain Boolean element, written only when non-null.
        [XmlElementAttribute(name="CostQuantityRecalculateFlag")]
        protected internal java.lang.Boolean costQuantityRecalculateFlag;
        
        // A Date reference converted through the default xs:dateTime mapping. Time-zone handling
        // follows that default conversion.
        [XmlElementRefAttribute(name="CreateDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement createDate;
        
        // A plain string, kept verbatim.
        [XmlElementAttribute(name="CreateUser")]
        protected internal string createUser;
        
        // A Double reference with no range check. Negative values are accepted as read.
        [XmlElementRefAttribute(name="CriticalActivityFloatLimit", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement criticalActivityFloatLimit;
        
        // A plain string; nil and absence both leave it null.
        [XmlElementAttribute(name="CriticalActivityPathType")]
        protected internal string criticalActivityPathType;
        
        // An Integer reference. The number is stored as read, and nothing during binding resolves
        // it to another object.
        [XmlElementRefAttribute(name="CurrentBaselineProjectObjectId", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement currentBaselineProjectObjectId;
        
        // A Double reference. Its value is independent of originalBudget and proposedBudget; no
        // sum or difference is computed here.
        [XmlElementRefAttribute(name="CurrentBudget", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement currentBudget;
        
        // A Double reference stored as read. It is not derived from currentBudget or any other
        // field in this type.
        [XmlElementRefAttribute(name="CurrentVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement currentVariance;
        
        // A Date reference. A nil element yields a wrapper with isNil() true, and a missing one
        // leaves the field null.
        [XmlElementRefAttribute(name="DataDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement dataDate;
        
        // Unlike most dates here, this is a plain element whose XML side is declared as a string
        // and converted by the Adapter1 XmlAdapter to and from java.util.Date. The XmlSchemaType
        // attribute records dateTime for schema generation. Because the field is not wrapped, an
        // explicit nil and a missing element both leave it null.
        [XmlSchemaTypeAttribute(name="dateTime")]
        [XmlJavaTypeAdapterAttribute(typeof(net.sf.mpxj.primavera.schema.Adapter1))]
        [XmlElementAttribute(name="DateAdded", type=typeof(string))]
        protected internal java.util.Date dateAdded;
        
        // A plain string element, kept verbatim.
        [XmlElementAttribute(name="DefaultPriceTimeUnits")]
        protected internal string defaultPriceTimeUnits;
        
        // A plain string, with null meaning absent or nil.
        [XmlElementAttribute(name="DiscountApplicationPeriod")]
        protected internal string discountApplicationPeriod;
        
        // A Double reference stored as read, with no link enforced to currentBudget.
        [XmlElementRefAttribute(name="DistributedCurrentBudget", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement distributedCurrentBudget;
        
        // A plain string. Whatever text appears is stored; nothing here restricts it to particular
        // choices.
        [XmlElementAttribute(name="EarnedValueComputeType")]
        protected internal string earnedValueComputeType;
        
        // A plain string, independent of earnedValueComputeType; each is read separately.
        [XmlElementAttribute(name="EarnedValueETCComputeType")]
        protected internal string earnedValueETCComputeType;
        
        // A Double reference. Text 0.5 yields Double 0.5 in the wrapper, with no range check.
        [XmlElementRefAttribute(name="EarnedValueETCUserValue", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement earnedValueETCUserValue;
        
        // A Double reference. A value of 50 and a value of 0.5 are both stored as read, so the
        // expected scale rests with the consumer.
        [XmlElementRefAttribute(name="EarnedValueUserPercent", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement earnedValueUserPercent;
        
        // A boxed Boolean; absent means null rather than false.
        [XmlElementAttribute(name="EnableSummarization")]
        protected internal java.lang.Boolean enableSummarization;
        
        // A plain boxed Double, not a reference like most numeric fields, so nil and absence both
        // give null. Text 1.0 gives Double 1.0.
        [XmlElementAttribute(name="EstimatedWeight")]
        protected internal java.lang.Double estimatedWeight;
        
        // A Date reference using the default dateTime conversion. Nothing compares it with
        // startDate.
        [XmlElementRefAttribute(name="FinishDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement finishDate;
        
        // A plain boxed Integer with no range check. Text 13 is stored as 13 just as readily as 4
        // would be, so any month validation falls to the caller.
        [XmlElementAttribute(name="FiscalYearStartMonth")]
        protected internal java.lang.Integer fiscalYearStartMonth;
        
        // A Date reference, independent of finishDate and scheduledFinishDate.
        [XmlElementRefAttribute(name="ForecastFinishDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement forecastFinishDate;
        
        // A Date reference. It is unrelated in binding to projectForecastStartDate, which is a
        // separate element.
        [XmlElementRefAttribute(name="ForecastStartDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement forecastStartDate;
        
        // The XML element is GUID in capitals while the field is guid. The string is kept as
        // written, braces or hyphens included, with no format check.
        [XmlElementAttribute(name="GUID")]
        protected internal string guid;
        
        // One of the few Booleans bound as a reference rather than a plain element, so here a nil
        // element can be told apart from a missing one.
        [XmlElementRefAttribute(name="HasFutureBucketData", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Boolean;>;")]
        protected internal javax.xml.bind.JAXBElement hasFutureBucketData;
        
        // Maps the Id element to a string field. It is separate from the Integer objectId below,
        // and neither is checked for uniqueness during binding.
        [XmlElementAttribute(name="Id")]
        protected internal string id;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="IndependentETCLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement independentETCLaborUnits;
        
        // A Double reference. It is independent of independentETCLaborUnits; neither is derived
        // from the other.
        [XmlElementRefAttribute(name="IndependentETCTotalCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement independentETCTotalCost;
        
        // A plain string element, kept verbatim.
        [XmlElementAttribute(name="IntegratedType")]
        protected internal string integratedType;
        
        // A Date reference using the default dateTime conversion.
        [XmlElementRefAttribute(name="LastApplyActualsDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement lastApplyActualsDate;
        
        // An Integer reference. Text 3 gives a wrapper holding Integer 3, and nil gives a wrapper
        // whose value is null.
        [XmlElementRefAttribute(name="LastFinancialPeriodObjectId", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement lastFinancialPeriodObjectId;
        
        // A Date reference. It is read separately from summarizedDataDate; binding keeps the two
        // apart.
        [XmlElementRefAttribute(name="LastSummarizedDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement lastSummarizedDate;
        
        // A Date reference. Nothing updates it when other fields change; it holds whatever was
        // read or set.
        [XmlElementRefAttribute(name="LastUpdateDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement lastUpdateDate;
        
        // A plain string, stored verbatim.
        [XmlElementAttribute(name="LastUpdateUser")]
        protected internal string lastUpdateUser;
        
        // A plain boxed Integer, so absence and nil both give null. Any value that fits xs:int is
        // accepted, including zero and negatives.
        [XmlElementAttribute(name="LevelingPriority")]
        protected internal java.lang.Integer levelingPriority;
        
        // A boxed Boolean element; null, false and true are all distinct.
        [XmlElementAttribute(name="LinkActualToActualThisPeriod")]
        protected internal java.lang.Boolean linkActualToActualThisPeriod;
        
        // A plain Boolean, independent of the flags around it.
        [XmlElementAttribute(name="LinkPercentCompleteWithActual")]
        protected internal java.lang.Boolean linkPercentCompleteWithActual;
        
        // A plain Boolean. Null is written as no element at all.
        [XmlElementAttribute(name="LinkPlannedAndAtCompletionFlag")]
        protected internal java.lang.Boolean linkPlannedAndAtCompletionFlag;
        
        // The element name MSProjectManagedFlag differs in case from the field name
        // msProjectManagedFlag, and propOrder uses the field form.
        [XmlElementAttribute(name="MSProjectManagedFlag")]
        protected internal java.lang.Boolean msProjectManagedFlag;
        
        // A Date reference. A missing element leaves the field null, while an explicit nil gives a
        // wrapper with no value.
        [XmlElementRefAttribute(name="MustFinishByDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement mustFinishByDate;
        
        // A plain string element, kept verbatim. Nil and absence both leave null.
        [XmlElementAttribute(name="Name")]
        protected internal string name;
        
        // The element name is OBSName while the field is obsName. It is a plain string, stored as
        // read.
        [XmlElementAttribute(name="OBSName")]
        protected internal string obsName;
        
        // A plain boxed Integer rather than a reference. Text 5 yields Integer 5, and nil or
        // absence both yield null.
        [XmlElementAttribute(name="OBSObjectId")]
        protected internal java.lang.Integer obsObjectId;
        
        // A plain boxed Integer. Binding does not check it against any other id in the document.
        [XmlElementAttribute(name="ObjectId")]
        protected internal java.lang.Integer objectId;
        
        // A Double reference stored as read, with no relation enforced to currentBudget.
        [XmlElementRefAttribute(name="OriginalBudget", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement originalBudget;
        
        // An Integer reference. Any xs:int value is accepted; no score range is applied.
        [XmlElementRefAttribute(name="OverallProjectScore", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement overallProjectScore;
        
        // An Integer reference. Text 42 gives a wrapper holding Integer 42.
        [XmlElementRefAttribute(name="OwnerResourceObjectId", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement ownerResourceObjectId;
        
        // A plain boxed Integer. The element name capitalises EPS while the field name does not.
        [XmlElementAttribute(name="ParentEPSObjectId")]
        protected internal java.lang.Integer parentEPSObjectId;
        
        // Like dateAdded, this is a plain element whose XML value is declared as a string and
        // passed through the Adapter1 XmlAdapter to become a java.util.Date. It therefore cannot
        // record an explicit nil separately from absence.
        [XmlSchemaTypeAttribute(name="dateTime")]
        [XmlJavaTypeAdapterAttribute(typeof(net.sf.mpxj.primavera.schema.Adapter1))]
        [XmlElementAttribute(name="PlannedStartDate", type=typeof(string))]
        protected internal java.util.Date plannedStartDate;
        
        // A plain Boolean, null when the element is missing.
        [XmlElementAttribute(name="PrimaryResourcesCanMarkActivitiesAsCompleted")]
        protected internal java.lang.Boolean primaryResourcesCanMarkActivitiesAsCompleted;
        
        // A Date reference, bound to its own element and unrelated to forecastStartDate during
        // binding.
        [XmlElementRefAttribute(name="ProjectForecastStartDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement projectForecastStartDate;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="ProposedBudget", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement proposedBudget;
        
        // A boxed Boolean. Writing false still emits the element, while null omits it.
        [XmlElementAttribute(name="ResetPlannedToRemainingFlag")]
        protected internal java.lang.Boolean resetPlannedToRemainingFlag;
        
        // A boxed Boolean with the longest element name in this group. Its propOrder entry must
        // match the field name character for character.
        [XmlElementAttribute(name="ResourceCanBeAssignedToSameActivityMoreThanOnce")]
        protected internal java.lang.Boolean resourceCanBeAssignedToSameActivityMoreThanOnce;
        
        // A plain Boolean, independent of the other permission-style flags beside it.
        [XmlElementAttribute(name="ResourcesCanAssignThemselvesToActivities")]
        protected internal java.lang.Boolean resourcesCanAssignThemselvesToActivities;
        
        // A plain Boolean, null when absent or nil.
        [XmlElementAttribute(name="ResourcesCanEditAssignmentPercentComplete")]
        protected internal java.lang.Boolean resourcesCanEditAssignmentPercentComplete;
        
        // A plain Boolean element.
        [XmlElementAttribute(name="ResourcesCanMarkAssignmentAsCompleted")]
        protected internal java.lang.Boolean resourcesCanMarkAssignmentAsCompleted;
        
        // A plain Boolean. Null means the element was not present or was nil.
        [XmlElementAttribute(name="ResourcesCanViewInactiveActivities")]
        protected internal java.lang.Boolean resourcesCanViewInactiveActivities;
        
        // A plain string, kept verbatim with no check against a value list.
        [XmlElementAttribute(name="RiskLevel")]
        protected internal string riskLevel;
        
        // A Date reference using the default xs:dateTime conversion.
        [XmlElementRefAttribute(name="ScheduledFinishDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement scheduledFinishDate;
        
        // An Integer reference, stored as read and not resolved during binding.
        [XmlElementRefAttribute(name="SourceProjectObjectId", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement sourceProjectObjectId;
        
        // A Date reference. No ordering is checked against finishDate.
        [XmlElementRefAttribute(name="StartDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement startDate;
        
        // A plain string element. Any text is accepted unless a schema is set on the unmarshaller.
        [XmlElementAttribute(name="Status")]
        protected internal string status;
        
        // An Integer reference. The value is stored without a range check.
        [XmlElementRefAttribute(name="StrategicPriority", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement strategicPriority;
        
        // An Integer reference. Text 2 yields Integer 2 inside the wrapper.
        [XmlElementRefAttribute(name="SummarizeToWBSLevel", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement summarizeToWBSLevel;
        
        // A Date reference, separate from lastSummarizedDate and from dataDate.
        [XmlElementRefAttribute(name="SummarizedDataDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement summarizedDataDate;
        
        // The long run of Summary fields that starts here binds each figure as its own element
        // reference. Each value is stored exactly as read, and none is recomputed from the others
        // in this type.
        [XmlElementRefAttribute(name="SummaryAccountingVarianceByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryAccountingVarianceByCost;
        
        // A Double reference stored as read, independent of summaryAccountingVarianceByCost.
        [XmlElementRefAttribute(name="SummaryAccountingVarianceByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryAccountingVarianceByLaborUnits;
        
        // The first summary figure typed Integer rather than Double. Text 25 yields Integer 25,
        // and a fractional value such as 2.5 is not a valid xs:int.
        [XmlElementRefAttribute(name="SummaryActivityCount", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActivityCount;
        
        // A Double reference. A duration is carried as a plain number here, so 16.0 stays 16.0
        // with no unit attached.
        [XmlElementRefAttribute(name="SummaryActualDuration", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualDuration;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="SummaryActualExpenseCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualExpenseCost;
        
        // A Date reference within the summary block, converted with the default xs:dateTime
        // mapping.
        [XmlElementRefAttribute(name="SummaryActualFinishDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualFinishDate;
        
        // A Double reference; nil gives a wrapper whose getValue() is null.
        [XmlElementRefAttribute(name="SummaryActualLaborCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualLaborCost;
        
        // A Double reference, independent of summaryActualLaborCost.
        [XmlElementRefAttribute(name="SummaryActualLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualLaborUnits;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="SummaryActualMaterialCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualMaterialCost;
        
        // A Double reference, stored as read.
        [XmlElementRefAttribute(name="SummaryActualNonLaborCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualNonLaborCost;
        
        // A Double reference. No unit is attached to the number.
        [XmlElementRefAttribute(name="SummaryActualNonLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualNonLaborUnits;
        
        // A Date reference. Nothing checks it against summaryActualFinishDate.
        [XmlElementRefAttribute(name="SummaryActualStartDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualStartDate;
        
        // A Double reference. Binding does not check that it equals the sum of the labor, material
        // and non-labor this-period figures that follow.
        [XmlElementRefAttribute(name="SummaryActualThisPeriodCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualThisPeriodCost;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="SummaryActualThisPeriodLaborCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualThisPeriodLaborCost;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="SummaryActualThisPeriodLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualThisPeriodLaborUnits;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryActualThisPeriodMaterialCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualThisPeriodMaterialCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryActualThisPeriodNonLaborCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualThisPeriodNonLaborCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryActualThisPeriodNonLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualThisPeriodNonLaborUnits;
        
        // A Double reference. It is not computed from the other actual cost fields.
        [XmlElementRefAttribute(name="SummaryActualTotalCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualTotalCost;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="SummaryActualValueByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualValueByCost;
        
        // A Double reference, independent of summaryActualValueByCost.
        [XmlElementRefAttribute(name="SummaryActualValueByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryActualValueByLaborUnits;
        
        // A Double reference. This duration is a plain number, like summaryActualDuration.
        [XmlElementRefAttribute(name="SummaryAtCompletionDuration", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryAtCompletionDuration;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryAtCompletionExpenseCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryAtCompletionExpenseCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryAtCompletionLaborCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryAtCompletionLaborCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryAtCompletionLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryAtCompletionLaborUnits;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryAtCompletionMaterialCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryAtCompletionMaterialCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryAtCompletionNonLaborCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryAtCompletionNonLaborCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryAtCompletionNonLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryAtCompletionNonLaborUnits;
        
        // A Double reference. It is stored as read and not summed from the at-completion parts
        // above.
        [XmlElementRefAttribute(name="SummaryAtCompletionTotalCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryAtCompletionTotalCost;
        
        // A Double reference. It holds its own element's value rather than a difference computed
        // from other fields.
        [XmlElementRefAttribute(name="SummaryAtCompletionTotalCostVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryAtCompletionTotalCostVariance;
        
        // An Integer reference, one of the summary counts alongside summaryActivityCount.
        [XmlElementRefAttribute(name="SummaryBaselineCompletedActivityCount", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineCompletedActivityCount;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="SummaryBaselineDuration", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineDuration;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryBaselineExpenseCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineExpenseCost;
        
        // A Date reference in the baseline group.
        [XmlElementRefAttribute(name="SummaryBaselineFinishDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineFinishDate;
        
        // An Integer count reference. Binding does not check it against the other baseline counts.
        [XmlElementRefAttribute(name="SummaryBaselineInProgressActivityCount", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineInProgressActivityCount;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryBaselineLaborCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineLaborCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryBaselineLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineLaborUnits;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryBaselineMaterialCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineMaterialCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryBaselineNonLaborCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineNonLaborCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryBaselineNonLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineNonLaborUnits;
        
        // An Integer count reference, stored as read.
        [XmlElementRefAttribute(name="SummaryBaselineNotStartedActivityCount", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineNotStartedActivityCount;
        
        // A Date reference, independent of summaryBaselineFinishDate.
        [XmlElementRefAttribute(name="SummaryBaselineStartDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineStartDate;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="SummaryBaselineTotalCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBaselineTotalCost;
        
        // A Double reference, paired by name with the labor-units version that follows.
        [XmlElementRefAttribute(name="SummaryBudgetAtCompletionByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBudgetAtCompletionByCost;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="SummaryBudgetAtCompletionByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryBudgetAtCompletionByLaborUnits;
        
        // An Integer count reference. Text 0 yields Integer 0, which is distinct from a null
        // field.
        [XmlElementRefAttribute(name="SummaryCompletedActivityCount", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement summaryCompletedActivityCount;
        
        // A Double reference. Percent fields carry plain numbers, so 50 and 0.5 are both stored
        // without rescaling.
        [XmlElementRefAttribute(name="SummaryCostPercentComplete", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryCostPercentComplete;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="SummaryCostPercentOfPlanned", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryCostPercentOfPlanned;
        
        // A Double reference. An index is stored as read, not divided out from other fields here.
        [XmlElementRefAttribute(name="SummaryCostPerformanceIndexByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryCostPerformanceIndexByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryCostPerformanceIndexByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryCostPerformanceIndexByLaborUnits;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryCostVarianceByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryCostVarianceByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryCostVarianceByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryCostVarianceByLaborUnits;
        
        // SummaryCostVarianceIndex and its ByCost and ByLaborUnits forms are three separate
        // elements. JAXB keeps all three independently even when their values match.
        [XmlElementRefAttribute(name="SummaryCostVarianceIndex", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryCostVarianceIndex;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryCostVarianceIndexByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryCostVarianceIndexByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryCostVarianceIndexByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryCostVarianceIndexByLaborUnits;
        
        // A Double reference holding a percent as read.
        [XmlElementRefAttribute(name="SummaryDurationPercentComplete", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryDurationPercentComplete;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryDurationPercentOfPlanned", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryDurationPercentOfPlanned;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryDurationVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryDurationVariance;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryEarnedValueByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryEarnedValueByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryEarnedValueByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryEarnedValueByLaborUnits;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryEstimateAtCompletionByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryEstimateAtCompletionByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryEstimateAtCompletionByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryEstimateAtCompletionByLaborUnits;
        
        // The high and low percent figures are separate Double references. Nothing here checks
        // that the high value is at least the low one.
        [XmlElementRefAttribute(name="SummaryEstimateAtCompletionHighPercentByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryEstimateAtCompletionHighPercentByLaborUnits;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="SummaryEstimateAtCompletionLowPercentByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryEstimateAtCompletionLowPercentByLaborUnits;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryEstimateToCompleteByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryEstimateToCompleteByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryEstimateToCompleteByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryEstimateToCompleteByLaborUnits;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryExpenseCostPercentComplete", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryExpenseCostPercentComplete;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryExpenseCostVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryExpenseCostVariance;
        
        // Although named for a date, this variance is typed Double, not Date, so text such as -3.0
        // yields Double -3.0.
        [XmlElementRefAttribute(name="SummaryFinishDateVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryFinishDateVariance;
        
        // An Integer count reference.
        [XmlElementRefAttribute(name="SummaryInProgressActivityCount", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement summaryInProgressActivityCount;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryLaborCostPercentComplete", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryLaborCostPercentComplete;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryLaborCostVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryLaborCostVariance;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryLaborUnitsPercentComplete", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryLaborUnitsPercentComplete;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryLaborUnitsVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryLaborUnitsVariance;
        
        // Unlike its neighbours, this is a plain string element rather than a reference, so nil
        // and absence both leave null.
        [XmlElementAttribute(name="SummaryLevel")]
        protected internal string summaryLevel;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryMaterialCostPercentComplete", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryMaterialCostPercentComplete;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryMaterialCostVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryMaterialCostVariance;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryNonLaborCostPercentComplete", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryNonLaborCostPercentComplete;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryNonLaborCostVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryNonLaborCostVariance;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryNonLaborUnitsPercentComplete", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryNonLaborUnitsPercentComplete;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryNonLaborUnitsVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryNonLaborUnitsVariance;
        
        // An Integer count reference, independent of the in-progress and completed counts.
        [XmlElementRefAttribute(name="SummaryNotStartedActivityCount", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement summaryNotStartedActivityCount;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryPerformancePercentCompleteByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryPerformancePercentCompleteByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryPerformancePercentCompleteByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryPerformancePercentCompleteByLaborUnits;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryPlannedValueByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryPlannedValueByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryPlannedValueByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryPlannedValueByLaborUnits;
        
        // A Date reference using the default xs:dateTime conversion.
        [XmlElementRefAttribute(name="SummaryProgressFinishDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement summaryProgressFinishDate;
        
        // A Double reference holding a plain-number duration.
        [XmlElementRefAttribute(name="SummaryRemainingDuration", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryRemainingDuration;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryRemainingExpenseCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryRemainingExpenseCost;
        
        // A Date reference, independent of summaryRemainingStartDate.
        [XmlElementRefAttribute(name="SummaryRemainingFinishDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement summaryRemainingFinishDate;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryRemainingLaborCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryRemainingLaborCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryRemainingLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryRemainingLaborUnits;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryRemainingMaterialCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryRemainingMaterialCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryRemainingNonLaborCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryRemainingNonLaborCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryRemainingNonLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryRemainingNonLaborUnits;
        
        // A Date reference.
        [XmlElementRefAttribute(name="SummaryRemainingStartDate", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/util/Date;>;")]
        protected internal javax.xml.bind.JAXBElement summaryRemainingStartDate;
        
        // A Double reference, not summed from the remaining parts above.
        [XmlElementRefAttribute(name="SummaryRemainingTotalCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryRemainingTotalCost;
        
        // Schedule percent complete appears three times: plain, ByCost and ByLaborUnits. Each is
        // its own element and is stored separately.
        [XmlElementRefAttribute(name="SummarySchedulePercentComplete", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summarySchedulePercentComplete;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummarySchedulePercentCompleteByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summarySchedulePercentCompleteByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummarySchedulePercentCompleteByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summarySchedulePercentCompleteByLaborUnits;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummarySchedulePerformanceIndexByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summarySchedulePerformanceIndexByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummarySchedulePerformanceIndexByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summarySchedulePerformanceIndexByLaborUnits;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryScheduleVarianceByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryScheduleVarianceByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryScheduleVarianceByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryScheduleVarianceByLaborUnits;
        
        // A Double reference, separate from its ByCost and ByLaborUnits variants below.
        [XmlElementRefAttribute(name="SummaryScheduleVarianceIndex", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryScheduleVarianceIndex;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryScheduleVarianceIndexByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryScheduleVarianceIndexByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryScheduleVarianceIndexByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryScheduleVarianceIndexByLaborUnits;
        
        // A variance typed Double rather than Date, like summaryFinishDateVariance.
        [XmlElementRefAttribute(name="SummaryStartDateVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryStartDateVariance;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="SummaryToCompletePerformanceIndexByCost", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryToCompletePerformanceIndexByCost;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryTotalCostVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryTotalCostVariance;
        
        // A Double reference. Negative values are accepted as read.
        [XmlElementRefAttribute(name="SummaryTotalFloat", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryTotalFloat;
        
        // A Double reference.
        [XmlElementRefAttribute(name="SummaryUnitsPercentComplete", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryUnitsPercentComplete;
        
        // The last summary figure. Adding a new summary field means placing its name in propOrder
        // as well as declaring the field.
        [XmlElementRefAttribute(name="SummaryVarianceAtCompletionByLaborUnits", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement summaryVarianceAtCompletionByLaborUnits;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="TotalBenefitPlan", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement totalBenefitPlan;
        
        // A Double reference. It is not computed from totalBenefitPlan or any list below.
        [XmlElementRefAttribute(name="TotalBenefitPlanTally", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement totalBenefitPlanTally;
        
        // A Double reference. Binding does not sum it from the projectFunding entries.
        [XmlElementRefAttribute(name="TotalFunding", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement totalFunding;
        
        // A Double reference. It is independent of the projectSpendingPlan list.
        [XmlElementRefAttribute(name="TotalSpendingPlan", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement totalSpendingPlan;
        
        // A Double reference stored as read.
        [XmlElementRefAttribute(name="TotalSpendingPlanTally", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement totalSpendingPlanTally;
        
        // A Double reference.
        [XmlElementRefAttribute(name="UnallocatedBudget", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement unallocatedBudget;
        
        // A Double reference.
        [XmlElementRefAttribute(name="UndistributedCurrentVariance", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Double;>;")]
        protected internal javax.xml.bind.JAXBElement undistributedCurrentVariance;
        
        // A boxed Boolean; null means absent or nil.
        [XmlElementAttribute(name="UseProjectBaselineForEarnedValue")]
        protected internal java.lang.Boolean useProjectBaselineForEarnedValue;
        
        // The element is WBSCodeSeparator. Its string is kept verbatim, so a one-character
        // separator such as a dot is stored as that single character.
        [XmlElementAttribute(name="WBSCodeSeparator")]
        protected internal string wbsCodeSeparator;
        
        // An Integer reference. Text 9 yields a wrapper holding Integer 9.
        [XmlElementRefAttribute(name="WBSObjectId", @namespace="http://xmlns.oracle.com/Primavera/P6/V7/API/BusinessObjects", type=typeof(javax.xml.bind.JAXBElement))]
        [Signature("Ljavax/xml/bind/JAXBElement<Ljava/lang/Integer;>;")]
        protected internal javax.xml.bind.JAXBElement wbsObjectId;
        
        // A plain string, kept verbatim.
        [XmlElementAttribute(name="WebSiteRootDirectory")]
        protected internal string webSiteRootDirectory;
        
        // A plain string stored as read, with no URL format check.
        [XmlElementAttribute(name="WebSiteURL")]
        protected internal string webSiteURL;
        
        // Repeated Code children collect here in document order, and the Signature names
        // CodeAssignmentType as the element type, so three Code children give a list of three.
        // Nothing in this type initialises the list, so it is null on a new instance and stays
        // null after unmarshalling when no Code child appears.
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/CodeAssignmentType;>;")]
        [XmlElementAttribute(name="Code")]
        protected internal java.util.List code;
        
        // Repeated UDF children collect here as UDFAssignmentType objects. When writing, a null
        // list and an empty list both produce no UDF elements.
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/UDFAssignmentType;>;")]
        [XmlElementAttribute(name="UDF")]
        protected internal java.util.List udf;
        
        // The only single-object child in this group: one Spread element binds to one
        // EPSProjectWBSSpreadType, and a second Spread element would not produce a list.
        [XmlElementAttribute(name="Spread")]
        protected internal EPSProjectWBSSpreadType spread;
        
        // Repeated ProjectResourceSpread children form this list in document order. On output they
        // are written after Spread because of propOrder.
        [XmlElementAttribute(name="ProjectResourceSpread")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectResourceSpreadType;>;")]
        protected internal java.util.List projectResourceSpread;
        
        // A list of ProjectRoleSpreadType entries. The Signature supplies the element type that
        // the raw java.util.List cannot express.
        [XmlElementAttribute(name="ProjectRoleSpread")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectRoleSpreadType;>;")]
        protected internal java.util.List projectRoleSpread;
        
        // A list of CalendarType entries, one per Calendar child. On output, all calendars come
        // before any WBS entry, whatever order items were added in, because propOrder groups them
        // that way.
        [XmlElementAttribute(name="Calendar")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/CalendarType;>;")]
        protected internal java.util.List calendar;
        
        // A list of WBSType entries in document order. Binding does not link them to activities;
        // each is kept as an independent object.
        [XmlElementAttribute(name="WBS")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/WBSType;>;")]
        protected internal java.util.List wbs;
        
        // A list of ProjectResourceType entries, null until a ProjectResource child is read or the
        // list is assigned.
        [XmlElementAttribute(name="ProjectResource")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectResourceType;>;")]
        protected internal java.util.List projectResource;
        
        // A list of ProjectResourceQuantityType entries, written after projectResource because of
        // propOrder.
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectResourceQuantityType;>;")]
        [XmlElementAttribute(name="ProjectResourceQuantity")]
        protected internal java.util.List projectResourceQuantity;
        
        // A list of ProjectBudgetChangeLogType entries, kept in document order.
        [XmlElementAttribute(name="ProjectBudgetChangeLog")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectBudgetChangeLogType;>;")]
        protected internal java.util.List projectBudgetChangeLog;
        
        // A list of ProjectRiskType entries.
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectRiskType;>;")]
        [XmlElementAttribute(name="ProjectRisk")]
        protected internal java.util.List projectRisk;
        
        // A list of WBSMilestoneType entries. Binding does not match them to the wbs list.
        [XmlElementAttribute(name="WBSMilestone")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/WBSMilestoneType;>;")]
        protected internal java.util.List wbsMilestone;
        
        // A list of ProjectNoteType entries, one per ProjectNote child.
        [XmlElementAttribute(name="ProjectNote")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectNoteType;>;")]
        protected internal java.util.List projectNote;
        
        // A list of ProjectThresholdType entries.
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectThresholdType;>;")]
        [XmlElementAttribute(name="ProjectThreshold")]
        protected internal java.util.List projectThreshold;
        
        // A list of ProjectSpendingPlanType entries. Its contents are independent of the
        // totalSpendingPlan figure above.
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectSpendingPlanType;>;")]
        [XmlElementAttribute(name="ProjectSpendingPlan")]
        protected internal java.util.List projectSpendingPlan;
        
        // A list of ProjectFundingType entries, stored as read and not summed into totalFunding.
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectFundingType;>;")]
        [XmlElementAttribute(name="ProjectFunding")]
        protected internal java.util.List projectFunding;
        
        // A list of ProjectEstimateType entries.
        [XmlElementAttribute(name="ProjectEstimate")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectEstimateType;>;")]
        protected internal java.util.List projectEstimate;
        
        // A list of ActivityCodeTypeType entries. The doubled Type in the element class name
        // matches the Signature and must be kept exactly.
        [XmlElementAttribute(name="ActivityCodeType")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ActivityCodeTypeType;>;")]
        protected internal java.util.List activityCodeType;
        
        // A list of ActivityCodeType entries. On output they follow the activityCodeType list
        // because of propOrder.
        [XmlElementAttribute(name="ActivityCode")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ActivityCodeType;>;")]
        protected internal java.util.List activityCode;
        
        // A list of ActivityType entries in document order. Five Activity children yield a list of
        // five, and none is merged or deduplicated.
        [XmlElementAttribute(name="Activity")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ActivityType;>;")]
        protected internal java.util.List activity;
        
        // A list of ResourceAssignmentType entries, written after the activity list.
        [XmlElementAttribute(name="ResourceAssignment")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ResourceAssignmentType;>;")]
        protected internal java.util.List resourceAssignment;
        
        // A list of ActivityExpenseType entries.
        [XmlElementAttribute(name="ActivityExpense")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ActivityExpenseType;>;")]
        protected internal java.util.List activityExpense;
        
        // A list of ActivityNoteType entries.
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ActivityNoteType;>;")]
        [XmlElementAttribute(name="ActivityNote")]
        protected internal java.util.List activityNote;
        
        // A list of ActivityStepType entries.
        [XmlElementAttribute(name="ActivityStep")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ActivityStepType;>;")]
        protected internal java.util.List activityStep;
        
        // A list of RelationshipType entries, one per Relationship child. Binding resolves no
        // references between them and the activities.
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/RelationshipType;>;")]
        [XmlElementAttribute(name="Relationship")]
        protected internal java.util.List relationship;
        
        // A list of ActivityPeriodActualType entries.
        [XmlElementAttribute(name="ActivityPeriodActual")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ActivityPeriodActualType;>;")]
        protected internal java.util.List activityPeriodActual;
        
        // A list of ProjectIssueType entries.
        [XmlElementAttribute(name="ProjectIssue")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectIssueType;>;")]
        protected internal java.util.List projectIssue;
        
        // A list of ResourceAssignmentPeriodActualType entries, kept separate from
        // activityPeriodActual.
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ResourceAssignmentPeriodActualType;>;")]
        [XmlElementAttribute(name="ResourceAssignmentPeriodActual")]
        protected internal java.util.List resourceAssignmentPeriodActual;
        
        // A list of DocumentType entries. It is a different element and type from projectDocument
        // below.
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/DocumentType;>;")]
        [XmlElementAttribute(name="Document")]
        protected internal java.util.List document;
        
        // The last element in propOrder. A list of ProjectDocumentType entries, so any new child
        // element placed after it must also be appended to propOrder.
        [XmlElementAttribute(name="ProjectDocument")]
        [Signature("Ljava/util/List<Lnet/sf/mpxj/primavera/schema/ProjectDocumentType;>;")]
        protected internal java.util.List projectDocument;
        
        // Bound as an XML attribute whose name defaults to the field name, external. It is
        // therefore absent from propOrder. A missing attribute leaves null, and true or 1 read as
        // true under xs:boolean rules.
        [XmlAttributeAttribute]
        protected internal java.lang.Boolean external;
    }
}
