/*
 * Starts or stops a sway on one given IDiceView.
 */
namespace Belvalio
{
    public interface IDiceSwayer
    {
        void Stop(IDiceView dice);

        void Sway(IDiceView dice);
    }
}
