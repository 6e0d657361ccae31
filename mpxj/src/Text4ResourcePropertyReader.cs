namespace mpxj
{
	/// <summary>
	/// Summary description for Text4ResourcePropertyReader.
	/// </summary>
	class Text4ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceText4 _Text4 = null;

			// Resource custom text at index 4.
			string _Value = aMPXJResource.getText(4);

			// A null or an empty string leaves the property unset, so an empty text is never
			// stored.
			if (_Value != null && _Value != string.Empty)
			{
				_Text4 = new sal.ResourceText4(_Value);
			}

			// Assigned on every call, clearing any earlier text.
			aResource.Text4 = _Text4;
		}
	}
}
