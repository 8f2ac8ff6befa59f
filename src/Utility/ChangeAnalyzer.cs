namespace LanlaNex.Platform.Utility
{
    using System;
    using System.Data;

    /// <summary>
    /// Examines data sets and tables for pending changes.
    /// </summary>
    public class ChangeAnalyzer
    {
        /// <summary>
        /// Determines whether a column of a table in the data set has changed.
        /// </summary>
        public static bool DidColumnChange(DataSet dataSet, string tableName, string columnName)
        {
            return GetColumnChangeType(dataSet, tableName, columnName) != DataChangeType.Unchanged;
        }

        /// <summary>
        /// Determines whether a column of the table has changed.
        /// </summary>
        public static bool DidColumnChange(DataTable table, string columnName)
        {
            return GetColumnChangeType(table, columnName) != DataChangeType.Unchanged;
        }

        /// <summary>
        /// Gets the kind of change made to a column of a table in the data set.
        /// </summary>
        public static DataChangeType GetColumnChangeType(DataSet dataSet, string tableName, string columnName)
        {
            if (dataSet.Tables.Contains(tableName))
            {
                return GetColumnChangeType(dataSet.Tables[tableName], columnName);
            }

            return DataChangeType.Unchanged;
        }

        /// <summary>
        /// Gets the kind of change made to a column of the table.
        /// </summary>
        public static DataChangeType GetColumnChangeType(DataTable table, string columnName)
        {
            // If the table has no rows or lacks the column, the result is Unchanged rather than an
            // error.
            if (table.Rows.Count > 0 && table.Columns.Contains(columnName))
            {
                DataColumn column = table.Columns[columnName];
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        // An added row counts only when the column holds a non-null value.
                        if (row[column] != DBNull.Value)
                        {
                            return DataChangeType.Added;
                        }
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        // Equals compares boxed values, so a value set again to the same thing
                        // still counts as unchanged.
                        if (!row[column, DataRowVersion.Original].Equals(row[column, DataRowVersion.Current]))
                        {
                            return DataChangeType.Modified;
                        }
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row counts as a deletion whatever its column held, since its
                        // current version is no longer readable.
                        return DataChangeType.Deleted;
                    }
                }
            }

            return DataChangeType.Unchanged;
        }

        /// <summary>
        /// Gets the combined row states of the table.
        /// </summary>
        public static DataRowState GetChangeType(DataTable table)
        {
            // An empty table gives Unchanged, and a single row gives its own state, which may be
            // Detached.
            if (table.Rows.Count == 0)
            {
                return DataRowState.Unchanged;
            }

            if (table.Rows.Count == 1)
            {
                return table.Rows[0].RowState;
            }

            DataRowState state = 0;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                if (row.RowState != DataRowState.Unchanged && row.RowState != DataRowState.Detached)
                {
                    // DataRowState is a flags enum, so states are ORed together: one added row and
                    // one modified row give Added | Modified.
                    state |= row.RowState;
                }
            }

            return state == 0 ? DataRowState.Unchanged : state;
        }

        /// <summary>
        /// Determines whether the table has added rows.
        /// </summary>
        public static bool HasAdds(DataTable table)
        {
            // The empty check is not needed for correctness, since HasRowState returns false on no
            // rows.
            if (table.Rows.Count == 0)
            {
                return false;
            }

            return HasRowState(table, DataRowState.Added);
        }

        /// <summary>
        /// Determines whether the table has modified rows.
        /// </summary>
        public static bool HasUpdates(DataTable table)
        {
            if (table.Rows.Count == 0)
            {
                return false;
            }

            return HasRowState(table, DataRowState.Modified);
        }

        /// <summary>
        /// Determines whether the table has deleted rows.
        /// </summary>
        public static bool HasDeletes(DataTable table)
        {
            return HasRowState(table, DataRowState.Deleted);
        }

        /// <summary>
        /// Determines whether the table has added, deleted or modified rows.
        /// </summary>
        public static bool HasChanges(DataTable table)
        {
            return HasRowState(table, DataRowState.Added | DataRowState.Deleted | DataRowState.Modified);
        }

        private static bool HasRowState(DataTable table, DataRowState rowstate)
        {
            foreach (DataRow row in table.Rows)
            {
                // The mask test matches any of the requested bits, which lets HasChanges pass
                // three states at once.
                if ((row.RowState & rowstate) != 0)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
