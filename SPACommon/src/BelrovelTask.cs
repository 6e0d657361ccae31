using System;
using System.Reflection;

namespace SPACommon
{
  public static class BelrovelTask
  {
    /// <summary>
    /// The value of the task field with this name (a property of IBelrovelTask, such as "Text3"
    /// or "Duration") as text; an empty string when the value is null.
    /// </summary>
    public static string GetValue(IBelrovelTask task, string fieldName)
    {
      PropertyInfo property = typeof(IBelrovelTask).GetProperty(fieldName);
      object value = property.GetValue(task, null);
      return value == null ? "" : value.ToString();
    }
  }
}
