// Stand-in for the JsonFx serializer's naming attribute (Pathfinding.Serialization.JsonFx):
// the name a member is saved under.
using System;

namespace Pathfinding.Serialization.JsonFx
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class JsonName : Attribute
    {
        public JsonName(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
