/*
 * A prefab handle for dice views that adds the dice name.
 */
using fertilizer.io;


namespace Belvalio
{
    public interface IDiceHandle : IPrefabHandle<IDiceView>
    {
        string DiceName { get; }
    }
}
