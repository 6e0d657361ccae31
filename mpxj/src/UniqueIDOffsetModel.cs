/*
 * Tracks the unique ID offset for nested files as a stack. Next saves the current offset and moves
 * to a new one, and Previous restores the saved one.
 */
using System.Collections.Generic ;

namespace mpxj {

    class UniqueIDOffsetModel {

        public UniqueIDOffsetModel() {

            _UniqueIDOffset = new UniqueIDOffset( 0 ) ;

            _MaximumUniqueIDOffset = _UniqueIDOffset ;

            _Stack = new Stack<UniqueIDOffset>() ;

        }

        public void Next() {

            _Stack.Push( _UniqueIDOffset ) ;

            // On a fresh model, Next gives 8388608. Each later Next adds 4194304 to the last
            // offset set by either Next, even after Previous: for example 8388608, then 12582912,
            // then Previous, then 16777216.
            if( _MaximumUniqueIDOffset.Value == 0 ) {
                _UniqueIDOffset = new UniqueIDOffset( 8388608 ) ;

            } else {
                _UniqueIDOffset = new UniqueIDOffset( _MaximumUniqueIDOffset.Value + 4194304 ) ;

            }

            _MaximumUniqueIDOffset = _UniqueIDOffset ;

        }

        public void Next( int userSupplied ) {

            _Stack.Push( _UniqueIDOffset ) ;

            _UniqueIDOffset = new UniqueIDOffset( userSupplied ) ;
            _MaximumUniqueIDOffset = _UniqueIDOffset ;

        }

        public void Previous() {

            // Each Previous must follow a matching Next, because popping an empty Stack throws
            // InvalidOperationException.
            _UniqueIDOffset = _Stack.Pop() ;

        }

        public UniqueIDOffset UniqueIDOffset { get { return _UniqueIDOffset ; } }

        private UniqueIDOffset _UniqueIDOffset ;
        private UniqueIDOffset _MaximumUniqueIDOffset ;
        private Stack<UniqueIDOffset> _Stack ;

    }

}
