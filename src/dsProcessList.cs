/*
 * DataSet holding one table of movies waiting for or under download. The table keys its rows by
 * MOVIEID, so a lookup by ID is a key search and adding the same ID twice fails.
 */
using System.Data;

namespace NicoNicoPun
{
    /// <summary>
    /// 処理中リスト
    /// </summary>
    class dsProcessList : DataSet
    {
        private ExecuteListDataTable _executeList = new ExecuteListDataTable();

        public dsProcessList()
        {
            Tables.Add(_executeList);
        }

        public ExecuteListDataTable ExecuteList
        {
            get { return _executeList; }
        }

        /// <summary>
        /// 処理待ち・処理中の動画。MOVIEID が主キー。
        /// </summary>
        public class ExecuteListDataTable : DataTable
        {
            public ExecuteListDataTable() : base("ExecuteList")
            {
                DataColumn movieId = Columns.Add("MOVIEID", typeof(string));
                Columns.Add("TITLE", typeof(string));
                // The primary key lets Rows.Contains look up by ID, and makes Rows.Add throw
                // ConstraintException for a duplicate ID.
                PrimaryKey = new DataColumn[] { movieId };
            }

            /// <summary>
            /// 動画がリストにあるかどうか
            /// </summary>
            public bool Contains(string movieId)
            {
                return Rows.Contains(movieId);
            }
        }
    }
}
