/*
 * Maps an MPXJ task's earned value method to a sal.earnedvaluemethod.Enumeration through an
 * EarnedValueMethodFactory. The result is stored on the sal task, wrapped in a
 * TaskEarnedValueMethod.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class EarnedValueMethodReader: TaskPropertyReader
    {
        #region constructors

        public EarnedValueMethodReader()
        {
            _Factory = new EarnedValueMethodFactory();
        }

        #endregion

        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskEarnedValueMethod aValue = null;
            net.sf.mpxj.EarnedValueMethod aMPXJValue = aMPXJTask.getEarnedValueMethod();
            if ( aMPXJValue != null )
            {
                sal.earnedvaluemethod.Enumeration anEnum = _Factory.Make( aMPXJValue );
                // Two cases leave aValue null: no method on the MPXJ task, or a factory result of
                // null. Either way, EarnedValueMethod is set to null.
                if ( anEnum != null )
                {
                    aValue = new TaskEarnedValueMethod( anEnum );
                }
            }

            aTask.EarnedValueMethod = aValue;
        }

        #endregion
        #region fields

        private EarnedValueMethodFactory _Factory;

        #endregion
    }
}
