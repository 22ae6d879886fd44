/*
 * Declares pulse creation from an origin occupant, with or without an int maximum distance,
 * calling onPulse with occupants of type O.
 */
using System;
namespace Belvalio {
  public interface IGridPulse {
    Pulse<O> Pulse<O>(ITileOccupantView origin, float speed, float startDelay, Action<O> onPulse) where O : ITileOccupantView;
    Pulse<O> Pulse<O>(ITileOccupantView origin, int maxDistance, float speed, float startDelay, Action<O> onPulse) where O : ITileOccupantView;
  }
}
