using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.SmartvPro.DBRecordLib.Core
{
    /// <summary>One table of the database file: its rows as TRow, and the rows added until SaveChanges.</summary>
    public class Repository<TRow, TEntity> where TEntity : DbEntity, TRow
    {
        private readonly Func<DatabaseFile, List<TEntity>> table;
        private readonly List<TEntity> added = new List<TEntity>();

        public Repository(Func<DatabaseFile, List<TEntity>> table)
        {
            this.table = table;
        }

        /// <summary>The file's current rows that match the predicate (all rows without one).</summary>
        public IEnumerable<TRow> Query(Func<TRow, bool> predicate = null)
        {
            IEnumerable<TRow> rows = table(DatabaseFile.Read()).Cast<TRow>();
            return (predicate == null ? rows : rows.Where(predicate)).ToList();
        }

        public void Add(TEntity row)
        {
            added.Add(row);
        }

        /// <summary>Gives each added row the next Id, on the very object that was added, and puts it into the file.</summary>
        internal void Commit(DatabaseFile file)
        {
            List<TEntity> rows = table(file);
            foreach (TEntity row in added)
            {
                row.Id = DatabaseFile.NextId(rows);
                rows.Add(row);
            }
            added.Clear();
        }
    }
}
