/*
 * Project property set that extends sal.ProjectProperties and registers ProjectConnectorType in
 * its Types collection when constructed.
 */
using net.sf.mpxj;
using net.sf.mpxj.reader;

using sal;

using sal.relationtype;

namespace mpxj
{
    internal class MPXJProjectProperties : sal.ProjectProperties
    {
        public
        MPXJProjectProperties()
        {
            Types.Add(typeof(ProjectConnectorType));
        }
    }
}
