/*
 * Exception type for the ads namespace with the four usual constructors; the protected one
 * rebuilds an instance from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace fertilizer.ads {
    [Serializable]
	public class AdShowException : Exception {

		public AdShowException () {}
		public AdShowException (string message) : base (message) {}
		public AdShowException (string message, Exception inner) : base (message, inner) {}
        protected AdShowException (SerializationInfo info, StreamingContext context) : base (info, context) {}
	}
} //ns fertilizer.ads
