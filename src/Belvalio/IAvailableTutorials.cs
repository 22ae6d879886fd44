/*
 * Holds lists of in-game and meta tutorials, and fetches an in-game tutorial by the type parameter
 * T.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface IAvailableTutorials
    {
        List<IInGameTutorial> Tutorials { get; }
        List<IMetaTutorial> MetaTutorials { get; }

        IInGameTutorial GetTutorial<T>() where T : IInGameTutorial;
    }
}
