using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn
{
    /// <summary>
    /// Base of every E* wrapper: holds one generated ASN.1 object (mObject), decodes it from DER
    /// bytes, encodes it back, and compares two wrappers by their DER encodings.
    /// </summary>
    [Serializable]
    public class BaseASNWrapper : java.lang.Object
    {
        /// <summary>Counters the converted callers read and write; they carry no meaning here.</summary>
        public static int a;
        public static int Counter;

        protected internal Asn1Type mObject;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitBaseASNWrapper()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TouchStaticState()
        {
        }

        public BaseASNWrapper()
        {
        }

        public BaseASNWrapper(Asn1Type aObject)
        {
            mObject = aObject;
        }

        /// <summary>
        /// Decodes aBytes (DER or BER) into aObject, which becomes the wrapped object.
        /// </summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public BaseASNWrapper(byte[] aBytes, Asn1Type aObject)
        {
            mObject = aObject;
            decodeInto(aBytes, aObject);
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public BaseASNWrapper(java.io.InputStream aStream, Asn1Type aObject)
        {
            mObject = aObject;
            try
            {
                aObject.decode(new Asn1DerDecodeBuffer(aStream), true, 0);
            }
            catch (RALDEVIAException)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw new RALDEVIAException(ex);
            }
        }

        [HideFromJava]
        protected BaseASNWrapper(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>Fills aObject from aBytes; any failure (null, empty, bad bytes) becomes a RALDEVIAException.</summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        protected internal static void decodeInto(byte[] aBytes, Asn1Type aObject)
        {
            if (aBytes == null || aBytes.Length == 0)
            {
                throw new RALDEVIAException("No ASN.1 data to decode");
            }
            try
            {
                aObject.decode(new Asn1DerDecodeBuffer(aBytes), true, 0);
            }
            catch (System.Exception ex)
            {
                throw new RALDEVIAException(ex);
            }
        }

        /// <summary>DER encoding of an ASN.1 object (explicit outer tag).</summary>
        public static byte[] derEncode(Asn1Type aObject)
        {
            if (aObject == null)
            {
                return null;
            }
            Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
            aObject.encode(buffer, true);
            return buffer.getMsgCopy();
        }

        public virtual Asn1Type getObject()
        {
            return mObject;
        }

        /// <summary>The DER encoding of the wrapped object.</summary>
        public virtual byte[] getEncoded()
        {
            return derEncode(mObject);
        }

        public virtual byte[] getBytes()
        {
            return getEncoded();
        }

        /// <summary>Equal when the other object is a wrapper whose wrapped object has the same DER encoding.</summary>
        public override bool equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            BaseASNWrapper other = obj as BaseASNWrapper;
            if (other == null)
            {
                return false;
            }
            if (mObject == null || other.mObject == null)
            {
                return mObject == null && other.mObject == null;
            }
            try
            {
                byte[] mine = getEncoded();
                byte[] theirs = other.getEncoded();
                return mine != null && theirs != null && bytesEqual(mine, theirs);
            }
            catch (System.Exception)
            {
                return mObject.equals(other.mObject);
            }
        }

        public override int hashCode()
        {
            if (mObject == null)
            {
                return 0;
            }
            try
            {
                byte[] enc = getEncoded();
                int h = 1;
                foreach (byte b in enc)
                {
                    h = 31 * h + (sbyte)b;
                }
                return h;
            }
            catch (System.Exception)
            {
                return mObject.hashCode();
            }
        }

        public override string toString()
        {
            return mObject == null ? "null" : mObject.toString();
        }

        internal static bool bytesEqual(byte[] x, byte[] y)
        {
            if (x == null || y == null)
            {
                return x == y;
            }
            if (x.Length != y.Length)
            {
                return false;
            }
            for (int i = 0; i < x.Length; i++)
            {
                if (x[i] != y[i])
                {
                    return false;
                }
            }
            return true;
        }

        // ---- array helpers used by the wrappers of SEQUENCE OF / SET OF types ----

        /// <summary>Wraps every element in a new instance of aClass; the result is an array of aClass.</summary>
        public static object[] wrapArray(object[] aArray, java.lang.Class aClass)
        {
            return wrapArray(aArray, ikvm.runtime.Util.getInstanceTypeFromClass(aClass));
        }

        public static object[] wrapArray(object[] aArray, Type aWrapperType)
        {
            if (aArray == null)
            {
                return null;
            }
            Array result = Array.CreateInstance(aWrapperType, aArray.Length);
            ConstructorInfo ctor = findWrappingConstructor(aWrapperType, aArray.GetType().GetElementType());
            if (ctor == null)
            {
                throw new ArgumentException("No wrapping constructor in " + aWrapperType.FullName);
            }
            for (int i = 0; i < aArray.Length; i++)
            {
                if (aArray[i] != null)
                {
                    result.SetValue(ctor.Invoke(new object[] { aArray[i] }), i);
                }
            }
            return (object[])result;
        }

        /// <summary>The wrapped objects of aWrappers, in an array typed as the wrapped ASN.1 type.</summary>
        public static object[] unwrapArray(object[] aWrappers)
        {
            if (aWrappers == null)
            {
                return null;
            }
            Type elementType = wrappedTypeOf(aWrappers.GetType().GetElementType());
            if (elementType == null)
            {
                foreach (object o in aWrappers)
                {
                    BaseASNWrapper w = o as BaseASNWrapper;
                    if (w != null && w.mObject != null)
                    {
                        elementType = w.mObject.GetType();
                        break;
                    }
                }
            }
            if (elementType == null)
            {
                elementType = typeof(Asn1Type);
            }
            Array result = Array.CreateInstance(elementType, aWrappers.Length);
            for (int i = 0; i < aWrappers.Length; i++)
            {
                BaseASNWrapper w = aWrappers[i] as BaseASNWrapper;
                result.SetValue(w == null ? null : w.mObject, i);
            }
            return (object[])result;
        }

        /// <summary>A copy of aArray (same array type) with aElement appended; a null array gives a one-element array.</summary>
        public static object[] extendArray(object[] aArray, object aElement)
        {
            Type elementType = aArray != null ? aArray.GetType().GetElementType() : (aElement != null ? aElement.GetType() : typeof(object));
            int length = aArray == null ? 0 : aArray.Length;
            Array result = Array.CreateInstance(elementType, length + 1);
            if (aArray != null)
            {
                Array.Copy(aArray, result, length);
            }
            result.SetValue(aElement, length);
            return (object[])result;
        }

        private static ConstructorInfo findWrappingConstructor(Type aWrapperType, Type aElementType)
        {
            ConstructorInfo best = null;
            foreach (ConstructorInfo ctor in aWrapperType.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                ParameterInfo[] ps = ctor.GetParameters();
                if (ps.Length != 1 || !typeof(Asn1Type).IsAssignableFrom(ps[0].ParameterType))
                {
                    continue;
                }
                if (aElementType != null && ps[0].ParameterType.IsAssignableFrom(aElementType))
                {
                    if (best == null || best.GetParameters()[0].ParameterType.IsAssignableFrom(ps[0].ParameterType))
                    {
                        best = ctor;
                    }
                }
                else if (best == null && (aElementType == null || aElementType == typeof(object) || aElementType == typeof(Asn1Type)))
                {
                    best = ctor;
                }
            }
            return best;
        }

        private static Type wrappedTypeOf(Type aWrapperType)
        {
            if (aWrapperType == null || !typeof(BaseASNWrapper).IsAssignableFrom(aWrapperType) || aWrapperType == typeof(BaseASNWrapper))
            {
                return null;
            }
            for (Type t = aWrapperType; t != null && t != typeof(BaseASNWrapper); t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(BaseASNWrapper<>))
                {
                    return t.GetGenericArguments()[0];
                }
            }
            Type found = null;
            foreach (ConstructorInfo ctor in aWrapperType.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                ParameterInfo[] ps = ctor.GetParameters();
                if (ps.Length == 1 && typeof(Asn1Type).IsAssignableFrom(ps[0].ParameterType) && ps[0].ParameterType != typeof(Asn1Type))
                {
                    if (found == null || ps[0].ParameterType.IsAssignableFrom(found))
                    {
                        found = ps[0].ParameterType;
                    }
                }
            }
            return found;
        }
    }

    /// <summary>
    /// The typed form of BaseASNWrapper: mObject is seen as T.
    /// </summary>
    [Serializable]
    public class BaseASNWrapper<T> : BaseASNWrapper where T : Asn1Type
    {
        public BaseASNWrapper()
        {
        }

        public BaseASNWrapper(T aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public BaseASNWrapper(byte[] aBytes, T aObject)
            : base(aBytes, aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public BaseASNWrapper(java.io.InputStream aStream, T aObject)
            : base(aStream, aObject)
        {
        }

        [HideFromJava]
        protected BaseASNWrapper(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected internal new T mObject
        {
            get { return (T)base.mObject; }
            set { base.mObject = value; }
        }
    }
}
