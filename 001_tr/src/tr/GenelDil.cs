/*
 * Exposes a fixed set of named text entries as static, read-only properties on a partial class
 * that derives from java.lang.Object, so .NET callers can fetch each entry by a stable member name
 * without creating an instance. Each property is a one-line getter that returns a static string
 * field of the same class, so a caller gets whatever that field holds at the moment of the call.
 * Nothing here sets, formats, validates or caches the text. The getters share no state beyond
 * those fields and need no particular call order. Attributes from the IKVM runtime on each member
 * control how it appears to Java-side code versus .NET code.
 */
using System;
namespace tr
{
	namespace gov
	{
		namespace galrebex
		{
			namespace renvevik
			{
				namespace raldevia
				{
					namespace api
					{
						namespace common
						{
							namespace bundle
							{
								public partial class GenelDil : java.lang.Object
								{
									/// <summary>
									/// The ModifiersAttribute records the Java-side modifiers of
									/// NO_SUCH_USER as an integer cast to the IKVM Modifiers type.
									/// Every property in this class carries the same value, so a
									/// new entry should copy it unchanged to stay consistent with
									/// its neighbours.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string NO_SUCH_USER
									{
										// HideFromJavaAttribute keeps this getter out of the
										// member view that Java-side code sees, so only .NET
										// callers reach the entry through the property; the same
										// pairing of the two attributes repeats on every property
										// below.
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											// The global:: path makes name lookup start at the
											// root namespace, so a nested namespace or member
											// named tr cannot capture the reference. The getter
											// reads opg afresh on each call and has no null check,
											// so a null field reaches the caller as null.
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opg;
										}
									}
									
									/// <summary>
									/// NONREPUDIATION returns oph. Because every entry is a plain
									/// string, pointing a getter at the wrong field still compiles,
									/// so the field name in each body is the only link to verify
									/// when editing.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string NONREPUDIATION
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oph;
										}
									}
									
									/// <summary>
									/// NUMARA returns opi, the field after oph in this pairing; the
									/// property has no setter, so callers cannot replace the text
									/// through it.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string NUMARA
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opi;
										}
									}
									
									/// <summary>
									/// OID_0_BILINMIYOR returns opj exactly as stored; the getter
									/// applies no formatting, so any substitution into the text is
									/// left to the caller.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string OID_0_BILINMIYOR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opj;
										}
									}
									
