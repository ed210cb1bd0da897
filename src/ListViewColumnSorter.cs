using System;
using System.Collections;
using System.Windows.Forms;

namespace JalriVo
{
	/// <summary>
	/// Orders list view items by the text of column SortColumn. Texts that both read as dates
	/// are ordered as dates, others alphabetically without regard to case. With Order None the
	/// items keep the order they were added in.
	/// </summary>
	public class ListViewColumnSorter : IComparer
	{
		public int SortColumn;
		public SortOrder Order;

		public ListViewColumnSorter()
		{
			SortColumn = 0;
			Order = SortOrder.None;
		}

		public int Compare(object x, object y)
		{
			ListViewItem itemX = (ListViewItem)x;
			ListViewItem itemY = (ListViewItem)y;
			if (Order == SortOrder.None)
				return itemX.Index.CompareTo(itemY.Index);

			string sX = itemX.SubItems[SortColumn].Text;
			string sY = itemY.SubItems[SortColumn].Text;
			DateTime dtX, dtY;
			int nResult;
			if (DateTime.TryParse(sX, out dtX) && DateTime.TryParse(sY, out dtY))
				nResult = dtX.CompareTo(dtY);
			else
				nResult = String.Compare(sX, sY, StringComparison.CurrentCultureIgnoreCase);

			return Order == SortOrder.Ascending ? nResult : -nResult;
		}
	}
}
