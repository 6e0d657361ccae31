/*
 * Wraps single values from a scheduling data source (task, resource, project header, calendar,
 * relation and assignment columns) in small holder classes that take the value in the constructor
 * and expose it through a read-only Value property. Unit-labelled amounts are TimeValue subclasses
 * that only set an Abbreviation. Enumeration kinds and constraint kinds are stateless marker
 * classes told apart by their type. The one piece of shared state is ConnectorRegistry's static
 * dictionary, which maps a connector's runtime type to its TypeMap and is filled by Register
 * before GetTypeMap or GetConnectorType can find anything.
 */
namespace sal  {
	// Select * from MSP_TASK_UserView ORDER BY TASK_LAST_MODIFIED_DATE
	public class TaskLastModifiedDate	: CalculatedField { 
		/// <summary>
		/// Assigned once in the constructor, and the class has no setter, so an instance keeps the
		/// date it was built with. The same holder pattern repeats for the field classes below.
		/// </summary>
		private System.DateTime _Value;
		public TaskLastModifiedDate(System.DateTime aDateTime)  {
			_Value = aDateTime;			
		}
		public System.DateTime Value {get { return _Value; } }
	}

	// Select * from MSP_TASK_UserView ORDER BY TASK_FINISH_DATE
	public class TaskFinishDate	: CalculatedField { 
		private System.DateTime _Value;
		public TaskFinishDate(System.DateTime aDateTime)  {
			_Value = aDateTime;			
		}
		public System.DateTime Value {get { return _Value;} }
	}
		
	// TASK_OUTLINE_CODE4
	public class TaskOutlineCode4	: CustomField { 
		/// <summary>
		/// The constructor does no checking, so a null or empty code string is stored as given and
		/// comes back unchanged from Value.
		/// </summary>
		private string _Value;
		public TaskOutlineCode4(string aTaskOutlineCode4)  {
			_Value = aTaskOutlineCode4;			
		}
		public string Value {get { return _Value; } }
	}
	
