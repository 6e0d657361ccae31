namespace Renderers
{
    /// <summary>
    /// Settings of the PowerPoint renderer: template presentation and output folder.
    /// </summary>
    public class PowerPointDriverSettings : DriverSettingsWindow
    {
        public PowerPointDriverSettings()
            : base("PowerPoint Settings", "PowerPoint Files (*.ppt;*.pptx;*.pot)|*.ppt;*.pptx;*.pot|All Files (*.*)|*.*")
        {
        }
    }
}
