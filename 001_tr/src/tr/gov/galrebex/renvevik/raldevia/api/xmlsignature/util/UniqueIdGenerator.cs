/*
 * Builds ids from the given type prefix, the literal UUID and a random UUID. For example, TEST
 * gives TESTUUID followed by the 36-character UUID text.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	public class UniqueIdGenerator : IdGenerator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UniqueIdGenerator()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GenerateId(string aIdType)
		{
			return new java.lang.StringBuilder().append(aIdType).append("UUID").append(java.util.UUID.randomUUID())
				.toString();
		}

		/// <summary>
		/// Does nothing, so ids passed here are not tracked.
		/// </summary>
		public override void update(string id)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			string text = new UniqueIdGenerator().GenerateId("TEST");
			java.lang.System.@out.println(text);
		}
	}
}
