using System;
using System.Collections.Generic;

namespace SPACommon
{
  /// <summary>
  /// An SPA filter: rows of field, operator and value joined by and/or. A filter with no rows
  /// passes every task.
  /// </summary>
  [Serializable]
  public class FilterItem
  {
    public Guid ID { get; set; }

    public List<FilterItemDetails> Items { get; set; }

    public FilterItem()
    {
      this.Items = new List<FilterItemDetails>();
    }
  }
}
