using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SPACommon
{
  /// <summary>
  /// Lists the task fields that criteria, comparisons and reports can name, as field definitions
  /// whose Name is the task property (Text3, Flag17, Cost...).
  /// </summary>
  public class ProjectCriteriaManager
  {
    /// <summary>
    /// The numbered fields a user fills in for his own purposes.
    /// </summary>
    private static readonly Regex userField = new Regex(@"^(Text|Number|Flag|Cost|Date|Duration|Start|Finish|OutlineCode)\d+$");

    /// <summary>
    /// Every task field that has a type.
    /// </summary>
    public List<CriteriaFieldDefinition> CriteriaFields
    {
      get { return IBelrovelTaskFieldTypes.FieldNames.Select(p => ToDefinition(p)).ToList(); }
    }

    /// <summary>
    /// The user fields whose TaskFieldType has this name, for example "Text" gives Text1 to Text30.
    /// </summary>
    public List<CriteriaFieldDefinition> GetUserFieldsOfFieldType(string fieldType)
    {
      // Compared as values: Number and BelrovelNumber are one value, and its name may print as either.
      TaskFieldType type = (TaskFieldType)Enum.Parse(typeof(TaskFieldType), fieldType);
      return IBelrovelTaskFieldTypes.FieldNames
        .Where(p => userField.IsMatch(p) && IBelrovelTaskFieldTypes.GetFieldType(p) == type)
        .Select(p => ToDefinition(p)).ToList();
    }

    private static CriteriaFieldDefinition ToDefinition(string fieldName)
    {
      CriteriaFieldType fieldType;
      Enum.TryParse(fieldName, true, out fieldType);
      CriteriaInputType inputType = CriteriaInputType.Field;
      switch (IBelrovelTaskFieldTypes.GetFieldType(fieldName))
      {
        case TaskFieldType.Flag:
          inputType = CriteriaInputType.Boolean;
          break;
        case TaskFieldType.Text:
          inputType = CriteriaInputType.Text;
          break;
        case TaskFieldType.Date:
          inputType = CriteriaInputType.Date;
          break;
        case TaskFieldType.Duration:
          inputType = CriteriaInputType.DurationField;
          break;
      }
      return new CriteriaFieldDefinition(fieldType, inputType, CriteriaFieldDesignation.NotSet, fieldName);
    }
  }
}
