/*
 * Scene view component with no methods of its own. It exposes a ParticleSystem highlighter and a
 * spotlight Light for callers to drive directly.
 */
using UnityEngine;
using fertilizer.unity;
using fertilizer.logger;
using Jboy;
using strange.extensions.mediation.api;
using strange.extensions.command.api;
using fertilizer.factory;
using strange.extensions.command.impl;
using fertilizer;
using fertilizer.exception;
using fertilizer.exception.strange;
using strange.extensions.mediation.impl;

namespace Belvalio
{
    public interface IExaminationPoint : IComponent, IView
    {
        ParticleSystem Highlighter { get; }

        Light Spotlight { get; }
    }
}
