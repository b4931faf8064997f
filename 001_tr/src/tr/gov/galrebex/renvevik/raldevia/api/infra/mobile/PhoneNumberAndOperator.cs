/*
 * PhoneNumberAndOperator is a UserIdentifier that pairs a phone number with its mobile Operator
 * and exposes both through getters. It can be serialized, and both directions pass through the
 * IKVM serialization helpers: GetObjectData writes the object's state into a SerializationInfo,
 * and the protected constructor reads it back.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.mobile
{
	[global::System.Serializable()]
	[global::IKVM.Attributes.Implements(new string[] {
		"tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.UserIdentifier",
		"java.io.Serializable"
	})]
	public class PhoneNumberAndOperator : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.UserIdentifier, java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		// Java serialization compares this value on read, so changing it stops streams written
		// with value 1 from loading.
		private const long serialVersionUID = 1L;
		
		internal string PhoneNumber;
		
		internal tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator MobileOperator;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PhoneNumberAndOperator(string aPhoneNumber, tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator aOperator)
		{
			// Neither value is checked; null or any number format is stored as given.
			this.PhoneNumber = aPhoneNumber;
			this.MobileOperator = aOperator;
		}
		
		public virtual string getPhoneNumber()
		{
			return this.PhoneNumber;
		}
		
		public virtual tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator getOperator()
		{
			return this.MobileOperator;
		}
		
		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJava]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo c, global::System.Runtime.Serialization.StreamingContext d)
		{
			// The object's state is copied into the SerializationInfo by the IKVM helper, not
			// field by field here.
			global::ikvm.@internal.Serialization.writeObject((object)this, c);
		}
		
		// The explicit interface method forwards to the protected virtual one, so subclasses can
		// override serialization.
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}
		
		[global::IKVM.Attributes.HideFromJava]
		protected PhoneNumberAndOperator(global::System.Runtime.Serialization.SerializationInfo c, global::System.Runtime.Serialization.StreamingContext d)
		{
			// Called during deserialization instead of the public constructor; the fields are
			// filled from the SerializationInfo by the IKVM helper.
			global::ikvm.@internal.Serialization.readObject((object)this, c);
		}
	}
}