									/// <summary>
									/// OID_ADI reads opk; being static, it is reached as
									/// GenelDil.OID_ADI without constructing an object of the
									/// class.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string OID_ADI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opk;
										}
									}
									
									/// <summary>
									/// OID_DEGERI reads opl, and the next property jumps to opn, so
									/// declaration order alone does not tell which field a getter
									/// reads; each body has to be checked.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string OID_DEGERI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opl;
										}
									}
									
									/// <summary>
									/// ONCA_0_FONKSIYONU_CAGRILMALI returns opn as stored; nothing
									/// in the getter fills in, trims or otherwise alters any part
									/// of the text.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string ONCA_0_FONKSIYONU_CAGRILMALI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opn;
										}
									}
									
									/// <summary>
									/// ONCEKI reads opo on every call, so a change made to opo
									/// elsewhere shows up on the next read rather than being frozen
									/// at first use.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string ONCEKI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opo;
										}
									}
									
									/// <summary>
									/// ONIZLEME returns opp; the getter has no side effects, so
									/// calling it any number of times leaves the class state
									/// unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string ONIZLEME
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opp;
										}
									}
									
									/// <summary>
									/// ORGANIZATION_UNIT_NAME returns opq. Renaming this property
									/// would break every .NET caller that uses the name, while the
									/// field behind it can be renamed by editing this one body.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string ORGANIZATIONAL_UNIT_NAME
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opq;
										}
									}
									
									/// <summary>
									/// ORGANIZATION_NAME reads opr, and the following property
									/// skips to opt, another gap showing that field names are not
									/// consecutive across the class.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string ORGANIZATION_NAME
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opr;
										}
									}
									
									/// <summary>
									/// OZETALG_0_BILINMIYOR returns opt unchanged, with no check
									/// that the field was assigned before the first read.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string OZETALG_0_BILINMIYOR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opt;
										}
									}
									
									/// <summary>
									/// WRAPALG_BILINMIYOR returns opu and starts a run of four
									/// _BILINMIYOR keys whose fields opu, opv, opw and opx follow
									/// one another in declaration order.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string WRAPALG_BILINMIYOR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opu;
										}
									}
									
									/// <summary>
									/// AGREEMENTALG_BILINMIYOR reads opv and hands back the stored
									/// reference as is; callers comparing the result should compare
									/// string contents, which == and Equals do for System.String.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string AGREEMENTALG_BILINMIYOR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opv;
										}
									}
									
									/// <summary>
									/// DERIVATIONALG_BILINMIYOR returns opw; it shares its suffix
									/// with several other keys, but each still reads its own field,
									/// so they are not interchangeable.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string DERIVATIONALG_BILINMIYOR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opw;
										}
									}
									
									/// <summary>
									/// PADDING_BILINMIYOR reads opx while PADDING_HATALI below
									/// reads opy; the two share a prefix but map to distinct
									/// fields.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PADDING_BILINMIYOR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opx;
										}
									}
									
									/// <summary>
									/// PADDING_HATALI returns opy with no transformation of the
									/// stored text.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PADDING_HATALI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opy;
										}
									}
									
									/// <summary>
									/// PARAMETRELER returns opz, the last field of the op run; the
									/// next getter moves on to oqa.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PARAMETRELER
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opz;
										}
									}
									
									/// <summary>
									/// PAROLA reads oqa and opens three PAROLA entries that read
									/// oqa, oqb and oqc in order.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PAROLA
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqa;
										}
									}
									
									/// <summary>
									/// PAROLA_HATALI returns oqb; like every getter here it
									/// contains no branch or call of its own, only the field read.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PAROLA_HATALI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqb;
										}
									}
									
									/// <summary>
									/// PAROLA_SURESI_DOLMUS reads oqc, completing the PAROLA group.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PAROLA_SURESI_DOLMUS
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqc;
										}
									}
									
									/// <summary>
									/// PASIF returns oqd, and PASIF_YAP below reads the next field,
									/// oqe, so the two keys stay separate even though one name
									/// extends the other.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PASIF
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqd;
										}
									}
									
									/// <summary>
									/// PASIF_YAP returns oqe as stored, with no reference to the
									/// PASIF entry above.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PASIF_YAP
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqe;
										}
									}
									
									/// <summary>
									/// PFX_UZANTISI reads oqf and returns the text as it is,
									/// without checking or adding any leading character.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PFX_UZANTISI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqf;
										}
									}
									
									/// <summary>
									/// PLACEOFBIRTH returns oqg; as with the other entries, the
									/// text a caller receives comes solely from that field.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PLACEOFBIRTH
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqg;
										}
									}
									
									/// <summary>
									/// PRIVBYTES_HATALI reads oqh, while PUBBYTES_HATALI further
									/// down reads oqk, so the two variants are separate entries.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PRIVBYTES_HATALI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqh;
										}
									}
									
									/// <summary>
									/// PRIVKEY_OLUSTURULAMADI returns oqi unchanged; the getter
									/// itself performs no key operation despite the name.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PRIVKEY_OLUSTURULAMADI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqi;
										}
									}
									
									/// <summary>
									/// PSEUDONYM reads oqj; no instance state is involved, so every
									/// caller sees the same result at a given moment.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PSEUDONYM
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqj;
										}
									}
									
									/// <summary>
									/// PUBBYTES_HATALI returns oqk, the counterpart field to the
									/// oqh read by PRIVBYTES_HATALI.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PUBBYTES_HATALI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqk;
										}
									}
									
									/// <summary>
									/// PUBKEY_YOK reads oql; it and PUBLICKEY_OKUNAMADI are
									/// distinct keys backed by different fields, oql and oqm.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PUBKEY_YOK
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oql;
										}
									}
									
									/// <summary>
									/// PUBLICKEY_OKUNAMADI returns oqm; the getter does not read or
									/// test any key data.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string PUBLICKEY_OKUNAMADI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqm;
										}
									}
									
									/// <summary>
									/// RASTGELE reads oqn; the property name is the stable handle
									/// callers depend on, whatever text the field holds.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string RASTGELE
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqn;
										}
									}
									
									/// <summary>
									/// SONRAKI returns oqo; it pairs by name with ONCEKI above, but
									/// the two read unrelated fields, opo and oqo.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SONRAKI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqo;
										}
									}
									
									/// <summary>
									/// SORU reads oqp and offers no fallback text if the field is
									/// empty or null.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SORU
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqp;
										}
									}
									
									/// <summary>
									/// STATE_OR_PROVINCE_NAME returns oqq; declaration order here
									/// follows the field letters rather than grouping keys by name.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string STATE_OR_PROVINCE_NAME
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqq;
										}
									}
									
									/// <summary>
									/// SUBJECT reads oqr, the last key before the two numbered
									/// RB_HATA entries.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SUBJECT
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqr;
										}
									}
									
									/// <summary>
									/// RB_HATA_44105 returns oqs; the number is part of the
									/// property name only, and the getter does not use or check it.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string RB_HATA_44105
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqs;
										}
									}
									
									/// <summary>
									/// RB_HATA_44106 returns oqt; the next-higher number in the
									/// name maps to the next field here, but nothing in the code
									/// enforces that link.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string RB_HATA_44106
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqt;
										}
									}
									
									/// <summary>
									/// ROLE reads oqu and returns it without change.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string ROLE
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqu;
										}
									}
									
									/// <summary>
									/// ROLU_KAYITCI_OLAN_IMZ_SERT_BULUNAMADI returns oqv; long key
									/// names like this are spelled exactly as callers must write
									/// them, so altering one letter is a breaking change.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string ROLU_KAYITCI_OLAN_IMZ_SERT_BULUNAMADI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqv;
										}
									}
									
									/// <summary>
									/// SCHEMA_HATASI reads oqw; the getter does no schema work of
									/// its own, it only returns the stored text.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SCHEMA_HATASI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqw;
										}
									}
									
									/// <summary>
									/// SEARCH_KONTROL_HATALI returns oqx unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SEARCH_KONTROL_HATALI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqx;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_ALMA reads oqy and opens a small set of SERTIFIKA_
									/// keys here, separate from the larger SERTIFIKA_ run that
									/// starts at SERTIFIKA further down.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_ALMA
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqy;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_IPTALASKI returns oqz, the end of the oq run of
									/// fields.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_IPTALASKI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqz;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_IPTAL_TALEBI reads ora, starting the or run of
									/// fields.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_IPTAL_TALEBI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ora;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_ISLEMLERI returns orb as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_ISLEMLERI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orb;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_TALEP reads orc, the last of this first SERTIFIKA_
									/// set.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_TALEP
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orc;
										}
									}
									
									/// <summary>
									/// SIFALG_0_BILINMIYOR returns ord; three SIFALG_ keys follow
									/// here, reading ord, ore and orf.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIFALG_0_BILINMIYOR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ord;
										}
									}
									
									/// <summary>
									/// SIFALG_0_ICIN_1_BOYUNDAANAH_OLMAZ reads ore and returns it
									/// without inserting any values into it.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIFALG_0_ICIN_1_BOYUNDAANAH_OLMAZ
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ore;
										}
									}
									
									/// <summary>
									/// SIFALG_YOK returns orf; the next getter reads orh, skipping
									/// org, another break in the field sequence.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIFALG_YOK
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orf;
										}
									}
									
									/// <summary>
									/// SIFANAH_HATALI reads orh and returns it as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIFANAH_HATALI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orh;
										}
									}
									
									/// <summary>
									/// SIFANAHBOY_YOK returns ori; the key has no underscore
									/// between SIFANAH and BOY, and callers must match that
									/// spelling exactly.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIFANAHBOY_YOK
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ori;
										}
									}
									
									/// <summary>
									/// SIFRE_COZME_HATASI reads orj, while SIFRELEME_HATASI below
									/// reads ork, so the two are separate entries.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIFRE_COZME_HATASI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orj;
										}
									}
									
									/// <summary>
									/// SIFRELEME_HATASI returns ork; the getter performs no
									/// cryptographic work, only the field read.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIFRELEME_HATASI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ork;
										}
									}
									
									/// <summary>
									/// SIFSERTSERINO_OKUMA_HATASI reads orl and returns it
									/// unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIFSERTSERINO_OKUMA_HATASI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orl;
										}
									}
									
									/// <summary>
									/// SILERKEN_BILINMEYEN_HATA returns orm as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SILERKEN_BILINMEYEN_HATA
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orm;
										}
									}
									
									/// <summary>
									/// SILINECEK_TKA_HATALI reads orn; the next key,
									/// SILINECEK_TKADA_ENTRY_VAR, reads oro.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SILINECEK_TKA_HATALI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orn;
										}
									}
									
									/// <summary>
									/// SILINECEK_TKADA_ENTRY_VAR returns oro; the similar prefix
									/// does not link it to the entry above.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SILINECEK_TKADA_ENTRY_VAR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oro;
										}
									}
									
									/// <summary>
									/// SIMALG_BILINMIYOR reads orp; SIMALG_OID_BILINMIYOR reads orq
									/// and SIMMOD_BILINMIYOR reads orr, so three similar keys stay
									/// distinct.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIMALG_BILINMIYOR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orp;
										}
									}
									
									/// <summary>
									/// SIMALG_OID_BILINMIYOR returns orq as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIMALG_OID_BILINMIYOR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orq;
										}
									}
									
									/// <summary>
									/// SIMMOD_BILINMIYOR reads orr.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIMMOD_BILINMIYOR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orr;
										}
									}
									
									/// <summary>
									/// SOYAD returns ors; the text comes only from that field.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SOYAD
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ors;
										}
									}
									
									/// <summary>
									/// SUNIMZOBJE_DOGRU_INIT_EDILMEMIS reads ort; as a static
									/// getter it depends on no instance of this class having been
									/// created.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SUNIMZOBJE_DOGRU_INIT_EDILMEMIS
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ort;
										}
									}
									
									/// <summary>
									/// TC_KIMLIK_NO returns oru; the getter does no validation or
									/// formatting of any number.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string TC_KIMLIK_NO
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oru;
										}
									}
									
									/// <summary>
									/// TIP reads orv; short keys like this are as binding as long
									/// ones, since callers use the exact member name.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string TIP
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orv;
										}
									}
									
									/// <summary>
									/// TOOLTIP_ISLEMDEVAMEDIYOR returns orw unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string TOOLTIP_ISLEMDEVAMEDIYOR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orw;
										}
									}
									
									/// <summary>
									/// TUM_DOSYALAR reads orx and returns it as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string TUM_DOSYALAR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orx;
										}
									}
									
									/// <summary>
									/// TUM_TABLOYU_IMZALA returns ory; no signing happens in the
									/// getter.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string TUM_TABLOYU_IMZALA
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ory;
										}
									}
									
									/// <summary>
									/// UPN reads orz, the end of the or run of fields.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string UPN
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.orz;
										}
									}
									
									/// <summary>
									/// UST_DIZIN returns osa, starting the os run of fields.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string UST_DIZIN
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osa;
										}
									}
									
									/// <summary>
									/// UYARI reads osb and returns it as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string UYARI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osb;
										}
									}
									
									/// <summary>
									/// VARSAYILAN returns osc; the getter has no default of its own
									/// if the field is unset.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string VARSAYILAN
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osc;
										}
									}
									
									/// <summary>
									/// VERILEN_ARAMA_NOKTASI_NULL_VEYA_BOS reads osd; the getter
									/// itself performs no null or empty check, whatever the key
									/// name says.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string VERILEN_ARAMA_NOKTASI_NULL_VEYA_BOS
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osd;
										}
									}
									
									/// <summary>
									/// VERSION returns ose as stored; the getter does not compute
									/// or parse any version data.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string VERSION
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ose;
										}
									}
									
									/// <summary>
									/// VT_ERROR reads osf unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string VT_ERROR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osf;
										}
									}
									
									/// <summary>
									/// X400NAME returns osg as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string X400NAME
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osg;
										}
									}
									
									/// <summary>
									/// YAPILANDIRMADA_EKLENDI reads osh; the getter does not touch
									/// any configuration.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string YAPILANDIRMADA_EKLENDI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osh;
										}
									}
									
									/// <summary>
									/// YENI_DIZIN_OLUSTUR returns osi; no directory is created by
									/// reading it.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string YENI_DIZIN_OLUSTUR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osi;
										}
									}
									
									/// <summary>
									/// YESIL reads osj and returns it unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string YESIL
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osj;
										}
									}
									
									/// <summary>
									/// YON_SAY_FARKLI returns osk; YONSAY_MIN_0_OLMALI below is
									/// spelled without the underscore, and the two read different
									/// fields, osk and osl.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string YON_SAY_FARKLI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osk;
										}
									}
									
									/// <summary>
									/// YONSAY_MIN_0_OLMALI reads osl; the 0 in the name is neither
									/// checked nor supplied by the getter.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string YONSAY_MIN_0_OLMALI
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osl;
										}
									}
									
									/// <summary>
									/// YONETICI_EPOSTA returns osm, the last key before the
									/// SERTIFIKA_ run resumes.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string YONETICI_EPOSTA
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osm;
										}
									}
									
									/// <summary>
									/// SERTIFIKA reads osn and begins a run of fifteen keys whose
									/// fields follow in order from osn through otb; all but
									/// ISSUER_ALT_NAME carry the SERTIFIKA prefix.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osn;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_AUTHORITY_KEY_ID returns oso; the result is text
									/// from the field, not a parsed key identifier.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_AUTHORITY_KEY_ID
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oso;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_AIA reads osp and returns it as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_AIA
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osp;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_CDP returns osq unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_CDP
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osq;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_SAN reads osr and returns it as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_SAN
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osr;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_QC_STATEMENTS returns oss unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_QC_STATEMENTS
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oss;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_BASIC_CONS reads ost and returns it as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_BASIC_CONS
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ost;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_SUBJECT_DIRECTORY_ATTR returns osu unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_SUBJECT_DIRECTORY_ATTR
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osu;
										}
									}
									
									/// <summary>
									/// ISSUER_ALT_NAME reads osv; it has no SERTIFIKA_ prefix
									/// though it sits in this run, so a search by that prefix would
									/// miss it.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string ISSUER_ALT_NAME
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osv;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_KEY_USAGE returns osw;
									/// SERTIFIKA_EXTENDED_KEY_USAGE further down reads otb and is a
									/// separate entry.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_KEY_USAGE
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osw;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_SUBJECT_KEY_ID reads osx; it and
									/// SERTIFIKA_AUTHORITY_KEY_ID are distinct keys backed by osx
									/// and oso.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_SUBJECT_KEY_ID
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osx;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_SERIAL_NUMBER returns osy as text, with no numeric
									/// conversion.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_SERIAL_NUMBER
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osy;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_POLICY_MAPPINGS reads osz, the end of the os run
									/// of fields.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_POLICY_MAPPINGS
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osz;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_POLICIES returns ota, starting the ot run of
									/// fields.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_POLICIES
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ota;
										}
									}
									
									/// <summary>
									/// SERTIFIKA_EXTENDED_KEY_USAGE reads otb and closes the
									/// SERTIFIKA_ run.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SERTIFIKA_EXTENDED_KEY_USAGE
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otb;
										}
									}
									
									/// <summary>
									/// SIL_ISSUING_DIST_POINT returns otc; five SIL_ keys follow
									/// here, reading otc, otd, ote, otg and oth.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIL_ISSUING_DIST_POINT
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otc;
										}
									}
									
									/// <summary>
									/// SIL_REASON_CODE reads otd; the _IMZ and _SIF variants below
									/// read their own fields rather than this one.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIL_REASON_CODE
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otd;
										}
									}
									
									/// <summary>
									/// SIL_REASON_CODE_IMZ returns ote; the next key reads otg,
									/// skipping otf.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIL_REASON_CODE_IMZ
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ote;
										}
									}
									
									/// <summary>
									/// SIL_REASON_CODE_SIF reads otg and returns it as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIL_REASON_CODE_SIF
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otg;
										}
									}
									
									/// <summary>
									/// SIL_HOLD_INST_CODE returns oth, the last SIL_ entry.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string SIL_HOLD_INST_CODE
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oth;
										}
									}
									
									/// <summary>
									/// EKU_CLIENT_AUTHENTICATION reads oti and starts ten EKU_ keys
									/// backed by oti through otr in declaration order.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string EKU_CLIENT_AUTHENTICATION
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oti;
										}
									}
									
									/// <summary>
									/// EKU_SERVER_AUTHENTICATION returns otj; each EKU_ getter
									/// yields text only, not an identifier object.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string EKU_SERVER_AUTHENTICATION
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otj;
										}
									}
									
									/// <summary>
									/// EKU_CODE_SIGNING reads otk and returns it unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string EKU_CODE_SIGNING
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otk;
										}
									}
									
									/// <summary>
									/// EKU_EMAIL_PROTECTION returns otl as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string EKU_EMAIL_PROTECTION
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otl;
										}
									}
									
									/// <summary>
									/// EKU_IPSEC_TUNNEL reads otm; the three EKU_IPSEC_ keys read
									/// otm, otn and oto.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string EKU_IPSEC_TUNNEL
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otm;
										}
									}
									
									/// <summary>
									/// EKU_IPSEC_USER returns otn unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string EKU_IPSEC_USER
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otn;
										}
									}
									
									/// <summary>
									/// EKU_IPSEC_END_SYSTEM reads oto as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string EKU_IPSEC_END_SYSTEM
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oto;
										}
									}
									
									/// <summary>
									/// EKU_OCSP_SIGNING returns otp; no signing takes place in the
									/// getter.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string EKU_OCSP_SIGNING
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otp;
										}
									}
									
									/// <summary>
									/// EKU_TIME_STAMPING reads otq and returns it unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string EKU_TIME_STAMPING
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otq;
										}
									}
									
									/// <summary>
									/// EKU_DVCS returns otr, the last EKU_ key.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string EKU_DVCS
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otr;
										}
									}
									
									/// <summary>
									/// key_let_logYazmaGirisimi reads ots and starts the lower-case
									/// key_let_ group, fifteen keys backed by ots through oug;
									/// callers must match their mixed case exactly.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_logYazmaGirisimi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ots;
										}
									}
									
									/// <summary>
									/// key_let_denetlenenOlaylarinDegistirilmesi returns ott; the
									/// getter writes no log of its own.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_denetlenenOlaylarinDegistirilmesi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ott;
										}
									}
									
									/// <summary>
									/// key_let_denetlemeLoglariSilmeGirisimi reads otu and returns
									/// it as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_denetlemeLoglariSilmeGirisimi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otu;
										}
									}
									
									/// <summary>
									/// key_let_sertifikaImzalanmasi returns otv; the
									/// key_let_sertifika entries read otv through oue in order.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_sertifikaImzalanmasi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otv;
										}
									}
									
									/// <summary>
									/// key_let_sertifikaAskiyaAlinmasi reads otw;
									/// key_let_sertifikaAskiyaAlmaIstegi further down reads ouc, so
									/// the similar names are separate entries.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_sertifikaAskiyaAlinmasi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otw;
										}
									}
									
									/// <summary>
									/// key_let_sertifikaAskidanIndirilmesi returns otx; its
									/// look-alike key_let_sertifikaAskidanIndirmeIstegi reads oud.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_sertifikaAskidanIndirilmesi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otx;
										}
									}
									
									/// <summary>
									/// key_let_sertifikaIptalEdilmesi reads oty; its look-alike
									/// key_let_sertifikaIptalIstegi reads oue.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_sertifikaIptalEdilmesi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oty;
										}
									}
									
									/// <summary>
									/// key_let_sertifikaSablonuOlusturulmasi returns otz, the end
									/// of the ot run of fields.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_sertifikaSablonuOlusturulmasi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.otz;
										}
									}
									
									/// <summary>
									/// key_let_sertifikaSablonuSilinmesi reads oua, the first field
									/// of the ou run.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_sertifikaSablonuSilinmesi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oua;
										}
									}
									
									/// <summary>
									/// key_let_sertifikaIstekMesajiGelmesi returns oub unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_sertifikaIstekMesajiGelmesi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oub;
										}
									}
									
									/// <summary>
									/// key_let_sertifikaAskiyaAlmaIstegi reads ouc and returns it
									/// as stored.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_sertifikaAskiyaAlmaIstegi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ouc;
										}
									}
									
									/// <summary>
									/// key_let_sertifikaAskidanIndirmeIstegi returns oud unchanged.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_sertifikaAskidanIndirmeIstegi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oud;
										}
									}
									
									/// <summary>
									/// key_let_sertifikaIptalIstegi reads oue, the last of the
									/// key_let_sertifika entries.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_sertifikaIptalIstegi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oue;
										}
									}
									
									/// <summary>
									/// key_let_yetkiDegisiklikleri returns ouf; the getter changes
									/// no permissions.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_yetkiDegisiklikleri
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.ouf;
										}
									}
									
									/// <summary>
									/// key_let_sistemParametreleriDegistirilmesi reads oug, the
									/// last field referenced here; a new entry placed after it
									/// should repeat the same attribute pair and getter shape.
									/// </summary>
									[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)25)]
									public new static string key_let_sistemParametreleriDegistirilmesi
									{
										[global::IKVM.Attributes.HideFromJavaAttribute]
										get
										{
											return global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oug;
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
