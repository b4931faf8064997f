/*
 * Builds PKCS#11 attribute templates for elliptic-curve keys. ECKeyTemplate adds the EC key type
 * and holds a per-instance MessageDigest. Its public and private subclasses add class, privacy,
 * label, curve parameters, point and ID attributes. ECKeyPairTemplate holds one template of each
 * kind and forwards usage and storage settings to both halves. The private template gets its curve
 * parameters and ID only when initializeIDField is called with a public key. That method hashes
 * the encoded public point the same way the public template's constructor does, so a public and
 * private template built from the same key carry the same CKA_ID.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec
{
    /// <summary>
    /// Pairs a public and a private EC template. Each method below applies one setting to the
    /// matching halves and returns this pair, so calls such as
    /// getAsSignerAndVerifierTemplate().getAsTokenOrSessionTemplate(true) chain on a single object.
    /// </summary>
    [global::System.Serializable]
    [global::IKVM.Attributes.Signature("<Public:Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/card/keytemplate/asymmetric/ec/ECPublicKeyTemplate;Private:Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/card/keytemplate/asymmetric/ec/ECPrivateKeyTemplate;>Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/card/keytemplate/asymmetric/KeyPairTemplate<TPublic;TPrivate;>;")]
    public class ECKeyPairTemplate : global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.KeyPairTemplate
    {
        /// <summary>
        /// Stores both halves in the base; the methods below reach them only through
        /// getPublicKeyTemplate and getPrivateKeyTemplate, cast back to the EC types.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(TPublic;TPrivate;)V")]
        public ECKeyPairTemplate(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECPublicKeyTemplate publicKeyTemplate, global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECPrivateKeyTemplate privateKeyTemplate) : base(publicKeyTemplate, privateKeyTemplate)
        {
        }
        
        /// <summary>
        /// Marks the public half as verify-only (CKA_ENCRYPT false, CKA_VERIFY true) and the
        /// private half as sign-only (CKA_DECRYPT false, CKA_SIGN true).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyPairTemplate getAsSignerAndVerifierTemplate()
        {
            ((global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECPublicKeyTemplate)this.getPublicKeyTemplate()).getAsVerifierTemplate();
            ((global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECPrivateKeyTemplate)this.getPrivateKeyTemplate()).getAsSignerTemplate();
            return this;
        }
        
        /// <summary>
        /// Adds CKA_EXTRACTABLE true to both halves, so the public and private objects are created
        /// with the same extractability.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyPairTemplate getAsExtractableTemplate()
        {
            ((global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECPublicKeyTemplate)this.getPublicKeyTemplate()).getAsExtractableTemplate();
            ((global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECPrivateKeyTemplate)this.getPrivateKeyTemplate()).getAsExtractableTemplate();
            return this;
        }
        
        /// <summary>
        /// Passes isToken unchanged to both halves as CKA_TOKEN. Under PKCS#11, true asks for
        /// persistent token objects and false for session objects that end with the session.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyPairTemplate getAsTokenOrSessionTemplate(bool isToken)
        {
            ((global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECPublicKeyTemplate)this.getPublicKeyTemplate()).getAsTokenOrSessionTemplate(isToken);
            ((global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECPrivateKeyTemplate)this.getPrivateKeyTemplate()).getAsTokenOrSessionTemplate(isToken);
            return this;
        }
        
        /// <summary>
        /// Deserialization constructor; it only hands the serialization data to the base.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        protected ECKeyPairTemplate(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1) : base(p0, p1)
        {
        }
    }
    
    /// <summary>
    /// Common base of the public and private EC templates. Its constructor tags every instance with
    /// key type EC and prepares the digest that the subclasses use to build CKA_ID.
    /// </summary>
    [global::System.Serializable]
    [global::IKVM.Attributes.Signature("Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/card/keytemplate/asymmetric/AsymmKeyTemplate<Ljava/security/spec/ECGenParameterSpec;>;")]
    public class ECKeyTemplate : global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.AsymmKeyTemplate
    {
        /// <summary>
        /// One MessageDigest per template, created in the constructor with the algorithm named in
        /// strings[1]. The subclasses hash the encoded public point with it to form CKA_ID.
        /// MessageDigest.digest resets the digest afterwards, so each call hashes only its own
        /// input.
        /// </summary>
        protected internal global::java.security.MessageDigest OZET_ALICI;
        
        public static bool Initialized;
        /// <summary>
        /// Filled once by the static constructor. Index 0 is what getAlgorithm returns, and index 1
        /// names the digest algorithm for OZET_ALICI.
        /// </summary>
        private static string[] strings;
        
        /// <summary>
        /// The body is empty. Calling any static member runs the type's static constructor first if
        /// it has not yet run, so subclasses call this to make sure strings is filled before they
        /// are built.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void InitializeKeyTemplateStrings()
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ECKeyTemplate(string label, global::java.security.spec.ECGenParameterSpec spec) : base(label, (global::java.security.spec.AlgorithmParameterSpec)spec)
        {
            // Every EC template, public or private, gets CKA_KEY_TYPE = CKK_EC here, before the
            // subclass constructor adds its own attributes.
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_KEY_TYPE, global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKK_EC));
            try
            {
                // If the platform lacks the algorithm, the checked NoSuchAlgorithmException is
                // wrapped in an unchecked RuntimeException. Construction then fails instead of
                // leaving OZET_ALICI null.
                this.OZET_ALICI = global::java.security.MessageDigest.getInstance(strings[1]);
            }
            catch (global::java.security.NoSuchAlgorithmException e)
            {
                throw new global::java.lang.RuntimeException(e);
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate getAsExtractableTemplate()
        {
            // Adds CKA_EXTRACTABLE true. The value add returns is cast back to ECKeyTemplate
            // through object so callers can keep chaining.
            return (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate)(object)this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_EXTRACTABLE, true));
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate getAsTokenOrSessionTemplate(bool isToken)
        {
            // Adds CKA_TOKEN with the caller's flag: true for a persistent token object, false for
            // a session object.
            return (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate)(object)this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_TOKEN, isToken));
        }
        
        public override string getAlgorithm()
        {
            // Returns the string the static constructor decoded into slot 0.
            return strings[0];
        }
        
        [global::IKVM.Attributes.HideFromJava]
        protected ECKeyTemplate(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1) : base(p0, p1)
        {
        }
        
        /// <summary>
        /// Turns a stored literal into its runtime text. Each character is XORed with one of five
        /// keys chosen by position modulo 5, and the result is interned through Java String so
        /// equal results share one instance. For example, index 7 uses the case 2 key because 7 % 5
        /// = 2, and index 10 wraps back to case 0.
        /// </summary>
        private static string Decode(string text)
        {
            char[] array = text.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                char key;
                switch (i % 5)
                {
                    case 0:
                        key = '\u0014';
                        break;
                    case 1:
                        key = 'p';
                        break;
                    case 2:
                        key = 'g';
                        break;
                    case 3:
                        key = '5';
                        break;
                    default:
                        key = '\t';
                        break;
                }
                // One output character per input character, so the decoded text always has the
                // same length as the literal.
                array[i] = (char)(array[i] ^ key);
            }
            return global::java.lang.String.instancehelper_intern(new string(array));
        }
        
        static ECKeyTemplate()
        {
            global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.AsymmKeyTemplate.TriggerStaticInit();
            // Both slots must be set before any instance exists, because the constructor reads
            // strings[1] and getAlgorithm reads strings[0]. The static constructor runs before the
            // first instance is created, which guarantees this.
            string[] array = new string[2];
            array[0] = Decode("Q3");
            array[1] = Decode("G8&\u00188");
            strings = array;
        }
    }
    
    /// <summary>
    /// Template for an EC private key. It carries class, privacy and label from construction. Curve
    /// parameters and CKA_ID are added only by initializeIDField.
    /// </summary>
    [global::System.Serializable]
    public class ECPrivateKeyTemplate : global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate
    {
        /// <summary>
        /// Set only by the three-argument constructor; the two-argument constructor leaves it null.
        /// </summary>
        internal global::java.security.spec.ECParameterSpec ParameterSpec;
        /// <summary>
        /// Message for the RuntimeException that initializeIDField throws when building the curve
        /// parameters or ID fails.
        /// </summary>
        private static string initializeIdErrorMessage;
        
        /// <summary>
        /// Empty like InitializeKeyTemplateStrings. Calling it runs this type's static constructor,
        /// which fills initializeIdErrorMessage.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void InitializePrivateKeyStrings()
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate getAsSignerTemplate()
        {
            // Makes the key sign-only: CKA_DECRYPT false, then CKA_SIGN true.
            // getAsDecryptorTemplate sets the opposite pair.
            return (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate)(object)this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_DECRYPT, false)).add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_SIGN, true));
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ECPrivateKeyTemplate(string label, global::java.security.spec.ECGenParameterSpec spec) : base(label, spec)
        {
            // Under PKCS#11, CKA_PRIVATE true means the object is accessible only after login. No
            // CKA_EC_PARAMS or CKA_ID is added yet; initializeIDField supplies both once a public
            // key is known.
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_CLASS, global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKO_PRIVATE_KEY));
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_PRIVATE, true));
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_LABEL, (object)label));
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ECPrivateKeyTemplate(string label, global::java.security.spec.ECParameterSpec spec, bool dummy) : base(label, (global::java.security.spec.ECGenParameterSpec)null)
        {
            this.ParameterSpec = spec;
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_CLASS, global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKO_PRIVATE_KEY));
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_PRIVATE, true));
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_LABEL, (object)label));
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void initializeIDField(global::java.security.interfaces.ECPublicKey ecPublicKey)
        {
            try
            {
                // ecPublicKey must be non-null. The steps below repeat the public template
                // constructor's encoding, so this template's CKA_EC_PARAMS and CKA_ID equal those
                // of a public template built from the same key.
                global::java.security.spec.ECParameterSpec parameters = ((global::java.security.interfaces.ECKey)ecPublicKey).getParams();
                byte[] target = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.ECParameters.encodeParameters(parameters);
                this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_EC_PARAMS, (object)(byte[])target));
                global::java.security.spec.ECPoint w = ecPublicKey.getW();
                byte[] array = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.ECParameters.encodePoint(w, parameters.getCurve());
                // Hashes the raw encoded point, not the DER-wrapped form stored as CKA_EC_POINT.
                // This matches the public template's CKA_ID computation.
                byte[] target2 = this.OZET_ALICI.digest(array);
                this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_ID, (object)(byte[])target2));
            }
            catch (System.Exception _ex)
            {
                // MapException turns the caught .NET exception into its Java form. A null result
                // means the exception is not a java.lang.Exception (for instance a
                // java.lang.Error), and that case is rethrown unchanged.
                global::java.lang.Exception ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(_ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (ex == null)
                {
                    throw;
                }
                // Any other failure in encoding or hashing is wrapped with the fixed message, with
                // the original kept as the cause.
                throw new global::java.lang.RuntimeException(initializeIdErrorMessage, ex);
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate getAsDecryptorTemplate()
        {
            // Makes the key decrypt-only: CKA_DECRYPT true and CKA_SIGN false. This is the reverse
            // of getAsSignerTemplate.
            return (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate)(object)this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_DECRYPT, true)).add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_SIGN, false));
        }
        
        [global::IKVM.Attributes.HideFromJava]
        protected ECPrivateKeyTemplate(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1) : base(p0, p1)
        {
        }
        
        /// <summary>
        /// Same position-modulo-5 XOR scheme as ECKeyTemplate.Decode, with this class's own five
        /// keys.
        /// </summary>
        private static string Decode(string text)
        {
            char[] array = text.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                char key;
                switch (i % 5)
                {
                    case 0:
                        key = 'p';
                        break;
                    case 1:
                        key = 'W';
                        break;
                    case 2:
                        key = '\u0013';
                        break;
                    case 3:
                        key = ']';
                        break;
                    default:
                        key = 's';
                        break;
                }
                array[i] = (char)(array[i] ^ key);
            }
            return global::java.lang.String.instancehelper_intern(new string(array));
        }
        
        static ECPrivateKeyTemplate()
        {
            // Runs ECKeyTemplate's static constructor first, so the base strings are filled before
            // this class's own message is decoded.
            global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate.InitializeKeyTemplateStrings();
            initializeIdErrorMessage = Decode("&W }EN<[V#_J\"U^-H\u000f7H]aVLF1MSb</ ");
        }
    }
    
    /// <summary>
    /// Template for an EC public key. One constructor describes an existing key in full; the other
    /// describes only the curve, for a key that does not exist yet.
    /// </summary>
    [global::System.Serializable]
    public class ECPublicKeyTemplate : global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate
    {
        /// <summary>
        /// Thrown by the ECGenParameterSpec constructor when the curve name has no known
        /// parameters.
        /// </summary>
        private static string unsupportedCurveMessage;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void InitializePublicKeyStrings()
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate getAsVerifierTemplate()
        {
            // Makes the key verify-only: CKA_ENCRYPT false and CKA_VERIFY true.
            // getAsEcnryptorTemplate sets the reverse.
            return (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate)(object)this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_ENCRYPT, false)).add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_VERIFY, true));
        }
        
        /// <summary>
        /// Describes an existing public key with class, privacy, label, curve parameters, ID, key
        /// type and point. The base gets a null generation spec because the curve comes from the
        /// key itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "java.io.IOException" })]
        public ECPublicKeyTemplate(string label, global::java.security.interfaces.ECPublicKey publicKey) : base(label, (global::java.security.spec.ECGenParameterSpec)null)
        {
            bool initialized = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate.Initialized;
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_CLASS, global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKO_PUBLIC_KEY));
            // CKA_PRIVATE false lets the public object be read without logging in.
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_PRIVATE, false));
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_LABEL, (object)label));
            global::java.security.spec.ECParameterSpec parameters = ((global::java.security.interfaces.ECKey)publicKey).getParams();
            // The curve parameters are encoded once and reused. They become CKA_EC_PARAMS, and
            // their curve also drives how the point W is encoded.
            byte[] target = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.ECParameters.encodeParameters(parameters);
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_EC_PARAMS, (object)(byte[])target));
            global::java.security.spec.ECPoint w = publicKey.getW();
            byte[] target2 = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.ECParameters.encodePoint(w, parameters.getCurve());
            // Tag 4 is the DER OCTET STRING type, so CKA_EC_POINT holds the point wrapped in an
            // octet string. For example, if encodePoint returns 65 bytes, toByteArray yields 67:
            // tag 0x04, length 0x41, then the 65 point bytes.
            global::sun.security.util.DerValue derValue = new global::sun.security.util.DerValue(4, target2);
            // CKA_ID is the digest of the unwrapped point bytes, the same input initializeIDField
            // hashes, so the public and private objects of one key share an ID.
            byte[] target3 = this.OZET_ALICI.digest(target2);
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_ID, (object)(byte[])target3));
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_KEY_TYPE, global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKK_EC));
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_EC_POINT, (object)derValue.toByteArray()));
            if (initialized)
            {
                global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException.IsEnabled = !global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException.IsEnabled;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "java.io.IOException" })]
        public ECPublicKeyTemplate(string label, global::java.security.spec.ECGenParameterSpec genspec) : base(label, genspec)
        {
            bool initialized = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate.Initialized;
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_CLASS, global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKO_PUBLIC_KEY));
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_PRIVATE, false));
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_LABEL, (object)label));
            // Looks up full curve parameters by the spec's name. A null genspec throws at getName
            // before the lookup, and an unknown name returns null.
            global::java.security.spec.ECParameterSpec namedCurve = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.NamedCurve.getECParameterSpec(genspec.getName());
            if (namedCurve == null)
            {
                string message = unsupportedCurveMessage;
                // The curve name is not supported, so construction stops with a SmartCardException
                // before any curve attribute is added.
                throw new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException(message);
            }
            byte[] target = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.ECParameters.encodeParameters(namedCurve);
            this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_EC_PARAMS, (object)(byte[])target));
            if (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException.IsEnabled)
            {
                global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate.Initialized = !initialized;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate getAsEcnryptorTemplate()
        {
            // Makes the key encrypt-only: CKA_ENCRYPT true and CKA_VERIFY false. This is the
            // reverse of getAsVerifierTemplate.
            return (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate)(object)this.add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_ENCRYPT, true)).add(new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(global::sun.security.pkcs11.wrapper.PKCS11Constants.__Fields.CKA_VERIFY, false));
        }
        
        [global::IKVM.Attributes.HideFromJava]
        protected ECPublicKeyTemplate(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1) : base(p0, p1)
        {
        }
        
        /// <summary>
        /// Same position-modulo-5 XOR scheme as the other Decode methods, with this class's own
        /// five keys.
        /// </summary>
        private static string Decode(string text)
        {
            char[] array = text.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                char key;
                switch (i % 5)
                {
                    case 0:
                        key = '\'';
                        break;
                    case 1:
                        key = 'm';
                        break;
                    case 2:
                        key = '\u0006';
                        break;
                    case 3:
                        key = '\'';
                        break;
                    default:
                        key = '\r';
                        break;
                }
                array[i] = (char)(array[i] ^ key);
            }
            return global::java.lang.String.instancehelper_intern(new string(array));
        }
        
        static ECPublicKeyTemplate()
        {
            // Runs ECKeyTemplate's static constructor before unsupportedCurveMessage is decoded,
            // so the base strings are ready whichever class is touched first.
            global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate.InitializeKeyTemplateStrings();
            unsupportedCurveMessage = Decode("q\u0008tNaB\u0003&fa@\u0002tNyO\0VF\u007FF\0cShU>vBn\u0007\tcTyB\u0006jBcJ\u0004\u007FH\u007F");
        }
    }
}
