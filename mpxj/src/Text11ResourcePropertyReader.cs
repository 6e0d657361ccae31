namespace mpxj
{
	/// <summary>
	/// Summary description for Text11ResourcePropertyReader.
	/// </summary>
	class Text11ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceText11 _Text11 = null;

			// Resource custom text at index 11.
			string _Value = aMPXJResource.getText(11);

			// A null or an empty string leaves the property unset, so an empty text is never
			// stored.
			if (_Value != null && _Value != string.Empty)
			{
				_Text11 = new sal.ResourceText11(_Value);
			}

			// Assigned on every call, clearing any earlier text.
			aResource.Text11 = _Text11;
		}
	}
}
