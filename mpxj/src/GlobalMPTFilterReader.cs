using sal;

namespace mpxj
{
	/// <summary>
	/// Opens a global MPT file and gets the list of filters.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class GlobalMPTFilterReader {

		/// <summary>reads a global MPT file</summary>
		private FileReader _FileReader;
		/// <summary>reads filters from a project file</summary>
		private FilterReader _FilterReader;
		
		/// <summary>constructor</summary>
		public GlobalMPTFilterReader() {
			// Both readers are created once and reused for every Read call.
			_FileReader = new FileReader();
			_FilterReader = new FilterReader();
		}
		
		/// <summary>
		/// Read all filters in the global MPT file.
		/// </summary>
		/// <param name="aGlobalMPTFileName">project file with external filters </param>
		/// <param name="aFilters">output parameter the filters are added to</param>
		/// <since>2007-Apr-20</since>
		public void Read(string aGlobalMPTFileName, 
			Set<FilterItem> aFilters) {
			
			net.sf.mpxj.ProjectFile _MPXJProjectFile = _FileReader.Read(aGlobalMPTFileName);
			// Every filter found in the MPXJ project file is added to the caller's set, and
			// entries already there are kept.
			Set<FilterItem> _FilterItems = _FilterReader.Read(_MPXJProjectFile);
			foreach (FilterItem _FilterItem in _FilterItems) {
				// Adding to the caller's set lets filters from several files collect in one place.
				aFilters.Add(_FilterItem);
			}
		}
	}
}
