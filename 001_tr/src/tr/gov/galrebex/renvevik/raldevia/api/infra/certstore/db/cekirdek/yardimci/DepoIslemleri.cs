/*
 * Maps certificate-store model objects to their numeric database ids and pairs each stored class
 * with a helper object. The constructor fills the registry inherited from Islemler through
 * register. setVtId and getVtId override Islemler members and choose the model's own id accessor
 * by runtime type tests. Both id methods throw a RuntimeException for an unmatched type, building
 * the message from the mesajlar table, which the static constructor fills once by running Coz over
 * two stored strings.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci;

using ikvm.@internal;
using System;
using java.util;
using java.lang;


using DepoDizin = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoDizin;

using DepoKokSertifika = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoKokSertifika;

using DepoOCSP = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoOCSP;

using DepoOCSPToWrite = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoOCSPToWrite;

using DepoOzet = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoOzet;

using DepoSIL = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSIL;

using DepoSertifika = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSertifika;

using DepoSilinecekKokSertifika = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSilinecekKokSertifika;

using DepoSistemParametresi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSistemParametresi;

using DepoNitelikSertifikasi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoNitelikSertifikasi;

using Islemler = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.katman.Islemler;

public class DepoIslemleri : Islemler
{
    /// <summary>
    /// Two error-message prefixes: index 0 is used by setVtId and index 1 by getVtId. The static
    /// constructor fills both before any instance exists.
    /// </summary>
    private static readonly string[] mesajlar;

    /// <summary> * Modeldeki id'yi set eder. </summary>
    protected internal override void setVtId(object aModelNesnesi, Long aId)
    {
        // The tests run top to bottom and the first matching type wins. A null argument fails
        // every is test and falls through to the throw.
        if (aModelNesnesi is DepoDizin)
        {
            ((DepoDizin)aModelNesnesi).setDizinNo(aId);
            return;
        }
        if (aModelNesnesi is DepoSIL)
        {
            ((DepoSIL)aModelNesnesi).setSILNo(aId);
            return;
        }
        if (aModelNesnesi is DepoSertifika)
        {
            ((DepoSertifika)aModelNesnesi).setSertifikaNo(aId);
            return;
        }
        if (aModelNesnesi is DepoKokSertifika)
        {
            ((DepoKokSertifika)aModelNesnesi).setKokSertifikaNo(aId);
            return;
        }
        // This type writes through a setter named like the one DepoKokSertifika uses, so both
        // kinds keep their id under setKokSertifikaNo.
        if (aModelNesnesi is DepoSilinecekKokSertifika)
        {
            ((DepoSilinecekKokSertifika)aModelNesnesi).setKokSertifikaNo(aId);
            return;
        }
        if (aModelNesnesi is DepoOzet)
        {
            ((DepoOzet)aModelNesnesi).setHashNo(aId);
            return;
        }
        if (aModelNesnesi is DepoOCSP)
        {
            ((DepoOCSP)aModelNesnesi).setOCSPNo(aId);
            return;
        }
        if (aModelNesnesi is DepoNitelikSertifikasi)
        {
            ((DepoNitelikSertifikasi)aModelNesnesi).setNitelikSertifikaNo(aId);
            return;
        }

        // Any other type ends here with the model unchanged. The message is mesajlar[0] followed
        // by the argument's class.
        string text = (new StringBuilder()).append(mesajlar[0]).append(java.lang.Object.instancehelper_getClass(aModelNesnesi)).toString();
        throw new RuntimeException(text);
    }

    /// <summary> * Modelden id'yi alır. </summary>
    protected internal override Long getVtId(object aModelNesnesi)
    {
        // The type order mirrors setVtId, so each class reads back through the getter paired with
        // the setter that setVtId writes.
        if (aModelNesnesi is DepoDizin)
        {
            return ((DepoDizin)aModelNesnesi).getDizinNo();
        }
        if (aModelNesnesi is DepoSIL)
        {
            return ((DepoSIL)aModelNesnesi).getSILNo();
        }
        if (aModelNesnesi is DepoSertifika)
        {
            return ((DepoSertifika)aModelNesnesi).getSertifikaNo();
        }
        if (aModelNesnesi is DepoKokSertifika)
        {
            return ((DepoKokSertifika)aModelNesnesi).getKokSertifikaNo();
        }
        if (aModelNesnesi is DepoSilinecekKokSertifika)
        {
            return ((DepoSilinecekKokSertifika)aModelNesnesi).getKokSertifikaNo();
        }
        if (aModelNesnesi is DepoOzet)
        {
            return ((DepoOzet)aModelNesnesi).getHashNo();
        }
        if (aModelNesnesi is DepoOCSP)
        {
            return ((DepoOCSP)aModelNesnesi).getOCSPNo();
        }
        if (aModelNesnesi is DepoNitelikSertifikasi)
        {
            return ((DepoNitelikSertifikasi)aModelNesnesi).getNitelikSertifikaNo();
        }

        // Unmatched types use the second prefix, mesajlar[1], so this error text comes from a
        // separate entry from setVtId's.
        string text = (new StringBuilder()).append(mesajlar[1]).append(java.lang.Object.instancehelper_getClass(aModelNesnesi)).toString();
        throw new RuntimeException(text);
    }

    /// <summary> * Herhangi bir sınıftan nesne içermeyen Constructor * & Servis yüklemeleri yapılır. </summary>
    public DepoIslemleri()
    {
        // Each call pairs a class literal with a new helper instance through the inherited
        // register. Most keys are model classes, but the DizinSILYardimci, DizinSertifikaYardimci
        // and SertifikaOCSPsYardimci lines key a helper by its own class.
        register(global::ikvm.@internal.ClassLiteral<DepoDizin>.Value, new DizinYardimci());
        register(global::ikvm.@internal.ClassLiteral<DepoSIL>.Value, new SILYardimci());
        register(global::ikvm.@internal.ClassLiteral<DepoSertifika>.Value, new SertifikaYardimci());
        register(global::ikvm.@internal.ClassLiteral<DepoKokSertifika>.Value, new KokSertifikaYardimci());
        register(global::ikvm.@internal.ClassLiteral<DizinSILYardimci>.Value, new DizinSILYardimci());
        register(global::ikvm.@internal.ClassLiteral<DizinSertifikaYardimci>.Value, new DizinSertifikaYardimci());
        register(global::ikvm.@internal.ClassLiteral<DepoSistemParametresi>.Value, new SistemParametresiYardimci());
        register(global::ikvm.@internal.ClassLiteral<DepoSilinecekKokSertifika>.Value, new SilinecekKokSertifikaYardimci());
        register(global::ikvm.@internal.ClassLiteral<DepoOzet>.Value, new OzetYardimci());
        register(global::ikvm.@internal.ClassLiteral<DepoOCSP>.Value, new OCSPYardimci());
        // DepoOCSPToWrite gets its own OCSPYardimci instance, separate from the one registered for
        // DepoOCSP, though both helpers are the same type.
        register(global::ikvm.@internal.ClassLiteral<DepoOCSPToWrite>.Value, new OCSPYardimci());
        register(global::ikvm.@internal.ClassLiteral<SertifikaOCSPsYardimci>.Value, new SertifikaOCSPsYardimci());
        register(global::ikvm.@internal.ClassLiteral<DepoNitelikSertifikasi>.Value, new NitelikSertifikasiYardimci());
    }

    /// <summary>
    /// This runs once before the class is first used, so mesajlar is filled before either id method
    /// can reach its throw.
    /// </summary>
    static DepoIslemleri()
    {
        mesajlar = new string[2];
        mesajlar[0] = Coz("_5Q\u001Bv19FU`t$\u0002\u0010g|5\u0002\u000C|\u007F$G\u0018z1$C\u001Bz|<C\u001B~p=K\u000621j\u0002");
        mesajlar[1] = Coz("_5Q\u001Bv19FUtt$\u0002\u0010g|5\u0002\u000C|\u007F$G\u0018z1$C\u001Bz|<C\u001B~p=K\u000621j\u0002");
    }

    /// <summary>
    /// Each character is XORed with a key chosen by its position mod 5. Because XOR is its own
    /// inverse, applying the same keys again restores the input.
    /// </summary>
    private static string Coz(string aMetin)
    {
        char[] karakterler = aMetin.ToCharArray();
        for (int i = 0; i < karakterler.Length; i++)
        {
            int anahtar;
            // The five keys repeat in a cycle. For example, index 7 gives 7 % 5 = 2 and key 34,
            // while index 9 gives 4 and falls to the default key 19.
            switch (i % 5)
            {
                case 0:
                    anahtar = 17;
                    break;
                case 1:
                    anahtar = 80;
                    break;
                case 2:
                    anahtar = 34;
                    break;
                case 3:
                    anahtar = 117;
                    break;
                default:
                    anahtar = 19;
                    break;
            }
            // The int result is cast back to char, so the output string has the same length and
            // position order as the input.
            karakterler[i] = (char)(karakterler[i] ^ anahtar);
        }
        // Interning returns the pooled instance, so equal results share one string object.
        return string.Intern(new string(karakterler));
    }
}
