using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource BookingType property and convert it to a SAL Bookingtype.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class BookingTypeResourcePropertyReader : ResourcePropertyReader { 
		
		/// <summary>BookingType factory.</summary>
		private BookingTypeFactory _Factory;
		
		/// <summary>constructor</summary>
		public BookingTypeResourcePropertyReader() {
			// A single factory is kept per reader and converts MPXJ booking types into SAL values.
			_Factory = new BookingTypeFactory();
		}

		/// <summary>
		/// Reads a MPXJ resource BookingType property and converts it to a SAL BookingType.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			ResourceBookingType _ResourceBookingType = null;
			net.sf.mpxj.BookingType _BookingType = aMPXJResource.getBookingType();
			// With no MPXJ booking type the SAL value stays null; otherwise the factory's result
			// is wrapped as it is.
			if (_BookingType != null) {
				_ResourceBookingType = new ResourceBookingType(_Factory.Make(_BookingType));
			}
			aResource.BookingType = _ResourceBookingType;
		}
	}
}
