/*
 * StartTutorials returns a bool promise; the controller also reports the active state and the
 * active executor.
 */
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface IMetaTutorialController
    {
        IPromise<bool> StartTutorials();

        bool TutorialActive { get; }

        IMetaTutorialExecutor ActiveTutorial { get; }
    }
}
