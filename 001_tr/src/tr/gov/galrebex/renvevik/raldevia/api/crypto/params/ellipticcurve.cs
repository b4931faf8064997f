/*
 * Describes key material for the crypto provider: a plain spec that pairs a cipher algorithm with
 * a length and an optional label, and a password-based key that keeps the raw key bytes together
 * with the password, salt and iteration count. Both types store what their constructors receive
 * and hand it back through getters, with no copying of arrays. The key's algorithm name is one
 * static string, built once in the static constructor by unmasking a character constant. The key
 * serializes through the IKVM Java serialization bridge.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params {
    using System;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using java = global::java;
    using javax = global::javax;
    using ikvm.@internal;
    using ikvm.runtime;
    using global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
    using global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
    
    
    /// <summary>
    /// Value holder that implements the Java KeySpec marker interface. Its fields are internal, so
    /// code in the same assembly can read or change them directly as well as through the getters.
    /// </summary>
    public class SecretKeySpec : global::java.lang.Object, global::java.security.spec.KeySpec {
        
        internal global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg algorithm;
        
        internal string label;
        
        /// <summary>
        /// Kept exactly as passed in, with no range check, so zero or negative lengths are stored
        /// unchanged.
        /// </summary>
        internal int length;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SecretKeySpec(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg algorithm, string label, int len) {
            this.algorithm = algorithm;
            this.label = label;
            length = len;
        }
        
        /// <summary>
        /// Leaves label unset, so getmLabel returns null for specs built with this constructor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SecretKeySpec(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg algorithm, int len) {
            this.algorithm = algorithm;
            length = len;
        }
        
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg getmAlgorithm() {
            return algorithm;
        }
        
        public virtual string getmLabel() {
            return label;
        }
        
        public virtual int getmLen() {
            return length;
        }
    }

}
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.core {
    using System;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using java = global::java;
    using javax = global::javax;
    using ikvm.@internal;
    using ikvm.runtime;
    using global::System.Runtime.Serialization;
    using global::System.Security.Permissions;
    using global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
    using global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
    using global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
    
    
    /// <summary>
    /// A password-based key whose encoded form is simply the key bytes handed to the constructor,
    /// alongside the password inputs that produced them.
    /// </summary>
    [global::System.Serializable()]
    [global::IKVM.Attributes.Implements(new string[] {
            "javax.crypto.interfaces.PBEKey"})]
    public class EPBEKey : global::java.lang.Object, global::javax.crypto.interfaces.PBEKey, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable {
        
        // getEncoded returns this same array instance, so later changes to the caller's array show
        // through the key.
        private byte[] key;
        
        private char[] password;
        
        private byte[] salt;
        
        private int iterationCount;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private static string algorithmName;
        
        // Stores the given array references as they are; null arguments are accepted and are later
        // returned as null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EPBEKey(byte[] aKey, char[] aPassword, byte[] aSalt, int aIterationCount) {
            this.key = aKey;
            password = aPassword;
            salt = aSalt;
            iterationCount = aIterationCount;
        }
        
        public virtual char[] getPassword() {
            return password;
        }
        
        public virtual byte[] getSalt() {
            return salt;
        }
        
        public virtual int getIterationCount() {
            return iterationCount;
        }
        
        // Every instance reports the same name, set once by the static constructor.
        public virtual string getAlgorithm() {
            return algorithmName;
        }
        
        // Returns null for the format, while getEncoded still returns the stored bytes.
        public virtual string getFormat() {
            return null;
        }
        
        public virtual byte[] getEncoded() {
            return key;
        }
        
        // Runs before the class is first used, so algorithmName is set before any getAlgorithm
        // call.
        static EPBEKey() {
            algorithmName = RevealText("1@P");
        }
        
        // Each character is XORed with one of five fixed masks chosen by its index modulo 5; for
        // example, index 0 uses 97 and index 7, as 7 modulo 5 is 2, uses 21. XOR undoes itself, so
        // the same routine both masks and unmasks. The result is interned, so equal outputs share
        // one string instance.
        private static string RevealText(string text) {
            char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
            for (int i = 0; i < chars.Length; i++) {
                int mask;
                switch (i % 5) {
                    case 0:
                        mask = 97;
                        break;
                    case 1:
                        mask = 2;
                        break;
                    case 2:
                        mask = 21;
                        break;
                    case 3:
                        mask = 125;
                        break;
                    default:
                        mask = 91;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
        }
        
        // Delegates to the default method of the Destroyable interface; the key, password and salt
        // fields are not cleared here.
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public virtual void destroy() {
            global::javax.security.auth.Destroyable.__DefaultMethods.destroy(this);
        }
        
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public virtual bool isDestroyed() {
            return global::javax.security.auth.Destroyable.__DefaultMethods.isDestroyed(this);
        }
        
        // Writes the instance fields through the IKVM Java serialization bridge; the static
        // algorithm name is not part of the stream.
        [global::System.Security.SecurityCriticalAttribute()]
        [global::IKVM.Attributes.HideFromJava()]
        protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo arg0, global::System.Runtime.Serialization.StreamingContext arg1) {
            ikvm.@internal.Serialization.writeObject(this, arg0);
        }
        
        // Explicit interface implementation that forwards to the protected virtual method, so
        // subclasses can override the serialization step.
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1) {
            this.GetObjectData(p0, p1);
        }
        
        // Deserialization constructor paired with GetObjectData; the same bridge reads the
        // instance fields back.
        [global::IKVM.Attributes.HideFromJava()]
        protected EPBEKey(global::System.Runtime.Serialization.SerializationInfo arg0, global::System.Runtime.Serialization.StreamingContext arg1) {
            ikvm.@internal.Serialization.readObject(this, arg0);
        }
    }
}
