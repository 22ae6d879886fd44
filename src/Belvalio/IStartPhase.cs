/*
 * Phase whose ReadyDelay is a fertilizer Range.
 */
using System;
using fertilizer.io;

namespace Belvalio
{
    public interface IStartPhase : IPhase, IExecutable
    {

        fertilizer.Range ReadyDelay { get; }

    }
}
