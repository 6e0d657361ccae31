using SPACommon;

namespace SPAInternal.Objects
{
    /// <summary>
    /// One renderer a report item is sent to, with the settings that renderer is started with.
    /// </summary>
    public class TargetOutputItem
    {
        public string RendererId { get; set; }

        private SerializableDictionary<string, string> rendererSettings;
        public SerializableDictionary<string, string> RendererSettings
        {
            get
            {
                if (rendererSettings == null)
                {
                    rendererSettings = new SerializableDictionary<string, string>();
                }
                return rendererSettings;
            }
            set
            {
                rendererSettings = value;
            }
        }
    }
}
