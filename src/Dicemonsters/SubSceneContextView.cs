/*
 * Gives a sub-scene's view the context of the active scene by assigning ActiveSceneContext in
 * Awake; asking it for a ResourceManager or CoroutineStarter throws InvalidOperationException
 * instead.
 */
using System;
using UnityEngine;
using strange.extensions.context.impl;
using fertilizer.io;
using fertilizer.context;

namespace Dicemonsters
{
    public class SubSceneContextView : GameContextView
    {
        private void Awake()
        {
            context = ActiveSceneContext;
        }

        public override ResourceManager ResourceManager
        {
            get { throw new InvalidOperationException(); }
        }

        public override ICoroutineStarter CoroutineStarter
        {
            get { throw new InvalidOperationException(); }
        }
    }
}
