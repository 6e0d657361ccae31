namespace mpxj
{
	/// <summary>
	/// Summary description for OutlineCode8ResourcePropertyReader.
	/// </summary>
	class OutlineCode8ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceOutlineCode8 _OutlineCode = null;

			// Outline code 8 comes from its own dedicated getter, not from an indexed accessor.
			string _Value = aMPXJResource.getOutlineCode8();

			// A null or an empty code leaves the property unset, so an empty code is never stored.
			if (_Value != null && _Value != string.Empty)
			{
				_OutlineCode = new sal.ResourceOutlineCode8(_Value);
			}

			// Assigned on every call, so a missing code clears an earlier one.
			aResource.OutlineCode8 = _OutlineCode;
		}
	}
}
