using System;

namespace mpxj
{
	/// <summary>
	/// Summary description for BaselineFinishDateReader.
	/// </summary>
	class BaselineFinishDateReader : TaskPropertyReader
	{
		// --------------------------------------------------------------------
		/// <summary>
		/// Read the time value.
		/// </summary>
		/// <param name="aMPXJTask">MPXJ task instance.</param>
		/// <param name="aTask">Synchronizer.NET task instance.</param>
		/// <param name="aMPXJProjectFile">Parent project file.</param>
		/// <param name="aProject">Parent project.</param>
		/// <param name="aFinderBag">Finder bag.</param>
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.TaskBaselineFinishDate _TimeValue = null;

			// Reads the baseline finish with no slot number. There is no zero test here: any
			// non-null date is kept.
			java.util.Date _MPXJTimeValue = aMPXJTask.getBaselineFinish();

			if (_MPXJTimeValue != null)
			{
				// JavaDate converts the Java date into a .NET DateTime before it is wrapped.
				DateTime _Value = new JavaDate(_MPXJTimeValue).Value;
				_TimeValue = new sal.TaskBaselineFinishDate(_Value);
			}

			// Assigned on every call, so a null date clears the property.
			aTask.BaselineFinishDate = _TimeValue;
		}
	}
}
