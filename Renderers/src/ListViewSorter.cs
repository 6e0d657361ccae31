using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Renderers
{
    /// <summary>
    /// Sorts a ListView when one of its column headers is clicked. Each column names the member
    /// it sorts by (a binding path such as "Criteria.Name"); a column, or a member, may bring its
    /// own comparer. A second click on the same column reverses the order.
    /// </summary>
    public static class ListViewSorter
    {
        public static readonly DependencyProperty SortBindingMemberProperty =
            DependencyProperty.RegisterAttached("SortBindingMember", typeof(BindingBase), typeof(ListViewSorter));

        public static readonly DependencyProperty CustomSorterProperty =
            DependencyProperty.RegisterAttached("CustomSorter", typeof(IComparer), typeof(ListViewSorter));

        private static ListView listView;
        private static Dictionary<string, IComparer> columnComparers = new Dictionary<string, IComparer>();
        private static GridViewColumn lastColumn;
        private static ListSortDirection lastDirection = ListSortDirection.Ascending;

        public static BindingBase GetSortBindingMember(DependencyObject obj)
        {
            return (BindingBase)obj.GetValue(SortBindingMemberProperty);
        }

        public static void SetSortBindingMember(DependencyObject obj, BindingBase value)
        {
            obj.SetValue(SortBindingMemberProperty, value);
        }

        public static IComparer GetCustomSorter(DependencyObject obj)
        {
            return (IComparer)obj.GetValue(CustomSorterProperty);
        }

        public static void SetCustomSorter(DependencyObject obj, IComparer value)
        {
            obj.SetValue(CustomSorterProperty, value);
        }

        /// <summary>
        /// The comparer used for every column that sorts by the given member.
        /// </summary>
        public static void SetCustomColumnComparer(string member, IComparer comparer)
        {
            columnComparers[member] = comparer;
        }

        public static void SetListView(ListView view)
        {
            if (listView != null)
            {
                listView.RemoveHandler(GridViewColumnHeader.ClickEvent, new RoutedEventHandler(ColumnHeaderClicked));
            }
            listView = view;
            lastColumn = null;
            listView.AddHandler(GridViewColumnHeader.ClickEvent, new RoutedEventHandler(ColumnHeaderClicked));
        }

        private static void ColumnHeaderClicked(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
            if (header == null || header.Column == null)
            {
                return;
            }
            GridViewColumn column = header.Column;
            Binding binding = (GetSortBindingMember(column) ?? column.DisplayMemberBinding) as Binding;
            if (binding == null || binding.Path == null)
            {
                return;
            }
            string member = binding.Path.Path;

            ListSortDirection direction = ListSortDirection.Ascending;
            if (column == lastColumn && lastDirection == ListSortDirection.Ascending)
            {
                direction = ListSortDirection.Descending;
            }
            lastColumn = column;
            lastDirection = direction;

            IComparer comparer = GetCustomSorter(column);
            if (comparer == null && !columnComparers.TryGetValue(member, out comparer))
            {
                comparer = Comparer.Default;
            }

            ListCollectionView view = CollectionViewSource.GetDefaultView(listView.ItemsSource) as ListCollectionView;
            if (view != null)
            {
                view.CustomSort = new MemberComparer(member, comparer, direction);
            }
        }

        /// <summary>
        /// Compares two items by the value found at a dotted member path.
        /// </summary>
        private class MemberComparer : IComparer
        {
            private string[] path;
            private IComparer comparer;
            private int sign;

            public MemberComparer(string member, IComparer comparer, ListSortDirection direction)
            {
                this.path = member.Split('.');
                this.comparer = comparer;
                this.sign = direction == ListSortDirection.Ascending ? 1 : -1;
            }

            public int Compare(object x, object y)
            {
                return sign * comparer.Compare(GetValue(x), GetValue(y));
            }

            private object GetValue(object item)
            {
                foreach (string name in path)
                {
                    if (item == null)
                    {
                        return null;
                    }
                    PropertyInfo property = item.GetType().GetProperty(name);
                    item = property == null ? null : property.GetValue(item, null);
                }
                return item;
            }
        }
    }
}
