/*
 * Wraps an ASN.1 RoleSyntax value that holds a role authority (GeneralNames) and a role name
 * (GeneralName). The getters build a new wrapper around the stored field on each call. The setters
 * store the inner object taken from the wrapper passed in. A RoleSyntax can be wrapped directly or
 * decoded from bytes, and the static constructor runs BaseASNWrapper.InitializeStatics before the
 * class is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.attrcert;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using RoleSyntax = tr.gov.galrebex.renvevik.raldevia.asn.attrcert.RoleSyntax;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert
{
    [Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/attrcert/RoleSyntax;>;")]
    [Serializable]
    public class ERoleSyntax : BaseASNWrapper
    {
        /// <summary>
        /// The body is empty. Calling it forces the static constructor to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeRoleSyntax()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ERoleSyntax(RoleSyntax aObject) : base((Asn1Type)aObject)
        {
        }

        /// <summary>
        /// Decoding happens in the base constructor, which may throw RALDEVIAException.
        /// </summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ERoleSyntax(byte[] aBytes) : base(aBytes, (Asn1Type)new RoleSyntax())
        {
        }

        /// <summary>
        /// EGeneralNames.InitializeStatics runs first. A new EGeneralNames is then built around the stored roleAuthority on
        /// every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual EGeneralNames getRoleAuthority()
        {
            EGeneralNames.InitializeStatics();
            return new EGeneralNames(((RoleSyntax)mObject).roleAuthority);
        }

        /// <summary>
        /// Replaces the stored authority. A null wrapper throws NullReferenceException at
        /// getObject, and a result that is not GeneralNames fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setRoleAuthority(EGeneralNames roleAuthority)
        {
            ((RoleSyntax)mObject).roleAuthority = (GeneralNames)(object)roleAuthority.getObject();
        }

        /// <summary>
        /// EGeneralName.InitializeStatics runs first. A new EGeneralName is then built around the stored roleName on every
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual EGeneralName getRoleName()
        {
            EGeneralName.InitializeStatics();
            return new EGeneralName(((RoleSyntax)mObject).roleName);
        }

        /// <summary>
        /// As with setRoleAuthority, the argument must not be null and must wrap a GeneralName, or
        /// the call throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setRoleName(EGeneralName roleName)
        {
            ((RoleSyntax)mObject).roleName = (GeneralName)(object)roleName.getObject();
        }

        /// <summary>
        /// Each of these wrapper classes calls BaseASNWrapper.InitializeStatics in its static
        /// constructor before any member is used.
        /// </summary>
        [HideFromJava]
        static ERoleSyntax()
        {
            BaseASNWrapper.InitializeStatics();
        }

        [HideFromJava]
        protected ERoleSyntax(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
