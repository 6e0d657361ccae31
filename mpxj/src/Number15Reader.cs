using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Number15 property and convert it to a SAL Number15.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Number15Reader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task Number15 property and converts it to a SAL Number15.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null value and a value of exactly 0 both leave Number15 unset, so an explicit zero
			// is dropped.
			TaskNumber15 _TaskNumber15 = null;
			java.lang.Number _Number = aMPXJTask.getNumber(15);
			if (_Number != null) {
				double _Number15value = _Number.doubleValue();
				if(_Number15value != 0)
				{
					_TaskNumber15 = new TaskNumber15(_Number15value);
				}
			}
			aTask.Number15 = _TaskNumber15;
		}
	}
}
