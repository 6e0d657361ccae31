using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Text18 property and convert it to a SAL Text18.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Text18Reader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task Text18 property and converts it to a SAL Text18.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null string and an empty string both leave Text18 unset. Whitespace-only text is
			// still stored.
			TaskText18 _TaskText18 = null;
			string _Text = aMPXJTask.getText(18);
			if (null != _Text && string.Empty != _Text) {
				_TaskText18 = new TaskText18(_Text);
			}
			aTask.Text18 = _TaskText18;
		}
	}
}
