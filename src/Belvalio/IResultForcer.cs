/*
 * Four Force overloads take plain faces, forced faces, desire lists or a force-roll object, each
 * returning a bool.
 */
using System.Collections.Generic;
using fertilizer.io;

namespace Belvalio
{
    public interface IResultForcer
    {
        bool Force(FaceType[] faces);
        bool Force(ForcedFace[] faces);
        bool Force(List<DesireFaces> desires);
        bool Force(IForceRoll forceRoll);
    }

}
