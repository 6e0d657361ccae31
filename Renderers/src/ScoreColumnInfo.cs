namespace Renderers
{
    /// <summary>
    /// Width and position of one scorecard column, saved between sessions.
    /// </summary>
    public class ScoreColumnInfo
    {
        public string Name { get; set; }

        public double ActualWidth { get; set; }

        public int ColumnOrder { get; set; }
    }
}
