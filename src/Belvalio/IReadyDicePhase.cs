/*
 * Phase whose ReadyDelay is a fertilizer Range rather than a single float.
 */
using System;
using fertilizer.io;

namespace Belvalio
{
    public interface IReadyDicePhase : IPhase, IExecutable
    {
        fertilizer.Range ReadyDelay { get; }

    }
}
