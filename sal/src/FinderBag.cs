/*
 * Bundles one instance of each finder for a project. All are created together in the constructor
 * and exposed only through getters, so the same objects are returned every time.
 */
namespace sal
{
    public class FinderBag
    {		
        private CalendarFinder _CalendarFinder;		
        private ResourceFinder _ResourceFinder;		
        private ResourceFinder _ResourcePoolFinder;		
        private TaskFinder _TaskFinder;		
        private AssignmentFinder _AssignmentFinder;		
        /// <summary>
        /// ResourceFinder and ResourcePoolFinder are two separate ResourceFinder objects, so what
        /// one holds does not show in the other. Only AssignmentFinder receives the project; the
        /// other finders are built with no arguments.
        /// </summary>
        public FinderBag(Project aProject)		
        {			
            _CalendarFinder = new CalendarFinder();			
            _ResourceFinder = new ResourceFinder();			
            _ResourcePoolFinder = new ResourceFinder();			
            _TaskFinder = new TaskFinder();			
            _AssignmentFinder = new AssignmentFinder(aProject);		
        }		
        public CalendarFinder CalendarFinder		
        {			
            get { return _CalendarFinder; }		
        }		
        public ResourceFinder ResourceFinder		
        {			
            get { return _ResourceFinder; }		
        }		
        public ResourceFinder ResourcePoolFinder		
        {			
            get { return _ResourcePoolFinder; }		
        }		
        public TaskFinder TaskFinder		
        {			
            get { return _TaskFinder; }		
        }		
        public AssignmentFinder AssignmentFinder		
        {			
            get { return _AssignmentFinder; }		
        }	
    }
}
