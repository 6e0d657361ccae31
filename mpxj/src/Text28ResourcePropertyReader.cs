namespace mpxj
{
	/// <summary>
	/// Summary description for Text28ResourcePropertyReader.
	/// </summary>
	class Text28ResourcePropertyReader : ResourcePropertyReader
	{
		// --------------------------------------------------------
		/// <summary>
		/// Read
		/// </summary>
		/// <param name="aMPXJResource">Source resource.</param>
		/// <param name="aResource">Target resource.</param>
		/// <param name="aMPXJProjectFile">MPXJ project holding the resource.</param>
		/// <param name="aProject">MPXJ project holding the resource.</param>
		/// <param name="aFinderBag">FinderBag.</param>
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.ResourceText28 _Text28 = null;

			// Reads the custom text field at index 28 of the resource.
			string _Value = aMPXJResource.getText(28);

			// A null or an empty string leaves the property unset, so an empty text is never
			// stored.
			if (_Value != null && _Value != string.Empty)
			{
				_Text28 = new sal.ResourceText28(_Value);
			}

			// Assigned on every call, so a missing text clears an earlier value.
			aResource.Text28 = _Text28;
		}
	}
}
