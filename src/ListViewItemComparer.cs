/*
 * Orders ListView items by the text of one subitem column. It compares numerically when both texts
 * parse as Int32 and with culture-sensitive string comparison otherwise, so "9" sorts before "10"
 * but "a10" sorts before "a9".
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PRIVITIA
{
    internal class ListViewItemComparer : IComparer
    {
        private int col;
        public ListViewItemComparer()
        {
            // Without an argument, items are sorted by their own text in column 0.
            col = 0;
        }

        public ListViewItemComparer(int column)
        {
            col = column;
        }

        public int Compare(object x, object y)
        {
            // Both texts must parse as integers; a mixed pair such as "10" and "abc" falls back to
            // string comparison.
            if (Validateid(((ListViewItem)x).SubItems[col].Text)
                && Validateid(((ListViewItem)y).SubItems[col].Text))
            {
                return decimal.Compare(Convert.ToDecimal(((ListViewItem)x).SubItems[col].Text),
                    Convert.ToDecimal(((ListViewItem)y).SubItems[col].Text));
            }
            return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
        }

        //判断字符串是否能转换成整型
        public static bool Validateid(string InputStr)
        {
            try
            {
                // Texts with a fractional part or outside Int32 range fail here, so they are
                // compared as strings even though decimal could hold them.
                System.Convert.ToInt32(InputStr);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
