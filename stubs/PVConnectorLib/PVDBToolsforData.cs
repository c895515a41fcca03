// Stand-in for the helpers of the maker's connector library (PVConnectorLib): SQL literals,
// ControlSource parts, WHERE and ORDER BY builders and the option enums the add-in passes.
namespace PVConnectorLib
{
    using System.Collections.Generic;
    using System.Linq;

    public enum TypeofArchive
    {
        ItemOrItalk
    }

    public enum WhatDatabaseandTableName
    {
        DatabaseandTable
    }

    public static class PVDBToolsforData
    {
        /// <summary>
        /// The value as an SQL literal, cut to length when length > 0: o'neil -> 'o''neil'.
        /// </summary>
        public static string Normalize(string value, int length)
        {
            value = value ?? "";
            if (length > 0 && value.Length > length)
            {
                value = value.Substring(0, length);
            }
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// "alias.field" -> "field"
        /// </summary>
        public static string GetField(string controlSource)
        {
            return controlSource.Substring(controlSource.IndexOf('.') + 1);
        }

        /// <summary>
        /// "alias.field" -> "alias"; "" without an alias.
        /// </summary>
        public static string GetAlias(string controlSource)
        {
            int dot = controlSource.IndexOf('.');
            return dot < 0 ? "" : controlSource.Substring(0, dot);
        }
    }

    public class PVDBFilterCollection : List<string>
    {
        public string GetFilterWHERE()
        {
            return this.Count == 0 ? "" : "where " + string.Join(" and ", this);
        }
    }

    public class PVDBSort
    {
        internal readonly string Column;
        internal readonly bool Ascending;

        public PVDBSort(string column, bool ascending)
        {
            this.Column = column;
            this.Ascending = ascending;
        }
    }

    public class PVDBSortCollection : List<PVDBSort>
    {
        /// <summary>
        /// "order by a, b desc" ("a, b desc" without the keyword); "" when empty.
        /// </summary>
        public string GetOrderBySQLColumnNameWithKeyword(bool keyword)
        {
            return this.Count == 0 ? "" : (keyword ? "order by " : "") +
                string.Join(", ", this.Select(s => s.Ascending ? s.Column : s.Column + " desc"));
        }
    }
}
