using System.Collections.Generic;

namespace SPAInternal.Objects
{
    /// <summary>
    /// A named group of criteria, listed by id; stored in CriteriaCategories.xml.
    /// </summary>
    public class CriteriaCategory
    {
        public string CategoryId { get; set; }
        public string CategoryName { get; set; }

        private List<string> criteriaItems;
        public List<string> CriteriaItems
        {
            get
            {
                if (criteriaItems == null)
                {
                    criteriaItems = new List<string>();
                }
                return criteriaItems;
            }
            set
            {
                criteriaItems = value;
            }
        }
    }
}
