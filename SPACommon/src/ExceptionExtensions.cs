using System;
using System.Text;

namespace SPACommon
{
  public static class ExceptionExtensions
  {
    /// <summary>
    /// The type and message of the exception and of each inner exception, one per line, each
    /// followed by its stack trace when includeStackTrace is set.
    /// </summary>
    public static string ToFormattedExceptionString(this Exception exception, bool includeStackTrace = true)
    {
      StringBuilder sb = new StringBuilder();
      for (Exception e = exception; e != null; e = e.InnerException)
      {
        sb.AppendLine(e.GetType().FullName + ": " + e.Message);
        if (includeStackTrace && e.StackTrace != null)
        {
          sb.AppendLine(e.StackTrace);
        }
      }
      return sb.ToString().TrimEnd();
    }
  }
}
