using System;

namespace mpxj
{
  /// <summary>
  /// Exception class for SAL operations.
  /// Allows for treating subsequent issues as warnings.
  /// </summary>
  public class SALException : Exception
  {
    public bool IsError
    {
      get; set;
    }

    public bool IsWarning
    {
      get; set;
    }

    public SALException(string message) : base(message)
    {
      this.IsError = true;
      this.IsWarning = false;
    }

    /// <summary>
    /// A warning is never also an error; the two flags are always opposite.
    /// </summary>
    public SALException(string message, bool isWarning) : base(message)
    {
      this.IsWarning = isWarning;
      this.IsError = !isWarning;
      if (isWarning) IsError = false;
    }
  }

}
