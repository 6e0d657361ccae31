using System;

/// <summary>
/// Pairs a release date with a free-form version string.
/// </summary>
public class Release
{
    private DateTime date;
    private string version;

    public Release(DateTime date, string version)
    {
        this.date = date;
        this.version = version;
    }

    /// <summary>
    /// Date of release
    /// </summary>
    public DateTime getDate()
    {
        return date;
    }
    /// <summary>
    /// Date of release
    /// </summary>
    public void setDate(DateTime date)
    {
        this.date = date;
    }

    /// <summary>
    ///Version number/text
    /// </summary> 
    public string getVersion()
    {
        return version;
    }

    public void setVersion(string version)
    {
        this.version = version;
    }
}
