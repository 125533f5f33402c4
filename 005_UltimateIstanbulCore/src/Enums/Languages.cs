/*
 * Names the two app languages, with None as the zero default.
 */
namespace UltimateIstanbul.Core.Enums
{
    public enum Languages
    {
        None = 0,
        English,
        Turkish
    }
}
