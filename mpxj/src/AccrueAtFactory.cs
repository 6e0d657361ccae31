using sal.accrueat;

namespace mpxj
{
	/// <summary>
	/// Factory used to make accrue types.
	/// </summary>
	/// <since>2007-Apr-12</since>
	class AccrueAtFactory {

		/// <summary>
		/// Convert MPXJ accrue types to SAL accrue types.
		/// </summary>
		/// <param name="aAccrueType">MPXJ accrueType</param>
		/// <returns>SAL accrue type, or null when the accrue type is unknown</returns>
		/// <since>2007-Apr-12</since>
		public Enumeration Make(net.sf.mpxj.AccrueType aAccrueType) {
			int _MPXJAccrueType = aAccrueType.getValue();
			// Only MPXJ values 1, 2 and 3 are mapped. Any other value falls through to null, so
			// callers must handle a missing accrue type.
			switch(_MPXJAccrueType) {
				case 1: {
					return new Start();
				}
				case 2: {
					return new End();
				}
				case 3: {
					return new Prorated();
				}
			}
			return null;
		}
	}
}
