/*
 * Abstract base for elliptic-curve signature keys. It keeps the curve domain parameters passed to
 * its constructor and returns them both as the library's own parameter type and as a Java
 * ECParameterSpec, while subclasses supply the encoded form. The algorithm name is shared by every
 * instance and is built once in the static constructor. Binary serialization goes through IKVM's
 * serialization helpers in both directions.
 */
namespace gnu.crypto.key.ecdsa
{
    [global::System.Serializable]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
        "java.security.Key",
        "java.security.interfaces.ECKey"})]
    public abstract class ECDSAKey : global::java.lang.Object, global::java.security.Key, global::java.io.Serializable.__Interface, global::java.security.interfaces.ECKey, global::System.Runtime.Serialization.ISerializable
    {
        // Set by the public constructor or restored during deserialization. No null check is made,
        // so a null argument makes both accessors return null.
        private global::gnu.crypto.sig.ecdsa.ecmath.curve.ECDomainParameter mParameters;
        public static bool StrictValidation;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static string algorithmName;
        public abstract byte[] getEncoded();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void ClassInitializer()
        {
        }
        
        public virtual global::gnu.crypto.sig.ecdsa.ecmath.curve.ECDomainParameter getMParameters()
        {
            return this.mParameters;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ECDSAKey(global::gnu.crypto.sig.ecdsa.ecmath.curve.ECDomainParameter aParameters) : 
                base()
        {
            this.mParameters = aParameters;
        }
        
        // Every instance reports the same value, because it comes from a static field that is set
        // once for the type.
        public virtual string getAlgorithm()
        {
            return algorithmName;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getFormat()
        {
            throw new global::java.lang.RuntimeException();
        }
        
        // Returns the same object as getMParameters, typed as the parameter spec the ECKey
        // interface expects; this compiles only because ECDomainParameter converts to
        // ECParameterSpec.
        public virtual global::java.security.spec.ECParameterSpec getParams()
        {
            return this.mParameters;
        }
        
        static ECDSAKey()
        {
            char[] chars = global::java.lang.String.instancehelper_toCharArray("[&-84");
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                // Each character is XORed with a mask picked by its position modulo 5. For
                // example, index 7 gives 7 % 5 = 2 and uses mask 73.
                switch (index % 5)
                {
                    case 0:
                        mask = 62;
                        break;
                    case 1:
                        mask = 69;
                        break;
                    case 2:
                        mask = 73;
                        break;
                    case 3:
                        mask = 75;
                        break;
                    default:
                        mask = 85;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            // Interning makes equal names share one string instance.
            algorithmName = global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
        }
        
        [global::System.Security.SecurityCritical]
        [global::IKVM.Attributes.HideFromJava]
        protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info__, global::System.Runtime.Serialization.StreamingContext context__)
        {
            ikvm.@internal.Serialization.writeObject(this, info__);
        }

        // Forwards to the protected virtual method so that a subclass override of GetObjectData is
        // still reached through ISerializable.
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info__, global::System.Runtime.Serialization.StreamingContext context__)
        {
            this.GetObjectData(info__, context__);
        }
        
        [global::IKVM.Attributes.HideFromJava]
        protected ECDSAKey(global::System.Runtime.Serialization.SerializationInfo info__, global::System.Runtime.Serialization.StreamingContext context__) : 
                base()
        {
            // Reads the state back from the SerializationInfo; this is the counterpart of
            // writeObject in GetObjectData.
            ikvm.@internal.Serialization.readObject(this, info__);
        }
    }
}
