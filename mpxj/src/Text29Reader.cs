using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Text29 property and convert it to a SAL Text29.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Text29Reader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task Text29 property and converts it to a SAL Text29.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null string and an empty string both leave Text29 unset. Whitespace-only text is
			// still stored.
			TaskText29 _TaskText29 = null;
			string _Text = aMPXJTask.getText(29);
			if (null != _Text && string.Empty != _Text) {
				_TaskText29 = new TaskText29(_Text);
			}
			aTask.Text29 = _TaskText29;
		}
	}
}
