/*
 * Gets Sprites by key and stores them from raw bytes; the friend variant also clears files by
 * TimeSpan or DateTime.
 */
using fertilizer.io;
using System;
using UnityEngine;

namespace fertilizer.social {
	public interface IImageCache {

		Sprite Get(string key);
		void Set(string key, byte[] data);
	}

	public interface IFriendImageCache : IImageCache {

		void ClearFiles (TimeSpan span);

		void ClearFiles (DateTime time);
	}
}
