/*
 * Comparer for ListView rows that sorts by the text of one chosen column, ascending or descending.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Vocab {
    public class ListViewItemSorter : IComparer {
        private int _subitem_index = 0;
        private SortOrder _order = SortOrder.None;

        public int Compare( object x, object y ) {
            // With SortOrder.None every pair compares equal, so sorting imposes no order.
            if (this._order == SortOrder.None) {
                return 0;
            }
            // This is a case-sensitive, culture-aware comparison of the selected subitem; every
            // row must have a subitem at that index or the lookup throws.
            int result = String.Compare(
                ( (ListViewItem) x ).SubItems[this._subitem_index].Text,
                ( (ListViewItem) y ).SubItems[this._subitem_index].Text );
            return this._order == SortOrder.Descending ? -result : result;
        }

        #region Properties
        public int SubitemIndex {
            get {
                return this._subitem_index;
            }
            set {
                this._subitem_index = value;
            }
        }
        public SortOrder Order {
            get {
                return this._order;
            }
            set {
                this._order = value;
            }
        }
        #endregion
    }
}
