/*
 * Lists currency codes; None is zero, the default for an unset field.
 */
namespace UltimateIstanbul.Core.Enums
{
    public enum CurrencyCodes
    {
        None = 0,
        TRY,
        USD,
        EUR,
        GBP,
        AED,
        JPY,
        RUB,
        CNY,
    }
}
