/*
 * Holds a read-write string key for localization.
 */
namespace Belvalio
{
    public interface ITextLocalizer
    {
        string Key { get; set; }
    }
}
