namespace mpxj
{
	using System.Linq;

	/// <summary>
	/// Provides mechanisms for determining a path to a child project file.
	/// </summary>
	class ChildPathFinder : PathFinder
	{
		#region Public Methods

		/// <summary>
		/// Finds the child project based on the specified parent project path and subproject path.
		/// </summary>
		/// <param name="aParentPath">The specified parent project file.</param>
		/// <param name="aSubProjectPath">The subproject path found in the parent project file.</param>
		public override bool Find(string aParentPath, string aSubProjectPath)
		{
			//
			// Assume this will fail to begin with.
			//
			bool Result = false;

			//
			// Obtain the folder where the parent was found.
			//
			string ParentFolder = System.IO.Path.GetDirectoryName(aParentPath);
			//
			// Parse the sub project path into the portion describing the file and the
			// longest part possible describing the folder.
			//
			PathModel Child = new PathModel(aSubProjectPath);

			//
			// If the lowest level folder is specified then attempt to use it with the generic path based on the parent folder
			// and the file name from the subproject path.
			//
			if (Child.LastFolder != string.Empty)
			{
				// Only the last folder of the subproject path is used. The rest of the stored path
				// is replaced by the parent's folder, so a project moved together with its child
				// folder can still be found.
				string PathCandidate = System.IO.Path.Combine(ParentFolder, Child.LastFolder);

				string FileName = System.IO.Path.GetFileName(aSubProjectPath);

				PathCandidate = System.IO.Path.Combine(PathCandidate, FileName);

				// Only one candidate is tried. If it does not exist, Find returns false and the
				// path is not set.
				Result = System.IO.File.Exists(PathCandidate);

				if (Result)
				{
					SetPath(PathCandidate);
				}
			}

			return Result;
		}
		#endregion
	}
}
