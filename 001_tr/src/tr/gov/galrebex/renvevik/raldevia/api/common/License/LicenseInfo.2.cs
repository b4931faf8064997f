/*
 * Reads product and attribute data parsed from a license XML and serves lookups and checks built
 * on it. LoadProducts fills attributesByProduct, a table keyed by integer product id that holds
 * one name-to-value Hashtable per product, and getUrunAtt, CheckExpiryDate, checkVersion and
 * checkIsItJava all read from it, so it must run first. VerifyChecksum decrypts contentBytes with
 * a key that DeriveKey builds from a string fetched by reflection. It then requires the decrypted
 * number to equal Revision. Failed checks throw LicenseException.
 */
using Products = tr.gov.galrebex.renvevik.raldevia.api.common.License.LicenseInfo.Urunler;
using java.lang;
using java.nio;
using java.io;
using java.security;
using javax.crypto;
using javax.crypto.spec;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.License
{
	public partial class LicenseInfo : java.lang.Object
	{
		/// <summary>
		/// Each matching product element gets its own table, which is stored under its parsed id
		/// before its attributes are added. A repeated id replaces the earlier table. A missing or
		/// non-numeric id makes parseInt throw, and a missing attribute name or value makes
		/// Hashtable.put throw NullPointerException.
		/// </summary>
		private void LoadProducts(org.w3c.dom.NodeList nodeList)
		{
			org.w3c.dom.NodeList[] productNodes = FindAllChildNodes(StringTable[52], nodeList);
			for (int i = 0; i < productNodes.Length; i++)
			{
				org.w3c.dom.NodeList productNode = productNodes[i];
				java.util.Hashtable hashtable = new java.util.Hashtable();
				int productId = java.lang.Integer.parseInt(GetNodeValue(StringTable[48], productNode));
				attributesByProduct.put((object)java.lang.Integer.valueOf(productId), (object)hashtable);
				org.w3c.dom.NodeList[] attributeNodes = FindAllChildNodes(StringTable[59], productNode);
				for (int j = 0; j < attributeNodes.Length; j++)
				{
					org.w3c.dom.NodeList attributeNode = attributeNodes[j];
					string name = GetNodeValue(StringTable[51], attributeNode);
					string value = GetNodeValue(StringTable[49], attributeNode);
					hashtable.put((object)name, (object)value);
				}
			}
		}

		private void VerifyChecksum()
		{
			// Without contentBytes there is nothing to verify, so the check passes.
			if (contentBytes == null)
			{
				return;
			}
			string text;
			try
			{
				// Looks up a static no-argument method by name and calls it to get the password
				// string for key derivation.
				java.lang.reflect.Method method = Class.forName(StringTable[35], pcr()).getMethod(StringTable[37], new Class[0], pcr());
				text = (string)method.invoke(null, new object[0], pcr());
			}
			catch (global::System.Exception)
			{
				throw new LicenseException(StringTable[40]);
			}
			if (text == null)
			{
				throw new LicenseException(StringTable[42]);
			}
			int num;
			try
			{
				// Derives 24 bytes with 100 iterations. The IV comes from a fixed string, so the
				// same password always yields the same key and IV.
				byte[] array = DeriveKey(text, StringTable[41], 100, 24);
				SecretKeySpec secretKeySpec = new SecretKeySpec(array, StringTable[45]);
				byte[] bytes = java.lang.String.instancehelper_getBytes(StringTable[43], StringTable[28]);
				Cipher instance = Cipher.getInstance(StringTable[39]);
				instance.init(Cipher.DECRYPT_MODE, (Key)secretKeySpec, (java.security.spec.AlgorithmParameterSpec)new IvParameterSpec(bytes));
				byte[] array2 = instance.doFinal(contentBytes);
				// The plaintext must be the decimal text of an integer. Any decrypt or parse error
				// is wrapped in a LicenseException that keeps the cause.
				num = new java.lang.Integer(java.lang.String.newhelper(array2, StringTable[28])).intValue();
			}
			catch (global::System.Exception ex)
			{
				throw new LicenseException(StringTable[38], ex);
			}
			if (num != Revision)
			{
				throw new LicenseException(StringTable[44]);
			}
		}

		private void CheckExpiryDate()
		{
			ResourceStrings obj = new ResourceStrings();
			// The current date comes as text and is parsed with a different pattern than the end
			// date.
			string currentDate = obj.GetFirstValue();
			string endDate;
			try
			{
				endDate = getUrunAtt(Products.Product11, StringTable[34]);
			}
			catch (global::System.Exception)
			{
				throw new LicenseException(StringTable[30]);
			}
			try
			{
				java.text.SimpleDateFormat obj2 = new java.text.SimpleDateFormat(StringTable[2]);
				java.util.Date date = obj2.parse(endDate);
				java.text.SimpleDateFormat obj3 = new java.text.SimpleDateFormat(StringTable[33]);
				java.util.Date date2 = obj3.parse(currentDate);
				// Only an end date strictly before today fails, so the last licensed day still
				// passes. The LicenseException thrown here is not caught by the ParseException
				// handler below.
				if (date.before(date2))
				{
					throw new LicenseException(StringTable[32]);
				}
			}
			catch (java.text.ParseException)
			{
				throw new LicenseException(StringTable[31]);
			}
		}

		public virtual void checkIsItJava(int urunID)
		{
			// A product with no such attribute passes. Otherwise the value must match the expected
			// text, ignoring case.
			string urunAtt = getUrunAtt(urunID, StringTable[55]);
			if (urunAtt != null)
			{
				if (!java.lang.String.instancehelper_equalsIgnoreCase(urunAtt, StringTable[56]))
				{
					throw new LicenseException(StringTable[61]);
				}
			}
		}

		private string GetNodeValue(string s, org.w3c.dom.NodeList nodeList)
		{
			// Returns the text of the first child of the first matching element, or null when no
			// element matches.
			org.w3c.dom.NodeList subNode = this.FindChildNodes(s, nodeList);
			if (subNode != null)
			{
				return subNode.item(0).getNodeValue();
			}
			return null;
		}

		private org.w3c.dom.NodeList FindChildNodes(string s, org.w3c.dom.NodeList nodeList)
		{
			for (int num = 0; num < nodeList.getLength(); num++)
			{
				org.w3c.dom.Node node = nodeList.item(num);
				// Only element nodes with this exact name and at least one child count, which
				// guarantees that item(0) exists for GetNodeValue.
				if (node.getNodeType() == org.w3c.dom.Node.__Fields.ELEMENT_NODE && java.lang.String.instancehelper_equals(node.getNodeName(), (object)s) && node.hasChildNodes())
				{
					return node.getChildNodes();
				}
			}
			return null;
		}

		/// <summary>
		/// Unlike FindChildNodes, this collects the children of every matching element in document
		/// order and returns an empty array when none match.
		/// </summary>
		private org.w3c.dom.NodeList[] FindAllChildNodes(string s, org.w3c.dom.NodeList nodeList)
		{
			java.util.ArrayList arrayList = new java.util.ArrayList();
			for (int num = 0; num < nodeList.getLength(); num++)
			{
				org.w3c.dom.Node node = nodeList.item(num);
				if (node.getNodeType() == org.w3c.dom.Node.__Fields.ELEMENT_NODE && java.lang.String.instancehelper_equals(node.getNodeName(), (object)s) && node.hasChildNodes())
				{
					((java.util.List)arrayList).add((object)node.getChildNodes());
				}
			}
			return (org.w3c.dom.NodeList[])((java.util.List)arrayList).toArray(new org.w3c.dom.NodeList[0]);
		}

		private byte[] LoadKeyMaterial()
		{
			try
			{
				// Uses the same class as VerifyChecksum but calls another method that returns raw
				// bytes. Any failure gives null instead of an exception.
				java.lang.reflect.Method method = Class.forName(StringTable[35], pcr()).getMethod(StringTable[36], new Class[0], pcr());
				return (byte[])method.invoke(null, new object[0], pcr());
			}
			catch (global::System.Exception)
			{
				return null;
			}
		}

		public virtual string getUrunAtt(Products urun, string controlName)
		{
			// An unknown product throws, while a known product without the attribute returns null.
			java.util.Hashtable hashtable = (java.util.Hashtable)this.attributesByProduct.get((object)java.lang.Integer.valueOf(urun.getID()));
			if (hashtable != null)
			{
				return (string)hashtable.get((object)controlName);
			}
			throw new LicenseException(StringTable[60]);
		}

		/// <summary>
		/// Joins as many 20-byte blocks as needed and truncates the result. For outputLen 24,
		/// ceil(24/20)=2 blocks make 40 bytes, and the first 24 are kept.
		/// </summary>
		private static byte[] DeriveKey(string Pepper, string seed, int iterationCount, int outputLen)
		{
			ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
			int num = 20;
			try
			{
				// When the length exceeds the limit, only a message is printed and no blocks are
				// written.
				if (outputLen > (java.lang.Math.pow(2.0, 32.0) - 1.0) * num)
				{
					java.lang.System.@out.println(StringTable[46]);
				}
				else
				{
					int num2 = (int)java.lang.Math.ceil((double)outputLen / (double)num);
					for (int num3 = 1; num3 <= num2; num3++)
					{
						byte[] array = ComputeBlock(Pepper, seed, iterationCount, num3);
						((OutputStream)byteArrayOutputStream).write(array);
					}
				}
			}
			catch (global::System.Exception ex)
			{
				java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
			byte[] array2 = new byte[outputLen];
			java.lang.System.arraycopy(byteArrayOutputStream.toByteArray(), 0, array2, 0, array2.Length);
			return array2;
		}

		/// <summary>
		/// Follows the PBKDF2 block construction, with Pepper as the MAC key. U1 = MAC(salt ||
		/// big-endian BlockNumber), each later U is the MAC of the previous one, and the result is
		/// the XOR of all of them.
		/// </summary>
		private static byte[] ComputeBlock(string Pepper, string Salt, int iterationCount, int BlockNumber)
		{
			byte[] array = null;
			byte[] array2 = null;
			SecretKeySpec key = new SecretKeySpec(java.lang.String.instancehelper_getBytes(Pepper, StringTable[5]), StringTable[6]);
			Mac instance = Mac.getInstance(key.getAlgorithm());
			instance.init((Key)key);
			for (int num = 0; num < iterationCount; num++)
			{
				if (num == 0)
				{
					byte[] saltBytes = java.lang.String.instancehelper_getBytes(Salt, StringTable[5]);
					byte[] array4 = IntToBytes(BlockNumber);
					byte[] input = new byte[saltBytes.Length + array4.Length];
					java.lang.System.arraycopy(saltBytes, 0, input, 0, saltBytes.Length);
					java.lang.System.arraycopy(array4, 0, input, saltBytes.Length, array4.Length);
					array2 = instance.doFinal(input);
					// array aliases array2 here. The next MAC is computed from it before the XOR
					// loop changes the shared bytes, so U1 is still hashed intact.
					array = array2;
					instance.reset();
					continue;
				}
				byte[] array3 = instance.doFinal(array);
				instance.reset();
				for (int num2 = 0; num2 < array2.Length; num2++)
				{
					array2[num2] = (byte)(array2[num2] ^ array3[num2]);
				}
				array = array3;
			}
			return array2;
		}

		/// <summary>
		/// Gives four big-endian bytes, so block 1 becomes 00 00 00 01.
		/// </summary>
		private static byte[] IntToBytes(int Input)
		{
			ByteBuffer byteBuffer = ByteBuffer.allocate(4);
			byteBuffer.order(ByteOrder.BIG_ENDIAN);
			byteBuffer.putInt(Input);
			return byteBuffer.array();
		}

		public virtual long getUrunLongAtt(Products urun, string controlName)
		{
			return this.getUrunLongAtt(urun.getID(), controlName);
		}

		public virtual void checkVersion(int urunID, string version)
		{
			string urunAtt = this.getUrunAtt(urunID, StringTable[11]);
			// The comparison is by character, not by number. With a stored value of "1.9" and a
			// version of "1.10", '9' sorts after '1', so the check passes.
			if (java.lang.String.instancehelper_compareTo(java.lang.String.instancehelper_toUpperCase(urunAtt), version) < 0)
			{
				string s = new java.lang.StringBuilder().append(StringTable[10]).append(version).append(StringTable[12])
					.append(StringTable[9])
					.append(urunAtt)
					.toString();
				throw new LicenseException(s);
			}
		}

		public virtual int getLid()
		{
			// This is the same revision that VerifyChecksum requires the decrypted content to
			// match.
			return this.Revision;
		}

		public virtual string getKurumAdi()
		{
			return this.institutionName;
		}

		public virtual string getYetkili()
		{
			return this.authorizedPerson;
		}

		public virtual string getEposta()
		{
			return this.email;
		}

		public virtual string getTelno()
		{
			return this.phoneNumber;
		}

		public virtual string getAdres()
		{
			return this.address;
		}

		public virtual string getFaks()
		{
			return this.fax;
		}

		/// <summary>
		/// Scans all enum constants by id and returns null when none has the given id.
		/// </summary>
		private Products FindProductById(java.lang.Integer integer)
		{
			Products[] array = Products.values();
			for (int num2 = 0; num2 < array.Length; num2++)
			{
				Products product = array[num2];
				if (product.getID() == integer.intValue())
				{
					return product;
				}
			}
			return null;
		}
	}
}
