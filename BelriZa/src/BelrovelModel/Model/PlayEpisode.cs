/*
 * Holds a ProjectblockModel and a string array; both stay null until assigned.
 */
namespace BelrovelModel.Model
{
    public class PlayEpisode
    {
        public ProjectblockModel model { get; set; }


        public string[] list { get; set; }
    }
}
