namespace mpxj
{
	/// <summary>
	/// Summary description for Text8ResourcePropertyReader.
	/// </summary>
	class Text8ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceText8 _Text8 = null;

			// Reads the custom text field at index 8 of the resource.
			string _Value = aMPXJResource.getText(8);

			// A null or an empty string leaves the property unset, so the program never stores an
			// empty text.
			if (_Value != null && _Value != string.Empty)
			{
				_Text8 = new sal.ResourceText8(_Value);
			}

			// Assigned even when null, so an earlier text is cleared.
			aResource.Text8 = _Text8;
		}
	}
}
