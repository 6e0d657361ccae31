/*
 * Builds the project summary resource for the header. It picks the first MPXJ resource whose
 * unique ID is 0 and runs every resource property reader over a new resource. It then stores that
 * resource in the header.
 */
namespace mpxj
{
	class SummaryResourceProjectHeaderPropertyReader : ProjectHeaderPropertyReader
	{
		private ResourcePropertyReaderList _ResourcePropertyReaderList;
		// --------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		public SummaryResourceProjectHeaderPropertyReader()
		{
			// Built once per instance and reused on every Read call.
			_ResourcePropertyReaderList = new ResourcePropertyReaderList();
		}
		// --------------------------------------------------------------------
		/// <summary>
		/// Read the project summary resource.
		/// </summary>
		/// <param name="aFileName">Name of the project file.</param>
		/// <param name="aMPXJProjectFile">MPXJ project file.</param>
		/// <param name="aProject">Synchronizer.NET project instance.</param>
		/// <param name="aMPXJHeader">MPXJ project header.</param>
		/// <param name="aHeader">Synchronizer.NET project header.</param>
		/// <param name="aFinderBag">Finder bag.</param>
		// --------------------------------------------------------------------
		public override void Read(string aFileName, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, net.sf.mpxj.ProjectHeader aMPXJHeader, sal.ProjectHeader aHeader, sal.FinderBag aFinderBag)
		{
			net.sf.mpxj.Resource _MpxjSummaryResource = null;
			{
				java.util.List _MPXJResourceList = aMPXJProjectFile.getAllResources();
				java.util.ListIterator _MPXJResourceListIterator = _MPXJResourceList.listIterator();
				// Stops at the first resource with unique ID 0, so any later resource with the
				// same ID is ignored.
				while (_MPXJResourceListIterator.hasNext() && _MpxjSummaryResource == null)
				{
					net.sf.mpxj.Resource _MPXJResource = _MPXJResourceListIterator.next() as net.sf.mpxj.Resource;
					int _Result = ((java.lang.Number)_MPXJResource.getUniqueID()).intValue();
					if (_Result == 0)
					{
						_MpxjSummaryResource = _MPXJResource;
					}
				}
			}

			// With no such resource the header's ProjectSummaryResource is left as it was, not set
			// to null.
			if (_MpxjSummaryResource != null)
			{
				sal.Resource _Resource = new sal.Resource();

				// Each reader fills its own property of the new resource from the same MPXJ
				// resource, in list order.
				foreach (ResourcePropertyReader _Reader in _ResourcePropertyReaderList)
				{
					_Reader.Read(_MpxjSummaryResource, _Resource, aMPXJProjectFile, aProject, aFinderBag);
				}

				aHeader.ProjectSummaryResource = _Resource;
			}
		}
	}
}
