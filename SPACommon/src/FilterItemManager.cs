using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SPACommon
{
  /// <summary>
  /// Finds SPA filters by id in SPAFilters.xml in the application data folder. The built-in "All
  /// Tasks" filter is always there, with no rows.
  /// </summary>
  public class FilterItemManager
  {
    private static readonly Guid allTasksFilterID = new Guid("{3F2B7C1E-5D4A-4E8B-9C61-0A7D2E9F4B13}");

    private string defaultFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
      + @"\Belrovel Software\Belrovel Project Analyzer\SPAFilters.xml";

    public Guid GetAllTasksFilterID()
    {
      return allTasksFilterID;
    }

    /// <summary>
    /// The filter with this id, or null when no stored filter has it.
    /// </summary>
    public FilterItem GetFilterItem(Guid id)
    {
      if (id == allTasksFilterID)
      {
        return new FilterItem() { ID = allTasksFilterID };
      }
      if (!File.Exists(defaultFileName))
      {
        return null;
      }
      using (TextReader reader = new StreamReader(defaultFileName))
      {
        List<FilterItem> filters = (List<FilterItem>)new XmlSerializer(typeof(List<FilterItem>)).Deserialize(reader);
        return filters.Find(p => p.ID == id);
      }
    }
  }
}
