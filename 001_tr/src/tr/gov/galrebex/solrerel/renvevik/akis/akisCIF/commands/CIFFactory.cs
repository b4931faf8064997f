/*
 * Picks the command set for a smart card from its answer-to-reset. getAkisCIFInstance reads the
 * ATR through the transmitter and takes two version bytes from its historical bytes, or from raw
 * ATR bytes, using several byte layouts. It joins those bytes into one integer and maps it with
 * Version.getVersion. It then returns CommandsV10, CommandsV11, CommandsV14 or CommandsV20, which
 * share that transmitter. A layout that fails the prefix checks, or a version in no listed family,
 * throws UnrecognizedCardException.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using global::com.sun.org.apache.xerces.@internal.impl.dv.util;
using global::java.lang;
using global::java.math;
using global::java.util;
using global::javax.smartcardio;
using global::tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using global::tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
using global::tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
	
	public class CIFFactory : global::java.lang.Object
	{
		protected internal static string V10_ATR;
		
		[LineNumberTable(new byte[]{159, 179, 127, 1, 135, 103, 140, 107, 180, 82, 98, 162, 135, 211, 110, 102, 235, 69, 110, 102, 235, 71, 103, 135, 102, 175, 127, 1, 235, 72, 110, 127, 1, 242, 69, 122, 108, 209, 122, 108, 209, 108, 112, 107, 102, 232, 69, 112, 107, 101, 165, 98, 146, 105, 137, 255, 110, 71, 137, 114, 137, 223, 41, 137})]
		public static AbstractAkisCommands getAkisCIFInstance(ICommandTransmitter cc)
		{
			// versionBytes starts as {0, 0}, and each matching branch overwrites both entries.
			byte[] expectedPrefix = new byte[]{(byte) 85, (byte) 69, (byte) 75, (byte) 65, (byte) 69}, versionBytes = new byte[2];
			ATR atr = cc.atr();
			// Any value of the property turns this on. The finally block prints the message even
			// when the ATR is not replaced.
			if (global::java.lang.System.getProperty("akiscifhack") != null)
			{
				try
				{
					if (atr.getBytes().Length == 20)
					{
						// Only a 20-byte ATR is swapped for this fixed one, and detection then
						// runs on the substitute.
						atr = new ATR(HexBin.decode("3B8F80018065544320141331C073F4A18081030E"));
					}
				}
				finally
				{
					global::java.lang.System.@out.println("Akis Cif Hack 2 Was used");
				}
			}
			byte[] historicalBytes = atr.getHistoricalBytes();
			// When the prefix does not start the historical bytes, several known layouts are tried
			// in turn, and the first match wins. Historical bytes too short for the first layouts
			// are rejected as an unrecognized card. If no layout matches, versionBytes stays {0, 0} and is looked
			// up as version 0.
			if (!Arrays.equals(expectedPrefix, Arrays.copyOfRange(historicalBytes, 0, 5)))
			{
				// Exactly 8 bytes with byte 7 equal to 32 is rejected here, because the next
				// branch would then read index 8.
				if (historicalBytes.Length < 8 || (historicalBytes.Length == 8 && historicalBytes[7] == 32))
				{
					throw new UnrecognizedCardException();
				}
				if ((historicalBytes[7] == 32) && (historicalBytes[8] == 18))
				{
					versionBytes[0] = (byte) historicalBytes[7];
					versionBytes[1] = (byte) historicalBytes[8];
				}
				else if ((historicalBytes[7] == 32) && (historicalBytes[8] == 19))
				{
					versionBytes[0] = (byte) historicalBytes[7];
					versionBytes[1] = (byte) historicalBytes[8];
				}
				else if (historicalBytes[5] == 32)
				{
					// When bytes 4 and 5 are both 32, the minor byte keeps only the low six bits
					// of byte 6, so 0x52 & 63 gives 18.
					if (historicalBytes[4] == 32)
					{
						versionBytes[0] = (byte) historicalBytes[5];
						versionBytes[1] = (byte) (historicalBytes[6] & 63);
					}
					else
					{
						versionBytes[0] = (byte) ((historicalBytes[5] & 240) | ((historicalBytes[5] & 7) << 1 + ((historicalBytes[6] >> 7) & 1)));
						versionBytes[1] = (byte) historicalBytes[4];
					}
				}
				else if ((historicalBytes[5] & 240) == 32)
				{
					versionBytes[0] = (byte) ((historicalBytes[5] & 240) | ((historicalBytes[5] & 7) << 1 + ((historicalBytes[6] >> 7) & 1)));
					// The mask 191 clears bit 6 of byte 4, so 0x52 becomes 0x12, which is 18.
					versionBytes[1] = (byte) (historicalBytes[4] & 191);
				}
				else if (atr.getBytes()[9] == 20 && atr.getBytes()[10] == 19)
				{
					versionBytes[0] = (byte) atr.getBytes()[9];
					versionBytes[1] = (byte) atr.getBytes()[10];
				}
				else if (atr.getBytes()[9] == 20 && atr.getBytes()[10] == 18)
				{
					versionBytes[0] = (byte) atr.getBytes()[9];
					versionBytes[1] = (byte) atr.getBytes()[10];
				}
				else if (historicalBytes[0] == 0 || historicalBytes[0] == (byte) 128)
				{
					// In this layout the prefix sits at offset 2, and the version follows at bytes
					// 7 and 8.
					if (!Arrays.equals(expectedPrefix, Arrays.copyOfRange(historicalBytes, 2, 7)))
					{
						throw new UnrecognizedCardException();
					}
					versionBytes[0] = (byte) historicalBytes[7];
					versionBytes[1] = (byte) historicalBytes[8];
				}
			}
			else
			{
				if (!Arrays.equals(expectedPrefix, Arrays.copyOfRange(historicalBytes, 0, 5)))
				{
					throw new UnrecognizedCardException();
				}
				// A prefix at offset 0 always yields {16, 18}, which becomes 4114 below.
				versionBytes[0] = 16;
				versionBytes[1] = 18;
			}
			// BigInteger reads the array as big-endian, so {32, 19} gives 32*256+19 = 8211 when
			// the first byte is below 128.
			Version version = Version.getVersion(new BigInteger(versionBytes).intValue());
			// Versions are matched by reference, so getVersion must return these same static
			// instances.
			if (version == Version.V10Instance)
			{
				return new CommandsV10(cc, version);
			}
			if (version == Version.V11InfInstance || version == Version.V12InfInstance || version == Version.V12NxpInstance || version == Version.V121InfInstance || version == Version.V121NxpInstance || version == Version.V122InfInstance || version == Version.V122NxpInstance || version == Version.V122UkisSmicInstance || version == Version.V122UkisHhnecInstance || version == Version.V12UkisInstance || version == Version.V121UkisInstance || version == Version.V121UkisSmicInstance || version == Version.V121UkisHhnecInstance || version == Version.V13InfInstance)
			{
				return new CommandsV11(cc, version);
			}
			if (version == Version.V14NxpInstance || version == Version.V14InfInstance)
			{
				return new CommandsV14(cc, version);
			}
			if (version == Version.V2NxpInstance || version == Version.V2InfInstance || version == Version.V21NxpInstance || version == Version.V21InfInstance || version == Version.V22NxpInstance || version == Version.V22InfInstance || version == Version.V22UkisHhnecInstance || version == Version.V22UkisSmicInstance)
			{
				return new CommandsV20(cc, version);
			}
			// A Version that belongs to none of the listed families ends here.
			throw new UnrecognizedCardException();
		}
		
		[LineNumberTable(16)]
		public CIFFactory()
		{
		}
		
		static CIFFactory()
		{
			// This hex ATR string is assigned only in this static constructor.
			V10_ATR = "3BBA11008131FE4D55454B41452056312E30AE";
		}
	}
}
