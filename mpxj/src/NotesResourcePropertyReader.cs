namespace mpxj
{
	/// <summary>
	/// Summary description for NotesResourcePropertyReader.
	/// </summary>
	class NotesResourcePropertyReader : ResourcePropertyReader
	{
		/// <summary>
		/// Read.
		/// </summary>
		/// <param name="aMPXJResource">MPXJ resource instance.</param>
		/// <param name="aResource">Synchronizer.NET resource instance.</param>
		/// <param name="aMPXJProjectFile">Parent project file of aMPXJResource(needed for calendar).</param>
		/// <param name="aProject">Parent project of aMPXJResource/aResource.</param>
		/// <param name="aFinderBag">Pool of finders.</param>
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, 
			net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.ResourceNotes _Note = null;

			string _MPXJValue = aMPXJResource.getNotes();
			// A null or an empty note leaves the property unset. Swapping the two checks is
			// harmless, because != on strings does not throw on null.
			if (_MPXJValue != string.Empty && _MPXJValue != null)
			{

				// The note text is wrapped as rich text exactly as MPXJ returns it.
				sal.RichText _Contents = new sal.RichText(_MPXJValue);
				_Note = new sal.ResourceNotes(_Contents);
			}

			// Assigned on every call, so a missing note clears an earlier one.
			aResource.Notes = _Note;
		}
	}
}
