using System.Data;

namespace Amali.DataServer
{
    /// <summary>
    /// The data layer under the name the forms use for it: every member is Hazel.clsData's.
    /// </summary>
    class DataServer : Hazel.clsData
    {
        /// <summary>
        /// The last Count characters of Text, or all of it when it is shorter, e.g. the last four
        /// digits of a card reference.
        /// </summary>
        public string Getlast(string Text, int Count)
        {
            return Text.Length > Count ? Text.Substring(Text.Length - Count) : Text;
        }
    }
}

namespace Priberex.DataServer
{
    class DataServer : Amali.DataServer.DataServer
    {
    }
}

namespace Priberex.Core
{
    class clsData : Hazel.clsData
    {
    }
}

namespace Amali.Core
{
    class Functions
    {
        /// <summary>
        /// Looks the row up by its first column (the key, e.g. ProductID) and returns its FieldName
        /// column as text, or null when no row matches.
        /// </summary>
        public string GetDataTableValue(DataTable dt, string FieldName, string FieldValue)
        {
            foreach (DataRow row in dt.Rows)
            {
                if (row[0].ToString() == FieldValue)
                    return row[FieldName].ToString();
            }
            return null;
        }
    }
}
