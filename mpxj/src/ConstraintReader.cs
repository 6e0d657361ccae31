using System;
using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class ConstraintReader : TaskPropertyReader
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public ConstraintReader()
        {
            // One factory per reader instance, reused for every task this reader handles.
            _Factory = new ConstraintFactory();
        }

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for a Constraint from an MPXJ Task instance.
        /// </summary>
        /// <param name="aMPXJTask">MPXJ Task instance</param>
        /// <param name="aTask">task bean instance</param>
        /// <param name="aMPXJProjectFile">MPXJ ProjectFile instance</param>
        /// <param name="aProject">project bean instance</param>
        /// <param name="aFinderBag">bag of bean finder objects</param>
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask,
            net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject,
            sal.FinderBag aFinderBag)
        {
            // The factory maps the task's constraint type to a model constraint; the date is
            // attached only for kinds that carry one.
            sal.constraint.Enumeration constraintEnum =
                _Factory.Make(aMPXJTask.getConstraintType());
            // Constraints without a date are stored without ever reading the task's constraint
            // date.
            if (constraintEnum is sal.constraint.ConstraintWithDate)
            {
                java.util.Date temp = aMPXJTask.getConstraintDate();
                // A dated constraint with no date is an error: the whole read fails rather than
                // storing an incomplete constraint.
                if (temp == null)
                {
                    string sourceClass = GetType().Name;
                    string sourceMethod = "readConstraint";
                    string messageTemplate =
                        "ConstraintType: {0} cannot have a null constraint date.";
                    // The message names the constraint class, so the failing constraint kind shows
                    // in the error text.
                    string message = string.Format(messageTemplate, constraintEnum.GetType().Name);
                    sal.ExceptionMessage exceptionMessage =
                        new sal.ExceptionMessage(sourceClass, sourceMethod, message);
                    throw new Exception(exceptionMessage.Value);
                }
                // The date is set on the same object that is wrapped below, so the stored
                // constraint carries it.
                sal.constraint.ConstraintWithDate constraint =
                    (sal.constraint.ConstraintWithDate)constraintEnum;
                DateTime cd = new JavaDate(temp).Value;
                constraint.ConstraintDate = new sal.constraint.ConstraintDate(cd);
            }
            // Unlike the other readers, this always stores a value and never leaves the constraint
            // null.
            aTask.Constraint = new sal.TaskConstraint(constraintEnum);
        }

        private ConstraintFactory _Factory;

        #endregion
    }

}