	// TASK_NUMBER16
	public class TaskNumber16	: CustomField { 
		/// <summary>
		/// With no access modifier, this field is private by C# default, the same as the other
		/// unqualified _Value fields in this file.
		/// </summary>
		double _Value;
		public TaskNumber16(double aTaskNumber16) {
			_Value = aTaskNumber16;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_FLAG5
	public class TaskFlag5	: CustomField { 
		bool _Value;
		/// <summary>
		/// The bool passed in is stored unchanged and returned by Value. Nothing derives or
		/// recomputes it.
		/// </summary>
		public TaskFlag5(bool aIsSummary) {
			_Value = aIsSummary;
		}
		public bool Value {get { return _Value;} }
	}

	// TASK_FLAG12
	public class TaskFlag12	: CustomField { 
		bool _Value;
		public TaskFlag12(bool aIsSummary) {
			_Value = aIsSummary;
		}
		public bool Value {get { return _Value;} }
	}

	// TASK_DURATION4
	public class TaskDuration4	: CustomField { 
		/// <summary>
		/// Holds a TimeValue reference, so the unit travels with the amount. For example, a
		/// Minute(90) passed here keeps both 90 and its "min" label.
		/// </summary>
		TimeValue _Value;
		public TaskDuration4(TimeValue aValue) {
			_Value = aValue;
		}
		public TimeValue Value {get { return _Value;} }
	}
	
	// Select * from MSP_TASK_UserView ORDER BY TASK_HYPERLINK_SUBADDRESS
	public class TaskHyperlinkSubaddress	: CalculatedField { 
		private string _Value;
		public TaskHyperlinkSubaddress(string aTaskHyperlinkSubaddress)  {
			_Value = aTaskHyperlinkSubaddress;			
		}
		public string Value {get { return _Value; } }
	}
	
	// Select * from MSP_RESOURCE_UserView Order By RESOURCE_NAME
	public class ResourceName { 
		string _Value;
		public ResourceName(string aResourceName) {
			_Value = aResourceName;
		}
		public string Value {get { return _Value; } }
	}

	public class ResourceType {
		/// <summary>
		/// Holds one enumeration object whose concrete class carries the meaning, such as a
		/// WorkResource or CostResource instance from the resourcetype namespace below.
		/// </summary>
		resourcetype.Enumeration _Value;
		public ResourceType(sal.resourcetype.Enumeration aValue) {
			_Value = aValue;
		}
		public resourcetype.Enumeration Value {get { return _Value; } }
	}

	// TASK_TEXT30
	public class TaskText30	: CustomField { 
		private string _Value;
		public TaskText30(string aValue) {
			_Value = aValue;
		}
		public string Value {get { return _Value;} }
	}

	// TASK_COST8
	public class TaskCost8	: CustomField { 
		double _Value;
		public TaskCost8(double aValue) {
			_Value = aValue;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_BASELINE10_DURATION 
	public class TaskBaseline10Duration	: Field { 
		/// <summary>
		/// Built exactly like the custom-field holders of the same value type. The only difference
		/// is that it derives from Field instead of CustomField or CalculatedField.
		/// </summary>
		TimeValue _Value;
		public TaskBaseline10Duration(TimeValue aValue) {
			_Value = aValue;
		}
		public TimeValue Value {get { return _Value; } }
	}
	
	// TASK_BASELINE9_COST 
	public class TaskBaseline9Cost	: Field { 
		double _Value;
		public TaskBaseline9Cost(double aValue) {
			_Value = aValue;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_BASELINE7_DURATION 
	public class TaskBaseline7Duration	: Field { 
		TimeValue _Value;
		public TaskBaseline7Duration(TimeValue aValue) {
			_Value = aValue;
		}
		public TimeValue Value {get { return _Value; } }
	}
	
	// TASK_BASELINE_FIXED_COST_ACCRUAL 
	public class TaskBaselineFixedCostAccrual	: CalculatedField { 
		/// <summary>
		/// Stores an accrual kind as an enumeration object, not as a number or string. Callers
		/// distinguish kinds by the object's concrete class.
		/// </summary>
		private fixedcostaccrual.Enumeration _Value;
		public TaskBaselineFixedCostAccrual(fixedcostaccrual.Enumeration aValue) {
			_Value = aValue;
		}
		public fixedcostaccrual.Enumeration Value {get { return _Value; } }
	}
	
	// Select * from MSP_PROJECT_UserView ORDER BY PROJECT_NOTES_TEXT
	public class RichText	{ 
		/// <summary>
		/// Cache for the shared empty instance. It stays null until the Empty property is first
		/// read.
		/// </summary>
		private static RichText _Empty;
		private string _Value;
		public static RichText Empty
		{
			get {
				// Lazy creation: the first read wraps string.Empty in a new RichText and caches
				// it. Later reads return that same object while the field stays set, so no new
				// instance is made per call.
				if ( _Empty == null )  {
					_Empty = new RichText(string.Empty);
				}
				return _Empty;
			}
		}
		/// <summary>
		/// The text is stored exactly as passed, with no parsing or conversion of any rich-text
		/// markup it may contain.
		/// </summary>
		public RichText(string aRichText)  {
			_Value = aRichText;			
		}
		public string Value {
			get {
				return _Value;
			}
		}
	}
	
	// RESOURCE_TEXT21
	public class ResourceText21 { 
		private string _Value;
		public ResourceText21(string aValue)  {
			_Value = aValue;			
		}
		public string Value {get { return _Value; } }
	}
	
	// RESOURCE_TEXT10
	public class ResourceText10 { 
		private string _Value;
		public ResourceText10(string aValue)  {
			_Value = aValue;			
		}
		public string Value {get { return _Value; } }
	}
	
	// RESOURCE_NUMBER5
	public class ResourceNumber5 { 
		double _Value;
		public ResourceNumber5(double aValue5) {
			_Value = aValue5;
		}
		public double Value {get { return _Value; } }
	}
	
	// RESOURCE_FINISH_DATE9
	public class ResourceFinishDate9 { 
		System.DateTime _Value;
		public ResourceFinishDate9(System.DateTime aDateTime) {
			_Value = aDateTime;
		}
		public System.DateTime Value {get { return _Value; } }
	}

	// RESOURCE_COST7
	public class ResourceCost7 { 
		double _Value;
		public ResourceCost7(double aDouble) {
			_Value = aDouble;
		}
		public double Value {get { return _Value; }}
	}
	
	// RESOURCE_START_DATE
	public class ResourceStartDate { 
		System.DateTime _Value;
		public ResourceStartDate(System.DateTime aDateTime) {
			_Value = aDateTime;
		}
		public System.DateTime Value {get { return _Value; }}
	}
	namespace resourcetype {
		/// <summary>
		/// Carries no data and has an empty constructor. The only thing that distinguishes it from
		/// CostResource is its runtime type.
		/// </summary>
		public class WorkResource	: Enumeration {
			public WorkResource() {
			}
		}
		
		public class CostResource	: Enumeration {
			public CostResource() {
			}
		}
	}
	
	// HEADER_FINISH_DATE
	public class ProjectHeaderFinishDate { 
		System.DateTime _Value;
		public ProjectHeaderFinishDate(System.DateTime aDateTime) {
			_Value = aDateTime;
		}
		public System.DateTime Value {get { return _Value; }}
	}
	
	// RESOURCE_REGULAR_WORK
	public class ResourceRegularWork { 
		private TimeValue _Value;
		public ResourceRegularWork(TimeValue aTimeValue) {
			_Value = aTimeValue;
		}
		public TimeValue Value {get { return _Value; }}
	}
	
	// RESOURCE_MATERIAL_LABEL
	public class ResourceMaterialLabel { 
		private string _Value;
		public ResourceMaterialLabel(string aResourceMaterialLabel) {
			_Value = aResourceMaterialLabel;
		}
		public string Value {get { return _Value; }}
	}
	
	// RESOURCE_BASELINE4_COST
	public class ResourceBaseline4Cost { 
		private double _Value;
		public ResourceBaseline4Cost(double aValue) {
			_Value = aValue;
		}
		public double Value {get { return _Value; }}
	}
	
	// RESOURCE_BASELINE3_WORK
	public class ResourceBaseline3Work { 
		private TimeValue _Value;
		public ResourceBaseline3Work(TimeValue aValue) {
			_Value = aValue;
		}
		public TimeValue Value {get { return _Value; }}
	}
	
	/// <summary>
	/// Passes the amount to the TimeValue base, then sets the unit label to "eday". For example,
	/// new ElapsedDay(3) holds 3 under that label.
	/// </summary>
	public class ElapsedDay	: TimeValue {
		public ElapsedDay(double aDouble) : base(aDouble)
		{
			Abbreviation = "eday";
		}
	}
	
	// TASK_IS_SUMMARY
	public class TaskIsSummary	: CalculatedField { 
		private bool _Value;
		public TaskIsSummary(bool aTaskIsSummary)  {
			_Value = aTaskIsSummary;			
		}
		public bool Value {get { return _Value; } }
	}
	
	// TASK_IS_HIDEBAR
	public class TaskIsHideBar	: CalculatedField { 
		private bool _Value;
		public TaskIsHideBar(bool aTaskIsHideBar)  {
			_Value = aTaskIsHideBar;			
		}
		public bool Value {get { return _Value; } }
	}
	
	// TASK_OUTLINE_CODE3
	public class TaskOutlineCode3	: CustomField { 
		private string _Value;
		public TaskOutlineCode3(string aTaskOutlineCode3) {
			_Value = aTaskOutlineCode3;
		}
		public string Value {get { return _Value; } }
	}
	
	// TASK_NUMBER15
	public class TaskNumber15	: CustomField { 
		double _Value;
		public TaskNumber15(double aTaskNumber15) {
			_Value = aTaskNumber15;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_FLAG4
	public class TaskFlag4	: CustomField { 
		bool _Value;
		public TaskFlag4(bool aIsSummary) {
			_Value = aIsSummary;
		}
		public bool Value {get { return _Value;} }
	}

	// TASK_FLAG11
	public class TaskFlag11	: CustomField { 
		bool _Value;
		public TaskFlag11(bool aIsSummary) {
			_Value = aIsSummary;
		}
		public bool Value {get { return _Value;} }
	}

	// TASK_DURATION3
	public class TaskDuration3	: CustomField { 
		TimeValue _Value;
		public TaskDuration3(TimeValue aValue) {
			_Value = aValue;
		}
		public TimeValue Value {get { return _Value;} }
	}
	
	// TASK_HYPERLINK_ADDRESS
	public class TaskHyperlinkAddress	: CalculatedField { 
		private string _Value;
		public TaskHyperlinkAddress(string aTaskHyperlinkAddress)  {
			_Value = aTaskHyperlinkAddress;			
		}
		public string Value {get { return _Value; } }
	}
	
	// TASK_START_SLACK
	public class TaskStartSlack	: CalculatedField { 
		TimeValue _Value;
		public TaskStartSlack(TimeValue aValue)  {
			_Value = aValue;			
		}
		public TimeValue Value {get { return _Value; } }
	}
	
	/// <summary>
	/// Reuses TimeValue for storage and only changes the abbreviation to "%". So new Percent(50)
	/// holds 50 labelled "%", even though the value is not a time.
	/// </summary>
	public class Percent	: TimeValue {
		public Percent(double aDouble) : base(aDouble)
		{
			Abbreviation = "%";
		}
	}
	// TASK_TEXT9
	public class TaskText9	: CustomField { 
		private string _Value;
		public TaskText9(string aValue) {
			_Value = aValue;
		}
		public string Value {get { return _Value;} }
	}

	// TASK_COST7
	public class TaskCost7	: CustomField { 
		double _Value;
		public TaskCost7(double aValue) {
			_Value = aValue;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_FIXED_COST
	public class TaskFixedCost	: CalculatedField { 
		double _Value;
		public TaskFixedCost(double aValue) {
			_Value = aValue;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_BASELINE6_START_DATE
	public class TaskBaseline6StartDate	: Field { 
		System.DateTime _Value;
		public TaskBaseline6StartDate(System.DateTime aDateTime) {
			_Value = aDateTime;
		}
		public System.DateTime Value {get { return _Value; } }
	}
	
	// TASK_BASELINE4_COST 
	public class TaskBaseline4Cost	: Field { 
		double _Value;
		public TaskBaseline4Cost(double aValue) {
			_Value = aValue;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_BUDGET_COST 
	public class TaskBudgetCost	: CalculatedField { 
		double _Value;
		public TaskBudgetCost(double aValue) {
			_Value = aValue;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_ACTUAL_DURATION 
	public class TaskActualDuration	: CalculatedField { 
		TimeValue _Value;
		public TaskActualDuration(TimeValue aValue) {
			_Value = aValue;
		}
		public TimeValue Value {get { return _Value; } }
	}
	
	// TASK_ACTUAL_OVERTIME_COST 
	public class TaskActualOvertimeCost	: CalculatedField { 
		double _Value;
		public TaskActualOvertimeCost(double aValue) {
			_Value = aValue;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_BASELINE1_FINISH_DATE 
	public class TaskBaseline1FinishDate	: Field { 
		System.DateTime _Value;
		public TaskBaseline1FinishDate(System.DateTime aDateTime) {
			_Value = aDateTime;
		}
		public System.DateTime Value {get { return _Value; } }
	}
	
	// TASK_ASSIGNMENTS
	public class TaskAssignments	: Field { 
		/// <summary>
		/// Stores the Set&lt;Assignment&gt; passed in and creates no set of its own. If null is
		/// passed, Value returns null.
		/// </summary>
		Set<Assignment> _Value;
		public TaskAssignments(Set<Assignment> aAssignments) {
			_Value = aAssignments;
		}
		public Set<Assignment> Value {get { return _Value; } }
	}
	
	// TASK_IS_SUBPROJECT
	public class TaskIsSubProject	: CalculatedField { 
		private bool _Value;
		public TaskIsSubProject(bool aTaskIsSubProject)  {
			_Value = aTaskIsSubProject;			
		}
		public bool Value {get { return _Value; } }
	}
	
	// RESOURCE_TEXT20
	public class ResourceText20 { 
		private string _Value;
		public ResourceText20(string aValue)  {
			_Value = aValue;			
		}
		public string Value {get { return _Value; } }
	}
	
	// RESOURCE_NUMBER4
	public class ResourceNumber4 { 
		double _Value;
		public ResourceNumber4(double aValue4) {
			_Value = aValue4;
		}
		public double Value {get { return _Value; } }
	}
	
	// RESOURCE_NUMBER19
	public class ResourceNumber19 { 
		double _Value;
		public ResourceNumber19(double aValue19) {
			_Value = aValue19;
		}
		public double Value {get { return _Value; } }
	}
	
	// RESOURCE_FLAG19
	public class ResourceFlag19 { 
		bool _Value;
		public ResourceFlag19(bool aValue) {
			_Value = aValue;
		}
		public bool Value {get { return _Value; } }
	}
	
	// RESOURCE_FINISH_DATE8
	public class ResourceFinishDate8 { 
		System.DateTime _Value;
		public ResourceFinishDate8(System.DateTime aDateTime) {
			_Value = aDateTime;
		}
		public System.DateTime Value {get { return _Value; } }
	}
	
	// RESOURCE_DURATION9
	public class ResourceDuration9 { 
		TimeValue _Value;
		public ResourceDuration9(TimeValue aTimeValue) {
			_Value = aTimeValue;
		}
		public TimeValue Value {get { return _Value; }}
	}

	// RESOURCE_COST6
	public class ResourceCost6 { 
		double _Value;
		public ResourceCost6(double aDouble) {
			_Value = aDouble;
		}
		public double Value {get { return _Value; }}
	}
	
	// HEADER_HOURS_PER_DAY
	public class ProjectHeaderHoursPerDay { 
		double _Value;
		public ProjectHeaderHoursPerDay(double aDouble) {
			_Value = aDouble;
		}
		public double Value {get { return _Value; }}
	}
}
namespace sal.constraint {
	public class FinishNoLaterThan	: sal.ConstraintWithDate {
		public FinishNoLaterThan() {
		}
		public override string DisplayName {
			// Returns the same fixed label on every read, for display to users. The class adds no
			// other behaviour.
			get { return "Finish No Later Than"; }
		}
	}
}
namespace sal {
	// RESOURCE_BASELINE1_COST 
	public class ResourceBaseline1Cost { 
		private double _Value;
		public ResourceBaseline1Cost(double aValue) {
			_Value = aValue;
		}
		public double Value {get { return _Value; }}
	}
	
	// RESOURCE_BASELINE10_COST 
	public class ResourceBaseline10Cost { 
		private double _Value;
		public ResourceBaseline10Cost(double aValue) {
			_Value = aValue;
		}
		public double Value {get { return _Value; }}
	}
	namespace bookingtype {
		/// <summary>
		/// Stateless marker class: a Proposed booking is recognised by its type alone, just as
		/// Committed is.
		/// </summary>
		public class Proposed	: Enumeration {
			public Proposed() {
			}
		}
		
		public class Committed	: Enumeration {
			public Committed() {
			}
		}
	}

	// RESOURCE_POOL_LOCATION
	public class ResourcePoolLocation { 
		private string _Value;
		public ResourcePoolLocation(string aValue) {
			_Value = aValue;
		}
		public string Value {get { return _Value; }}
	}
	
	// RELATION_TYPE
	public class RelationType	{ 
		private relationtype.Enumeration _Value;
		public RelationType(relationtype.Enumeration aValue)  {
			_Value = aValue;			
		}
		public relationtype.Enumeration Value {get { return _Value; } }
	}
	
	// Select * from sched_MSP_XML_SCHEMA_RELATION_TYPE_UserView
	public class RelationProperties	{ 
		/// <summary>
		/// Set of System.Type objects. It starts empty under the parameterless constructor and is
		/// the caller's set under the other one.
		/// </summary>
		Set<System.Type> _Types;
		public RelationProperties()
		{
			_Types = new Set<System.Type>();
		}
		public RelationProperties(Set<System.Type> aTypes)  {
			// Stores the argument as given, with no null check. Passing null makes Types return
			// null, whereas the parameterless constructor guarantees a set.
			_Types = aTypes;			
		}
		public Set<System.Type> Types {
			get {
				return _Types;
			}
		}
	}
	
	// Select * from sched_MSP_XML_SCHEMA_CALENDAR_TYPE_UserView
	public class CalendarProperties	{ 
		Set<System.Type> _Types;
		public CalendarProperties()
		{
			_Types = new Set<System.Type>();
		}
		public CalendarProperties(Set<System.Type> aTypes)  {
			// Same contract as RelationProperties: the caller's set is stored as given, and only
			// the parameterless constructor guarantees a non-null, empty set.
			_Types = aTypes;			
		}
		public Set<System.Type> Types {
			get {
				return _Types;
			}
		}
	}
	
	/// <summary>
	/// Process-wide lookup from connector class to TypeMap. Every member that does work is static,
	/// so creating a ConnectorRegistry instance has no effect on the registry.
	/// </summary>
	public sealed class ConnectorRegistry
	{
		/// <summary>
		/// Null until the first Register call and set back to null when the last entry is removed.
		/// Each reader checks for null before touching it.
		/// </summary>
		private static System.Collections.Generic.Dictionary<System.Type, TypeMap> _TypeMaps;
		public ConnectorRegistry() {}

		public static void Register(ConnectorType aConnectorType, TypeMap aTypeMap)
		{
			// The dictionary is created lazily, on the first registration or the first
			// registration after the registry was emptied.
			if (_TypeMaps == null) _TypeMaps = new System.Collections.Generic.Dictionary<System.Type, TypeMap>();
			// The key is the runtime type, not the instance, so two connector objects of the same
			// class share one entry. Dictionary.Add throws ArgumentException if that type is
			// already registered.
			_TypeMaps.Add(aConnectorType.GetType(), aTypeMap);
		}

		public static void UnRegister(ConnectorType aConnectorType, TypeMap aTypeMap)
		{
			// Requires a prior Register: while _TypeMaps is null this line throws
			// NullReferenceException. Removing a type that has no entry leaves the dictionary
			// unchanged. The TypeMap argument is not consulted.
			_TypeMaps.Remove(aConnectorType.GetType());
			// Dropping the empty dictionary restores the initial state, so GetTypeMap and
			// ConnectorTypes take their null branches again.
			if (_TypeMaps.Count == 0) _TypeMaps = null;
		}

		public static TypeMap GetTypeMap(ConnectorType aConnectorType)
		{
			// TryGetValue writes null to the out variable on a miss. The method therefore returns
			// null both when nothing is registered and when this connector's class has no entry.
			TypeMap lTypeMap = null;
			if (_TypeMaps != null)
				_TypeMaps.TryGetValue(aConnectorType.GetType(), out lTypeMap);
			return lTypeMap; 
		}

		/// <summary>
		/// Linear scan of the registered types, comparing Type.Name, which is the short name
		/// without namespace. For example, "Foo" matches a registered type a.b.Foo. If two
		/// registered types share a short name, whichever the dictionary enumerates first wins.
		/// Null means no match.
		/// </summary>
		public static System.Type GetConnectorType(string aTypeName)
		{
			System.Type lType = null;
			if (_TypeMaps != null)
				foreach (System.Type lT in _TypeMaps.Keys)
					if (lT.Name == aTypeName) { lType = lT; break; }
			return lType;
		}

		public static Set<System.Type> ConnectorTypes
		{
			get
			{
				// Builds a fresh set on every read, empty when nothing is registered. Adding to or
				// removing from the result does not change the registry.
				Set<System.Type> lResult = new Set<System.Type>();
				if (_TypeMaps != null)
					foreach (System.Type lType in _TypeMaps.Keys)
						lResult.Add(lType);
				return lResult;
			}
		}
	}
	
	public class CalendarUniqueID
	{ 
		/// <summary>
		/// Holds the int as given. Zero and negative values are accepted without checks.
		/// </summary>
		public CalendarUniqueID(int aValue)  {
			_Value = aValue;			
		}
		private int _Value;
		public int Value {get { return _Value; } }
	}
	
	// TASK_NAME
	public class TaskName	: CalculatedField { 
		private string _Value;
		public TaskName(string aTaskName)  {
			_Value = aTaskName;			
		}
		public string Value {get { return _Value; } }
	}
	
	/// <summary>
	/// Minute sets the "min" abbreviation on top of the TimeValue base. new Minute(90) holds 90,
	/// not 1.5, because no unit conversion happens here.
	/// </summary>
	public class Minute	: TimeValue {
		public Minute(double aDouble) : base(aDouble)
		{
			Abbreviation = "min";
		}
	}
	
	// TASK_OUTLINE_CODE2
	public class TaskOutlineCode2	: CustomField { 
		private string _Value;
		public TaskOutlineCode2(string aTaskOutlineCode2) {
			_Value = aTaskOutlineCode2;
		}
		public string Value {get { return _Value; } }
	}
	
	// TASK_NUMBER9
	public class TaskNumber9	: CustomField { 
		double _Value;
		public TaskNumber9(double aTaskNumber9) {
			_Value = aTaskNumber9;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_NUMBER14
	public class TaskNumber14	: CustomField { 
		double _Value;
		public TaskNumber14(double aTaskNumber14) {
			_Value = aTaskNumber14;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_FLAG3
	public class TaskFlag3	: CustomField { 
		bool _Value;
		public TaskFlag3(bool aIsSummary) {
			_Value = aIsSummary;
		}
		public bool Value {get { return _Value;} }
	}

	// TASK_FLAG10
	public class TaskFlag10	: CustomField { 
		bool _Value;
		public TaskFlag10(bool aIsSummary) {
			_Value = aIsSummary;
		}
		public bool Value {get { return _Value;} }
	}

	// TASK_DURATION2
	public class TaskDuration2	: CustomField { 
		TimeValue _Value;
		public TaskDuration2(TimeValue aValue) {
			_Value = aValue;
		}
		public TimeValue Value {get { return _Value;} }
	}
	
	// TASK_FINISH_VARIANCE
	public class TaskFinishVariance	: CalculatedField { 
		TimeValue _Value;
		public TaskFinishVariance(TimeValue aValue)  {
			_Value = aValue;			
		}
		public TimeValue Value {get { return _Value; } }
	}
	namespace workcontour {
		/// <summary>
		/// Stateless marker class for one work-contour kind. Flat and FrontLoaded differ only by
		/// type.
		/// </summary>
		public class Flat	: Enumeration {
			public Flat() {
			}
		}
		
		public class FrontLoaded	: Enumeration {
			public FrontLoaded() {
			}
		}
	}
	
	// TASK_TEXT8
	public class TaskText8	: CustomField { 
		private string _Value;
		public TaskText8(string aValue) {
			_Value = aValue;
		}
		public string Value {get { return _Value;} }
	}

	// TASK_COST6
	public class TaskCost6	: CustomField { 
		double _Value;
		public TaskCost6(double aValue) {
			_Value = aValue;
		}
		public double Value {get { return _Value; } }
	}
	
	// TASK_FIXED_COST_ACCRUAL
	public class TaskFixedCostAccrual	: CalculatedField { 
		/// <summary>
		/// Same shape as TaskBaselineFixedCostAccrual. It keeps a separate class so the current
		/// accrual value and the baseline accrual value are distinct types.
		/// </summary>
		private fixedcostaccrual.Enumeration _Value;
		public TaskFixedCostAccrual(fixedcostaccrual.Enumeration aValue) {
			_Value = aValue;
		}
		public fixedcostaccrual.Enumeration Value {get { return _Value; } }
	}
	
	// TASK_BASELINE5_WORK 
	public class TaskBaseline5Work	: Field { 
		TimeValue _Value;
		public TaskBaseline5Work(TimeValue aValue) {
			_Value = aValue;
		}
		public TimeValue Value {get { return _Value; } }
	}
	
	// TASK_BASELINE_START_DATE 
	public class TaskBaselineStartDate	: CalculatedField { 
		System.DateTime _Value;
		public TaskBaselineStartDate(System.DateTime aDateTime) {
			_Value = aDateTime;
		}
		public System.DateTime Value {get { return _Value; } }
	}
	
	// RESOURCE_TEXT30
	public class ResourceText30 { 
		private string _Value;
		public ResourceText30(string aValue)  {
			_Value = aValue;			
		}
		public string Value {get { return _Value; } }
	}
	
	// RESOURCE_AVAILABLE_FROM_DATE 
	public class ResourceAvailableFromDate { 
		private System.DateTime _Value;
		public ResourceAvailableFromDate(System.DateTime aDateTime) {
			_Value = aDateTime;
		}
		public System.DateTime Value {get { return _Value; } }
	}
	
	// RESOURCE_NUMBER3
	public class ResourceNumber3 { 
		double _Value;
		public ResourceNumber3(double aValue3) {
			_Value = aValue3;
		}
		public double Value {get { return _Value; } }
	}
	
	// RESOURCE_NUMBER18
	public class ResourceNumber18 { 
		double _Value;
		public ResourceNumber18(double aValue18) {
			_Value = aValue18;
		}
		public double Value {get { return _Value; } }
	}
	
	// RESOURCE_FLAG18
	public class ResourceFlag18 { 
		bool _Value;
		public ResourceFlag18(bool aValue) {
			_Value = aValue;
		}
		public bool Value {get { return _Value; } }
	}
	
	// RESOURCE_FINISH_DATE7
	public class ResourceFinishDate7 { 
		System.DateTime _Value;
		public ResourceFinishDate7(System.DateTime aDateTime) {
			_Value = aDateTime;
		}
		public System.DateTime Value {get { return _Value; } }
	}
	
	// RESOURCE_DURATION8
	public class ResourceDuration8 { 
		TimeValue _Value;
		public ResourceDuration8(TimeValue aTimeValue) {
			_Value = aTimeValue;
		}
		public TimeValue Value {get { return _Value; }}
	}

	// RESOURCE_ACCRUE_AT
	public class ResourceAccrueAt { 
		private accrueat.Enumeration _Value;
		public ResourceAccrueAt(accrueat.Enumeration aValue) {
			_Value = aValue;
		}
		public accrueat.Enumeration Value {get { return _Value; }}
	}
	
	// RESOURCE_COST5
	public class ResourceCost5 { 
		double _Value;
		public ResourceCost5(double aDouble) {
			_Value = aDouble;
		}
		public double Value {get { return _Value; }}
	}
}
namespace sal.constraint {
	/// <summary>
	/// Constraint kind that uses ConstraintWithDate as its base. Apart from its display label it
	/// adds no members.
	/// </summary>
	public class MustStartOn	: sal.ConstraintWithDate {
		public MustStartOn() {
		}
		public override string DisplayName {
			get { return "Must Start On"; }
		}
	}
}
namespace sal {
	// RESOURCE_REMAINING_COST
	public class ResourceRemainingCost { 
		double _Value;
		public ResourceRemainingCost(double aDouble) {
			_Value = aDouble;
		}
		public double Value {get { return _Value; }}
	}
	
	// RESOURCE_MAX_UNITS
	public class ResourceMaxUnits { 
		/// <summary>
		/// Stores the double unchanged. No range is enforced, so zero, negative or very large unit
		/// counts are kept as given.
		/// </summary>
		double _Value;
		public ResourceMaxUnits(double aDouble) {
			_Value = aDouble;
		}
		public double Value {get { return _Value; }}
	}
	
	// RESOURCE_COST_PER_USE
	public class ResourceCostPerUse { 
		double _Value;
		public ResourceCostPerUse(double aDouble) {
			_Value = aDouble;
		}
		public double Value {get { return _Value; }}
	}
	
	// Select * from sched_MSP_XML_SCHEMA_PROJECT_TYPE_UserView
	public class ProjectProperties	{ 
		/// <summary>
		/// Works the same way as RelationProperties and CalendarProperties: a set of System.Type
		/// objects, empty by default or supplied by the caller.
		/// </summary>
		Set<System.Type> _Types;
		public ProjectProperties()
		{
			_Types = new Set<System.Type>();
		}
		public ProjectProperties(Set<System.Type> aTypes)  {
			_Types = aTypes;			
		}
		public Set<System.Type> Types {
			get {
				return _Types;
			}
		}
	}
	
	// CALENDAR_NAME
	public class CalendarName { 
		private string _Value;
		public CalendarName(string aValue) {
			_Value = aValue;
		}
		public string Value {get { return _Value; }}
	}
	
	// ASSIGNMENT_PROJECT 
	public class AssignmentProject	: CalculatedField { 
		/// <summary>
		/// Holds a Project reference as given, so Value returns that same object rather than a copy
		/// made here.
		/// </summary>
		Project _Value;
		public AssignmentProject(Project aProject) {
			_Value = aProject;
		}
		public Project Value {get { return _Value; } }
	}
	
	/// <summary>
	/// Contract for filter evaluation: an implementer receives a Set&lt;Task&gt; and a FilterItem
	/// and returns a Set&lt;Task&gt;. The declaration alone does not require the result to be a
	/// subset of the input.
	/// </summary>
	public interface IFilterEval
	{
		Set<Task> ExecuteFilter(Set<Task> inputTasks, FilterItem filter);
	}
}
