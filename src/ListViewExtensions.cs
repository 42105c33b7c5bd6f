using System.Windows.Forms;

namespace Hazel
{
    /// <summary>
    /// Helpers to fill a ListView in Details view: the columns in one call, then one row per call.
    /// </summary>
    public static class ListViewExtensions
    {
        /// <summary>
        /// Replaces the columns with those given as triples: title, width, alignment.
        /// </summary>
        public static void MakeColumnHeaders(this ListView lvw, params object[] HeaderInfo)
        {
            lvw.Columns.Clear();
            for (int i = 0; i + 2 < HeaderInfo.Length; i += 3)
            {
                lvw.Columns.Add((string)HeaderInfo[i], (int)HeaderInfo[i + 1], (HorizontalAlignment)HeaderInfo[i + 2]);
            }
        }

        /// <summary>
        /// Adds a row: Text is the first column (SubItems[0]), ImageKey names its icon in the
        /// list's image lists, and SubItems fill the following columns in order.
        /// </summary>
        public static ListViewItem AddRow(this ListView lvw, string Text, string ImageKey, params string[] SubItems)
        {
            ListViewItem item = lvw.Items.Add(Text, ImageKey);
            foreach (string subItem in SubItems)
            {
                item.SubItems.Add(subItem);
            }
            return item;
        }
    }
}
