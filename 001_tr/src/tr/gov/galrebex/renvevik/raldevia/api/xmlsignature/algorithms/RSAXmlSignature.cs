/*
 * Defines RSA XML signature algorithm types. Each nested subclass fixes one SignatureAlg value and
 * passes it through RSAXmlSignature to the BaseXmlSignatureAlgorithm constructor. The outer static
 * constructor calls BaseXmlSignatureAlgorithm.InitializeStatics(). Each nested static constructor
 * calls the empty RSAXmlSignature.InitializeSignatureTypes(), which makes the runtime finish the
 * outer type's static setup first. Callers pick an algorithm by creating a nested class, or the
 * outer class with any SignatureAlg.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.algorithms;

public class RSAXmlSignature : BaseXmlSignatureAlgorithm
{
    /// <summary>
    /// Has no body; its only effect is that calling it triggers this class's static constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public static void InitializeSignatureTypes()
    {
    }

    /// <summary>
    /// Takes any SignatureAlg value, while each nested class below binds exactly one fixed value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public RSAXmlSignature(SignatureAlg aSignatureAlg)
        : base(aSignatureAlg)
    {
    }

    [HideFromJava]
    static RSAXmlSignature()
    {
        // Runs once, before the first instance is created or a static member is used, so the base
        // class's static setup precedes any RSA algorithm object.
        BaseXmlSignatureAlgorithm.InitializeStatics();
    }

    public class RSAwithMD5 : RSAXmlSignature
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeMd5Algorithm()
        {
        }

        /// <summary>
        /// Binds SignatureAlg.pjx; the other four nested constructors differ only in the value they
        /// pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RSAwithMD5()
            : base(aSignatureAlg: SignatureAlg.pjx)
        {
        }

        [HideFromJava]
        static RSAwithMD5()
        {
            // Touching the outer class here forces its static constructor to run first, so
            // BaseXmlSignatureAlgorithm.InitializeStatics() has executed before any nested type is used.
            RSAXmlSignature.InitializeSignatureTypes();
        }
    }

    public class RSAwithSHA1 : RSAXmlSignature
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeSha1Algorithm()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RSAwithSHA1()
            : base(aSignatureAlg: SignatureAlg.pjy)
        {
        }

        [HideFromJava]
        static RSAwithSHA1()
        {
            // Same ordering step as in the RSAwithMD5 static constructor.
            RSAXmlSignature.InitializeSignatureTypes();
        }
    }

    public class RSAwithSHA256 : RSAXmlSignature
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeSha256Algorithm()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RSAwithSHA256()
            : base(aSignatureAlg: SignatureAlg.pka)
        {
        }

        [HideFromJava]
        static RSAwithSHA256()
        {
            // Same ordering step as in the RSAwithMD5 static constructor.
            RSAXmlSignature.InitializeSignatureTypes();
        }
    }

    public class RSAwithSHA384 : RSAXmlSignature
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeSha384Algorithm()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RSAwithSHA384()
            : base(aSignatureAlg: SignatureAlg.pkb)
        {
        }

        [HideFromJava]
        static RSAwithSHA384()
        {
            // Same ordering step as in the RSAwithMD5 static constructor.
            RSAXmlSignature.InitializeSignatureTypes();
        }
    }

    public class RSAwithSHA512 : RSAXmlSignature
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeSha512Algorithm()
        {
        }

        /// <summary>
        /// Binds SignatureAlg.pkc.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RSAwithSHA512()
            : base(aSignatureAlg: SignatureAlg.pkc)
        {
        }

        [HideFromJava]
        static RSAwithSHA512()
        {
            // Same ordering step as in the RSAwithMD5 static constructor.
            RSAXmlSignature.InitializeSignatureTypes();
        }
    }
}
