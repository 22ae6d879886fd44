/*
 * Weighted gacha entry that carries a shard count.
 */
using LitJson;

namespace Belvalio
{
    public interface IGachaShardSetting : IHasWeight
    {
        int Shards { get; }
    }
}
