using System;
using System.IO;
using System.Text;
using Xunit;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using XDocument = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document;
using Facade = tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace Security.Tests
{
	/// <summary>XML signature jobs: reference resolution, transforms, signature detection and the mains of the xmlsignature package.</summary>
	public class XmlSignatureTests : IDisposable
	{
		private const string DSIG = "http://www.w3.org/2000/09/xmldsig#";
		private readonly string dir;

		public XmlSignatureTests()
		{
			this.dir = Path.Combine(Path.GetTempPath(), "xmlsig-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(this.dir);
		}

		public void Dispose()
		{
			try { Directory.Delete(this.dir, true); } catch (IOException) { }
		}

		private static org.w3c.dom.Document Parse(string xml)
		{
			return Parse(Encoding.UTF8.GetBytes(xml));
		}

		private static org.w3c.dom.Document Parse(byte[] xml)
		{
			javax.xml.parsers.DocumentBuilderFactory factory = javax.xml.parsers.DocumentBuilderFactory.newInstance();
			factory.setNamespaceAware(true);
			return factory.newDocumentBuilder().parse(new java.io.ByteArrayInputStream(xml));
		}

		private Context NewContext(string xml)
		{
			Context context = new Context(this.dir);
			org.w3c.dom.Document doc = Parse(xml);
			context.setDocument(doc);
			org.w3c.dom.NodeList all = doc.getElementsByTagName("*");
			for (int i = 0; i < all.getLength(); i++)
			{
				org.w3c.dom.Element e = (org.w3c.dom.Element)all.item(i);
				if (e.hasAttribute("Id")) context.getIdRegistry().Register(e.getAttribute("Id"), e);
			}
			return context;
		}

		private static string Text(XDocument d)
		{
			return Encoding.UTF8.GetString(d.getBytes());
		}

		private static string CaptureOut(Action action)
		{
			java.io.PrintStream saved = java.lang.System.@out;
			java.io.ByteArrayOutputStream buffer = new java.io.ByteArrayOutputStream();
			java.lang.System.setOut(new java.io.PrintStream(buffer, true));
			try { action(); }
			finally { java.lang.System.setOut(saved); }
			return Encoding.UTF8.GetString(buffer.toByteArray());
		}

		private const string PFX_PASSWORD = "test1234";

		/// <summary>A PFX holding a fresh RSA key and its self-signed certificate, made with BouncyCastle.</summary>
		private static byte[] MakePfx()
		{
			Org.BouncyCastle.Crypto.Generators.RsaKeyPairGenerator generator = new Org.BouncyCastle.Crypto.Generators.RsaKeyPairGenerator();
			generator.Init(new Org.BouncyCastle.Crypto.KeyGenerationParameters(new Org.BouncyCastle.Security.SecureRandom(), 2048));
			Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
			Org.BouncyCastle.X509.X509V3CertificateGenerator certGen = new Org.BouncyCastle.X509.X509V3CertificateGenerator();
			Org.BouncyCastle.Asn1.X509.X509Name name = new Org.BouncyCastle.Asn1.X509.X509Name("CN=XML Signer, O=Test, C=TR");
			certGen.SetSerialNumber(Org.BouncyCastle.Math.BigInteger.ValueOf(4242));
			certGen.SetIssuerDN(name);
			certGen.SetSubjectDN(name);
			certGen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
			certGen.SetNotAfter(DateTime.UtcNow.AddYears(1));
			certGen.SetPublicKey(pair.Public);
			Org.BouncyCastle.X509.X509Certificate cert = certGen.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WITHRSA", pair.Private));
			Org.BouncyCastle.Pkcs.Pkcs12Store store = new Org.BouncyCastle.Pkcs.Pkcs12StoreBuilder().Build();
			store.SetKeyEntry("signer", new Org.BouncyCastle.Pkcs.AsymmetricKeyEntry(pair.Private), new Org.BouncyCastle.Pkcs.X509CertificateEntry[] { new Org.BouncyCastle.Pkcs.X509CertificateEntry(cert) });
			using (MemoryStream ms = new MemoryStream())
			{
				store.Save(ms, PFX_PASSWORD.ToCharArray(), new Org.BouncyCastle.Security.SecureRandom());
				return ms.ToArray();
			}
		}

		private sealed class PfxKey
		{
			public java.security.PrivateKey PrivateKey;
			public java.security.PublicKey PublicKey;
			public byte[] Certificate;
		}

		private static PfxKey LoadPfx()
		{
			java.security.KeyStore keyStore = java.security.KeyStore.getInstance("PKCS12");
			keyStore.load(new java.io.ByteArrayInputStream(MakePfx()), PFX_PASSWORD.ToCharArray());
			string alias = (string)keyStore.aliases().nextElement();
			java.security.cert.Certificate cert = keyStore.getCertificate(alias);
			return new PfxKey { PrivateKey = (java.security.PrivateKey)keyStore.getKey(alias, PFX_PASSWORD.ToCharArray()), PublicKey = cert.getPublicKey(), Certificate = cert.getEncoded() };
		}

		private static tr.gov.galrebex.renvevik.raldevia.api.crypto.Signer SignerOf(PfxKey key)
		{
			tr.gov.galrebex.renvevik.raldevia.api.crypto.Signer signer = tr.gov.galrebex.renvevik.raldevia.api.crypto.Crypto.getSigner(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg.RSA_SHA256);
			signer.init(key.PrivateKey);
			return signer;
		}

		private static byte[] Write(XMLSignature signature)
		{
			java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
			signature.write(output);
			return output.toByteArray();
		}

		/// <summary>A signature over the context's whole document, enveloped in it (SHA-256 reference).</summary>
		private static XMLSignature Enveloped(Context context)
		{
			XMLSignature signature = new XMLSignature(context);
			Transforms transforms = new Transforms(context);
			transforms.addTransform(new Transform(context, TransformType.ENVELOPED.getUrl()));
			signature.addDocument("", "text/xml", transforms, DigestMethod.SHA_256, false);
			return signature;
		}

		private static ValidationResultType Verify(byte[] xml, string dir, java.security.PublicKey key)
		{
			XMLSignature parsed = XMLSignature.parse(Parse(xml), new Context(dir));
			return parsed.verify(key).getType();
		}

		[Fact]
		public void EnvelopedSignature_WithPfxKey_Validates()
		{
			PfxKey key = LoadPfx();
			Context context = this.NewContext("<invoice><id>42</id><amount>10</amount></invoice>");
			XMLSignature signature = Enveloped(context);
			signature.sign(SignerOf(key));
			Assert.Equal(ValidationResultType.VALID, Verify(Write(signature), this.dir, key.PublicKey));
		}

		[Fact]
		public void KeyInfo_WithKeyValueAndCertificate_IsUsedToVerify()
		{
			PfxKey key = LoadPfx();
			Context context = this.NewContext("<invoice><id>7</id></invoice>");
			XMLSignature signature = Enveloped(context);
			signature.addKeyInfo(key.PublicKey);
			signature.addKeyInfo(new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate(key.Certificate));
			signature.sign(SignerOf(key));
			XMLSignature parsed = XMLSignature.parse(Parse(Write(signature)), new Context(this.dir));
			Assert.Equal(ValidationResultType.VALID, parsed.verify().getType());
		}

		/// <summary>XAdES-BES stops where the code's hidden element name of xades:QualifyingProperties is encoded empty.</summary>
		[Fact]
		public void XadesQualifyingProperties_CannotBeCreated_TheirNameIsLost()
		{
			File.WriteAllText(Path.Combine(this.dir, "data.txt"), "detached content");
			XMLSignature signature = new XMLSignature(new Context(this.dir));
			signature.addDocument("data.txt", "text/plain", null, DigestMethod.SHA_256, false);
			Assert.ThrowsAny<Exception>(() => signature.createOrGetQualifyingProperties());
			Assert.Null(signature.getQualifyingProperties());
		}

		/// <summary>
		/// Counter-signs a XAdES signature read from XML. The test writes the empty xades:QualifyingProperties itself, as
		/// the library cannot create that element (its name is lost); the counter signature covers the SignatureValue.
		/// </summary>
		[Fact]
		public void CounterSignature_CoversTheSignatureValue()
		{
			PfxKey key = LoadPfx();
			Context context = this.NewContext("<invoice><id>42</id></invoice>");
			XMLSignature signature = Enveloped(context);
			signature.sign(SignerOf(key));
			string xml = Encoding.UTF8.GetString(Write(signature));
			System.Text.RegularExpressions.Match end = System.Text.RegularExpressions.Regex.Match(xml, "</(\\w+:)?Signature>");
			string ds = end.Groups[1].Value;
			xml = xml.Substring(0, end.Index) + "<" + ds + "Object><xades:QualifyingProperties xmlns:xades=\"http://uri.etsi.org/01903/v1.3.2#\"/></" + ds + "Object>" + xml.Substring(end.Index);
			XMLSignature parsed = XMLSignature.parse(Parse(Encoding.UTF8.GetBytes(xml)), new Context(this.dir));
			XMLSignature counter = parsed.createCounterSignature();
			counter.sign(SignerOf(key));
			Assert.Equal(ValidationResultType.VALID, counter.verify(key.PublicKey).getType());
			Assert.Equal(1, parsed.getAllCounterSignatures().size());
			byte[] value = parsed.getSignatureValue();
			value[3] ^= 0x21;
			parsed.setSignatureValue(value);
			Assert.Equal(ValidationResultType.INVALID, counter.verify(key.PublicKey).getType());
		}

		/// <summary>The archive time stamp's input over a signature without the optional KeyInfo is made without it.</summary>
		[Fact]
		public void ArchiveTimeStampContent_OfASignatureWithoutKeyInfo_IsMade()
		{
			XMLSignature signature = Enveloped(this.NewContext("<invoice><id>42</id></invoice>"));
			signature.sign(SignerOf(LoadPfx()));
			string xml = Encoding.UTF8.GetString(Write(signature));
			System.Text.RegularExpressions.Match end = System.Text.RegularExpressions.Regex.Match(xml, "</(\\w+:)?Signature>");
			string ds = end.Groups[1].Value;
			xml = xml.Substring(0, end.Index) + "<" + ds + "Object><xades:QualifyingProperties xmlns:xades=\"" + tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.Constants.XADES_NS + "\"/></" + ds + "Object>" + xml.Substring(end.Index);
			Context context = new Context(this.dir);
			XMLSignature parsed = XMLSignature.parse(Parse(Encoding.UTF8.GetBytes(xml)), context);
			parsed.getQualifyingProperties().createOrGetUnsignedProperties();
			Assert.Null(parsed.getKeyInfo());
			org.w3c.dom.Element element = context.getDocument().createElementNS(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.Constants.XADES_141_NS, "xadesv141:ArchiveTimeStamp");
			Assert.NotEmpty(new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp(element, context).getContentForTimeStamp(parsed));
		}

		/// <summary>A KeyInfo naming its certificate only by subject, which no source holds: the collection goes on without it.</summary>
		[Fact]
		public void ValidationDataCollector_KeyInfoWithOnlyAnUnknownSubjectName_IsNotIncomplete()
		{
			Context context = this.NewContext("<invoice><id>42</id></invoice>");
			XMLSignature signature = Enveloped(context);
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.X509Data data = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.X509Data(context);
			data.add(new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509.X509SubjectName(context, "CN=Nobody, O=Test, C=TR"));
			signature.createOrGetKeyInfo().add(data);
			Assert.Null(new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.ValidationDataCollector().collect(signature, false));
		}

		/// <summary>A DSA key value lists P, Q, G and Y in the schema's order and reads back the same key.</summary>
		[Fact]
		public void DsaKeyValue_ListsItsParametersInSchemaOrder()
		{
			java.security.interfaces.DSAPublicKey key = (java.security.interfaces.DSAPublicKey)java.security.KeyFactory.getInstance("DSA").generatePublic(
				new java.security.spec.DSAPublicKeySpec(java.math.BigInteger.valueOf(18), java.math.BigInteger.valueOf(23), java.math.BigInteger.valueOf(11), java.math.BigInteger.valueOf(4)));
			Context context = this.NewContext("<r/>");
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.DSAKeyValue value = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.DSAKeyValue(context, key);
			System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
			for (org.w3c.dom.Node n = ((org.w3c.dom.Node)value.getElement()).getFirstChild(); n != null; n = n.getNextSibling())
				if (n.getNodeType() == org.w3c.dom.Node.__Fields.ELEMENT_NODE) names.Add(n.getLocalName());
			Assert.Equal(new[] { "P", "Q", "G", "Y" }, names);
			Assert.Equal("4", new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.DSAKeyValue(value.getElement(), context).getG().toString());
		}

		/// <summary>The qualifiers of a commitment type indication are written inside their list element, where the reader looks.</summary>
		[Fact]
		public void CommitmentTypeIndication_PutsItsQualifiersInTheirListElement()
		{
			Context context = this.NewContext("<r><q>for approval</q></r>");
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CommitmentTypeQualifier qualifier = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CommitmentTypeQualifier(
				(org.w3c.dom.Element)context.getDocument().getElementsByTagName("q").item(0), context);
			java.util.ArrayList qualifiers = new java.util.ArrayList();
			qualifiers.add(qualifier);
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CommitmentTypeIndication indication = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CommitmentTypeIndication(context,
				new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CommitmentTypeId(context, new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.Identifier(context, new[] { 1, 2, 840, 113549, 1, 9, 16, 6, 1 }), null, null),
				null, true, qualifiers);
			org.w3c.dom.Node list = ((org.w3c.dom.Node)qualifier.getElement()).getParentNode();
			Assert.NotSame(indication.getElement(), list);
			Assert.Same(indication.getElement(), list.getParentNode());
		}

		/// <summary>Unsigned properties read back keep their data-object part, and asking for it adds no second one.</summary>
		[Fact]
		public void UnsignedProperties_ReadBack_KeepTheirDataObjectProperties()
		{
			Context context = this.NewContext("<r/>");
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties written = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties(context, null);
			written.createOrGetUnsignedDataObjectProperties();
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties read = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties(written.getElement(), context, null);
			Assert.NotNull(read.getUnsignedDataObjectProperties());
			Assert.Same(read.getUnsignedDataObjectProperties(), read.createOrGetUnsignedDataObjectProperties());
			Assert.Equal(2, XmlUtil.selectChildElements(read.getElement()).size());
		}

		[Fact]
		public void EnvelopedSignature_DetectsAChangedDocument()
		{
			PfxKey key = LoadPfx();
			Context context = this.NewContext("<invoice><id>42</id><amount>10</amount></invoice>");
			XMLSignature signature = Enveloped(context);
			signature.sign(SignerOf(key));
			string changed = Encoding.UTF8.GetString(Write(signature)).Replace("<amount>10</amount>", "<amount>99</amount>");
			Assert.Equal(ValidationResultType.INVALID, Verify(Encoding.UTF8.GetBytes(changed), this.dir, key.PublicKey));
		}

		[Fact]
		public void Signature_DetectsAChangedSignatureValue()
		{
			PfxKey key = LoadPfx();
			Context context = this.NewContext("<invoice><id>42</id></invoice>");
			XMLSignature signature = Enveloped(context);
			signature.sign(SignerOf(key));
			byte[] value = signature.getSignatureValue();
			value[10] ^= 0x55;
			signature.setSignatureValue(value);
			Assert.Equal(ValidationResultType.INVALID, Verify(Write(signature), this.dir, key.PublicKey));
		}

		[Fact]
		public void DetachedSignature_ValidatesAndDetectsAChangedFile()
		{
			PfxKey key = LoadPfx();
			File.WriteAllText(Path.Combine(this.dir, "data.txt"), "detached content");
			XMLSignature signature = new XMLSignature(new Context(this.dir));
			signature.addDocument("data.txt", "text/plain", null, DigestMethod.SHA_256, false);
			signature.sign(SignerOf(key));
			byte[] xml = Write(signature);
			Assert.Equal(ValidationResultType.VALID, Verify(xml, this.dir, key.PublicKey));
			File.WriteAllText(Path.Combine(this.dir, "data.txt"), "changed content");
			Assert.Equal(ValidationResultType.INVALID, Verify(xml, this.dir, key.PublicKey));
		}

		[Fact]
		public void EnvelopingSignature_CarriesTheDocumentInAnObject()
		{
			PfxKey key = LoadPfx();
			File.WriteAllText(Path.Combine(this.dir, "doc.xml"), "<doc><p>inside</p></doc>");
			XMLSignature signature = new XMLSignature(new Context(this.dir));
			signature.addDocument("doc.xml", "text/xml", null, DigestMethod.SHA_256, true);
			signature.sign(SignerOf(key));
			byte[] xml = Write(signature);
			File.Delete(Path.Combine(this.dir, "doc.xml"));
			Assert.Equal(1, XMLSignature.parse(Parse(xml), new Context(this.dir)).getObjectCount());
			Assert.Equal(ValidationResultType.VALID, Verify(xml, this.dir, key.PublicKey));
		}

		[Fact]
		public void EnvelopingSignature_ReadBack_KeepsTheObjectsMimeType()
		{
			PfxKey key = LoadPfx();
			File.WriteAllText(Path.Combine(this.dir, "doc.xml"), "<doc><p>inside</p></doc>");
			XMLSignature signature = new XMLSignature(new Context(this.dir));
			signature.addDocument("doc.xml", "text/xml", null, DigestMethod.SHA_256, true);
			signature.sign(SignerOf(key));
			XMLSignature read = XMLSignature.parse(Parse(Write(signature)), new Context(this.dir));
			Assert.Equal("text/xml", read.getObject(0).getMIMEType());
			Assert.Equal(signature.getObject(0).getEncoding(), read.getObject(0).getEncoding());
		}

		/// <summary>The facade's context: the XML provider needs a base URI (the test folder).</summary>
		private Facade.Context FacadeContext()
		{
			return new Facade.Context(new java.net.URI(new Uri(this.dir + Path.DirectorySeparatorChar).AbsoluteUri));
		}

		/// <summary>
		/// An enveloped XML-DSig document read through the facade (XAdES format, and by format detection): its signature is
		/// listed and verifies, the container writes the document back unchanged, and a changed document is refused.
		/// </summary>
		[Fact]
		public void XadesContainer_ReadsAndVerifiesAnEnvelopedDocument_AndRefusesItChanged()
		{
			PfxKey key = LoadPfx();
			XMLSignature signature = Enveloped(this.NewContext("<invoice><id>42</id><amount>10</amount></invoice>"));
			signature.addKeyInfo(key.PublicKey);
			signature.addKeyInfo(new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate(key.Certificate));
			signature.sign(SignerOf(key));
			byte[] xml = Write(signature);

			Facade.SignatureContainer container = Facade.SignatureFactory.readContainer(Facade.SignatureFormat.XAdES, new java.io.ByteArrayInputStream(xml), this.FacadeContext());
			Assert.Equal(1, container.getSignatures().size());
			Facade.Signature read = (Facade.Signature)container.getSignatures().get(0);
			Assert.Equal(signature.getId(), ((XMLSignature)read.getUnderlyingObject()).getId());
			Assert.Equal(Facade.ValidationResultType.VALID, read.verify().getResultType());
			java.io.ByteArrayOutputStream written = new java.io.ByteArrayOutputStream();
			container.write(written);
			Assert.Equal(xml, written.toByteArray());

			byte[] changed = Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(xml).Replace("<amount>10</amount>", "<amount>99</amount>"));
			Facade.SignatureContainer detected = Facade.SignatureFactory.readContainer(new java.io.ByteArrayInputStream(changed), this.FacadeContext());
			Assert.Equal(Facade.SignatureFormat.XAdES, detected.getSignatureFormat());
			Assert.Equal(Facade.ValidationResultType.INVALID, ((Facade.Signature)detected.getSignatures().get(0)).verify().getResultType());
		}

		/// <summary>
		/// An ASiC package's META-INF/signatures.xml entry read through ASiCSignatures: its detached signature resolves its
		/// reference to the package's data entry (the file it was signed from is gone) and verifies.
		/// </summary>
		[Fact]
		public void AsicSignaturesEntry_IsReadBack_AndVerifiesOverThePackageData()
		{
			PfxKey key = LoadPfx();
			byte[] data = Encoding.UTF8.GetBytes("content of document.txt");
			File.WriteAllBytes(Path.Combine(this.dir, "document.txt"), data);
			XMLSignature signature = new XMLSignature(this.NewContext("<asic:XAdESSignatures xmlns:asic='http://uri.etsi.org/02918/v1.2.1#'/>"));
			signature.addDocument("document.txt", "text/plain", null, DigestMethod.SHA_256, false);
			signature.addKeyInfo(key.PublicKey);
			signature.sign(SignerOf(key));
			byte[] xml = Write(signature);
			File.Delete(Path.Combine(this.dir, "document.txt"));

			tr.gov.galrebex.renvevik.raldevia.api.asic.model.PackageContents contents = new tr.gov.galrebex.renvevik.raldevia.api.asic.model.PackageContents();
			contents.getDatas().add(new tr.gov.galrebex.renvevik.raldevia.api.signature.impl.SignableBytes(data, "document.txt", "text/plain"));
			tr.gov.galrebex.renvevik.raldevia.api.asic.model.SignatureContainerEntryImpl entry = tr.gov.galrebex.renvevik.raldevia.api.asic.model.signatures.SignaturesFactory.readSignatureContainer(this.FacadeContext(), contents, new java.io.ByteArrayInputStream(xml), "META-INF/signatures.xml");
			Assert.IsType<tr.gov.galrebex.renvevik.raldevia.api.asic.model.signatures.ASiCSignatures>(entry.getContainer());
			Assert.Equal(1, entry.getContainer().getSignatures().size());
			Assert.Equal(Facade.ValidationResultType.VALID, ((Facade.Signature)entry.getContainer().getSignatures().get(0)).verify().getResultType());
		}

		[Fact]
		public void IdReference_ResolvesToCanonicalElementWithoutComments()
		{
			Context context = this.NewContext("<r xmlns:p='urn:p'><a Id='x1'>one<!-- c --></a><b/></r>");
			Assert.Equal("<a xmlns:p=\"urn:p\" Id=\"x1\">one</a>", Text(Resolver.resolve("#x1", context)));
			// The id moved to b stays b's when a takes a new id.
			org.w3c.dom.Element a = (org.w3c.dom.Element)context.getDocument().getElementsByTagName("a").item(0);
			org.w3c.dom.Element b = (org.w3c.dom.Element)context.getDocument().getElementsByTagName("b").item(0);
			context.getIdRegistry().Register("x1", b);
			context.getIdRegistry().Register("a1", a);
			Assert.Same(b, context.getIdRegistry().get("x1"));
			Assert.Same(a, context.getIdRegistry().get("a1"));
		}

		[Fact]
		public void XPointerIdReference_KeepsComments()
		{
			Context context = this.NewContext("<r><a Id='x1'>one<!-- c --></a></r>");
			Assert.Equal("<a Id=\"x1\">one<!-- c --></a>", Text(Resolver.resolve("#xpointer(id('x1'))", context)));
		}

		[Fact]
		public void UnknownIdReference_IsRejected()
		{
			Context context = this.NewContext("<r><a Id='x1'/></r>");
			Assert.ThrowsAny<Exception>(() => Resolver.resolve("#nope", context).getBytes());
		}

		[Fact]
		public void FileReference_ResolvesRelativeToContextBase()
		{
			File.WriteAllText(Path.Combine(this.dir, "data.txt"), "hello file");
			Context context = this.NewContext("<r/>");
			Assert.Equal("hello file", Text(Resolver.resolve("data.txt", context)));
		}

		[Fact]
		public void ExclusiveC14nTransform_DropsUnusedNamespaces()
		{
			Context context = this.NewContext("<r xmlns:p='urn:p'><a Id='x1'>one</a></r>");
			Transforms transforms = new Transforms(context);
			transforms.addTransform(new Transform(context, C14nMethod.EXCLUSIVE.getURL()));
			Assert.Equal("<a Id=\"x1\">one</a>", Text(transforms.apply(Resolver.resolve("#x1", context))));
		}

		[Fact]
		public void EnvelopedTransform_RemovesTheEnclosingSignature()
		{
			Context context = this.NewContext("<r xmlns:ds='" + DSIG + "'><a>one</a><ds:Signature><ds:SignedInfo/></ds:Signature></r>");
			org.w3c.dom.Element signature = (org.w3c.dom.Element)context.getDocument().getElementsByTagNameNS(DSIG, "Signature").item(0);
			Transform transform = new Transform(context, TransformType.ENVELOPED.getUrl());
			((org.w3c.dom.Node)signature.getFirstChild()).appendChild(transform.getElement());
			object result = TransformEngine.transform(Resolver.resolve("", context), transform.getAlgorithm(), transform.getParameters(), transform.getElement(), this.dir);
			string output = Encoding.UTF8.GetString(XmlUtil.outputDOM((org.w3c.dom.NodeList)result, C14nMethod.INCLUSIVE));
			Assert.Equal("<r xmlns:ds=\"" + DSIG + "\"><a>one</a></r>", output);
		}

		[Fact]
		public void Base64Transform_DecodesTheText()
		{
			Context context = this.NewContext("<r><b Id='b1'>aGVsbG8=</b></r>");
			Transforms transforms = new Transforms(context);
			transforms.addTransform(new Transform(context, TransformType.BASE64.getUrl()));
			Assert.Equal("hello", Text(transforms.apply(Resolver.resolve("#b1", context))));
		}

		[Fact]
		public void XPathTransform_FiltersTheNodeSet()
		{
			Context context = this.NewContext("<r xmlns:ds='" + DSIG + "'><a>one</a><ds:Signature><x/></ds:Signature></r>");
			java.util.HashMap namespaces = new java.util.HashMap();
			namespaces.put("ds", DSIG);
			Transforms transforms = new Transforms(context);
			transforms.addTransform(new Transform(context, TransformType.XPATH.getUrl(), "not(ancestor-or-self::ds:Signature)", namespaces));
			Assert.Equal("<r xmlns:ds=\"" + DSIG + "\"><a>one</a></r>", Text(transforms.apply(Resolver.resolve("", context))));
		}

		[Fact]
		public void SignatureDetector_ReadsXmlWithSax_AndRejectsNonXml()
		{
			XmlSigDetector detector = new XmlSigDetector();
			Assert.True(detector.isSignature(new java.io.ByteArrayInputStream(Encoding.UTF8.GetBytes("<ds:Signature xmlns:ds='" + DSIG + "'/>"))));
			Assert.False(detector.isSignature(new java.io.ByteArrayInputStream(Encoding.UTF8.GetBytes("not xml"))));
		}

		[Fact]
		public void UniqueIdGeneratorMain_PrintsATestIdWithAUuid()
		{
			string output = CaptureOut(() => UniqueIdGenerator.main(new string[0]));
			Assert.Matches("^TESTUUID[0-9a-f]{8}-[0-9a-f]{4}-[0-9a-f]{4}-[0-9a-f]{4}-[0-9a-f]{12}", output.Trim());
		}

		[Fact]
		public void XPointerResolverMain_RecognisesItsSampleIdPointer()
		{
			Assert.Equal("true", CaptureOut(() => XPointerResolver.main(new string[0])).Trim());
		}

		[Fact]
		public void UriMain_RejectsItsRelativeSampleWithoutABase()
		{
			Assert.Throws<URI.MalformedURIException>(() => URI.main(new string[0]));
		}
	}
}
