namespace SPACommon
{
  /// <summary>
  /// The kind of value a criteria input holds, and so how it is asked for. Spellings of one kind
  /// share one value.
  /// </summary>
  public enum CriteriaInputType
  {
    /// <summary>
    /// A true/false value.
    /// </summary>
    Boolean = 0,
    Bool = Boolean,
    CheckBox = Boolean,

    /// <summary>
    /// A whole number.
    /// </summary>
    Integer = 1,
    Int = Integer,

    Text = 2,

    Date = 3,

    /// <summary>
    /// A choice from a list, such as a CriteriaOperatorType.
    /// </summary>
    Dropdown = 4,
    DropDown = Dropdown,
    Combobox = Dropdown,
    Operator = Dropdown,
    CriteriaOperatorType = Dropdown,

    /// <summary>
    /// One end of a range of numbers.
    /// </summary>
    Range = 5,

    /// <summary>
    /// A task field, given as a CriteriaFieldType or a CriteriaFieldDefinition.
    /// </summary>
    Field = 6,
    FieldList = Field,
    ExtensibleField = Field,
    userdefined = Field,

    /// <summary>
    /// A task field holding a duration.
    /// </summary>
    DurationField = 7
  }
}
