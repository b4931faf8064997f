/*
 * Sets up the class's static text once, when the type is first initialized: every stored entry
 * goes through DecodeText, which XORs each character with a five-value repeating mask and interns
 * the result. The static constructor fills the connection fields and a local 69-slot array, then
 * publishes the array as Messages. Only after that does it create Log, because the logger name is
 * read from Messages[19]. ConfigureLogging and the first log call come last, so both see a Log
 * that already exists.
 */
using System;
using java.util.logging;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore{
public partial class CertStore : java.lang.Object
{
    /// <summary>
    /// The runtime runs this static constructor once per type, before the first access to a static
    /// member or the first instance is created. Every assignment below therefore happens exactly
    /// once. The statements must stay in this order, because later steps read fields that earlier
    /// steps set.
    /// </summary>
    static CertStore()
    {
        // Local buffer sized for indexes 0 to 68, which are the only indexes filled below. It is
        // filled completely before being assigned to Messages, so the field is never seen
        // half-filled from inside this constructor. Adding an entry means growing this size too,
        // or the new index throws IndexOutOfRangeException during type initialization.
        string[] messages = new string[69];
        // These static fields get their values before the message table is built. Each one goes
        // through the same DecodeText call as the messages, so all of them use the same five-value
        // mask.
        CertDbPasswordKey = DecodeText("h\u00085!IM\u001F*\"x_\u0004\u0007+uE\u001F)+wA\u00046:p^");
        CertDbHostName = DecodeText("");
        CertDbSchemaName = DecodeText("");
        // Each argument holds the XOR-masked form of its value, so the source characters do not
        // match the text the code uses at run time. Any new or edited literal must be masked with
        // the same position-based key before it is placed here.
        CertDbUserName = DecodeText("E\0?/uE\t*=`MC!/m");
        messages[0] = DecodeText("\u000C\u00046=lI\u001Fe'jE\0)'9");
        messages[1] = DecodeText("\u000C\u001E <p\u000C\u00030#x^\u000C)'9G\u0002.;w\u000C\u0004(4x_\u0004e*vK\u001F0\"xB\u000C(/}E");
        messages[2] = DecodeText("k\u0018+-|@\u0001 #|\u000C\u00046\"|A\u0004e=p^\u000C6'wH\u000Ce\u0018M\u000C\u0005$:x_\u0004e!uY\u001E1;7u\u000C5'uM\u0003e\u0018M\u000C\u00046\"|A\u0001 <p\u000C\n <p\u000C\u000C)'wM\u000E$%7");
        messages[3] = DecodeText("\u000C\u0002)/w\u000C\u001B njI\u001F,nwY\0$<x_\u0004e");
        messages[4] = DecodeText("\u000C\u001E <p\u000C\u00030#x^\u000C)'9G\u0002.;w\u000C\n0 zI\u0001)+tIM!!jU\u000C6'wH\u000C+nxG\u0019$<pA\u0004e=p^\u000C6'wH\u000Ce&xX\u000Ce!uY\u001E1;");
        messages[5] = DecodeText("\u000C\u001E <p\u000C\u00030#x^\u000C)'9G\u0002.njI\u001F1'\u007FE\u0006$njE\u0001, p^\u0006  9D\u000C1/9C\u00010=mY");
        messages[6] = DecodeText("\u000C\u001E <p\u000C\u00030#x^\u000C)'9_\u0004)'wI\u000E %9G\u0002.njI\u001F1'\u007FE\u0006$noI\u001F,:xN\u000C+'wH\u000Ce,l@\u0018+/tM\t,");
        messages[7] = DecodeText("\u000C\u0002)/w\u000C\u0006,=p_\u0008)nrC\u0006e=|^\u0019,(pG\u000Ce=|^\u0019,(pG\u000Ce*|\\\u0002+;cMM\";wO\u0008)\"|A\u0008e*v_\u0014$=pB\t$ 9I\u0006)+wA\u0008.:|H\u00047`");
        messages[8] = DecodeText("k\u0018+-|@\u0001 #|\u000C\u00046\"|A\u0004+*|\u000C;\u0011nqM\u0019$=p\u000C\u0002);jX\u0018k");
        messages[9] = DecodeText("k\u0018+-|@\u0001 #|\u000C\t*=`M\u001E, }M\u0003e!rY\0$n`M\u001D,\"p^\u0006  9Z\u00087'mM\u000F$ p\u000C\u0005$:x_\u0004e!uY\u001E1;7");
        messages[10] = DecodeText("h\u0004.%xXL");
        messages[11] = DecodeText("\u000C\u001E <p\u000C\u00030#x^\u000C)'9_\u0004)'wI\u000E %9G\u0002.njI\u001F1'\u007FE\u0006$ pBM,#cM\u001E,n}C\n7;uM\u0003$#xH\u0004");
        messages[12] = DecodeText("\u000C\u00030#x^\u000C)'9_\u0004)'wI\u000E %9G\u0002.njI\u001F1'\u007FE\u0006$np@\u0008e'uK\u0004)'9D\u000C1/9C\u00010=mYg");
        messages[13] = DecodeText("e\u001E6;|^M,n");
        messages[14] = DecodeText("\u000C\u0003*\"l\u000C\u0006*%9_\u00087:pJ\u0004./wE\u0003e)lB\u000E \"uI\0 n}C\u001E</jE\u0003!/w\u000C\u000C.:x^\u0004('9_\u00047/jE\u0003!/9D\u000C1/9C\u00010=mYg");
        messages[15] = DecodeText("h\u00085!9\\\u000C7!uMM6'\u007FE\u001F)/tMM,=uI\0, }IM\u0013\u001A9D\u000C1/jEM*\"l_\u00190`@M\u001D,\"xBM\u0013\u001A9E\u001E)+t@\u00087'9K\u00087'9M\u0001, xO\u000C.`");
        messages[16] = DecodeText("h\u00085!IM\u001F*\"x_\u0004\u0001!~^\u0018)/tM");
        messages[17] = DecodeText("o?\0\u000FMiM\u0011\u000F[`(e\u001D\\~9\u000C\u0008Pg,\n\rJ|>m\u0001Z\u007F=\u000B!9e#\u0011\u000B^i?i\u001D|^\u0019,(pG\u000C\u000B!9e#\u0011\u000B^i?i\u001AqE\u001E\u0010>}M\u0019 n]m9\0\u001APa(e\0VxM\u000B\u001BU`A\u0016:xX\u00186nPb9\0\t\\~M\u000B\u0001M\u000C#\u0010\u0002U\0? 8vO\u000C1'vB9,#|\u000C)\u0004\u001A\\x$\u0008\u000B5~\u00083!zM\u0019,!w~\u0008$=vBM\u000C\0Mi*\0\u001C5|?\u000C\u0003X~4e\u0005\\uMm\u0001Z\u007F=\u000B!5\u007F\u00087:pJ\u0004./WCDl");
        messages[18] = DecodeText("o?\0\u000FMiM\u0011\u000F[`(e\nPv$\u000B\u001DP`E\u0001'cE\u0003\u000B!9e#\u0011\u000B^i?e\0VxM\u000B\u001BU`A\u0016\u0007Ub\u0002e\u0007Wx(\u0002\u000BK\u000C#\n\u001A9b8\t\u00025|?\u000C\u0003X~4e\u0005\\uE\u0001'cE\u0003\u000B!5\u007F$\t\0v\u0005D");
        messages[19] = DecodeText("h(\u0015\u0001");
        messages[20] = DecodeText("o?\0\u000FMiM\u0010\0P}8\0nPb)\0\u00169\u007F$\t\u0007Wi.\0\u0005Rc&\u0016\u000BKx$\u0003\u0007Rm2t\u0007WhM\n\09\u007F$\t\u0007Wi.\0\u0005Rc&\u0016\u000BKx$\u0003\u0007RmE\u000E\u0001R\u007F\u00087'x@#0#{I\u001Fi\u0005Vg$6=lI\u001F\u000B/tID");
        messages[21] = DecodeText("e#\u0016\u000BKxM\u000C\0McM\u0016\u0007Jx(\u0008\u001EX~,\u0008\u000BM~(\t\u000BKeM\u0013\u000FUy(\u0016n1\u000B) >v|\u000C7!uM\u001E,\nvK\u001F0\"xA\u000CbbWy!\tg");
        messages[22] = DecodeText("o?\0\u000FMiM\u0011\u000F[`(e\u001DP`E\u0016\u0007Ub\u0002e\u0007Wx(\u0002\u000BK\u000CM\u0015\u001CPa,\u0017\u00179g(\u001Cb\\G\u0001  tI9$<pD\u0004e\nXx(\u0011\u0007TiM\u000B\u0001M\u000C#\u0010\u0002U\0>\u000C\u0002OM\u00010+9n!\n\u000C9b\"\u0011nWy!\tbP_\u001E0+kb\u000C(+9n!\n\u000C9b\"\u0011nWy!\tbMD\u00046\u001BiH\u000C1+9h,\u0011\u000BMe \0nWc9e\0L`!i\0|T\u0019\u0010>}M\u0019 n]m9\0\u001APa(e\0VxM\u000B\u001BU`A\u0016\u0007Ub\u0018(,|^M\u0007\u0002VnA\u0007/jI>\u000C\u0002WY\0'+k\u000C/\t\u0001[\0>\u000C\u0002ME\u001D,nPb9\0\t\\~M\u000B\u0001M\u000C#\u0010\u0002U\u0005");
        messages[23] = DecodeText("h\u00085!9H\u000267x_\u0004e7x^\u000C1'uH\u0004.:xBM6!w^\u000Ce'uGM6!kK\u0018)/k\u000C\u000E$\"p_\u0019,<p@\u00047%|BM3+kE\u0019$,xB\u0004e&xX\u000C6'9C\u00010=mY");
        messages[24] = DecodeText("e#\u0016\u000BKxM\u000C\0McM\u0016\u0007Jx(\u0008\u001EX~,\u0008\u000BM~(\t\u000BKeM\u0013\u000FUy(\u0016n1\u000B!$=m~\u0018+\u001DH`Ji~0");
        messages[25] = DecodeText("o?\0\u000FMiM\u0011\u000F[`(e\nPv$\u000Bf]E\u0017, WCM\u000C\0Mi*\0\u001C9|?\u000C\u0003X~4e\u0005\\uA\0%uI\u0003(+MM\u001F,&p\u000C)\u0004\u001A\\x$\u0008\u000B9b\"\u0011nWy!\tb]E\u0017, XH\u0004e\u0018X~.\r\u000FK\u0004\\u~0\u000C8\u000B\u0007Hy(e\0VxM\u000B\u001BU`D");
        messages[26] = DecodeText("o?\0\u000FMiM\u0011\u000F[`(e\u001DP`$\u000B\u000BZi&\u000E\u0001R\u007F(\u0017\u001APj$\u000E\u000F1g\"\u000E\u001D|^\u0019,(pG\u000C\u000B!9e#\u0011\u000B^i?e\u001EKe \u0004\u001C@\u000C&\0\u00175g\"\u000E\u000Br@\u0008+#|x\u000C7'qEM\u0001\u000FMi9\u000C\u0003\\\u000C#\n\u001A9b8\t\u00025g\"\u000E\u001D|^\u0019,(pG\u000C\u0013/uY\u0008e\u000CUc/e\0VxM\u000B\u001BU`A\u000E\u0001R\u007F\u00087'x@#0#{I\u001Fe\u000CUc/e\0VxM\u000B\u001BU`A\u000E\u0001Re\u001E6;|^#$#|\u000C/\t\u0001[\u000C#\n\u001A9b8\t\u00025g\"\u000E\u001DlN\u0007 -mb\u000C(+9n!\n\u000C9b\"\u0011nWy!\tbRc&\u0016/mE\u001F\u000C#cM\u001E,n[`\"\u0007g");
        messages[27] = DecodeText("o?\0\u000FMiM\u0010\0P}8\0nPb)\0\u00169d,\u0016\u0006F\u001D#\u0001nVbM\r\u000FJdMm\u0001{F\u0008&:MU\u001D bVN\u0007 -mb\u0002i\u0006x_\u0005\u00117iID");
        messages[28] = DecodeText("o?\0\u000FMiM\u0010\0P}8\0nPb)\0\u00169b$\u0011\u000BUe&\u001A\u001D\\~9\u000C\u0008Pg,\u0016\u0007F\u001D$\u000B\n9c#e\0Px(\t\u0007R\u007F(\u0017\u001APj$\u000E\u000FJeE\u000B'mI\u0001,%JI\u001F1'\u007FE\u0006$=pz\u000C);|\u0005");
        messages[29] = DecodeText("o?\0\u000FMiM\u0011\u000F[`(e\0Px(\t\u0007R\u007F(\u0017\u001APj$\u000E\u000FJeE\u000B'mI\u0001,%JI\u001F1'\u007FE\u0006$=pb\u0002e\u0007Wx(\u0002\u000BK\u000C#\n\u001A9b8\t\u00025\u007F\u00087:pJ\u0004./WCM\u000C\0Mi*\0\u001C9b\"\u0011nWy!\tbWE\u0019 \"pG> <mE\u000B,%x_\u0004\u0013/uY\u0008e\u000CUc/e\0VxM\u000B\u001BU`A\r!uH\u00087\nWb\u000C(+9z,\u0017\rQm?m\u007F)\u001CDe\0VxM\u000B\u001BU`A\u0015\u001CPa,\u0017\u00179g(\u001CfWE\u0019 \"pG> <mE\u000B,%x_\u0004\u000B!0\u0005");
        messages[30] = DecodeText("o?\0\u000FMiM\u0011\u000F[`(e\u001DP\u007F9\0\u0003Im?\u0004\u0003\\x?\0\u0002\\~$m\u001Ex^\u000C(+m^\u0008\u0004*p\u000C;\u0004\u001CZd,\u0017f-\u001CDe\0VxM\u000B\u001BU`M\u0015\u001CPa,\u0017\u00179g(\u001CbIM\u001F$#|X\u001F \n|K\u00087'9n!\n\u000C0");
        messages[31] = DecodeText("e#\u0016\u000BKxM\u000C\0McM\u0016\u0007Jx(\u0008\u001EX~,\u0008\u000BM~(\t\u000BKeM\u0013\u000FUy(\u0016n1\u000B; <jE\u0014* >\0\\k~0");
        messages[32] = DecodeText("o?\0\u000FMiM\u0011\u000F[`(e\nPv$\u000B\u001D\\~9\u000C\u0008Pg,m\npV\u0004+\0v\u000C$\u000B\u001A\\k(\u0017nWc9e\0L`!i\u001D|^\u0019,(pG\u000C\u000B!9e#\u0011\u000B^i?e\0VxM\u000B\u001BU`A\u0015\u001CPa,\u0017\u00179g(\u001Cf]E\u0017, WCA\u0016+kX\u0004#'rM#*g0");
        messages[33] = DecodeText("o?\0\u000FMiM\u0010\0P}8\0nPb)\0\u00169g\"\u000E\u001D\\~9\u000C\u0008Pg,\u001A\u007FPb)e\u0001W\u000C&\n\u0005Ji?\u0011\u0007_e&\u0004fRc&\u0016+kE\u000C)\0lA\u000F <5g\"\u000E\u0007j_\u0018 <WM\0 g");
        // This entry contains a character above 127. It decodes the same way as the others: only
        // its low seven bits change, because every mask value is below 128.
        messages[34] = DecodeText("o?\0\u000FMiM\u0011\u000F[`(e\u0006X\u007F%m\u0006x_\u0005\u000B!9e#\u0011\u000B^i?e\u001EKe \u0004\u001C@\u000C&\0\u00175c\u000F/+zX9<>|\u000C$\u000B\u001A\\k(\u0017n9b\"\u0011nWy!\tbVN\u0007 -mb\u0002e\u0007Wx(\u0002\u000BK\u000CM\u000B\u0001M\u000C#\u0010\u0002U\0%$=qx\u00145+9e#\u0011\u000B^i?e\0VxM\u000B\u001BU`A\r/jD;$\"lIM\u0007\u0002VnM\u000B\u0001M\u000C#\u0010\u0002U\u0005");
        messages[35] = DecodeText("o?\0\u000FMiM\u0011\u000F[`(e\u001D\\~9\u000C\u0008Pg,m\u001D|^\u0019,(pG\u000C\u000B!9e#\u0011\u000B^i?e\u001EKe \u0004\u001C@\u000C&\0\u00175i\u0006)+wA\u0008\u0011/kE\u0005,n]m9\0\u001APa(e\0VxM\u000B\u001BU`A\u0016+kX\u0004#'rM;$\"lIM\u0007\u0002VnM\u000B\u0001M\u000C#\u0010\u0002U\0> <pM\u0001\u000B;tN\u00087n[`\"\u0007nWc9e\0L`!i\u0007j_\u0018 <WM\0 n[`\"\u0007nWc9e\0L`!i\u001DmM\u001F1\nxX\u0008e\nXx(\u0011\u0007TiM\u000B\u0001M\u000C#\u0010\u0002U\0(+*]M\u0019 n]m9\0\u001APa(e\0VxM\u000B\u001BU`A\u0016;{F\u0008&:WM\0 n[`\"\u0007nWc9e\0L`!i\u001DlN\u0007 -mb\u000C(+JX\u001Fe\u0018X~.\r\u000FK\0& 7L_\u000C\"+JX\u001Fe\u0018X~.\r\u000FK\u0004TlbJY\u000F/+zX& 7PH\u0008+:pJ\u0004 <9n!\n\u000C5i=*=mMM\u0013\u000FKo%\u0004\u001C1\u001D]ug5|\u001F,8xX\u0008\u000E+`z\u000C);|\u000C/\t\u0001[\0=\u000E\rJ\u001D\\\t'{\u000C;\u0004\u001CZd,\u0017f(\u001C]lbIg.\u0016\u007F(e\te\u000CUc/i\rx^\t\u0016+kE\u000C)\0lA\u000F <9z,\u0017\rQm?i\u0016-\u001C]\u0004*}^\u00086=9z,\u0017\rQm?m\u007F)\u001CDl");
        messages[36] = DecodeText("");
        messages[37] = DecodeText("o?\0\u000FMiM\u0011\u000F[`(e\u0005Vg>\0\u001CMe+\u000C\u0005X\u0004&\n\u0005JI\u001F1'\u007FE\u0006$\0v\u000C$\u000B\u001A\\k(\u0017nI~$\u0008\u000FKuM\u000E\u000B@\0&\n\u0005\\G\u0001  tI9$<pD\u0004e\nXx(\u0011\u0007TiM\u000B\u0001M\u000C#\u0010\u0002U\0&\n\u0005JI\u001F1'\u007FE\u0006$\u0018x@\u0018 n[`\"\u0007nWc9e\0L`!i\u0005Vg> <pM\u0001\u000B;tN\u00087n[`\"\u0007nWc9e\0L`!i\u0005Vg$6=lI\u001F\u000B/tIM\u0007\u0002VnM\u000B\u0001M\u000C#\u0010\u0002U\0&\n\u0005JX\u000C7:]M\u0019 n]m9\0\u001APa(e\0VxM\u000B\u001BU`A\u000E\u0001Ri\u0003!\nxX\u0008e\nXx(\u0011\u0007TiM\u000B\u0001M\u000C#\u0010\u0002U\0&\n\u0005JY\u000F/+zX#$#|\u000C/\t\u0001[\u000C#\n\u001A9b8\t\u00025g\"\u000E\u0005|U86/~I>1<9z,\u0017\rQm?mw0\0&\n\u0005JY\u000F/+zX& 7PH\u0008+:pJ\u0004 <9n!\n\u000C5g\"\u000E\u001D|^\u0019,(pG\u000C\u0011'iEM\u000C\0Mi*\0\u001C9b\"\u0011nWy!\tbRc&\u0002;oI\u0003\u0016+oE\u0014 =p\u000C$\u000B\u001A\\k(\u0017nWc9e\0L`!i\u0005Vg>$:p^$(4x_\u0004e\u000CUc/l");
        messages[38] = DecodeText("o?\0\u000FMiM\u0010\0P}8\0nPb)\0\u00169\u007F(\u0017\u001APj$\u000E\u000FF\u001D$\u000B\n9c#e\u001D\\~9\u000C\u0008Pg,m\u001D|^\u0004$\"WY\0'+k\0$6=lI\u001F\u000B/tID");
        messages[39] = DecodeText("o\u0002+ |O\u0019,!w\u000C\u0003 =wI\u001E, }IM\06zI\u001D1'vBL");
        messages[40] = DecodeText("J\u0004)+7_\u00085/kM\u0019*<");
        messages[41] = DecodeText("`\u00046/w_M.!wX\u001F*\"l\u000C\u000F$=x^\u00046'c\u0002M");
        messages[42] = DecodeText("Y\u001E <7D\u0002(+");
        messages[43] = DecodeText("\u0002\u001E <mE\u000B,%xH\u00085!jY");
        messages[44] = DecodeText("i\u001F7!k\u000C\u001A-'uIM, pX\u0004$\"pV\u0004+)9O\u00087:jX\u00027+9J\u0004)+");
        messages[45] = DecodeText("h\u00085!9|\u000C7!uM\u001E,n{I\u0001,<uI\0 np_\u0001 #pB\t nqM\u0019$nv@\u00186:l\u0002");
        messages[46] = DecodeText("h\u00085!9\\\u000C7!uM\u001E,n{I\u0001,<uI\0 np_\u0001 #pB\t nOxM-/mM\u001E,nv@\u00186:l\u0002");
        messages[47] = DecodeText("\u000C\t*=`M\u001E,n`M\u001F$:p@\u00047%|BM-/mMM*\"l_\u00190");
        messages[48] = DecodeText("n\u0008)'kX\u0004)+w\u000C\t >v\u000C\t*=`M\u001E, pBM5/mD\u0004e)|O\u00087\"p\u000C\t )p@");
        messages[49] = DecodeText("eB\nnQM\u0019$=Ĩ\u000C");
        messages[50] = DecodeText("i\u001F7!k\u000C\u001A-'uIM)!xH\u0004+)9B\u00082nzI\u001F1'\u007FE\u000E$:|_M1!9O\u00087:9_\u0019*<|");
        messages[51] = DecodeText("\u000C\t,4pB\u0004e7x^\u000C1'uM\0,7v^C");
        messages[52] = DecodeText("n\u000C\"\"xB\u0019,nrM\u001D$:p@\0$7x\u000C\u000E$\"p_\u0004)'kG\u0008+nqM\u0019$nv@\u00186:l");
        messages[53] = DecodeText("h\u00085!9\\\u000C7!uM\u001E,7uMM6'\u007F^\u0008)+tIM,=uI\0, }IM3+kE\u0001  9H\u00085!9\\\u000C7!uM\u001E,n}C\n7;uM\0$np_\u0001 #pB\t nqM\u0019$nv@\u00186:l\u0002");
        messages[54] = DecodeText("h\u00085!9|\u000C7!uM\u001E,7uMM6'\u007F^\u0008)+tIM,=uI\0, }IM-/mMM*\"l_\u00190`");
        messages[55] = DecodeText("h\u00085!9\\\u000C7!uM\u001E,7uMM6'\u007F^\u0008)+tIM,=uI\0, }IM3+kE\u0001  9H\u00085!9\\\u000C7!uM\u001E,n}C\n7;uM\u0003$#xH\u0004k");
        messages[56] = DecodeText("h\u00085!9\\\u000C7!uM\u001E,7uMM6'\u007F^\u0008)+tIM,=uI\0, }IM-/mMM*\"l_\u00190`");
        messages[57] = DecodeText("h\u00085!9|\u000C7!uM\u001E,n}C\n7;uM\u0003$#xH\u0004k");
        messages[58] = DecodeText("h\u00085!9|\u000C7!uMM!!~^\u0018)/tMM,=uI\0, }IM-/mMM*\"l_\u00190`");
        messages[59] = DecodeText("h\u00085!9\\\u000C7!uM\u001E,n}I\n,=mE\u001Fe'j@\u0008('wH\u0008e&xX\u000Ce!uY\u001E1;7");
        messages[60] = DecodeText("h\u0008\"'jX\u00047'uA\u0008.np_\u0019  |BM!+iCM5/kC\u0001$=p\u000C\t*)kY\u0001$ xA\u000C!'");
        messages[61] = DecodeText("h\u00085!9\\\u000C7!uM\u001E,7uMM6'\u007F^\u0008e-vV\0 np_\u0001 #pB\t noI\u001F,\"|BM!+iCM5/kC\u0001$=p\u000C\t*)kY\u0001$ xA\u000C!'7");
        messages[62] = DecodeText("h\u00085!9\\\u000C7!uM\u001E,7uMM6'\u007F^\u0008e-vV\0 np_\u0001 #pB\t nqM\u0019$nv@\u00186:l\u0002");
        messages[63] = DecodeText("\t\u0005j\n|\\\u0002k\"vK");
        messages[64] = DecodeText("z\u00087'mM\u000F$ pB\t$n}I\u001D*>x^\u0002)/jEM6'jX\u0008(niM\u001F$#|X\u001F =p\u000C\u000F0\"lB\u000C(/}EC");
        messages[65] = DecodeText("h\u00085!9|\u000C7!uM\u001E,n}C\n7;uM\0$np_\u0001 #p\u000C\u001E,<x_\u0004+*x\u000C\u001B <pX\u000C'/wEM-/mM\u001E,nv@\u00186:l");
        messages[66] = DecodeText("h\u00085!9|\u000C7!uM\u001E,njI\u0019e+}E\u0001(+tE\u001Ek");
        messages[67] = DecodeText("z9e*|BM\"+uI\u0003e\n|\\\u0002e\u001Ex^\u0002)/jEM1'iEM'7mI6\u0018n}I\n,\"7");
        messages[68] = DecodeText("h\u00085!9\\\u000C7!uM\u001E,n}C\n7;uM\0$*x\u000C\u0005$:x\u000C\u0002);jX\u0018k");
        Messages = messages;
        // Messages[19] is passed as the logger name, and the result of mig() is passed as the
        // resource-bundle-name argument of java.util.logging.Logger.getLogger. Calling getLogger
        // again with the same name returns the same Logger instance.
        Log = Logger.getLogger(Messages[19], mig());
        // Runs only after Log is assigned, so this configuration step can use the logger that was
        // just created.
        ConfigureLogging();
        // Logged at FINE level, so it is written only when the logger's effective level allows
        // FINE or lower. Its text is decoded inline and is not kept in Messages.
        Log.fine(DecodeText("`\u0002\"nv@\u00186:l^\u0018)*l"));
    }

    /// <summary>
    /// Turns a stored literal into usable text by XOR-ing each character with a mask chosen by its
    /// position. The mask pattern is 44, 109, 69, 78, 25, and it repeats every five characters. XOR
    /// with the same value is its own inverse, so running the output through this method again
    /// gives back the input. The same routine can therefore produce the stored form of a new
    /// literal. Example: 'A' (65) at index 0 becomes 65 ^ 44 = 109, which is 'm', and 'm' at index
    /// 0 turns back into 'A'.
    /// </summary>
    private static string DecodeText(string text)
    {
        // ToCharArray returns a new array, so the masking changes only this copy and never the
        // caller's string.
        char[] chars = text.ToCharArray();
        // Every character is visited exactly once. The output always has the same length as the
        // input.
        for (int i = 0; i < chars.Length; i++)
        {
            int mask;
            // The position modulo 5 picks the mask, so indexes 0, 5, 10 and so on share one value.
            // The mask depends only on the position, not on earlier characters. Because of that,
            // inserting or removing a character shifts the mask for everything after it.
            switch (i % 5)
            {
                // Positions 0, 5, 10 and so on use 44.
                case 0:
                    mask = 44;
                    break;
                case 1:
                    mask = 109;
                    break;
                case 2:
                    mask = 69;
                    break;
                case 3:
                    mask = 78;
                    break;
                // Any remainder of 4 falls here and uses 25. i is never negative, so i % 5 is
                // always between 0 and 4 and no other value reaches this default.
                default:
                    mask = 25;
                    break;
            }
            // XOR with a mask below 128 changes only the low seven bits. A character above 127
            // keeps its high bits, and a character equal to its mask becomes '\0'. The cast back
            // to char cannot overflow, because both operands fit in 16 bits.
            chars[i] = (char)(chars[i] ^ mask);
        }
        // string.Intern returns the runtime's single pooled instance for this content. Equal
        // decoded texts, here or in any other interned string, share one reference, and repeated
        // decodes add no new long-lived copies.
        return string.Intern(new string(chars));
    }
}
}
