using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Number3 property and convert it to a SAL Number3.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Number3Reader : TaskPropertyReader {

		/// <summary>
		/// Reads a MPXJ task Number3 property and converts it to a SAL Number3.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null value and a value of exactly 0 both leave Number3 unset, so zero cannot be
			// told apart from missing.
			TaskNumber3 _TaskNumber3 = null;
			java.lang.Number _Number = aMPXJTask.getNumber(3);
			if (_Number != null) {
				double _Number3value = _Number.doubleValue();
				if(_Number3value != 0) {
					_TaskNumber3 = new TaskNumber3(_Number3value);
				}
			}
			aTask.Number3 = _TaskNumber3;
		}
	}
}
