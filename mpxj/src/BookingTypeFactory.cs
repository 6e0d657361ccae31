/*
 * Maps an MPXJ booking type's numeric value to a new sal booking type: 0 gives Committed, 1 gives
 * Proposed, and any other value gives null.
 */
using System;
using net.sf.mpxj;

using BookingType = net.sf.mpxj.BookingType;

namespace mpxj
{
    internal class BookingTypeFactory
    {
        public
            sal.bookingtype.Enumeration Make(BookingType aBookingType)
        {

            switch (aBookingType.getValue())
            {
                case 0:
                    return new sal.bookingtype.Committed();

                case 1:
                    return new sal.bookingtype.Proposed();

                default:
                    return null;
            }

            // switch
        }
    }
}
