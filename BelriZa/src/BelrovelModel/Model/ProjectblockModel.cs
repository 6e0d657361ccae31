namespace BelrovelModel.Model
{
    /// <summary>
    /// The project block model that a play episode carries; no member of it is read.
    /// </summary>
    public class ProjectblockModel
    {
    }
}
