namespace mpxj
{
	/// <summary>
	/// Summary description for NameResourcePropertyReader.
	/// </summary>
	class NameResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceName _Value = null;

			string _MPXJValue = aMPXJResource.getName();
			// Null and empty names both leave the property unset. The two checks can appear in
			// either order because != on strings does not throw on null.
			if (_MPXJValue != string.Empty && _MPXJValue != null)
			{

				_Value = new sal.ResourceName(_MPXJValue);
			}

			// Assigned on every call, so a missing name clears any earlier name on the resource.
			aResource.Name = _Value;
		}
	}
}
