/*
 * Declares a filter properties type that adds nothing to sal.FilterProperties.
 */
namespace mpxj {
         internal class MPXJFilterProperties : sal.FilterProperties {
         }
    }
