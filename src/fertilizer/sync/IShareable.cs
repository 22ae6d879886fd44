using strange.extensions.promise.api;
using UnityEngine;
using fertilizer.social;

namespace fertilizer.sync {

	/// <summary>
	/// Description of IShareable.
	/// </summary>
	public interface IShareable<T> : ISyncable<T>
		where T : class, new() {

    ISocialMediaService Service { get; }
	}
}
