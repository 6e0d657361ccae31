namespace sal
{
    /// <summary>
    /// The resource pool a project shares its resources with: where the file was named, where it
    /// was found, whether it exists, and the resources read from it.
    /// </summary>
    public class ResourcePool
    {
        private Set<Resource> _Resources;
        private ResourcePoolPathExists _Exists;
        private ResourcePoolPath _Path;
        private ResourcePoolLocation _Location;

        public ResourcePool()
        {
        }

        public Set<Resource> Resources
        {
            get { return _Resources; }
            set { _Resources = value; }
        }

        public ResourcePoolPathExists Exists
        {
            get { return _Exists; }
            set { _Exists = value; }
        }

        public ResourcePoolPath Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

        public ResourcePoolLocation Location
        {
            get { return _Location; }
            set { _Location = value; }
        }
    }
}
