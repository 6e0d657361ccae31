/*
 * Converts every MPXJ resource assignment in a project file into an Assignment by running a group
 * of property readers over it, then links each converted assignment to its task. The readers fill
 * in the assignment's fields. Read itself only sets the project, collects the results and attaches
 * them to tasks. The offset passed to the readers is read from the caller's UniqueIDOffsetModel at
 * call time, so the model must already hold the offset for the file being read.
 */
using sal ;

namespace mpxj {

    class AssignmentReader {

        public AssignmentReader() {

            // Read runs every reader registered here on each assignment, passing the same project,
            // finders and offset to each.
            _PropertyReaders = new Set<AssignmentPropertyReader>() ;

            _PropertyReaders.Add( new TaskAssignmentPropertyReader() ) ;
            _PropertyReaders.Add( new ResourceAssignmentPropertyReader() ) ;

            _PropertyReaders.Add( new OvertimeWorkPropertyReader() ) ;

            _PropertyReaders.Add( new WorkContourPropertyReader() ) ;

        }

        public Set<Assignment> Read(
            net.sf.mpxj.ProjectFile aMPXJProjectFile,
            Project aProject,
            FinderBag aFinderBag,
            UniqueIDOffsetModel aUniqueIDOffsetModel ) {

            Set<Assignment> lOut = new Set<Assignment>() ;

            java.util.List lMPXJAssignments = aMPXJProjectFile.getAllResourceAssignments() ;

            int lAssignmentCount = lMPXJAssignments.size() ;

            for( int lI = 0 ; lI < lAssignmentCount ; ++lI ) {
                net.sf.mpxj.ResourceAssignment lMPXJAssignment = (net.sf.mpxj.ResourceAssignment)lMPXJAssignments.get( lI ) ;

                Assignment lAssignment = new Assignment() ;

                lAssignment.Project = new AssignmentProject( aProject ) ;

                foreach( AssignmentPropertyReader lReader in _PropertyReaders ) {
                    lReader.Read(
                        lMPXJAssignment,
                        lAssignment,
                        aProject,
                        aFinderBag,
                        aUniqueIDOffsetModel.UniqueIDOffset ) ;

                }

                // An assignment whose task reader left Task or its Value null is dropped: it is
                // neither attached to a task nor returned.
                if( ( lAssignment.Task != null ) && ( lAssignment.Task.Value != null ) ) {
                    // A task's assignment set is created on the first assignment found for that
                    // task.
                    if( lAssignment.Task.Value.Assignments == null ) {
                        lAssignment.Task.Value.Assignments = new TaskAssignments( new Set<Assignment>() ) ;
                    }

                    lAssignment.Task.Value.Assignments.Value.Add( lAssignment ) ;

                    lOut.Add( lAssignment ) ;

                }

            }

            return lOut ;

        }

        private Set<AssignmentPropertyReader> _PropertyReaders ;

    }

}
