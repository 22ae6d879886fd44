/*
 * Receives the old and new value of a state type S constrained to IConvertible, which every enum
 * type satisfies.
 */
using System;

namespace Belvalio
{
    public interface IStateChangeListener<S> where S : IConvertible
    {
        void OnStateChanged (S from, S to);
    }
    
}
