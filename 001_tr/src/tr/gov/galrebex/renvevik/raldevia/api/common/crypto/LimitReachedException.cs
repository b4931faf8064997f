/*
 * Declares two exception types on the Java-interop exception base class, and each type carries a
 * public static bool flag. LimitReachedException has only a default constructor and a
 * serialization constructor. LicenseException adds message and cause overloads that hand their
 * arguments straight to the base class. The serialization constructors are hidden from Java
 * callers and let the runtime rebuild these exceptions from serialized data.
 */
#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.common.crypto
{
	using System.Runtime.CompilerServices;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::java.security;
	using global::System;
	using global::System.IO;

	[Serializable]
	public class LimitReachedException : global::java.lang.Exception
	{
		/// <summary>
		/// Static, so one value is shared across the whole process rather than stored on each
		/// thrown instance.
		/// </summary>
		public static bool IsLimitReached;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LimitReachedException()
		{
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected LimitReachedException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}

namespace tr.gov.galrebex.renvevik.raldevia.api.common.License
{
    [global::System.Serializable]
    public class LicenseException : global::java.lang.Exception
    {
        /// <summary>
        /// Like IsLimitReached, a single process-wide value, not per-exception state.
        /// </summary>
        public static bool IsEnabled;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LicenseException()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LicenseException(string aMessage)
            : base(aMessage)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LicenseException(string aMessage, global::System.Exception aCause)
            : base(aMessage, aCause)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LicenseException(global::System.Exception aCause)
            : base(aCause)
        {
        }

        /// <summary>
        /// Needed with the Serializable attribute so a deserialized LicenseException restores its
        /// base-class state.
        /// </summary>
        [global::IKVM.Attributes.HideFromJavaAttribute]
        protected LicenseException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
