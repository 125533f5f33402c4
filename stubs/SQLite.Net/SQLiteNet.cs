// Stand-in for SQLite.Net-PCL (not served by NuGet for net10.0): its types and the members the
// core and the app call, handing the work on to the served package sqlite-net-pcl.
// sqlite-net knows only its own PrimaryKeyAttribute, so the core's project maps [PrimaryKey] onto
// SQLite.PrimaryKeyAttribute with a global using; Ignore may be a subclass.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SQLite.Net.Interop;

namespace SQLite.Net.Interop
{
    /// <summary>
    /// The interface has no members here, unlike SQLite.Net-PCL's, which carries the platform's
    /// native SQLite API; the stub's types take an instance and never use it.
    /// </summary>
    public interface ISQLitePlatform
    {
    }
}

namespace SQLite.Net.Platform.XamarinAndroid
{
    public class SQLitePlatformAndroid : ISQLitePlatform
    {
    }
}

namespace SQLite.Net.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : SQLite.IgnoreAttribute
    {
    }
}

namespace SQLite.Net
{
    public class SQLiteConnectionString : SQLite.SQLiteConnectionString
    {
        public SQLiteConnectionString(string databasePath, bool storeDateTimeAsTicks)
            : base(databasePath, storeDateTimeAsTicks)
        {
        }
    }

    public class SQLiteConnectionWithLock : SQLite.SQLiteConnectionWithLock
    {
        /// <summary>
        /// The platform argument is ignored, unlike SQLite.Net-PCL, whose connection opens the
        /// database through that platform; here sqlite-net-pcl's base connection does the opening
        /// on its own.
        /// </summary>
        public SQLiteConnectionWithLock(ISQLitePlatform sqlitePlatform, SQLiteConnectionString connectionString)
            : base(connectionString)
        {
        }
    }
}

namespace SQLite.Net.Async
{
    /// <summary>
    /// Opens a connection from the factory for each operation and disposes it afterwards.
    /// </summary>
    public class SQLiteAsyncConnection
    {
        readonly Func<SQLiteConnectionWithLock> connectionFactory;

        public SQLiteAsyncConnection(Func<SQLiteConnectionWithLock> sqliteConnectionFunc)
        {
            connectionFactory = sqliteConnectionFunc;
        }

        internal Task<TResult> Run<TResult>(Func<SQLite.SQLiteConnection, TResult> work)
        {
            return Task.Run(() =>
            {
                using (var connection = connectionFactory())
                using (connection.Lock())
                {
                    return work(connection);
                }
            });
        }

        public Task<SQLite.CreateTablesResult> CreateTablesAsync(params Type[] types)
        {
            return Run(c => c.CreateTables(SQLite.CreateFlags.None, types));
        }

        public AsyncTableQuery<T> Table<T>() where T : class, new()
        {
            return new AsyncTableQuery<T>(this, new List<Expression<Func<T, bool>>>());
        }

        public Task<int> InsertAsync(object item)
        {
            return Run(c => c.Insert(item));
        }

        public Task<int> UpdateAsync(object item)
        {
            return Run(c => c.Update(item));
        }

        public Task<int> InsertAllAsync(IEnumerable items)
        {
            return Run(c => c.InsertAll(items, true));
        }

        public Task<int> DeleteAsync(object item)
        {
            return Run(c => c.Delete(item));
        }

        public Task<int> DeleteAllAsync<T>()
        {
            return Run(c => c.DeleteAll(c.GetMapping(typeof(T))));
        }
    }

    public class AsyncTableQuery<T> where T : class, new()
    {
        readonly SQLiteAsyncConnection connection;
        readonly List<Expression<Func<T, bool>>> predicates;

        internal AsyncTableQuery(SQLiteAsyncConnection connection, List<Expression<Func<T, bool>>> predicates)
        {
            this.connection = connection;
            this.predicates = predicates;
        }

        public AsyncTableQuery<T> Where(Expression<Func<T, bool>> predExpr)
        {
            return new AsyncTableQuery<T>(connection, new List<Expression<Func<T, bool>>>(predicates) { predExpr });
        }

        SQLite.TableQuery<T> Query(SQLite.SQLiteConnection c)
        {
            var query = c.Table<T>();
            foreach (var predicate in predicates)
                query = query.Where(predicate);
            return query;
        }

        public Task<List<T>> ToListAsync()
        {
            return connection.Run(c => Query(c).ToList());
        }

        public Task<T> FirstAsync()
        {
            return connection.Run(c => Query(c).First());
        }
    }
}
