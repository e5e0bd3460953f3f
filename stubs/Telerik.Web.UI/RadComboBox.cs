// Stand-in for Telerik's RadComboBox (see Controls.cs): a DropDownList with Telerik's item
// collection and selection event. Declared items are written as asp:ListItem.
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public delegate void RadComboBoxSelectedIndexChangedEventHandler(object o, RadComboBoxSelectedIndexChangedEventArgs e);

    /// <summary>
    /// Carries no data in this stub, unlike Telerik's event args, which give the old and new text
    /// and value.
    /// </summary>
    public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs { }

    [ParseChildren(true, "DeclaredItems")]
    public class RadComboBox : DropDownList
    {
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        public ListItemCollection DeclaredItems
        {
            get { return base.Items; }
        }

        public new RadComboBoxItemCollection Items
        {
            // Each read yields fresh read-only item copies in this stub, unlike Telerik, whose
            // collection holds the live, editable items.
            get { return new RadComboBoxItemCollection(base.Items); }
        }

        public new event RadComboBoxSelectedIndexChangedEventHandler SelectedIndexChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, new RadComboBoxSelectedIndexChangedEventArgs());
        }
    }

    public class RadComboBoxItem
    {
        internal RadComboBoxItem(ListItem item, int index)
        {
            Text = item.Text;
            Value = item.Value;
            Index = index;
        }

        public string Text { get; private set; }

        public string Value { get; private set; }

        public int Index { get; private set; }
    }

    public class RadComboBoxItemCollection : IEnumerable
    {
        private readonly ListItemCollection _items;

        internal RadComboBoxItemCollection(ListItemCollection items)
        {
            _items = items;
        }

        public RadComboBoxItem FindItemByValue(string value)
        {
            ListItem item = _items.FindByValue(value);
            return item == null ? null : new RadComboBoxItem(item, _items.IndexOf(item));
        }

        public int IndexOf(RadComboBoxItem item)
        {
            return item == null ? -1 : item.Index;
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < _items.Count; i++)
                yield return new RadComboBoxItem(_items[i], i);
        }
    }
}
