/*
 * Gives every class deriving from it an Id marked as the SQLite primary key.
 */
using SQLite.Net.Attributes;
namespace UltimateIstanbul.Core.BL.Contracts
{
    public abstract class BusinessEntityBase : IBusinessEntity
    {
        [PrimaryKey]
        public int Id { get; set; }
    }
}
