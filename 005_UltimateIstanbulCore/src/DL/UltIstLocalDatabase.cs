/*
 * Wraps an asynchronous SQLite connection in typed helpers for reading, saving and deleting
 * business entities. CreateTables must run first so the tables for the types in StaticValues.Types
 * exist. Reads filter by id, place type or a from/to pair, and single-item saves choose insert or
 * update by whether Id is zero. Every await uses ConfigureAwait(false), so continuations do not
 * resume on the caller's context.
 */
using SQLite.Net.Async;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.Core.DL
{
    public class UltIstLocalDatabase : SQLiteAsyncConnection
    {
        public UltIstLocalDatabase(System.Func<SQLite.Net.SQLiteConnectionWithLock> _sqliteConnectionWithLock) : base(_sqliteConnectionWithLock)
        {
        }

        public async Task CreateTables()
        {
            // Table creation covers only the types listed in StaticValues.Types.
            await CreateTablesAsync(StaticValues.Types).ConfigureAwait(false);
        }

        public async Task<List<T>> GetItems<T>() where T : BusinessEntityBase, new()
        {
            return await Table<T>().ToListAsync().ConfigureAwait(false);
        }

        public async Task<List<T>> GetItems<T>(PlaceTypes placeType) where T : PlaceNew, new()
        {
            return await Table<T>().Where(x => x.PlaceType == placeType).ToListAsync().ConfigureAwait(false);
        }

        public async Task<List<ListAd>> GetListAdItems(PlaceTypes placeType)
        {
            return await Table<ListAd>().Where(x => x.PlaceType == placeType).ToListAsync().ConfigureAwait(false);
        }

        public async Task<T> GetItem<T>(TransportationPlaces _from, TransportationPlaces _to) where T : Transportation, new()
        {
            // FirstAsync throws when no row matches the from/to pair; it does not return null.
            return await Table<T>().Where(x => x.From == _from && x.To == _to).FirstAsync().ConfigureAwait(false);
        }

        public async Task<T> GetItem<T>(int id) where T : BusinessEntityBase, new()
        {
            return await Table<T>().Where(x => x.Id == id).FirstAsync().ConfigureAwait(false);
        }

        public async Task<T> GetItem<T>(int id, PlaceTypes placeType) where T : PlaceNew, new()
        {
            return await Table<T>().Where(x => x.Id == id && x.PlaceType == placeType).FirstAsync().ConfigureAwait(false);
        }

        public async Task<int> SaveItem<T>(T item) where T : IBusinessEntity
        {
            // An Id of 0 marks a new entity, so Id 0 inserts while Id 7 updates the row keyed 7.
            if (item.Id != 0)
                return await UpdateAsync(item).ConfigureAwait(false);
            else
                return await InsertAsync(item).ConfigureAwait(false);
        }

        public async Task SaveItems<T>(List<T> items) where T : IBusinessEntity
        {
            // Inserts every item whatever its Id, unlike SaveItem, so existing rows are not
            // updated here.
            await InsertAllAsync(items).ConfigureAwait(false);
        }

        public async Task<int> DeleteItem<T>(int id) where T : IBusinessEntity, new()
        {
            // Deletion matches on the primary key, so a blank instance carrying only the Id
            // identifies the row.
            T item = new T();
            item.Id = id;
            return await DeleteAsync(item).ConfigureAwait(false);
        }

        public async Task<int> DeleteItems<T>() where T : IBusinessEntity
        {
            // Removes every row of T's table.
            return await DeleteAllAsync<T>().ConfigureAwait(false);
        }
    }
}
