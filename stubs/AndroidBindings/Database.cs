// Stand-in for Android's Android.Database and Android.Database.Sqlite (SQLiteDatabase and its
// cursor), as the app's MBTiles reader calls them. The work is done by the native SQLite that
// sqlite-net-pcl brings; a query reads all its rows into the cursor.
using System;
using System.Collections.Generic;
using SQLite;

namespace Android.Database
{
    public interface ICursor
    {
        int Count { get; }
        bool MoveToFirst();
        byte[] GetBlob(int columnIndex);
        int GetInt(int columnIndex);
        void Close();
    }
}

namespace Android.Database.Sqlite
{
    [Flags]
    public enum DatabaseOpenFlags
    {
        OpenReadonly = 1,
        NoLocalizedCollators = 16,
    }

    public interface ICursorFactory
    {
    }

    public class SQLiteDatabase : Java.Lang.Object
    {
        SQLiteConnection connection;

        SQLiteDatabase(SQLiteConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// The cursor factory is ignored in this stub, and every query returns an SQLiteCursor;
        /// Android builds cursors through the factory when one is given.
        /// </summary>
        public static SQLiteDatabase OpenDatabase(string path, ICursorFactory factory, DatabaseOpenFlags flags)
        {
            var open = (flags & DatabaseOpenFlags.OpenReadonly) != 0 ? SQLiteOpenFlags.ReadOnly : SQLiteOpenFlags.ReadWrite;
            return new SQLiteDatabase(new SQLiteConnection(path, open | SQLiteOpenFlags.FullMutex));
        }

        public ICursor RawQuery(string sql, string[] selectionArgs)
        {
            var stmt = SQLite3.Prepare2(connection.Handle, sql);
            try
            {
                for (int i = 0; selectionArgs != null && i < selectionArgs.Length; i++)
                    SQLite3.BindText(stmt, i + 1, selectionArgs[i], -1, new IntPtr(-1));
                var rows = new List<object[]>();
                SQLite3.Result result;
                while ((result = SQLite3.Step(stmt)) == SQLite3.Result.Row)
                {
                    var row = new object[SQLite3.ColumnCount(stmt)];
                    for (int c = 0; c < row.Length; c++)
                    {
                        switch (SQLite3.ColumnType(stmt, c))
                        {
                            case SQLite3.ColType.Integer: row[c] = SQLite3.ColumnInt64(stmt, c); break;
                            case SQLite3.ColType.Float: row[c] = SQLite3.ColumnDouble(stmt, c); break;
                            case SQLite3.ColType.Text: row[c] = SQLite3.ColumnString(stmt, c); break;
                            case SQLite3.ColType.Blob: row[c] = SQLite3.ColumnByteArray(stmt, c); break;
                        }
                    }
                    rows.Add(row);
                }
                if (result != SQLite3.Result.Done)
                    throw SQLiteException.New(result, SQLite3.GetErrmsg(connection.Handle));
                return new SQLiteCursor(rows);
            }
            finally
            {
                SQLite3.Finalize(stmt);
            }
        }

        public ICursor Query(string table, string[] columns, string selection, string[] selectionArgs, string groupBy, string having, string orderBy)
        {
            string sql = "SELECT " + (columns == null ? "*" : string.Join(", ", columns)) + " FROM " + table;
            if (!string.IsNullOrEmpty(selection)) sql += " WHERE " + selection;
            if (!string.IsNullOrEmpty(groupBy)) sql += " GROUP BY " + groupBy;
            if (!string.IsNullOrEmpty(having)) sql += " HAVING " + having;
            if (!string.IsNullOrEmpty(orderBy)) sql += " ORDER BY " + orderBy;
            return RawQuery(sql, selectionArgs);
        }

        public void Close()
        {
            connection.Dispose();
        }
    }

    public class SQLiteCursor : Java.Lang.Object, ICursor
    {
        List<object[]> rows;
        int position = -1;

        internal SQLiteCursor(List<object[]> rows)
        {
            this.rows = rows;
        }

        public int Count
        {
            get { return rows.Count; }
        }

        public bool MoveToFirst()
        {
            position = 0;
            return rows.Count > 0;
        }

        public byte[] GetBlob(int columnIndex)
        {
            return (byte[])rows[position][columnIndex];
        }

        public bool IsNull(int columnIndex)
        {
            return rows[position][columnIndex] == null;
        }

        // NULL reads as 0, as on Android.
        public int GetInt(int columnIndex)
        {
            // In this stub a value outside the int range throws OverflowException and a float is
            // rounded, whereas Android casts and cuts the value.
            return Convert.ToInt32(rows[position][columnIndex] ?? 0);
        }

        public void Close()
        {
            rows.Clear();
        }
    }
}
