/*
 * Maps the task's MPXJ fixed cost accrual to a sal enumeration through FixedCostAccrualFactory and
 * stores it on the Task.
 */
namespace mpxj {

    using sal ;

    class FixedCostAccrualReader : TaskPropertyReader {

        public FixedCostAccrualReader() {

            _Factory = new FixedCostAccrualFactory() ;

        }

        public override void Read( net.sf.mpxj.Task aMPXJTask, Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag ) {
            sal.fixedcostaccrual.Enumeration lFixedCostAccrualEnumeration = null ;

            lFixedCostAccrualEnumeration = _Factory.Make( aMPXJTask.getFixedCostAccrual() ) ;

            // Unlike readers that always assign, this one leaves any existing FixedCostAccrual
            // unchanged when the factory returns null.
            if( lFixedCostAccrualEnumeration != null ) {
                aTask.FixedCostAccrual = new TaskFixedCostAccrual( lFixedCostAccrualEnumeration ) ;
            }

        }

        private FixedCostAccrualFactory _Factory ;

    }

}
