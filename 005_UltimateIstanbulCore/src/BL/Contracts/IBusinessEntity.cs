/*
 * Declares a contract for entities identified by a settable integer Id.
 */
namespace UltimateIstanbul.Core.BL.Contracts
{
    public interface IBusinessEntity
    {
        int Id { get; set; }
    }
}
