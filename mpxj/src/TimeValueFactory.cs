/*
 * Converts an MPXJ duration amount and its TimeUnit into the matching sal time value type for
 * readers such as WorkReader and DurationProjectHeaderPropertyReader. The amount passes through
 * unchanged, and only the unit chooses the type. Elapsed units map to the Elapsed variants, and
 * Percent and ElapsedPercent are handled like the other units.
 */
using net.sf.mpxj ;

namespace mpxj {

    class TimeValueFactory {

        /// <summary>
        /// The switch compares TimeUnit.getValue against these constants, so they must equal the
        /// integers it returns. They run from 0 to 13.
        /// </summary>
        private const int Minutes = 0 ;
        private const int Hours = 1 ;
        private const int Days = 2 ;
        private const int Weeks = 3 ;
        private const int Months = 4 ;
        private const int Percent = 5 ;
        private const int Years = 6 ;
        private const int ElapsedMinutes = 7 ;
        private const int ElapsedHours = 8 ;
        private const int ElapsedDays = 9 ;
        private const int ElapsedWeeks = 10 ;
        private const int ElapsedMonths = 11 ;
        private const int ElapsedYears = 12 ;
        private const int ElapsedPercent = 13 ;

        public sal.TimeValue Make(
            double aDouble, TimeUnit aTimeUnit ) {

            // Example: an amount of 2.5 whose unit value is 9 becomes new sal.ElapsedDay(2.5).
            switch( aTimeUnit.getValue() ) {
            case Minutes :
                return new sal.Minute( aDouble ) ;

            case Hours :
                return new sal.Hour( aDouble ) ;

            case Days :
                return new sal.Day( aDouble ) ;

            case Weeks :
                return new sal.Week( aDouble ) ;

            case Months :
                return new sal.Month( aDouble ) ;

            case Percent :
                return new sal.Percent( aDouble ) ;

            case Years :
                return new sal.Year( aDouble ) ;

            case ElapsedMinutes :
                return new sal.ElapsedMinute( aDouble ) ;

            case ElapsedHours :
                return new sal.ElapsedHour( aDouble ) ;

            case ElapsedDays :
                return new sal.ElapsedDay( aDouble ) ;

            case ElapsedWeeks :
                return new sal.ElapsedWeek( aDouble ) ;

            case ElapsedMonths :
                return new sal.ElapsedMonth( aDouble ) ;

            case ElapsedYears :
                return new sal.ElapsedYear( aDouble ) ;

            case ElapsedPercent :
                return new sal.ElapsedPercent( aDouble ) ;

            // Any other unit value throws, with the class and method names built into the message
            // by sal.ExceptionMessage. Callers must expect Make to fail on an unmapped unit.
            default :
                string lMessage = string.Format( "Unknown MPXJ TimeUnit {0}", aTimeUnit.ToString() ) ;
                string lExceptionM = new sal.ExceptionMessage( GetType().Name, "Make", lMessage ).Value ;

                throw new System.Exception( lExceptionM ) ;

            }

        }

    }

}
