/*
 * Defines a timestamp-token variant of ContentInfo that adds no fields or encoding rules of its
 * own. Every constructor, decode and encode pass straight through to ContentInfo. Its only
 * behavior of its own is the static initializer, which calls ContentInfo.WarmUp and then sets the
 * Asn1Type key to the timestamp key.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class ESCTimeStampToken : ContentInfo
	{
		private const long serialVersionUID = 55L;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeClassData()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ESCTimeStampToken() : base()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ESCTimeStampToken(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier contentType_, global::com.garlabex.asn1j.runtime.Asn1OpenType content_) : base(contentType_, content_)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ESCTimeStampToken(int[] contentType_, global::com.garlabex.asn1j.runtime.Asn1OpenType content_) : base(contentType_, content_)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The flag goes through an int and back, so base.decode gets exactly the caller's
			// explicit value, and implicitLength is forwarded unchanged.
			int num = @explicit ? 1 : 0;
			base.decode(buffer, (num != 0), implicitLength);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = @explicit ? 1 : 0;
			// Returns the base encoder's byte count as is; no tag is added here.
			int num2 = base.encode(buffer, num != 0);
			return num2;
		}
		[IKVM.Attributes.HideFromJavaAttribute]
		protected ESCTimeStampToken(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		/// <summary>
		/// Runs once before the type is first used. ESSCertID's initializer calls the same static
		/// Asn1Type.setKey with CmsConstants.DefaultKey instead.
		/// </summary>
		static ESCTimeStampToken()
		{
			ContentInfo.WarmUp();
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.TimestampKey);
		}
	}
}
