namespace LanlaNex.Platform.Utility
{
    using System;
    using System.Collections;
    using System.Data;
    using LanlaNex.Platform.Security;

    /// <summary>
    /// Copies a data set or table into a fresh clone by importing every row, so the copy keeps the
    /// source's row states and values but shares no row objects with it.
    /// </summary>
    public class Snapshot
    {
        public static DataSet Create(DataSet source)
        {
            // Clone copies the schema, relations and constraints but no rows, so table i of the
            // target matches table i of the source.
            DataSet target = source.Clone();
            // Shared across all tables so a parent reached through several relations, or also
            // listed later, is imported only once.
            Hashtable copyContext = new Hashtable();
            for (int i = 0; i < source.Tables.Count; i++)
            {
                CreateTableSnapshot(source.Tables[i], target.Tables[i], copyContext);
            }

            return target;
        }

        public static DataTable Create(DataTable source)
        {
            DataTable target = source.Clone();
            CreateTableSnapshot(source, target, new Hashtable());

            return target;
        }

        /// <summary>
        /// Parents are filled before children so that foreign key constraints on the target find
        /// their parent rows when child rows are imported.
        /// </summary>
        private static void CreateTableSnapshot(
            DataTable source,
            DataTable target,
            Hashtable copyContext)
        {
            //make sure we haven't already copied the data from this table
            if (copyContext.Contains(source.TableName))
            {
                return;
            }

            //record that we are now handling this table, before visiting any parents
            copyContext.Add(source.TableName, string.Empty);

            // Relations are paired by index, which relies on the clone keeping the same relation
            // order as the source.
            if (source.ParentRelations.Count > 0 && target.ParentRelations.Count > 0)
            {
                //recursively create a snapshot of the parent (as defined on the target) and 
                //any of it's parents 
                for (int i = 0; i < source.ParentRelations.Count; i++)
                {
                    //create a snapshot for each of the tables parents
                    CreateTableSnapshot(
                        source.ParentRelations[i].ParentTable,
                        target.ParentRelations[i].ParentTable,
                        copyContext);
                }
            }

            //create a snapshot of the rows
            CreateRowsSnapshot(source, target);
        }

        /// <summary>
        /// ImportRow keeps the row state and original values, so modified or deleted rows stay that
        /// way in the copy.
        /// </summary>
        private static void CreateRowsSnapshot(DataTable source, DataTable target)
        {
            foreach (DataRow row in source.Rows)
            {
                //load the data 
                target.ImportRow(row);
            }
        }
    }
}
