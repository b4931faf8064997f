/*
 * Builds, once per process, a static table of key/value string rows and hands it out through
 * getContents, which this class overrides from GenelBundle_tr. The static constructor reads a flat
 * literal list two strings at a time. It passes each string through Decode, which undoes a
 * position-dependent XOR, and stores the resulting rows in mSertifikaOwnContents. It then
 * allocates mSertifikaContents and copies the inherited mGenelContents rows in front of the new
 * ones. All instances share that one array. Warmup and the constructor do no work of their own,
 * but either call makes the static constructor finish first.
 */
using System;
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;

#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.i18n
{
	/// <summary>
	/// Adds its own rows on top of the base type's table. Its only per-instance behaviour is
	/// getContents, which returns static data, so every instance yields the same array reference.
	/// </summary>
	public class SertifikaBundle_tr : GenelBundle_tr
	{
		/// <summary>
		/// Rows decoded from the literal list alone, each an object[2] holding a key string and
		/// then a value string. It is written only by the static constructor, which reads it again
		/// for the merge.
		/// </summary>
		private static object[][] mSertifikaOwnContents;

		/// <summary>
		/// Combined table returned by getContents: the inherited mGenelContents rows first, then
		/// the rows of mSertifikaOwnContents. Its length is the inherited length plus 197, so an
		/// inherited table of 40 rows gives 237.
		/// </summary>
		private static object[][] mSertifikaContents;

		/// <summary>
		/// The runtime runs this at most once, before any static member is used or any instance is
		/// created. If it throws, for example on a literal list with too few entries, the type
		/// becomes unusable and every later access throws TypeInitializationException.
		/// </summary>
		static SertifikaBundle_tr()
		{
			// Called before mGenelContents is read further down. Invoking a static member of
			// GenelBundle_tr makes that type's initialization complete first, so the inherited
			// table is in place before the merge copies from it.
			GenelBundle_tr.ReservedHook();

			// Flat list read in pairs: entry 2r is the key and entry 2r+1 the value of row r, so
			// row 3 uses entries 6 and 7. Each entry goes through Decode, and empty entries stay
			// empty. Inserting or removing a single string shifts every later key into a value
			// slot and back, so edits must keep strings paired.
			string[] encoded = new string[]
			{
				"\nM3\u001FP", "\nm\u0013E\t?a\nP",
				"\nM3\u001FU", "",
				"\nM3\u001FQi", "\nm\u0013E\t?a\nP@\u0003a\u000FR\t+a",
				"\nM3\u001FQl", "",
				"\nM3\u001FRi", "\u001Em\u0086T\u00125a\rX\u000ByJ\0Ů\u000C8f\u0006Ā\u0003Ũ",
				"\nM3\u001FRl", "",
				"\nM3\u001FSi", "\nm\u0013E\t?a\nP\u0019Ũ(&Ç\u0013-m\u0013",
				"\nM3\u001FSl", "",
				"\nM3\u001FTi", "\nm\u0013E\t?a\nP@\u0014i\nP\rŨ",
				"\nM3\u001FTl", "\nm\u0013E\t?a\nP@\u0014i\nP\rŨ(%Tſ0d",
				"\nM3\u001FUi", "",
				"\nM3\u001FUl", "ũd\nT@\ri\u000FĀ\r5i\u0018Ā\u0003Ũ{Ő",
				"\nM3\u001FVi", "ũd\nT@\u0017a\u0015T\u000C<q\u0008R\tyC\u0008\\\u000C0ė\u0008",
				"\nM3\u001FVl", "",
				"\nM3\u001FWi", "",
				"\nM3\u001FWl", "",
				"\nM3\u001FXi", "\u001AX2",
				"\nM3\u001FXl", "\u0018f\0Y\u00148zAz\t4d\u0008Į\t",
				"\nM3\u001FYi", "",
				"\nM3\u001FYl", "\0m\u0015Z\t5aAb\u0005+|\u0008W\t2iAB\u0005+aA_\u00154i\u0013P\u0013Ũ",
				"\nM3\u001FQi8", "\nm\u0013E\t?a\nP@\niž]\u0001 Ĺ\u0002Ā@\u0018d\0_@ũd\nT\u00130",
				"\nM3\u001FQi=", "",
				"\nM3\u001FQh8", "",
				"\nM3\u001FQh=", "\rm\rT\u000B6e\u009D_\t2i\u0012H\u000F7(*D\u0012,e\u0014\u0011\u00148z\0Wő7l\0_@;m\rX\u00125m\u000F\\\tĆ(\u000FX\u0014<d\u0008Z\u000C0(\u0004]\u00052|\u0013^\u000E0cAB\u0005+|\u0008W\t2iAA\u00126n\u0008]\t7mAD\u0019>}\u000FU\u0015+&",
				"\nM3\u001FQk8", "",
				"\nM3\u001FQk=", "",
				"\nM3\u001FQj8", "\nm\u0013E\t?a\nP@\u001Ba\rV\t5m\u0013X",
				"\nM3\u001FQj=", "\ra\u0011",
				"\nM3\u001FQm8", "\u001C[)b",
				"\nM3\u001FQm=", "\u001Biľ]\u00017oŐÖ@\ri\u0013X\u00080",
				"\nM3\u001FQl8", "\u001Ba\u0015XĿy\\\0C\t1a",
				"\nM3\u001FQl=", "ũe\u001BP@\nm\u0013E\t?a\nP\u0013Ũ",
				"\u0012G/e2\u0016D>b/\u0017]\"d", "",
				"\u001DM-e!\u0006K3}?\u0010F%x#\u0018\\.c?\u0012G/e2\u0016D4", "",
				"\u001DM-e!\u0006K3}?\u0010F%x#\u0018\\.c?\u000FI3", "",
				"\u001DM-e!\u0006K3}?\u0010F%x#\u0018\\.c?\0G*", "\u001Dm\rE\u0001y[\u0008]@\u001Bm\rX\u00125m\u0018X\u00030(8^\u000B",
				"\u001FZ$b(\u001C[5n#\u000BD>z/\u0017\\3~,\u000C", "",
				"\u001FZ$b(\u001C[5n#\u000BD>g!\u000B", "",
				"\u001FZ$b(\u001C[5n#\u000BD>h/\u0012", "",
				"\nM3e)\u001FA*p?\u0012M8n5\nI&t?\u0012G/e2\u0016D4", "\nm\u0013E\t?a\nP@\u0018f\0Y\u00148zAz\u00155d\0_ő4ĹAt\u000B5m\u000FE\t*aAz\u000F7|\u0013^\u000C¥",
				"\nM3e)\u001FA*p?\u001CP5t.\u001DM%n+\u001CQ>d3\u0018O$n+\u0016F5c/\u0015]", "\nm\u0013E\t?a\nP@\u001Em\rXĿ4aľ\u0011!7i\tE\u0001+(*D\u000C5i\u000FĀ\rŨ($Z\u000C<f\u0015X\u00130(*^\u000E-z\u000E]\u009C",
				"\u0016K2a?\u001AM7p\"\u0010W*~.\rZ.}#\u000C", "",
				"\u001BI2p2\u0010D(", "\u001BiľP\u0012ŨdŐ",
				"\u0014I-w/\u000BE$u?\u000BM0d%\n\\", "",
				"\u0010F5t2\u0017I-n%\u000BZ.c", "",
				"\rZ8n,\u0018\\$c", "",
				"\nA&n2\u001CY4x2\u001CL", "",
				"\u000CF d4\u0011G3x:\u001CL", "",
				"\u0016K2a?\u0010E;p,\u0018Q \u007F?\nM3e)\u001FA*p?\u0012G/e2\u0016D4", "\u0016K2a@ũe\u001BP\u000C8qŐRőy[\u0004C\u00140n\u0008Z\u0001yC\u000E_\u0014+g\rÍ",
				"\u0010E;p,\u0018Q \u007F?\nM3e)\u001FA*p?\u001EM\"t2\u0015A", "ũe\u001BP\u000C8q\0_@\nm\u0013E\t?a\nP@\u001Em\u0086T\u00125a",
				"\u0010E;p,\u0018Q \u007F?\nM3e)\u001FA*p?\u001EM\"t2\nA;", "ũe\u001BP\u000C8q\0_@\nm\u0013E\t?a\nP@\u001Em\u0086T\u0012*a\u001B",
				"\u0016K2a?\u0010E;p?\u0012G/e2\u0016D4", "",
				"\u001AM7p0\u0006A,k!\u0015A>u%\u001EA-", "",
				"\u001AM7p0\u0006Q a)\nA>s/\u0003]*", "\u0016K2a@\u001Am\u0017P\u0010yQ\0Aő*ĹAs\u000F#}\n",
				"\u001AM7p0\rI>b%\u000B\\(w)\u0012I>h/\u0012", "\u0016K2a@\u001Am\u0017P\u0002Ũf\u0005P@\nm\u0013E\t?a\nP@\0g\n",
				"\nM3e)\u001FA*p?\u0016K2a?\nM3e)\u001FA*p3\u0010W%t'\u0010D", "\u0016K2a@\u001Am\u0017P\u0002Ũf\u0005P\u000B0(2T\u0012-a\u0007X\u000B8(.r3\t(2T\u0012-a\u0007X\u000B8{Ő\u0011$<ė\u0008]",
				"\u001DG&c5\u0015I,p?\u0012Z(a4\u0016W)p4\u0018[(", "",
				"\u0010E;p?\u001DG&c5\u0015I/p-\u0018L(", "",
				"\u0010E;p?\u001DG&c5\u0015I/u)", "",
				"\u0016K2a$\u001CF>x0\rI-n+\u0016F5c/\u0015]", "",
				"\u0016K2a?\u001AM7p\"\u0010W&t#\u001CZ2x:", "",
				"\u0016K2a?\u001AM7p\"\u0010W#d,\u000CF |!\u001DA", "\u0016K2a@\u001Am\u0017P\u0002Ũ(#D\u000C,f\0\\\u0001=Ĺ",
				"\nE>b%\u000B\\(w)\u0012I2x?\u001B]-d.\u0018E u)", "\nEAb\u0005+|\u0008W\t2i\u0012Ā@\u001B}\rD\u000E8e\0Uő",
				"\nM3e)\u001FA*p?\u0016K2a$\u001CW&t#\u001CZ-x", "\nm\u0013E\t?a\nP@\u0016K2a\u0004<(&T\u0087<z\rX",
				"\nM3e)\u001FA*p?\u0016K2a$\u001CW&t#\u001CZ-x?\u001DM&x,", "\nm\u0013E\t?a\nP@\u0016K2a\u0004<(&T\u0087<z\rX@\u001DmžX\u000C",
				"\nA-u%\u0017W(a4\u0018D>z/\u0017\\3~,\u000C", "\na\rU\u00057(őA\u00148dAz\u000F7|\u0013^\u000C¥",
				"\nA-n'\u001CK$c3\u0010R", "",
				"\nM3e)\u001FA*p?\u0015A2e%\u001DM", "\nm\u0013E\t?a\nP@\na\rU\u0005yĸ\u0011E\u00015($U\t5e\u0008Ů",
				"\nM3e)\u001FA*p?\u0015A2e%\u001DM>u%\u001EA-", "\nm\u0013E\t?a\nP@\na\rU\u0005yQ\u000EZ",
				"\nA-n\"\u000CD4\u007F!\u0014I%x", "",
				"\u001BI2t?\nA-u%\u0006I2z)\0I>p,\u0010F \u007F?\u001DM-e!\u001DI>c%\u0014G7t?\u001CL(}-\u0010[", "\u001Bi\u0012T@\na\rU\u0005yI\u0012Ző iAp\u000CŨf\u000CĀĿy[\u0004C\u00140n\u0008Z\u0001yL\u0004]\u00148(2X\u000C=mAöő2i\u0013Ā\u000C4Ĺľ",
				"\nM3e)\u001FA*p?\u001DM-e!\u0006[(}$\u001C", "\nm\u0013E\t?a\nP@\u001Dm\rE\u0001y[\u0008]\u0004<(őA\u00148dAt\u00040d\u000CXĿ",
				"\nM3e)\u001FA*p?\u001DM-e!\u0006[(}$\u001CW3t-\u0016^$n%\u001DA-|)\n", "\nm\u0013E\t?a\nP@\u001Dm\rE\u0001y[\u0008]\u0004<(¦Ā\u000B8zŐ]\rŨŗ",
				"\nM3x?\u0017G>z/\u0017\\3~,\u000C", "",
				"\nM3x?\u0017G>a/\u0003A5x&", "\nm\u0013X@\u0017}\u000CP\u00128{Ő\u001106r\u0008E\t?",
				"\nM3x?\u0017G>\u007F%\u001EI5x&", "\nm\u0013X@\u0017}\u000CP\u00128{Ő\u0011.<o\0E\t?",
				"\nM3e)\u001FA*p?\u001CC-t.\rA>z/\u0017\\3~,\u000C", "\nm\u0013E\t?a\nP@\u001Cc\rT\u000E-aAz\u000F7|\u0013^\u000C¥",
				"\u001CC-t.\rA>h/\u0012", "\nm\u0013E\t?a\nP\u00048($Z\u000C<f\u0015X@\0g\n",
				"", "",
				"\u0018Q/x?\u001CP5t.\nA.\u007F?\u001BA3u%\u0017W'p:\u0015I", "\nm\u0013E\t?a\nP\u00048( H\u000EŨ($Z\u000C<f\u0015X\u0004<fAs\t+l\u0004_@\u001Fi\u001B]\u0001y^\0C",
				"\u001CC-t.\rA-t2\u0006O$r%\u000BD(", "\nm\u0013E\t?a\nP@\u001Cc\rT\u000E-a\rT\u00120(&T\u0087<z\rX",
				"\nM3e)\u001FA*p?\rI3x(\u0006C.\u007F4\u000BG-d", "\nm\u0013E\t?a\nP@\u001Em\u0086T\u00125a\rX\u000By\\\0C\t1aAz\u000F7|\u0013^\u000C¥",
				"\nM3e)\u001FA*p?\rI3x(\u0006O$r%\u000BD(", "\nm\u0013E\t?a\nP@\ri\u0013X\u00080(&T\u0087<z\rX",
				"\nM3e)\u001FA*p?\rI3x(\u0006O$r%\u000B[(k", "\nm\u0013E\t?a\nP@\ri\u0013X\u00080(&T\u0087<z\u0012X\u001A",
				"\nM3e)\u001FA*p?\rI3x(\u0006J(}'\u0010[(n\"\u0016R4z", "",
				"\nA&\u007F!\r]3t?\u0018D&n!\0F(|)\u0006C.\u007F4\u000BG-d", "ũe\u001BP\u000C8e\0\u0011!5o\u000EC\t-e\0BőyI\u0018_ő4ĹAz\u000F7|\u0013^\u000C¥",
				"\nA&\u007F!\r]3t?\u0018D&n!\0F(", "ũe\u001BP\u000C8e\0\u0011!5o\u000EC\t-e\0BőyL\u0004Į\u0005+d\u0004C\tyI\u0018_ő",
				"\nA&\u007F!\r]3t?\u0018D&n&\u0018Z*})", "",
				"\nM3e)\u001FA*p?\u000FM3b)\0G/n+\u0016F5c/\u0015]", "",
				"\u001CP5t.\nA.\u007F?\u000FI3n$\u0016O3d", "",
				"\u001CP5t.\nA.\u007F?\u000FI3n9\u0018F-x3", "",
				"\u000CA%n6\u0018Z>u/\u001EZ4", "",
				"\u000CA%n6\u0018Z>h!\u0017D(b", "",
				"\u001BI2x4\u0006I-p.\u0015I3n6\u0018Z>u/\u001EZ4", "",
				"\u001BI2x4\u0006I-p.\u0015I3n6\u0018Z>h!\u0017D(b", "",
				"\u001BI2x#\u0006K.\u007F3\rW\"p?\u0012G/e2\u0016D4", "\rm\u000CT\u000CyCŐBő-d\0\\\u00015i\u0013\u0011#\u0018(*^\u000E-z\u000E]\u009C",
				"\u001BI2x#\u0006K.\u007F3\rW$z,\u001CF5x?\0G*", "\rm\u000CT\u000CyCŐBő-d\0\\\u00015i\u0013\u0011%2d\u0004_\u00140{\u0008\u001196c",
				"\u001BI2x#\u0006K.\u007F3\rW$z,\u001CF5x3\u0010W#~:\u000CC", "\rm\u000CT\u000CyCŐBő-d\0\\\u00015i\u0013\u0011%2d\u0004_\u00140{\u0008\u0011\"6r\u0014Z",
				"\u001BI2x#\u0006K.\u007F3\rW$z,\u001CF5x?\u001AI>u%\u001EM3x?\0G*", "\rm\u000CT\u000CyCŐBő-d\0\\\u00015i\u0013\u0011%2d\u0004_\u00140{\u0008\u0011#\u0018(%Tſ<z\u0008\u001196c",
				"\u001BI2x#\u0006K.\u007F3\rW$z,\u001CF5x?\u001AI>u%\u001EM3x?\0I/})\n", "\rm\u000CT\u000CyCŐBő-d\0\\\u00015i\u0013\u0011%2d\u0004_\u00140{\u0008\u0011#\u0018(%Tſ<z\u0008\u001198f\rĀĿ",
				"\u001BI2x#\u0006K.\u007F3\rW$z,\u001CF5x?\u001AI>u%\u001EM3x?\u001DG&c5", "",
				"\u0012M8n)\u001DM/e)\u001FA$c?\u0012G/e2\u0016D4", "",
				"\nM3e)\u001FA*p?\u0018]5y/\u000BA5h?\u0012M8n)\u001DM/e)\u001FA$c?\0G*", "\nm\u0013E\t?a\nP\u00048(8T\u00142a\rX@\u0018f\0Y\u00148zAe\u00017Ĺ\u000C]\u0001 Ĺ\u0002Ā\u0013Ũ(8^\u000B",
				"\nE2t2\rA'x+\u0018W2d\"\u0013M\"e?\u0012M8n)\u001DM/e)\u001FA$c?\0G*", "\nEAb\u0005+|\u0008W\t2i\u0012Ā\u000E=iAz\u000F7}Ap\u000E8`\u0015P\u0012y\\\0_ő4d\0Hő:Ĺ\u0012Ā",
				"\u0018]5y/\u000BA5h?\n]#{%\u001A\\>z%\0W(u%\u0017\\(w)\u001CZ>d9\u000CE2d:", "\nm\u0013E\t?a\nP\u00048c\u0008\u00119<|\nX\u000C0( _\u00011|\0C@\ri\u000FĀ\r5i\u0018Ā\u0003Ũ{Ő\u0011\t5mAb-y[\u0004C\u00140n\u0008Z\u0001*Ĺ\u000FU\u00012aAz\u000F7}Ap\u000E8`\u0015P\u0012y\\\0_ő4d\0Hő:Ĺ\u0012Ā@\u000Cq\u0014\\\u0013,r",
				"\u0018]5y/\u000BA5h?\n]#{%\u001A\\>z%\0W(u%\u0017\\(w)\u001CZ>d9\u000CE-d", "\nm\u0013E\t?a\nP\u00048c\u0008\u00119<|\nX\u000C0( _\u00011|\0C@\ri\u000FĀ\r5i\u0018Ā\u0003Ũ{Ő\u0011\t5mAb-y[\u0004C\u00140n\u0008Z\u0001*Ĺ\u000FU\u00012aAz\u000F7}Ap\u000E8`\u0015P\u0012y\\\0_ő4d\0Hő:Ĺ\u0012Ā@\u000Cq\u0014\\\u000C,",
				"\tI5y?\u0015M/n#\u0016F2e2\u0018A/e?\u0012G/e2\u0016D4", "",
				"\u001BI2x#\u0006K.\u007F3\rW$z,\u001CF5x?\u0015M/n#\u0016F2n$\u001CO$c)\u0006Q.z", "\rm\u000CT\u000CyCŐBő-d\0C@\u001Cc\rT\u000E-a\u0012X\u000E=mAh\u000F5(4K\u00157d\u0014Į\u0015yCŐBő-d\0Hő:Ĺ\u0012Ā@\0g\n",
				"\u001BI2x#\u0006K.\u007F3\rW$z,\u001CF5x?\u0015M/n#\u0016F2n$\u001CO$c)\u0006F$v!\rA'", "\rm\u000CT\u000CyCŐBő-d\0C@\u001Cc\rT\u000E-a\u0012X\u000E=mAh\u000F5(4K\u00157d\u0014Į\u0015yCŐBő-d\0Hő:Ĺ\u0012Ā@\u001DmžT\u00120(/T\u00078|\u0008W",
				"\u001BI2x#\u0006K.\u007F3\rW$z,\u001CF5x?\u0015M/n#\u0016F2n$\u001CO$c)\u0006I2x,\u001DA", "\rm\u000CT\u000CyCŐBő-d\0C@\u001Cc\rT\u000E-a\u0012X\u000E=mAh\u000F5(4K\u00157d\u0014Į\u0015yCŐBő-d\0Hő:Ĺ\u0012Ā@\u001DmžT\u00120( Ůő5lŐ",
				"\u001BI2x#\u0006K.\u007F3\rW$z,\u001CF5x?\u0015M/n#\u0016F2n$\u001CO$c)\u0006O$r%\u000BD(", "\rm\u000CT\u000CyCŐBő-d\0C@\u001Cc\rT\u000E-a\u0012X\u000E=mAh\u000F5(4K\u00157d\u0014Į\u0015yCŐBő-d\0Hő:Ĺ\u0012Ā@\u001DmžT\u00120(&T\u0087<z\rX",
				"\nM3e)\u001FA*p?\u0010E;p?\u0012G/e2\u0016D4", "\nm\u0013E\t?a\nP@ũe\u001BP@\u0012g\u000FE\u00126d\u009D",
				"\nM3e)\u001FA*p?\u0010E;p,\u0010W%t'\u0010D", "\nm\u0013E\t?a\nP@ũe\u001BP\u000CŨ(%Tſ0d",
				"\nM3e)\u001FA*p?\0I1x3\u0010W#~:\u000CC", "\nm\u0013E\t?a\nP@\0i\u0011Ā\u0013Ũ(#^\u001A,c",
				"\nM3e)\u001FA*p$\u0018W r)\u0012W \u007F!\u0011\\ c?\0G*", "\nm\u0013E\t?a\nP\u00048( Öő2( _\u00011|\0C@\0g\n",
				"\nM3e)\u001FA*p$\u0018W r)\u0012W \u007F!\u0011\\ c?\u001BG;d+", "\nm\u0013E\t?a\nP\u00048c\u0008\u0011!¾Ĺ\n\u0011!7i\tE\u0001+(#^\u001A,c",
				"\nM3e)\u001FA*p?\u0010E;p?\u001DG&c5\u0015I/p-\u0018L(", "\nm\u0013E\t?a\nP@ũe\u001BP\u0013Ũ(%^ſ+}\rP\u000E8e\0Uő",
				"\nM3e)\u001FA*p?\u0010E;p?\u001DG&c5\u0015I/u)", "\nm\u0013E\t?a\nP@ũe\u001BP\u0013Ũ(%^ſ+}\rP\u000E=Ĺ",
				"\nM3e)\u001FA*p?\u0012M8n5\nI&t?\u0012G/e2\u0016D4", "\0i\u0018Ā\u000E:ĹAb\u0005+|\u0008W\t2iAp\u000E8`\u0015P\u0012yC\u0014]\u000C8fŐ\\őyM\n]\u00057|\u0008B\tyC\u000E_\u0014+g\rÍ",
				"\u0012M8n5\nI&t?\0G*", "\u0018f\0Y\u00148zAz\u00155d\0_ő4ĹAt\u000B5m\u000FE\t*aAh\u000F2",
				"\u0012M8n5\nI&t?\u001BG;d+", "\u0018f\0Y\u00148zAz\u00155d\0_ő4ĹAt\u000B5m\u000FE\t*aAh\u0001)Ĺ\u0012Ā@\u001Bg\u001BD\u000B",
				"\u0012M8n5\nI&t?\nM3e)\u001FA*p?\u0010E;p,\u0018Q(r)\u0006L$v)\u0015", "\u0018f\0Y\u00148zAz\u00155d\0_ő4ĹAt\u000B5m\u000FE\t*aAb\u0005+|\u0008W\t2iAā\r#i\rP\u0019ŨkŐ\u0011$<ė\u0008]",
				"\u0012M8n5\nI&t?\nM3e)\u001FA*p?\u0010E;p,\u0018Q(r)", "\u0018f\0Y\u00148zAz\u00155d\0_ő4ĹAt\u000B5m\u000FE\t*aAb\u0005+|\u0008W\t2iAā\r#i\rP\u0019ŨkŐ",
				"\u001CP5t.\u001DM%n+\u001CQ>d3\u0018O$n9\u0016C", "\u001Em\rXĿ4aľ\u0011!7i\tE\u0001+(*D\u000C5i\u000FĀ\rŨ($Z\u000C<f\u0015X\u00130(8^\u000B",
				"\u001CP5t.\u001DM%n+\u001CQ>d3\u0018O$n\"\u0016R4z", "\u001Em\rXĿ4aľ\u0011!7i\tE\u0001+(*D\u000C5i\u000FĀ\rŨ($Z\u000C<f\u0015X\u00130(&T\u0087<z\u0012X\u001A",
				"\u001CP5t.\u001DM%n+\u001CQ>d3\u0018O$n'\u001CK$c,\u0010", "\u0018f\0Y\u00148zAz\u00155d\0_ő4ĹAt\u000B5m\u000FE\t*aAb\u0005+|\u0008W\t2iAā\r#i\rP\u0019ŨkŐ\u0011$<ė\u0008]",
				"\nM3e)\u001FA*p?\u0017I,t?\u0012G/e2\u0016D4", "",
				"\nM3e)\u001FA*p?\u0010[2d%\u000BW8~+", "\nm\u0013E\t?a\nP\u00048(8P\u0019Ũf\u0002Ā@\0g\n",
				"\nE2t2\rA'x+\u0018W2d\"\u0013M\"e?\0G*", "\0i\u0018Ā\u000E:ĹAb\u0005+|\u0008W\t2i\u0012Ā\u000E=iAç\u001A7mAp\u0004Ũ(8^\u000B",
				"\u0010[2d%\u000BW2d\"\u0013M\"e?\u000CQ4|,\u000C", "\nm\u0013E\t?a\nP\u00048c\u0008\u001198qŐ_\u0003Ũ( Uőya\rT@\0i\u0018Ā\u000E:ĹAb\u0005+|\u0008W\t2i\u0012Ā\u000E=i\nX@\u008Fr\u000FT@\u0018lŐ\u0011$<ė\u0004C\u000C<z\u0008\u00115 }\u000C]\u0015",
				"\u0010[2d%\u000BW2d\"\u0013M\"e?\u000CQ4|3\u000CR", "\nm\u0013E\t?a\nP\u00048c\u0008\u001198qŐ_\u0003Ũ( Uőya\rT@\0i\u0018Ā\u000E:ĹAb\u0005+|\u0008W\t2i\u0012Ā\u000E=i\nX@\u008Fr\u000FT@\u0018lŐ\u0011$<ė\u0004C\u000C<z\u0008\u00115 }\u000CB\u0015#",
				"\nM3e)\u001FA*p?\u0017A5t,\u0010C-x?\u0012G/e2\u0016D4", "",
				"\nM3e)\u001FA*p?\u0017A5t,\u0010C-x?\u0012G/e2\u0016D4n\"\u0018[ c)\u0015A", "\u0017a\u0015T\u000C0c\rX@*m\u0013E\t?a\nP@2g\u000FE\u00126d\u009D\u0011\u00028ŗ\0Cő5ĹO",
				"\nM3e)\u001FA*p?\u0012M8d3\u0018O$n(\u0018\\ })", "\nm\u0013E\t?a\nP@8f\0Y\u00148zAZ\u00155d\0_ő4(\0]\u00017ĹAY\u0001-i\rĀN",
				"\nM3e)\u001FA*p?\u0017A5t,\u0010C-x?\u0010J c%\nA>h/\u0012", "\nm\u0013E\t?a\nP\u00048(\u000FX\u0014<d\u0008Z\u000C0(\u0008S\u0001+m\u0012X@;}\rD\u000E8e\0Uőw",
				"\nM3e)\u001FA*p?\u0012]-}!\u0017A\"x@\u0017G5d@\0G*", "\nm\u0013E\t?a\nP\u00048(\nD\u000C5i\u000FĀ\u0003Ũ(\u000F^\u0014,(\u0003D\u000C,f\0\\\u0001=ĹO",
				"\nA-n)\u0014R n+\u0016F5c/\u0015]", "\na\r\u0011Ő4r\0\u0011+6f\u0015C\u000F5ô",
				"\nA-n)\u0014R })\u0006L$v)\u0015", "\na\r\u0011Ő4r\0]őyL\u0004Į\t5",
				"\nA-n9\u0018X(b)\u0006J.k5\u0012", "\na\r\u001198xŐBőyJ\u000EK\u00152",
				"\nA-n)\u0014R n$\u0016O3d,\u0018F |!\u001DA", "\na\r\u0011Ő4r\0BőyL\u000EĮ\u0012,d\0_\u00014i\u0005Ā",
				"\nA-n)\u0014R n$\u0016O3d,\u0018F%x", "\na\r\u0011Ő4r\0BőyL\u000EĮ\u0012,d\0_\u0004Ũ",
				"\nA-n+\u001CQ>d3\u0018O$n+\u0016F5c/\u0015]", "\na\r\u0011!7i\tE\u0001+(*D\u000C5i\u000FĀ\rŨ($Z\u000C<f\u0015X\u00130(*^\u000E-z\u000E]\u009C",
				"\u0012M8n5\nI&t?\nA-n)\u0014R }!\0A\"x?\u001DM&x,", "\u0018f\0Y\u00148zAz\u00155d\0_ő4ĹAt\u000B5m\u000FE\t*aAb\t5(ő\\\u001A8d\0Hő:ĹAu\u0005ņa\r",
				"\u0012M8n5\nI&t?\nA-n)\u0014R }!\0A\"x", "\u0018f\0Y\u00148zAz\u00155d\0_ő4ĹAt\u000B5m\u000FE\t*aAb\t5(ő\\\u001A8d\0Hő:Ĺ",
				"\nA-n.\u0018E$n+\u0016F5c/\u0015]", "",
				"\nA-n%\u0012D$\u007F4\u0010W*~.\rZ.}5", "",
				"\nA-n4\u0018Z(y?\u0012G/e2\u0016D4", "",
				"\u001EM\"t2\u0015A", "\nm\u0013E\t?a\nP@\u001Em\u0086T\u00125aO",
				"\u0010X5p,\u0006C.\u007F4\u000BG-d?\nG3d.\u0015]", "ũx\u0015P\u000CyC\u000E_\u0014+g\rÍ@\ng\u0013D\u000E5}O",
				"", "\nm\u0013E\t?a\nP@\u0003a\u000FR\t+aAE\u0005*x\u0008E@<l\u0008]\u00054m\u0005XN",
				"\nM3e)\u001FA*p?\nG3d.\u0015]", "\nm\u0013E\t?a\nP@\ng\u0013D\u000E5}O",
				"\u0003A/r)\u000BW2~2\u000CF-d", "\nm\u0013E\t?a\nP@\u0003a\u000FR\t+aAb\u000F+}\u000F]\u0015w",
				"\u0010X5p,\u0006M%x,\u0014A2", "\nm\u0013E\t?a\nP@ũx\u0015P\u000CyM\u0005X\u000C4aľ\u001F",
				"\u0018[*x$\u0018", "\nm\u0013E\t?a\nP@\u0018{\nĀ\u00048&",
				"\u000CF*\u007F/\u000EF", "",
				"\u001BiľP\u0012ŨdŐ\u001F", "\u001BiľP\u0012ŨdŐ\u001F",
				"\nm\u0013X@\u0017}\u000CP\u00128{Ő\u0011\u000E<o\0E\t?&", "\nm\u0013X@\u0017}\u000CP\u00128{Ő\u0011\u000E<o\0E\t?&",
				"\nm\u0013E\t?a\nP@\u001Cc\rT\u000E-aAZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&", "\nm\u0013E\t?a\nP@\u001Cc\rT\u000E-aAZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&",
				"\nm\u0013E\t?a\nP@>m\u0086T\u00125a\rX\u000By{\u009DC\u0005*aAU\u000F5e\u0014ŮN", "\nm\u0013E\t?a\nP@>m\u0086T\u00125a\rX\u000By{\u009DC\u0005*aAU\u000F5e\u0014ŮN",
				"\nm\u0013E\t?a\nP@0e\u001BP@8d\u0006^\u00120|\u000CP\u0013Ũ(\u0014H\u0015Će\u0014H\u000F+&", "\nm\u0013E\t?a\nP@0e\u001BP@8d\u0006^\u00120|\u000CP\u0013Ũ(\u0014H\u0015Će\u0014H\u000F+&",
				"\nm\u0013E\t?a\nP@/m\u0013B\t g\u000F\u0011\u000B6f\u0015C\u000F5ôAS\u0001Ći\u0013Ā\u0013ŨrO", "\nm\u0013E\t?a\nP@/m\u0013B\t g\u000F\u0011\u000B6f\u0015C\u000F5ôAS\u0001Ći\u0013Ā\u0013ŨrO",
				"\nm\u0013E\t?a\nP@0x\u0015P\u000Cyc\u000E_\u0014+g\rÍ@;iľP\u0012Ũ{ŐKN", "\nm\u0013E\t?a\nP@0x\u0015P\u000Cyc\u000E_\u0014+g\rÍ@ i\u0011Ā\u000C8e\0Uőw",
				"\nm\u0013E\t?a\nP@0x\u0015P\u000Cym\u0005X\u000C4aľ\u001F", "\nm\u0013E\t?a\nP@0x\u0015P\u000Cym\u0005X\u000C4aľ\u001F",
				"\nm\u0013E\t?a\nP@ũe\u001BP@2g\u000FE\u00126d\u009D\u0011\u00028ŗ\0Cő*Ĺ\u001B\u001F", "\nm\u0013E\t?a\nP@ũe\u001BP@2g\u000FE\u00126d\u009D\u0011\u00028ŗ\0Cő*Ĺ\u001B\u001F",
				"\nm\u0013E\t?a\nP@\rm\u000CT\u000CyCŐBő-d\0\\\u00015i\u0013\u0011\u000B6f\u0015C\u000F5ôAS\u0001Ći\u0013Ā\u0013ŨrO", "\nm\u0013E\t?a\nP@\rm\u000CT\u000CyCŐBő-d\0\\\u00015i\u0013\u0011\u000B6f\u0015C\u000F5ôAS\u0001Ći\u0013Ā\u0013ŨrO",
				"\nm\u0013E\t?a\nP@\nĸ-\u0011$8ėŐEő4(/^\u000B-i\rP\u0012Ũ(\n^\u000E-z\u000E]\u009Cyj\0Ů\u0001+Ĺ\u0012Ā\u001Aw", "\nm\u0013E\t?a\nP@\nĸ-\u0011$8ėŐEő4(/^\u000B-i\rP\u0012Ũ(\n^\u000E-z\u000E]\u009Cyj\0Ů\u0001+Ĺ\u0012Ā\u001Aw",
				"", "",
				"\nm\u0013E\t?a\nP@ũ{\u0008\\@\u0012Ĺ\u0012Ā\u00145i\u000CP\u000C8zŐ\u0011\u000B6f\u0015C\u000F5ôAS\u0001Ći\u0013Ā\u0013ŨrO", "\nm\u0013E\t?a\nP@ũ{\u0008\\@\u0012Ĺ\u0012Ā\u00145i\u000CP\u000C8zŐ\u0011\u000B6f\u0015C\u000F5ôAS\u0001Ći\u0013Ā\u0013ŨrO",
				"\nm\u0013E\t?a\nP@\0g\r\u00115#}\u000F]\u0015ņ}AZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&", "\nm\u0013E\t?a\nP@\0g\r\u00115#}\u000F]\u0015ņ}AZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&",
				"\nm\u0013E\t?a\nP@\tg\rX\u00140c\0\u0011+Ũ{ŐE\u000C8e\0]\u0001+ĹAZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&", "\nm\u0013E\t?a\nP@\tg\rX\u00140c\0\u0011+Ũ{ŐE\u000C8e\0]\u0001+ĹAZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&",
				"\nm\u0013E\t?a\nP@\u0018f\0Y\u00148zAz\u00155d\0_ő4ĹAZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&", "\nm\u0013E\t?a\nP@\u0018f\0Y\u00148zAz\u00155d\0_ő4ĹAZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&",
				"\nm\u0013E\t?a\nP@\u001Em\rXĿ4aľ\u0011!7i\tE\u0001+(*D\u000C5i\u000FĀ\rŨ(\n^\u000E-z\u000E]\u009Cyj\0Ů\u0001+Ĺ\u0012Ā\u001Aw", "\nm\u0013E\t?a\nP@\u001Em\rXĿ4aľ\u0011!7i\tE\u0001+(*D\u000C5i\u000FĀ\rŨ(\n^\u000E-z\u000E]\u009Cyj\0Ů\u0001+Ĺ\u0012Ā\u001Aw",
				"\nm\u0013E\t?a\nP@ũ{\u0008\\@2g\u000FE\u00126d\u009D\u0011\u00028ŗ\0Cő*Ĺ\u001B\u001F", "\nm\u0013E\t?a\nP@ũ{\u0008\\@2g\u000FE\u00126d\u009D\u0011\u00028ŗ\0Cő*Ĺ\u001B\u001F",
				"", "",
				"\nĸ-\u0011%2d\u0004_\u00140d\u0004C\tyc\u000E_\u0014+g\rÍ@;iľP\u0012Ũ{ŐKN", "\nĸ-\u0011%2d\u0004_\u00140d\u0004C\tyc\u000E_\u0014+g\rÍ@;iľP\u0012Ũ{ŐKN",
				"", "",
				"\nĸ-\u0011!7i\tE\u0001+(*D\u000C5i\u000FĀ\rŨ(\n^\u000E-z\u000E]\u009Cyj\0Ů\u0001+Ĺ\u0012Ā\u001Aw", "\nĸ-\u0011!7i\tE\u0001+(*D\u000C5i\u000FĀ\rŨ(\n^\u000E-z\u000E]\u009Cyj\0Ů\u0001+Ĺ\u0012Ā\u001Aw",
				"", "",
				"\u0016K2a@\u001Am\u0017P\u0010yL\u0014C\u00154}AZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&", "\u0016K2a@\u001Am\u0017P\u0010yL\u0014C\u00154}AZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&",
				"\u0016[\"a@ũe\u001BP@2g\u000FE\u00126d\u009D\u0011\u00028ŗ\0Cő*Ĺ\u001B\u001F", "\u0016K2a@ũe\u001BP@2g\u000FE\u00126d\u009D\u0011\u00028ŗ\0Cő*Ĺ\u001B\u001F",
				"\u0016K2a@#i\u000CP\u000EŨ(\u0006T\u0087<z\rX@=mžX\u000C", "\u0016K2a@#i\u000CP\u000EŨ(\u0006T\u0087<z\rX@=mžX\u000Cw",
				"\u0016K2a@#i\u000CP\u000EŨ(\u0006T\u0087<z\rX@=mžX\u000C", "\u0016K2a@#i\u000CP\u000EŨ(\u0006T\u0087<z\rX@=mžX\u000Cw",
				"\nĸ-\u0011%7(&Í\u000E:m\r\u00113ũDAt\u000B5m\u000FE\t*aAZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&", "\nĸ-\u0011%7(&Í\u000E:m\r\u00113ũDAt\u000B5m\u000FE\t*aAZ\u000F7|\u0013^\u000C¥(\u0003PĿ8zŐBő#&",
				"", "",
				"\nm\u0013E\t?a\nP@\tg\rX\u00140c\0\u0011%Ćd\u0004Ů\u00140z\u000CT\u000C<z\u0008\u0011\u000B6f\u0015C\u000F5ôAS\u0001Ći\u0013Ā\u0013ŨrO", "\nm\u0013E\t?a\nP@\tg\rX\u00140c\0\u0011%Ćd\u0004Ů\u00140z\u000CT\u000C<z\u0008\u0011\u000B6f\u0015C\u000F5ôAS\u0001Ći\u0013Ā\u0013ŨrO",
				"", "",
				"\nm\u0013E\t?a\nP@\u001DgžC\u00155i\u000CP@-i\u000CP\r5i\u000FP\r8lŐ\u001F", "\nm\u0013E\t?a\nP@\u001DgžC\u00155i\u000CP@-i\u000CP\r5i\u000FP\r8lŐ\u001F",
				"", "",
				"\u001Em\u0086T\u00125aAK\t7k\u0008C@;}\rD\u000E8e\0Uőw", "\u001Em\u0086T\u00125aAK\t7k\u0008C@;}\rD\u000E8e\0Uőw",
				"\nm\u0013E\t?a\nP@=gžC\u00155i\u000CP@;iľP\u0012ŨdŐ\u001F", "\nm\u0013E\t?a\nP@=gžC\u00155i\u000CP@;iľP\u0012ŨdŐ\u001F",
				"\nm\u0013E\t?a\nP@=gžC\u00155i\u000CP\u0013Ũ(\u0003PĿ8zŐBő#&Au\u000Fņz\u0014]\u00014iAU\u0015+}\u000CDZysQL", "\nm\u0013E\t?a\nP@=gžC\u00155i\u000CP\u0013Ũ(\u0003PĿ8zŐBő#&Au\u000Fņz\u0014]\u00014iAU\u0015+}\u000CDZysQL",
				"\u001Eô\u0017T\u000E=ažX\u000E0rAS\t+(\u0012T\u0012-a\u0007X\u000B8(\u001BX\u000E:a\u0013X@6d\u0014Ů\u0014,z\u0014]\u00014i\u0005ĀNy[\u0004C\u00140n\u0008Z\u00017Ĺ\u000F\u0011\u000B¯cAB\u0005+|\u0008W\t2i\u0012Ā@>ô\u0017T\u000E0d\u0008C@*m\u0013E\t?a\nP\u000C8zŐ_ő#l\0_@;a\u0013X@6d\u000CP\u00198j\u0008]\t+&", "\u001Eô\u0017T\u000E=ažX\u000E0rAS\t+(\u0012T\u0012-a\u0007X\u000B8(\u001BX\u000E:a\u0013X@6d\u0014Ů\u0014,z\u0014]\u00014i\u0005ĀNy[\u0004C\u00140n\u0008Z\u00017Ĺ\u000F\u0011\u000B¯cAB\u0005+|\u0008W\t2i\u0012Ā@>ô\u0017T\u000E0d\u0008C@*m\u0013E\t?a\nP\u000C8zŐ_ő#l\0_@;a\u0013X@6d\u000CP\u00198j\u0008]\t+&",
				"", "",
				"", "",
				"", "",
				"\ri\u0013X\u0008yc\u000E_\u0014+g\rÍ@;iľP\u0012Ũ{ŐKN", "\ri\u0013X\u0008yc\u000E_\u0014+g\rÍ@;iľP\u0012Ũ{ŐKN",
				"", ""
			};

			// The row count is fixed here and not taken from encoded.Length. The loop reads
			// entries 0 through 393 and ignores any entries beyond that. A list shorter than 394
			// entries would make the indexer throw inside the static constructor.
			object[][] own = new object[197][];
			// Runs over own.Length, so the 197 above is the single place that sets how many pairs
			// are read.
			for (int row = 0; row < own.Length; row++)
			{
				// A fresh two-element array per row, with the key at index 0 and the value at
				// index 1; this is the row shape stored in the combined table.
				object[] pair = new object[2];
				// Keys and values go through the same Decode, and the mask cycle restarts at
				// position 0 for each string. Each entry can therefore be encoded on its own,
				// independent of its neighbours.
				pair[0] = Decode(encoded[row * 2]);
				pair[1] = Decode(encoded[row * 2 + 1]);
				own[row] = pair;
			}
			// Assigned only after every row is decoded, so the merge below never sees a
			// half-filled table.
			mSertifikaOwnContents = own;

			// Sized for both tables. With 40 inherited rows, indexes 0 to 39 hold inherited rows
			// and indexes 40 to 236 hold this class's rows.
			mSertifikaContents = new object[GenelBundle_tr.mGenelContents.Length + mSertifikaOwnContents.Length][];
			// Array.Copy copies the row references, not the inner pair arrays. The inherited rows
			// here are therefore the same object[] instances held by mGenelContents, and changing
			// a pair through either array shows in both.
			Array.Copy(GenelBundle_tr.mGenelContents, 0, mSertifikaContents, 0, GenelBundle_tr.mGenelContents.Length);
			// Own rows start at an offset equal to the inherited length, right after the last
			// inherited row. No key is checked for repeats, so a key present in both tables
			// appears twice, with the inherited row first.
			Array.Copy(mSertifikaOwnContents, 0, mSertifikaContents, GenelBundle_tr.mGenelContents.Length, mSertifikaOwnContents.Length);
		}

		/// <summary>
		/// Undoes the encoding by XOR-ing each character with a mask chosen by its position modulo
		/// 5. XOR is its own inverse, so applying Decode to its own output gives back the input,
		/// and the same routine can produce encoded forms for new entries.
		/// </summary>
		private static string Decode(string encoded)
		{
			// ToCharArray gives a new array, so the string passed in is left unchanged. A null
			// argument would throw here, though every entry in the list is a non-null literal.
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// Masks repeat every five characters: positions 0 to 4 use 89, 8, 97, 49 and 96,
				// and position 5 starts again at 89. For example, position 12 gives 12 % 5 = 2, so
				// it uses mask 97.
				switch (i % 5)
				{
					case 0:
						mask = 89;
						break;
					case 1:
						mask = 8;
						break;
					case 2:
						mask = 97;
						break;
					case 3:
						mask = 49;
						break;
					// Reached only for remainder 4, the last value a non-negative index can give
					// modulo 5.
					default:
						mask = 96;
						break;
				}
				// Every mask is below 128, so only the low seven bits change and a character above
				// 127 keeps its upper bits. The result always fits back into a char, so the cast
				// cannot overflow.
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning makes equal decoded strings, such as a key that occurs in two rows, share
			// one instance from the runtime pool. It also keeps those strings alive for the rest
			// of the process.
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Empty body. Because the class declares an explicit static constructor, the runtime must
		/// run it before this first static call, so calling Warmup moves all decoding to a point
		/// the caller chooses. NoInlining stops the JIT from inlining the empty call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Warmup()
		{
		}

		/// <summary>
		/// Does nothing beyond the implicit base constructor call. Creating an instance still
		/// triggers the static constructor first, so both tables exist before the object does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SertifikaBundle_tr()
		{
		}

		/// <summary>
		/// Returns the merged table without copying, to every caller and every instance alike. Each
		/// row is an object[2] of key and value. A caller that writes into the array or into a row
		/// changes the shared table for all later lookups.
		/// </summary>
		public override object[][] getContents()
		{
			// No lazy work happens here. The static constructor has filled the field before any
			// instance can exist, so it is never null at this point.
			return SertifikaBundle_tr.mSertifikaContents;
		}
	}
}
