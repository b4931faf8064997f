/*
 * Opens and creates ASiC signature packages. readPackage reads a file with ASiCReader.
 * DetectAndCreatePackage then picks a package type from the file's extension and the container's
 * MIME type, and a signature format from the name of the first container entry.
 * CreatePackageInstance builds one of four package classes, and the parsed contents are attached
 * to it. Two lookup maps and a table of texts are filled once in the static constructor and shared
 * by every instance, and each container that supports it is pointed back at the new package.
 */
using System;
using tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model;
using tr.gov.galrebex.renvevik.raldevia.api.asic.util;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.impl;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;
using File = java.io.File;
using HashMap = java.util.HashMap;
using Iterator = java.util.Iterator;
using Map = java.util.Map;
using PackageType = tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType;
using SignatureException = tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException;
using SignatureFormat = tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureFormat;
using SignatureRuntimeException = tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic {

public class ASiCSignaturePackageProvider : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.SignaturePackageProvider {

/// <summary>
/// Maps a lowercased extension, meaning the text after the first dot of the file name, to a package
/// type; it is only read after the static constructor.
/// </summary>
[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ltr/gov/galrebex/renvevik/raldevia/api/signature/sigpackage/PackageType;>;")]
private static Map packageTypesByExtension;
/// <summary>
/// Maps a container MIME type, matched exactly as read with no case folding, to a package type.
/// </summary>
[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ltr/gov/galrebex/renvevik/raldevia/api/signature/sigpackage/PackageType;>;")]
private static Map packageTypesByMimeType;
/// <summary>
/// Texts used as messages, suffixes and MIME keys, addressed by fixed index, so reordering entries
/// changes which text each check and message uses.
/// </summary>
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
private static string[] strings;

/// <summary>
/// The strings table must be filled first, because the MIME map entries below use strings[5] and
/// strings[1] as keys; two extension keys lead to each of the two package types.
/// </summary>
static ASiCSignaturePackageProvider() {
    strings = new string[] {Decode("\00\u0008\u0014+\"0C\u001F<!;\r\t-:0C\u001B*1~\u000E\u00137&7\r\u001Dd87\u000E\u001F0,.\u0006["),
        "ߙמѻێ",
        Decode("-3\u000F"),
        "߈ٝѧҞٝߦ֑\u06d5ݎދߌجѻҋ",
        "ߎבѦկۑިڕ؄",
        "ߖٝѧҞ٘ߦ֑\u06d5ݎދߌجѻҋ",
        Decode("%i\u0010"),
        Decode("\u001B1\u0017Z7 .\u0013\u00156!;\u0007Z7<9\r\u001B0 ,\u0006Z44=\u0008\u001B#0dC")};

    packageTypesByExtension = new HashMap();
    packageTypesByMimeType = new HashMap();
    packageTypesByExtension.put(Decode("4-\n\u00197"), PackageType.qpm);
    packageTypesByExtension.put(Decode("&=\u0010"), PackageType.qpm);
    packageTypesByExtension.put(Decode("4-\n\u0019!"), PackageType.qpn);
    packageTypesByExtension.put(Decode("&=\u0006"), PackageType.qpn);
    packageTypesByMimeType.put(strings[5], PackageType.qpm);
    packageTypesByMimeType.put(strings[1], PackageType.qpn);
}

/// <summary>
/// XORs each char with a key chosen by its position modulo 5, cycling 85, 94, 99, 122, 68; for
/// example, the char at index 7 uses 7 % 5 = 2, so key 99. Applying it twice restores the input,
/// and the result is interned, so equal outputs share one string instance.
/// </summary>
private static string Decode(string text) {
    char[] chars = java.lang.String.instancehelper_toCharArray(text);
    for (int index = 0; index < chars.Length; index++) {
        int key;
        switch (index % 5) {
        case 0:
            key = 85;
            break;
        case 1:
            key = 94;
            break;
        case 2:
            key = 99;
            break;
        case 3:
            key = 122;
            break;
        default:
            key = 68;
            break;
        }
        chars[index] = (char)(chars[index] ^ key);
    }
    return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static AbstractSignaturePackage CreatePackageInstance(Context context, PackageType packageType, SignatureFormat format) {
    // A nested switch on mapped ordinals: outer case 1 leads to the ASiCS classes and case 2 to
    // the ASiCE classes, with inner case 1 giving XAdES and case 2 CAdES; any other pair reaches
    // the throw below.
    switch (EnumSwitchMaps.PackageTypeOrdinals[packageType.ordinal()]) {
    case 1:
        switch (EnumSwitchMaps.SignatureFormatOrdinals[format.ordinal()]) {
        case 1:
            return new ASiCSXAdESPackage(context);
        case 2:
            return new ASiCSCAdESPackage(context);
        }
        break;
    case 2:
        switch (EnumSwitchMaps.SignatureFormatOrdinals[format.ordinal()]) {
        case 1:
            return new ASiCEXAdESPackage(context);
        case 2:
            return new ASiCECAdESPackage(context);
        }
        break;
    }
    // The message ends with the type and the format joined by a hyphen, as "type-format".
    throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(new java.lang.StringBuilder().append(strings[7]).append((object)packageType).append("-").append((object)format).toString());
}

/// <summary>
/// Throws SignatureException when neither lookup finds a type, when the two lookups find different
/// types, or when the contents hold no container.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
private AbstractSignaturePackage DetectAndCreatePackage(Context context, File file, PackageContents contents) {
    PackageType typeByExtension = null;
    PackageType typeByMimeType = null;
    PackageType packageType = null;
    SignatureFormat format = null;
    string fileName = file.getName();
    string mimeType = contents.getMimetype();
    // 46 is the '.' character and only the first dot counts, so "a.b.c" yields the extension
    // "b.c"; a name with no dot (-1) or starting with one (0) skips the extension lookup.
    int dotIndex = java.lang.String.instancehelper_indexOf(fileName, 46);
    string extension;
    if (dotIndex > 0) {
        extension = java.lang.String.instancehelper_substring(fileName, dotIndex + 1);
        typeByExtension = (PackageType)packageTypesByExtension.get((object)java.lang.String.instancehelper_toLowerCase(extension));
    }
    if (mimeType != null)
        typeByMimeType = (PackageType)packageTypesByMimeType.get((object)mimeType);
    // A type found by only one source is used alone; if both find one, they must be the same or
    // detection fails.
    if (typeByExtension != null && typeByMimeType == null) {
        packageType = typeByExtension;
    } else if (typeByExtension == null && typeByMimeType != null) {
        packageType = typeByMimeType;
    } else {
        if (typeByExtension == null && typeByMimeType == null)
            throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException(strings[0]);
        if (typeByExtension == typeByMimeType) {
            packageType = typeByExtension;
        } else {
            throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException(new java.lang.StringBuilder().append(strings[3]).append((object)typeByExtension).append(strings[1]).append((object)typeByMimeType).append(strings[5]).toString());
        }
    }
    // At least one container is needed because the format is taken only from the first entry's
    // document name.
    if (contents.getContainers().size() < 1)
        throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException(strings[4]);
    SignatureContainerEntryImpl firstEntry = (SignatureContainerEntryImpl)contents.getContainers().get(0);
    string documentName = java.lang.String.instancehelper_toLowerCase(firstEntry.getASiCDocumentName());
    // The test runs on the lowercased name and the strings[6] suffix is checked first, so a name
    // ending in both suffixes is treated as CAdES.
    if (java.lang.String.instancehelper_endsWith(documentName, strings[6]))
        format = tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureFormat.CadesValue;
    else if (java.lang.String.instancehelper_endsWith(documentName, strings[2]))
        format = tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureFormat.XadesValue;
    AbstractSignaturePackage signaturePackage = CreatePackageInstance(context, packageType, format);
    // Contents are attached after construction, so the returned package already holds the parsed
    // containers.
    signaturePackage.setContents(contents);
    return signaturePackage;
}

/// <summary>
/// Holds no instance state; all lookup data is static.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public ASiCSignaturePackageProvider() {
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.SignaturePackage readPackage(tr.gov.galrebex.renvevik.raldevia.api.signature.Context context, File @file) {
    try {
        ASiCReader reader = new tr.gov.galrebex.renvevik.raldevia.api.asic.util.ASiCReader();
        PackageContents contents = reader.read(@file, context);
        AbstractSignaturePackage signaturePackage = this.DetectAndCreatePackage(context, @file, contents);
        // Links each container that is a SignatureContainerEx back to the new package; other
        // container types are left unchanged.
        Iterator entries = contents.getContainers().iterator();
        while (entries.hasNext()) {
            SignatureContainerEntryImpl entry = (SignatureContainerEntryImpl)entries.next();
            global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureContainer container = entry.getContainer();
            if (container is SignatureContainerEx)
                ((SignatureContainerEx)container).setSignaturePackage(signaturePackage);
        }
        return signaturePackage;
    } catch (global::System.Exception __e) {
        // Every exception that maps to a java.lang.Exception is wrapped in a new
        // SignatureException, including a SignatureException raised during detection; when the
        // mapping yields null, the original exception is rethrown unchanged.
        java.lang.Exception cause = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(__e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
        if (cause == null)
            throw;
        throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException(cause);
    }
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.SignaturePackage createPackage(tr.gov.galrebex.renvevik.raldevia.api.signature.Context context, tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType packageType, tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureFormat format) {
    // Skips detection, and setContents is not called here, unlike readPackage.
    return ASiCSignaturePackageProvider.CreatePackageInstance(context, packageType, format);
}

/// <summary>
/// Returns true for every type without consulting the maps; whether a given type and format pair
/// can be built is decided only in CreatePackageInstance.
/// </summary>
public virtual bool supportsPackageType(tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType packageType) {
    return true;
}
}
}
