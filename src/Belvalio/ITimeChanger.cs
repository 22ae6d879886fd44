/*
 * Holds a read-write float time scale.
 */
namespace Belvalio
{
    public interface ITimeChanger
    {
        float TimeScale { get; set; }

    }
}
