/*
 * Orders TreeNode objects by ascending ImageIndex, with equal indices comparing as equal.
 */
using System.Collections;
using System.Windows.Forms;

public class NodeSorter : IComparer
{
    public virtual int Compare(object x, object y)
    {
        TreeNode tx = x as TreeNode;
        TreeNode ty = y as TreeNode;

        // For example, indices 2 and 5 return -1, so the index-2 node sorts first.
        return tx.ImageIndex == ty.ImageIndex ? 0 : tx.ImageIndex > ty.ImageIndex ? 1 : -1;
    }
}
