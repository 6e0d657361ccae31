using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using SPACommon.Objects;
using SPAInternal.Objects;

namespace SPAInternal.Controls
{
    /// <summary>
    /// The criteria the analyser offers, grouped by category, each with a check box.
    /// CheckedCriteria follows the boxes that are checked.
    /// </summary>
    public class CriteriaCategoriesControl : UserControl
    {
        private List<Criteria> criteriaList = new List<Criteria>();
        private ObservableCollection<Criteria> checkedCriteria = new ObservableCollection<Criteria>();

        public CriteriaCategoriesControl()
        {
            criteriaList = CriteriaPluginManager.Instance.GetOfferedCriteria();

            TreeView tree = new TreeView();
            List<Criteria> remaining = new List<Criteria>(criteriaList);
            foreach (CriteriaCategory category in CriteriaCategoryManager.Categories)
            {
                // A category lists criteria by criteria id or, for the built-in ones, filter id.
                List<Criteria> members = criteriaList.Where(p => category.CriteriaItems.Contains(p.CriteriaId) || category.CriteriaItems.Contains(p.FilterId)).ToList();
                tree.Items.Add(MakeCategoryItem(category.CategoryName, members));
                remaining.RemoveAll(p => members.Contains(p));
            }
            if (remaining.Count > 0)
            {
                tree.Items.Add(MakeCategoryItem("Other", remaining));
            }
            Content = tree;
        }

        /// <summary>
        /// Every criterion offered.
        /// </summary>
        public List<Criteria> CriteriaList
        {
            get { return criteriaList; }
        }

        public ObservableCollection<Criteria> CheckedCriteria
        {
            get { return checkedCriteria; }
        }

        private TreeViewItem MakeCategoryItem(string name, List<Criteria> members)
        {
            TreeViewItem categoryItem = new TreeViewItem { Header = name, IsExpanded = true };
            foreach (Criteria criteria in members)
            {
                CheckBox checkBox = new CheckBox { Content = criteria.Name, Tag = criteria };
                checkBox.Checked += (sender, e) =>
                {
                    if (!checkedCriteria.Contains(criteria))
                    {
                        checkedCriteria.Add(criteria);
                    }
                };
                checkBox.Unchecked += (sender, e) => checkedCriteria.Remove(criteria);
                categoryItem.Items.Add(checkBox);
            }
            return categoryItem;
        }
    }
}
