/*
 * Holds two IGachaSettings sets, one normal and one for tournaments.
 */
using fertilizer;
using strange.extensions.signal.impl;
using fertilizer.io;

namespace Belvalio
{
    public interface IGachaSettingsFeature
    {
        IGachaSettings NormalGachaSettings { get; }
        IGachaSettings TournamentGachaSettings { get; }
    }    
}
