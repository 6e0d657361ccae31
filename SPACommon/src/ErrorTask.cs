namespace SPACommon
{
    /// <summary>
    /// A task the provider could not convert; ITaskProvider.ErrorTasks lists them.
    /// </summary>
    public class ErrorTask
    {
    }
}
