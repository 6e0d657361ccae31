/*
 * A serializable tree node that wraps a SetBase and keeps its child nodes in an
 * ObservableCollection, so bound views see additions and removals. Parent and Selected are left
 * out of XML serialization, so after deserializing they are null and false.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using SPACommon;

namespace SPAInternal.Objects
{
    [Serializable]
    public class TreeSetItem
    {
        private SetBase setItem = null;

        public SetBase SetItem
        {
            get { return setItem; }
            set { setItem = value; }
        }

        [XmlIgnore]
        public TreeSetItem Parent
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool Selected
        {
            get;
            set;
        }

        /// <summary>
        /// Created on first read, so Children never returns null, even after it has been set to
        /// null.
        /// </summary>
        private ObservableCollection<TreeSetItem> children = null;
        public ObservableCollection<TreeSetItem> Children
        {
            get
            {
                if (children == null)
                {
                    children = new ObservableCollection<TreeSetItem>();
                }
                return children;
            }
            set
            {
                children = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to rebuild nodes.
        /// </summary>
        public TreeSetItem()
        {
        }

        public TreeSetItem(SetBase setItem, TreeSetItem parentItem)
        {
            this.setItem = setItem;
        }
    }


}
