using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Text30 property and convert it to a SAL Text30.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Text30Reader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task Text30 property and converts it to a SAL Text30.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null string and an empty string both leave Text30 unset. Whitespace-only text is
			// still stored.
			TaskText30 _TaskText30 = null;
			string _Text = aMPXJTask.getText(30);
			if (null != _Text && string.Empty != _Text) {
				_TaskText30 = new TaskText30(_Text);
			}
			aTask.Text30 = _TaskText30;
		}
	}
}
