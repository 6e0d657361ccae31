/*
 * A named list type for ExternalPredecessor entries, adding no members of its own.
 */
using System.Collections.Generic;

namespace mpxj
{
    class ExternalPredecessorList : List<ExternalPredecessor>
    {
    }
}
