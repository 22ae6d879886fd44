/*
 * Update check returning a promise of bool; resume defaults to true when it is left out.
 */
using fertilizer;
using fertilizer.io;
using strange.extensions.promise.api;
using UnityEngine;

namespace Belvalio
{
    public interface IForceUpdateController
    {
		IPromise<bool> Check(bool force, bool resume = true);
    }
}
