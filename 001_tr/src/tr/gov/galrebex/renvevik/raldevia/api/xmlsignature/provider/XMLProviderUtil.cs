/*
 * Builds static lookup tables for an XML signature layer and converts generic signature objects
 * into their XML-specific counterparts. The tables are a list of resolver classes and a chain of
 * validator class lists keyed by signature profile. The static constructor fills the lists so that
 * each profile's list holds its own validators plus all of the previous profile's. It then
 * registers one validation config per profile, each naming the profile before it. The convert
 * overloads read these tables: the Config conversion copies the resolver list and hands the
 * profile map to the new ValidationConfig, and the Context conversion builds on the Config
 * conversion.
 */
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition;
using ikvm.@internal;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.provider
{
  /// <summary>
  /// Holds only static state and static methods; the public constructor adds nothing, so no
  /// instance is needed.
  /// </summary>
  public class XMLProviderUtil
  {
    /// <summary>
    /// Resolver classes in insertion order: Id, DOM, XPointer, File, Http. convert(Config) copies
    /// this list, so changing a returned config's resolvers does not change it.
    /// </summary>
    private static List resolverClasses;
    /// <summary>
    /// Maps each XML SignatureType from rgd to rgk to its SignatureProfileValidationConfig. The map
    /// itself is passed into every ValidationConfig that convert(Config) builds.
    /// </summary>
    private static Map profileValidationConfigs;
    /// <summary>
    /// An empty list from Arrays.asList with no elements. It is only read, as the rgd list and as
    /// the source of the first addAll, and a list from Arrays.asList rejects add.
    /// </summary>
    private static List baseValidators;
    /// <summary>
    /// Each list from here to archiveValidators starts with its own validator classes. After the
    /// addAll chain in the static constructor, it also holds every class of the list before it.
    /// </summary>
    private static List basicValidators;
    private static List policyValidators;
    private static List timestampValidators;
    private static List referenceValidators;
    private static List referenceTimestampValidators;
    private static List valueValidators;
    private static List archiveValidators;
    /// <summary>
    /// Filled by Decode in the static constructor; the convert overloads use indexes 0, 1 and 2 as
    /// exception message text.
    /// </summary>
    private static string[] messages;

    static XMLProviderUtil()
    {
      XMLProviderUtil.messages = new string[3]
      {
        XMLProviderUtil.Decode("e#r7UT>frte\u0008.rPO.l6\u0016x\u0016N\u0016eI<#"),
        XMLProviderUtil.Decode("c4w>R\u00005m&\u0016C4l$SR/\"!_G5c&CR>\"&OP>#r"),
        XMLProviderUtil.Decode("u5i=XW5\"$WL2f3BI4lrDE(w>B\0/{\"S\0")
      };
      XMLProviderUtil.resolverClasses = (List) new ArrayList();
      XMLProviderUtil.profileValidationConfigs = (Map) new HashMap();
      // The rgd profile has no validators of its own.
      XMLProviderUtil.baseValidators = Arrays.asList(new object[0]);
      // The new ArrayList wrapper makes the list growable, which the addAll steps below need
      // because they append to it.
      XMLProviderUtil.basicValidators = new ArrayList((Collection) Arrays.asList((object[]) new java.lang.Class[7]
      {
        ClassLiteral<AllDataObjectsTimeStampValidator>.Value,
        ClassLiteral<DataObjectFormatValidator>.Value,
        ClassLiteral<IndividualDataObjectsTimeStampValidator>.Value,
        ClassLiteral<SigningCertificateValidator>.Value,
        ClassLiteral<SigningTimeValidator>.Value,
        ClassLiteral<TurkishESigProfileAttributeValidator>.Value,
        ClassLiteral<TurkishESigProfileValidator>.Value
      }));
      XMLProviderUtil.policyValidators = new ArrayList((Collection) Arrays.asList((object[]) new java.lang.Class[1]
      {
        ClassLiteral<SignaturePolicyValidator>.Value
      }));
      XMLProviderUtil.timestampValidators = new ArrayList((Collection) Arrays.asList((object[]) new java.lang.Class[1]
      {
        ClassLiteral<SignatureTimeStampValidator>.Value
      }));
      XMLProviderUtil.referenceValidators = new ArrayList((Collection) Arrays.asList((object[]) new java.lang.Class[4]
      {
        ClassLiteral<CompleteCertificateRefsValidator>.Value,
        ClassLiteral<CompleteRevocationRefsValidator>.Value,
        ClassLiteral<AttributeCertificateRefsValidator>.Value,
        ClassLiteral<AttributeRevocationRefsValidator>.Value
      }));
      XMLProviderUtil.referenceTimestampValidators = new ArrayList((Collection) Arrays.asList((object[]) new java.lang.Class[2]
      {
        ClassLiteral<SigAndRefsTimestampValidator>.Value,
        ClassLiteral<RefsOnlyTimestampValidator>.Value
      }));
      XMLProviderUtil.valueValidators = new ArrayList((Collection) Arrays.asList((object[]) new java.lang.Class[4]
      {
        ClassLiteral<CertificateValuesValidator>.Value,
        ClassLiteral<RevocationValuesValidator>.Value,
        ClassLiteral<AttrAuthoritiesCertValuesValidator>.Value,
        ClassLiteral<AttributeRevocationValuesValidator>.Value
      }));
      XMLProviderUtil.archiveValidators = new ArrayList((Collection) Arrays.asList((object[]) new java.lang.Class[1]
      {
        ClassLiteral<ArchiveTimestampValidator>.Value
      }));
      try
      {
        // The order of these calls matters: each list absorbs the previous one after that one has
        // already absorbed its own predecessor, so the sets accumulate. Counts: basic 7+0=7,
        // policy 1+8... more precisely policy 1+7=8, timestamp 1+8=9, reference 4+9=13,
        // referenceTimestamp 2+13=15, value 4+15=19, archive 1+19=20. Each list keeps its own
        // classes first, followed by the inherited ones.
        XMLProviderUtil.basicValidators.addAll((Collection) XMLProviderUtil.baseValidators);
        XMLProviderUtil.policyValidators.addAll((Collection) XMLProviderUtil.basicValidators);
        XMLProviderUtil.timestampValidators.addAll((Collection) XMLProviderUtil.policyValidators);
        XMLProviderUtil.referenceValidators.addAll((Collection) XMLProviderUtil.timestampValidators);
        XMLProviderUtil.referenceTimestampValidators.addAll((Collection) XMLProviderUtil.referenceValidators);
        XMLProviderUtil.valueValidators.addAll((Collection) XMLProviderUtil.referenceTimestampValidators);
        XMLProviderUtil.archiveValidators.addAll((Collection) XMLProviderUtil.valueValidators);
        // Each config pairs a type with the type before it and that level's cumulative list. rgd
        // has no predecessor, so it gets null.
        SignatureProfileValidationConfig profileValidationConfig1 = new SignatureProfileValidationConfig(SignatureType.rgd, (SignatureType) null, XMLProviderUtil.baseValidators);
        SignatureProfileValidationConfig profileValidationConfig2 = new SignatureProfileValidationConfig(SignatureType.rge, SignatureType.rgd, XMLProviderUtil.basicValidators);
        SignatureProfileValidationConfig profileValidationConfig3 = new SignatureProfileValidationConfig(SignatureType.rgf, SignatureType.rge, XMLProviderUtil.policyValidators);
        SignatureProfileValidationConfig profileValidationConfig4 = new SignatureProfileValidationConfig(SignatureType.rgg, SignatureType.rgf, XMLProviderUtil.timestampValidators);
        SignatureProfileValidationConfig profileValidationConfig5 = new SignatureProfileValidationConfig(SignatureType.rgh, SignatureType.rgg, XMLProviderUtil.referenceValidators);
        SignatureProfileValidationConfig profileValidationConfig6 = new SignatureProfileValidationConfig(SignatureType.rgi, SignatureType.rgh, XMLProviderUtil.referenceTimestampValidators);
        SignatureProfileValidationConfig profileValidationConfig7 = new SignatureProfileValidationConfig(SignatureType.rgj, SignatureType.rgi, XMLProviderUtil.valueValidators);
        SignatureProfileValidationConfig profileValidationConfig8 = new SignatureProfileValidationConfig(SignatureType.rgk, SignatureType.rgj, XMLProviderUtil.archiveValidators);
        // Each key matches the first constructor argument of the config stored under it.
        XMLProviderUtil.profileValidationConfigs.put((object) SignatureType.rgd, (object) profileValidationConfig1);
        XMLProviderUtil.profileValidationConfigs.put((object) SignatureType.rge, (object) profileValidationConfig2);
        XMLProviderUtil.profileValidationConfigs.put((object) SignatureType.rgf, (object) profileValidationConfig3);
        XMLProviderUtil.profileValidationConfigs.put((object) SignatureType.rgg, (object) profileValidationConfig4);
        XMLProviderUtil.profileValidationConfigs.put((object) SignatureType.rgh, (object) profileValidationConfig5);
        XMLProviderUtil.profileValidationConfigs.put((object) SignatureType.rgi, (object) profileValidationConfig6);
        XMLProviderUtil.profileValidationConfigs.put((object) SignatureType.rgj, (object) profileValidationConfig7);
        XMLProviderUtil.profileValidationConfigs.put((object) SignatureType.rgk, (object) profileValidationConfig8);
        // The resolvers are kept in the order listed here, and ResolversConfig receives copies in
        // that order.
        XMLProviderUtil.resolverClasses.add((object) ClassLiteral<IdResolver>.Value);
        XMLProviderUtil.resolverClasses.add((object) ClassLiteral<DOMResolver>.Value);
        XMLProviderUtil.resolverClasses.add((object) ClassLiteral<XPointerResolver>.Value);
        XMLProviderUtil.resolverClasses.add((object) ClassLiteral<FileResolver>.Value);
        XMLProviderUtil.resolverClasses.add((object) ClassLiteral<HttpResolver>.Value);
      }
      catch (System.Exception ex)
      {
        // A failure is printed and swallowed, so the class still loads. Steps after the failing
        // one are then skipped, and the tables stay partly filled.
        java.lang.Throwable.instancehelper_printStackTrace(ex);
      }
    }

    public XMLProviderUtil()
    {
    }

    /// <summary>
    /// Turns a stored string into text by XOR with a key that cycles every five characters: 32, 91,
    /// 2, 82, 54 for positions 0 to 4, then repeating. For example, the character at index 7 uses 7
    /// % 5 = 2, so it is XORed with 2. XOR undoes itself, so the same routine also produces the
    /// stored form. The result is interned.
    /// </summary>
    private static string Decode(string value)
    {
      char[] chars = value.ToCharArray();
      for (int index = 0; index < chars.Length; ++index)
      {
        int key;
        switch (index % 5)
        {
          case 0:
            key = 32;
            break;
          case 1:
            key = 91;
            break;
          case 2:
            key = 2;
            break;
          case 3:
            key = 82;
            break;
          default:
            key = 54;
            break;
        }
        chars[index] = (char) (chars[index] ^ key);
      }
      return string.Intern(new string(chars));
    }

    /// <summary>
    /// Builds an XML Context from a generic one. An absolute base URI is kept as a URI, and
    /// anything else is treated as a file path, so a relative base "docs" becomes new File("docs").
    /// Any exception, including one from a null base URI or null config, is wrapped in
    /// SignatureRuntimeException.
    /// </summary>
    public static Context convert(tr.gov.galrebex.renvevik.raldevia.api.signature.Context c)
    {
      try
      {
        Context context = c.getBaseURI().isAbsolute() ? new Context(new URI(c.getBaseURI().toString())) : new Context(new java.io.File(c.getBaseURI().toString()));
        context.setConfig(XMLProviderUtil.convert(c.getConfig()));
        // Certificate validation is switched on unconditionally, unlike the two flags below, which
        // come from the source config.
        context.setValidateCertificates(true);
        context.setValidateCertificateBeforeSign(c.getConfig().getCertificateValidationConfig().isValidateCertificateBeforeSigning());
        context.setValidateTimeStamps(c.getConfig().getParameters().isValidateTimestampWhileSigning());
        return context;
      }
      catch (System.Exception ex)
      {
        throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(ex);
      }
    }

    /// <summary>
    /// Looks up the enum ordinal in EnumSwitchMap.ResultTypeOrdinals to get a case number; cases 1
    /// and 2 both give qly. A case number outside 1 to 4 throws XMLSignatureRuntimeException with
    /// messages[2] followed by the value.
    /// </summary>
    public static tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType convert(ValidationResultType aType)
    {
      switch (EnumSwitchMap.ResultTypeOrdinals[aType.ordinal()])
      {
        case 1:
          return tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType.qly;
        case 2:
          return tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType.qly;
        case 3:
          return tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType.qlz;
        case 4:
          return tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType.qma;
      }
      string message = new java.lang.StringBuilder().append(XMLProviderUtil.messages[2]).append((object) aType).toString();
      throw new XMLSignatureRuntimeException(message);
    }

    /// <summary>
    /// Maps an XML signature type to the generic one through EnumSwitchMap.SignatureTypeOrdinals.
    /// Case 1 always throws with messages[0], and case numbers outside 1 to 8 throw with
    /// messages[1] followed by the value. The signature argument is read only in cases 6 and 7.
    /// </summary>
    public static tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType convert(SignatureType x, XMLSignature signature)
    {
      switch (EnumSwitchMap.SignatureTypeOrdinals[x.ordinal()])
      {
        case 1:
          throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(XMLProviderUtil.messages[0]);
        case 2:
          return tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qln;
        case 3:
          return tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlo;
        case 4:
          return tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlp;
        case 5:
          return tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlq;
        case 6:
          // A SigAndRefs time stamp takes precedence, so a signature with one of each kind still
          // gives qlr. With neither kind the result is qlt, the same value that case 7 falls back
          // to.
          if (signature.getQualifyingProperties().getUnsignedSignatureProperties().getSigAndRefsTimeStampCount() > 0)
            return tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlr;
          if (signature.getQualifyingProperties().getUnsignedSignatureProperties().getRefsOnlyTimeStampCount() > 0)
            return tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qls;
          return tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlt;
        case 7:
          if (signature.getQualifyingProperties().getUnsignedSignatureProperties().getSigAndRefsTimeStampCount() > 0)
            return tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlu;
          if (signature.getQualifyingProperties().getUnsignedSignatureProperties().getRefsOnlyTimeStampCount() > 0)
            return tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlv;
          return tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlt;
        case 8:
          return tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlw;
      }
      string message = new java.lang.StringBuilder().append(XMLProviderUtil.messages[1]).append((object) x).toString();
      throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(message);
    }

    /// <summary>
    /// Creates an XML Config through Config.noInit and fills each section from the generic config.
    /// The algorithm, HTTP, locale and timestamp sections are passed to their constructors, and the
    /// resolvers come from a fresh copy of resolverClasses.
    /// </summary>
    public static tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config.Config convert(tr.gov.galrebex.renvevik.raldevia.api.signature.config.Config c)
    {
      tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config.Config config = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config.Config.noInit();
      config.setAlgorithmsConfig(new AlgorithmsConfig(c.getAlgorithmsConfig()));
      config.setHttpConfig(new HttpConfig(c.getHttpConfig()));
      config.setLocaleConfig(new LocaleConfig(c.getLocaleConfig()));
      config.setResolversConfig(new ResolversConfig((List) new ArrayList((Collection) XMLProviderUtil.resolverClasses)));
      tr.gov.galrebex.renvevik.raldevia.api.signature.config.Parameters parameters = c.getParameters();
      tr.gov.galrebex.renvevik.raldevia.api.signature.config.CertificateValidationConfig validationConfig = c.getCertificateValidationConfig();
      tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config.Parameters parameters1 = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config.Parameters();
      // Timestamp validation data is always added. Only the write-to-file-on-upgrade flag is
      // copied from the source parameters.
      parameters1.setAddTimestampValidationData(true);
      parameters1.setWriteReferencedValidationDataToFileOnUpgrade(parameters.isWriteReferencedValidationDataToFileOnUpgrade());
      config.setParameters(parameters1);
      config.setTimestampConfig(new TimestampConfig(c.getTimestampConfig()));
      // The arguments come from two sources. The policy file, the grace and last-revocation
      // periods, and the use-after-creation and validate-before-signing flags come from the
      // certificate validation config. Strict reference use, trust signing time and policy URI
      // checking come from parameters, and the policies list comes from the config itself.
      ValidationConfig validationConfig1 = new ValidationConfig(validationConfig.getCertificateValidationPolicyFile(), c.getCertificateValidationPolicies(), validationConfig.getGracePeriodInSeconds(), validationConfig.getLastRevocationPeriodInSeconds(), parameters.isForceStrictReferenceUse(), validationConfig.isUseValidationDataPublishedAfterCreation(), validationConfig.isValidateCertificateBeforeSigning(), parameters.isTrustSigningTime(), parameters.isCheckPolicyUri(), XMLProviderUtil.profileValidationConfigs);
      config.setValidationConfig(validationConfig1);
      return config;
    }
  }
}
