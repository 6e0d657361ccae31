using System;

namespace SPACommon
{
  /// <summary>
  /// Attribute that attaches display text to an enum value, which can then be read back through
  /// reflection.
  /// </summary>
  public class EnumDescription : Attribute
  {

    /// <summary>
    /// The human readable description of the enum value
    /// </summary>
    public string Text
    {
      get;
      set;
    }

    /// <summary>
    /// Creates a new EnumDescription instance
    /// </summary>
    /// <param name="text">The human readable description of the enum value</param>
    public EnumDescription(string text)
    {
      this.Text = text;
    }
  }
}
