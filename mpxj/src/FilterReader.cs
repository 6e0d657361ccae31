/*
 * Builds a sal set holding one filter item for each task filter in the MPXJ project. Each item
 * stores the filter's ID as a string, its name, and the MPXJ filter object itself as its data.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class FilterReader {
    public sal.Set<sal.FilterItem> Read(net.sf.mpxj.ProjectFile aMPXJProjectFile) {
      sal.Set<sal.FilterItem> rval = new sal.Set<sal.FilterItem>();

      java.util.List filters = aMPXJProjectFile.getAllTaskFilters();
      java.util.ListIterator it = filters.listIterator();
      while (it.hasNext())
      {
        net.sf.mpxj.Filter mpxjFilter = it.next() as net.sf.mpxj.Filter;
        sal.FilterItem value = new sal.FilterItem();
        // The ID is cast to java.lang.Object so that toString can be called to produce the string
        // form.
        value.FilterId = ((java.lang.Object)mpxjFilter.getID()).toString();
        value.FilterName = mpxjFilter.getName();
        value.FilterData = mpxjFilter;
        rval.Add(value);
      }

      return rval;
    }
  }
}
