/*
 * Defines an executable meta tutorial that supplies a message string and a 2D location for that
 * message.
 */
using UnityEngine;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;
using strange.extensions.promise.api;
using fertilizer.unity;
using fertilizer.io;

namespace Belvalio {
	public interface IFortunesFavorTutorial : IMetaTutorial, IExecutable {

		Vector2 FortunesFavorMessageLocation { get; }
		string FortunesFavorMessage { get; }
	}
}
