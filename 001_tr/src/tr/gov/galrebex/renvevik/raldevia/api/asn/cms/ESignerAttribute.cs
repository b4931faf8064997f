/*
 * Wraps a decoded CMS SignerAttribute and exposes its entries as ESignerAttribute_element
 * wrappers. An instance comes from an already decoded SignerAttribute or from encoded bytes.
 * getElements reads the stored object back out of the base's mObject and wraps its entries on
 * demand.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
 
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms {
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/SignerAttribute;>;")]
	[Serializable]
	public class ESignerAttribute : BaseASNWrapper {
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeAttributeStatics()
		{
		}
	
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public ESignerAttribute(byte[] aBytes)
			: base(aBytes, (Asn1Type)new SignerAttribute())
		{
		}
	
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESignerAttribute(SignerAttribute aObject)
			: base(aObject)
		{
		}
	
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()[Ltr/gov/galrebex/renvevik/raldevia/api/asn/cms/ESignerAttribute_element;")]
		public virtual ESignerAttribute_element[] getElements()
		{
			int flag = EAttribute.b ? 1 : 0;
			// The result has one slot per underlying element. An empty elements array gives an
			// empty result, because the bound check breaks before any slot is filled.
			ESignerAttribute_element[] elements = new ESignerAttribute_element[((SignerAttribute)mObject).elements.Length];
			int i = 0;
			do
			{
				if (i >= elements.Length)
				{
					break;
				}
				ESignerAttribute_element[] target = elements;
				int index = i;
				// Makes sure the element type's static setup has run before its constructor is
				// used.
				ESignerAttribute_element.InitializeElementStatics();
				target[index] = new ESignerAttribute_element(((SignerAttribute)mObject).elements[i]);
				i++;
			}
			while (flag == 0);

            return elements;
		}
	
 
		[HideFromJava]
		static ESignerAttribute()
		{
			BaseASNWrapper.InitializeStatics();
		}
	
 
		[HideFromJava]
		protected ESignerAttribute(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
