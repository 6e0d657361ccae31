using System;
using SPAInternal.Objects;

namespace SPASALCommon
{
    /// <summary>
    /// Reads project files into the schedule abstraction layer through the MPXJ connector, which
    /// it registers before the first read so that each project carries the MPXJ type map.
    /// </summary>
    public static class SALFactory
    {
        private static readonly object lockObject = new object();

        static SALFactory()
        {
            lock (lockObject)
            {
                mpxj.MPXJConnectorType connectorType = new mpxj.MPXJConnectorType();
                if (sal.ConnectorRegistry.GetTypeMap(connectorType) == null)
                {
                    sal.ConnectorRegistry.Register(connectorType, new mpxj.MPXJTypeMap());
                }
            }
        }

        /// <summary>
        /// Reads one project file; throws when the file cannot be read.
        /// </summary>
        public static sal.Project Read(string fileName)
        {
            lock (lockObject)
            {
                return new mpxj.Reader().Read(fileName);
            }
        }

        /// <summary>
        /// The project of a project set: its first file.
        /// </summary>
        public static sal.Project GetProject(ProjectSetItem projectSetItem)
        {
            if (projectSetItem == null || projectSetItem.ProjectFiles.Count == 0)
            {
                throw new ArgumentException("The project set holds no project file.");
            }
            return Read(projectSetItem.ProjectFiles[0].FileName);
        }
    }
}
