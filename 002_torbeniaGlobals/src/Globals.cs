using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using hm.common;

namespace torbeniaGlobals
{
    /// <summary>
    /// Sealed, with only a private constructor, so the object returned by Instance is the only one;
    /// apart from the Communication property, every member is static and needs no instance.
    /// </summary>
    public sealed class Globals
    {
        /// <summary>
        /// Volatile, so a thread that reads it outside the lock sees either null or a fully
        /// constructed object, never a reference published before its fields were set.
        /// </summary>
        private static volatile Globals _instance;

        /// <summary>
        /// Guards only the one-time creation in Instance; the database helpers use the separate
        /// locker object.
        /// </summary>
        private static object syncRoot = new Object();
        /// <summary>
        /// NLog logger named after this class; the start-up banner in Instance and every error
        /// written by logExceptions go through it.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Public and mutable. Instance refills all 23 bytes when it builds the singleton. Each
        /// element becomes (i + 53) % 123, and because i is at most 22 the sum stays below 123, so
        /// the modulo leaves it unchanged: xx[0] = 53, xx[22] = 75.
        /// </summary>
        public static byte[] xx = new byte[23];

        /// <summary>
        /// Private, so no code outside this class can create a second instance; Instance is the
        /// only caller.
        /// </summary>
        private Globals() { }

        /// <summary>
        /// Set once, while the singleton is built, before the instance is published; read through
        /// the Communication property.
        /// </summary>
        private volatile Communication _communication;

        /// <summary>
        /// Double-checked locking: the first null test skips the lock once the instance exists, and
        /// the second test inside the lock stops a thread that waited on the lock from building a
        /// second instance.
        /// </summary>
        public static Globals Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncRoot)
                    {
                        // Another thread may have finished creation while this one was blocked on
                        // syncRoot, so the field is tested again before anything is built.
                        if (_instance == null)
                        {
                            // Built in a local variable so that _instance, which other threads
                            // read without the lock, is assigned only after the Communication
                            // object, the xx table and the log banner are all in place.
                            var instance = new Globals();
                            instance._communication = new Communication();

                            // The counter is a byte; this works because xx has 23 elements, well
                            // below the 255 limit of a byte.
                            for (byte i = 0; i < Globals.xx.Length; i++)
                            {
                                int p = i + 53;
                                p = p % 123;
                                Globals.xx[i] = (byte)p;
                            }
                            // The banner lines go to the trace log once, at the moment the
                            // singleton is created, and mark where a new run starts in the log
                            // output.
                            logger.Trace(Logging.logPattern, "T", "", "----------------------------------------------------------------------------------------");
                            logger.Trace(Logging.logPattern, "T", "", "");
                            logger.Trace(Logging.logPattern, "T", "", "          *** Log Started");
                            logger.Trace(Logging.logPattern, "T", "", "");
                            logger.Trace(Logging.logPattern, "T", "", "");
                            logger.Trace(Logging.logPattern, "T", "", "");
                            logger.Trace(Logging.logPattern, "T", "", "Globals singleton instance created.");
                            // Publishing is the last step; once this assignment is visible, later
                            // calls return at the first null check without taking the lock.
                            _instance = instance;

                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Five display names whose positions 0 to 4 line up with the usertype constants normal,
        /// poweruser, dealer, distributor and admin, so usertypelist[usertype.dealer] gives the
        /// third entry.
        /// </summary>
        public static List<string> usertypelist = new List<string>() { "Normal", "PowerUser", "Bayi", "Dağıtıcı", "Yönetici" };

        /// <summary>
        /// Makes sure a status-code row exists and stores it. It creates its own context and passes
        /// it in, so the inner overload queues the new row without disposing the context;
        /// SaveChanges here then writes it. A failed save is logged through logExceptions and not
        /// rethrown, so the caller sees no error.
        /// </summary>
        public static void checkEnvStatus(int code, string desc)
        {
            var db = Globals.torbeniaEntitiesDBContext();

            Globals.checkEnvStatus(db, code, desc);

            // Context daire içindeyken saveChanges ile kaydediyoruz. Ayrıca statik globals dosyasında dispose işlemi anlamsız kalıyor.
            try
            {
                db.SaveChanges();
            }

            catch (Exception ex)
            {
                Globals.logExceptions(ex);
            }


        }
        /// <summary>
        /// Serialises the re-check and Add in checkEnvStatus across threads of this process. It
        /// does not coordinate separate processes that write to the same table.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// Queues a new gibstatuscodes entity on the context when no row has this code; it never
        /// calls SaveChanges itself. When db is null, the context it creates is disposed without a
        /// save, so the queued row is not written; callers that need the row stored pass their own
        /// context and save it, as the overload above does.
        /// </summary>
        public static void checkEnvStatus(hm.data.Context.torbeniaEntities db, int code, string desc)
        {
            var newlycreatedcontext = false;
            if (db == null)
            {
                newlycreatedcontext = true;
                db = Globals.torbeniaEntitiesDBContext();
            }
            hm.data.Context.gibstatuscodes st;
            // The code is an int and is formatted straight into the SQL text, so no parameter is
            // needed. The nolock hint reads without taking shared locks.
            var selrst1 = " select t.code " +
                " from  hmeffe.gibstatuscodes (nolock) t " +
                " where t.code = " + code.ToString();
            // FirstOrDefault on an int sequence returns 0 when no row matches, so 0 stands for
            // "not found". A row stored with code 0 would also look missing.
            var myrst1 = db.Database.SqlQuery<int>(selrst1).FirstOrDefault();
            if (myrst1 == 0)
            {
                // The query runs again inside the lock because another thread may have queued or
                // saved the same code while this one waited; only the thread that still sees 0
                // adds the entity.
                lock (Globals.locker)
                {
                    myrst1 = db.Database.SqlQuery<int>(selrst1).FirstOrDefault();
                    if (myrst1 == 0)
                    {
                        st = new hm.data.Context.gibstatuscodes();
                        st.code = code;
                        st.desc = desc;
                        // Codes from 2000 upward are typed "EX" and lower codes "ST": code 2000
                        // gives "EX", code 1999 gives "ST". giveEnvStatusPos can filter on this
                        // value.
                        st.statustype = code >= 2000 ? "EX" : "ST";
                        // Insert and update stamps both take the local clock and user 0. The
                        // remaining numeric columns start at 0.
                        st.insert_datetime = DateTime.Now;
                        st.insert_user = 0;
                        st.update_datetime = DateTime.Now;
                        st.update_user = 0;
                        st.envstatuscode = 0;
                        st.invstatuscode = 0;
                        st.retryable = 0;
                        db.gibstatuscodes.Add(st);
                    }
                }
            }
            // Only a context created in this call is disposed; a context supplied by the caller is
            // left open along with the entity queued on it.
            if (newlycreatedcontext)
            {
                db.Dispose();
            }
        }

        /// <summary>
        /// Reverse lookup from a status description to its code, optionally narrowed to one
        /// statustype such as the "EX" or "ST" set by checkEnvStatus. It returns 0 when no row
        /// matches, and the first row the database yields when several rows share a description.
        /// </summary>
        public static int giveEnvStatusPos(string desc, hm.data.Context.torbeniaEntities db = null, string statutype = null)
        {

            var newlycreatedcontext = false;
            if (db == null)
            {
                newlycreatedcontext = true;
                db = Globals.torbeniaEntitiesDBContext();
            }
            // When statutype is null or empty the bracket holds "1=1", which keeps the SQL valid
            // and matches every type. With statutype "EX" the filter becomes "t.[desc] = @desc and
            // (t.statustype = @statustype)".
            var selrst = " select t.code " +
                " from  hmeffe.gibstatuscodes (nolock) t " +
                " where t.[desc] = @desc and (" + (string.IsNullOrEmpty(statutype) ? " 1=1 " : " t.statustype = @statustype")
                + ")";
            int myrst;
            // The two branches differ only in the parameters they pass, because @statustype is in
            // the SQL text only when a type was given; a null desc is sent as an empty string.
            if (string.IsNullOrEmpty(statutype))
                myrst = db.Database.SqlQuery<int>(selrst,
                    new System.Data.SqlClient.SqlParameter("@desc", (object)desc ?? string.Empty)).FirstOrDefault();
            else
                myrst = db.Database.SqlQuery<int>(selrst,
                    new System.Data.SqlClient.SqlParameter("@desc", (object)desc ?? string.Empty),
                    new System.Data.SqlClient.SqlParameter("@statustype", statutype)).FirstOrDefault();
            if (myrst == 0)
            {
                Exception exxx = new Exception("Zarf Statusu bulunamadi (" + statutype + "-" + desc + ")");
            }
            // Disposed only when this call created the context.
            if (newlycreatedcontext)
            {
                db.Dispose();
            }
            return myrst;
        }

        /// <summary>
        /// Looks up the description for a status code. SqlQuery&lt;string&gt; with FirstOrDefault
        /// returns null when no row has the code.
        /// </summary>
        public static string giveEnvStatusStr(int code, hm.data.Context.torbeniaEntities db = null)
        {

            var newlycreatedcontext = false;
            if (db == null)
            {
                newlycreatedcontext = true;
                db = Globals.torbeniaEntitiesDBContext();
            }

            var selrst = " select t.[desc] " +
                " from   hmeffe.gibstatuscodes (nolock) t " +
                " where  t.code = " + code.ToString();
            var myrst = db.Database.SqlQuery<string>(selrst).FirstOrDefault();

            if (newlycreatedcontext)
            {
                db.Dispose();
            }
            return myrst;
        }

        /// <summary>
        /// Turns a process type into a system role type. Only invoceProcessType.outgoing (1) maps
        /// to sistemRoleType.outgoing (3); every other value, including incoming (2), 0 or an
        /// unknown number, maps to sistemRoleType.incoming (2).
        /// </summary>
        public static int giveSistemRoleType(int processtype)
        {
            return processtype == Globals.invoceProcessType.outgoing ? Globals.sistemRoleType.outgoing : Globals.sistemRoleType.incoming;
        }

        /// <summary>
        /// Returns the dbid of an active company whose tax number matches and whose alias is in
        /// either gibalias or gibaliasgb, or 0 when none matches.
        /// </summary>
        public static int getCompanyDbid(string companyVD, string companyAlias, hm.data.Context.torbeniaEntities db = null)
        {
            var newlycreatedcontext = false;
            if (db == null)
            {
                newlycreatedcontext = true;
                db = Globals.torbeniaEntitiesDBContext();
            }
            var myrst = 0;
            var selrst = " select t.dbid " +
                " from  hmeffe.company (nolock) t " +
                " where t.vergi_no = @vergino " +
                " and   (t.gibalias = @alias or t.gibaliasgb = @alias) " +
                " and   t.active_flag = 1 ";
            // A null argument is sent as an empty string, so the parameter always carries a value
            // and the query simply finds no row.
            myrst = db.Database.SqlQuery<int>(selrst,
                new System.Data.SqlClient.SqlParameter("@vergino", (object)companyVD ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@alias", (object)companyAlias ?? string.Empty)).FirstOrDefault();
            if (newlycreatedcontext)
            {
                db.Dispose();
            }
            return myrst;
        }

        /// <summary>
        /// Finds the active company row for a tax number plus alias, checking both alias columns,
        /// and returns null when nothing matches. A second, narrower lookup handles a few special
        /// aliases of the integrator's own tax number.
        /// </summary>
        public static hm.data.Context.company getCompany(string companyVD, string companyAlias, hm.data.Context.torbeniaEntities db = null)
        {
            var newlycreatedcontext = false;
            if (db == null)
            {
                newlycreatedcontext = true;
                db = Globals.torbeniaEntitiesDBContext();
            }
            hm.data.Context.company mycompany;
            var selrst = " select t.* " +
                " from hmeffe.company (nolock) t " +
                " where t.vergi_no = @vergino " +
                " and   (t.gibalias = @alias or t.gibaliasgb = @alias) " +
                " and   t.active_flag = 1";
            mycompany = db.Database.SqlQuery<hm.data.Context.company>(selrst,
                new System.Data.SqlClient.SqlParameter("@vergino", (object)companyVD ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@alias", (object)companyAlias ?? string.Empty)).FirstOrDefault();
            // The fallback runs only when the first lookup found nothing, the alias is exactly
            // "usergb", "archive" or "earchive" (case-sensitive), and the tax number equals
            // Consts.Integrator.Identifier.
            if (mycompany == null
                && (companyAlias == "usergb" || companyAlias == "archive" || companyAlias == "earchive")
                && companyVD == hm.common.Consts.Integrator.Identifier)
            {
                // The retry ignores the alias that was asked for. It looks up the integrator's
                // primary alias constant, matched against gibalias only, so those three alias
                // names all resolve to the integrator's main company row.
                selrst = " select t.* " +
                    " from hmeffe.company (nolock) t " +
                    " where t.vergi_no = @vergino " +
                    " and   t.gibalias = @alias " +
                    " and   t.active_flag = 1";
                mycompany = db.Database.SqlQuery<hm.data.Context.company>(selrst,
                    new System.Data.SqlClient.SqlParameter("@vergino", (object)companyVD ?? string.Empty),
                    new System.Data.SqlClient.SqlParameter("@alias", (object)hm.common.Consts.Integrator.SeltatiaAliasPk ?? string.Empty)).FirstOrDefault();
            }
            if (newlycreatedcontext)
            {
                db.Dispose();
            }
            return mycompany;
        }

        /// <summary>
        /// Loads an active company by primary key. The dbid is an int formatted into the SQL text;
        /// an inactive or missing row gives null.
        /// </summary>
        public static hm.data.Context.company getCompany(int dbid, hm.data.Context.torbeniaEntities db = null)
        {
            var newlycreatedcontext = false;
            if (db == null)
            {
                newlycreatedcontext = true;
                db = Globals.torbeniaEntitiesDBContext();
            }
            var selrst = " select t.* " +
                " from hmeffe.company (nolock) t " +
                " where t.dbid = " + dbid.ToString() +
                " and   t.active_flag = 1";
            var mycompany = db.Database.SqlQuery<hm.data.Context.company>(selrst).FirstOrDefault();
            if (newlycreatedcontext)
            {
                db.Dispose();
            }
            return mycompany;
        }

        /// <summary>
        /// Returns every active company under one tax number. When none exists the result is an
        /// empty list, not null.
        /// </summary>
        public static List<hm.data.Context.company> getCompany(string companyVD, hm.data.Context.torbeniaEntities db = null)
        {
            var newlycreatedcontext = false;
            if (db == null)
            {
                newlycreatedcontext = true;
                db = Globals.torbeniaEntitiesDBContext();
            }
            List<hm.data.Context.company> mycompanies;
            var selrst = " select t.* " +
                " from hmeffe.company (nolock) t " +
                " where t.vergi_no = @vergino " +
                " and   t.active_flag = 1";
            mycompanies = db.Database.SqlQuery<hm.data.Context.company>(selrst,
                new System.Data.SqlClient.SqlParameter("@vergino", (object)companyVD ?? string.Empty)).ToList();
            if (newlycreatedcontext)
            {
                db.Dispose();
            }
            return mycompanies;
        }

        /// <summary>
        /// Resolves a supplier's dbid in two passes: first among suppliers shared by all companies
        /// (company_id 0) or owned by compid, then among all active suppliers with that tax number.
        /// It returns 0 when both passes miss.
        /// </summary>
        public static int getSupplierDbid(string supplierVD, int compid, hm.data.Context.torbeniaEntities db = null)
        {
            var newlycreatedcontext = false;
            if (db == null)
            {
                newlycreatedcontext = true;
                db = Globals.torbeniaEntitiesDBContext();
            }
            var myrst = 0;
            // Neither query has an ORDER BY, so when several rows match, the dbid returned is
            // whichever row the database yields first.
            var selrst = " select t.dbid " +
                " from hmeffe.suppliers (nolock) t " +
                " where t.vergi_no = @vergino " +
                " and   (t.company_id = 0 or t.company_id = " + compid.ToString() + ") " +
                " and   t.active_flag = 1";
            myrst = db.Database.SqlQuery<int>(selrst,
                new System.Data.SqlClient.SqlParameter("@vergino", (object)supplierVD ?? string.Empty)).FirstOrDefault();
            // A tax number with no shared or company-owned row is looked up again without the
            // company filter, so a supplier owned by a different company can be returned.
            if (myrst == 0)
            {
                selrst = " select t.dbid " +
                    " from hmeffe.suppliers (nolock) t " +
                    " where t.vergi_no = @vergino " +
                    " and   t.active_flag = 1";
                myrst = db.Database.SqlQuery<int>(selrst,
                    new System.Data.SqlClient.SqlParameter("@vergino", (object)supplierVD ?? string.Empty)).FirstOrDefault();
            }
            if (newlycreatedcontext)
            {
                db.Dispose();
            }
            return myrst;
        }

        /// <summary>
        /// Loads the full supplier row for a tax number, limited to shared rows (company_id 0) and
        /// rows of compid. Unlike getSupplierDbid it also returns inactive rows, and it has no
        /// fallback to other companies.
        /// </summary>
        public static hm.data.Context.suppliers getSupplier(string supplierVkn, int compid, hm.data.Context.torbeniaEntities db = null)
        {
            var newlycreatedcontext = false;
            if (db == null)
            {
                newlycreatedcontext = true;
                db = Globals.torbeniaEntitiesDBContext();
            }
            // Sorting on active_flag descending puts an active row ahead of inactive ones, so
            // FirstOrDefault prefers an active supplier when both kinds exist.
            var selrst = " select t.* " +
                " from hmeffe.suppliers t (nolock) " +
                " where t.vergi_no = @vergino " +
                " and   (t.company_id = 0 or t.company_id = " + compid.ToString() + ") " +
                " order by t.active_flag desc ";
            var mysupplier = db.Database.SqlQuery<hm.data.Context.suppliers>(selrst,
                new System.Data.SqlClient.SqlParameter("@vergino", (object)supplierVkn ?? string.Empty)).FirstOrDefault();
            if (newlycreatedcontext)
            {
                db.Dispose();
            }
            return mysupplier;
        }



        /// <summary>
        /// Fixed scenario identifiers exposed as read-only properties.
        /// </summary>
        public static int rejectSenarioId
        {
            get { return 1; }
        }
        public static int paperSenarioId
        {
            get { return 3; }
        }

        /// <summary>
        /// User type numbers 0 to 4; their order matches the display names in usertypelist.
        /// </summary>
        public static class usertype
        {
            public static short normal
            {
                get { return 0; }
            }

            public static short poweruser
            {
                get { return 1; }
            }
            public static short dealer
            {
                get { return 2; }
            }
            public static short distributor
            {
                get { return 3; }
            }
            public static short admin
            {
                get { return 4; }
            }
        }


        /// <summary>
        /// A public field that is not read-only, so any code can change the value for the whole
        /// process.
        /// </summary>
        public static class TestEnviroments
        {
            public static int userId = 2;
        }



        /// <summary>
        /// Invoice source tags as upper-case strings; two of the three getters return their own
        /// name in capitals.
        /// </summary>
        public static class invoiceSourceEnum
        {
            public static string manuel
            {
                get { return "MANUEL"; }
            }

            public static string seltatia
            {
                get { return "EVVITEC"; }
            }

            public static string erp
            {
                get { return "ERP"; }
            }
        }

        /// <summary>
        /// Named booleans that choose whether an XML preview uses a stylesheet.
        /// </summary>
        public static class invoiceXMLPreviewModeEnum
        {
            public static bool stylesheet
            {
                get { return true; }
            }
            public static bool NOstylesheet
            {
                get { return false; }
            }
        }

        /// <summary>
        /// Role codes used as permission tokens. The same codes appear inside the pipe-delimited
        /// strings returned by giveOutgoingAllowedButtons and sayfaYetkileriMenuRules, so renaming
        /// one here also requires changing those strings.
        /// </summary>
        public static class roleEnum
        {
            public static string sist
            {
                get { return "SIST"; } //Tanim
            }
            public static string tanm
            {
                get { return "TANM"; } //Tanim
            }
            public static string fatr
            {
                get { return "FATR"; } //Tanim
            }
            public static string islm
            {
                get { return "ISLM"; } //Tanim
            }
            public static string manbat
            {
                get { return "MANBAT"; } //Tanim
            }
            public static string outapr
            {
                get { return "OUTAPR"; } //Giden
            }
            public static string outsign
            {
                get { return "OUTSIGN"; } //Giden
            }
            public static string outfrwd
            {
                get { return "OUTFRWD"; } //Giden
            }
            public static string outsend
            {
                get { return "OUTSEND"; } //Giden
            }
            public static string outrejc
            {
                get { return "OUTREJC"; } //Giden
            }
            public static string inpscan
            {
                get { return "INPSCAN"; } //Gelen
            }
            public static string insupck
            {
                get { return "INSUPCK"; } //Gelen
            }
            public static string insupmail
            {
                get { return "INSUPMAIL"; } //Gelen
            }
            public static string infatmail
            {
                get { return "INFATMAIL"; } //Gelen
            }
            public static string inefattipe
            {
                get { return "INEFATTIPE"; } //Gelen
            }
            public static string infrwd
            {
                get { return "INFRWD"; } //Gelen
            }
            public static string inapr
            {
                get { return "INAPR"; } //Gelen
            }
            public static string inonkyt
            {
                get { return "INONKYT"; } //Gelen
            }
            public static string inefatpr
            {
                get { return "INEFATPR"; } //Gelen
            }
            public static string outatama
            {
                get { return "OUTATAMA"; } //Giden
            }
            public static string outmanfat
            {
                get { return "OUTMANFAT"; } //Giden
            }
            public static string outfatbtch
            {
                get { return "OUTFATBTCH"; } //Giden
            }
            public static string outfatscn
            {
                get { return "OUTFATSCN"; } //Giden
            }
            public static string outfatmail
            {
                get { return "OUTFATMAIL"; } //Giden
            }
            public static string outfatprnt
            {
                get { return "OUTFATPRNT"; } //Giden
            }
            public static string outaprsnd
            {
                get { return "OUTAPRSND"; } //Giden
            }
            public static string inrejc
            {
                get { return "INREJC"; } //Gelen
            }
        }

        /// <summary>
        /// Customer/supplier discriminator values 1 and 2.
        /// </summary>
        public static class invoceCustomerSupplierType
        {
            public static int customer
            {
                get { return 1; }
            }
            public static int suppliers
            {
                get { return 2; }
            }
        }
        /// <summary>
        /// Electronic (1) versus paper (2). getSeltatiaInformation sets one of these on its result.
        /// </summary>
        public static class invoceEKType
        {
            public static int electronic
            {
                get { return 1; }
            }
            public static int paper
            {
                get { return 2; }
            }
        }


        /// <summary>
        /// Process direction: outgoing 1, incoming 2. giveSistemRoleType translates these into
        /// sistemRoleType values, where outgoing is 3 rather than 1.
        /// </summary>
        public static class invoceProcessType
        {
            public static int outgoing
            {
                get { return 1; }
            }
            public static int incoming
            {
                get { return 2; }
            }
        }




        /// <summary>
        /// System role numbers. Incoming is 2 in both this class and invoceProcessType, but
        /// outgoing is 3 here and 1 there, so the two must not be mixed without giveSistemRoleType.
        /// </summary>
        public static class sistemRoleType
        {
            public static int sistem
            {
                get { return 1; }
            }
            public static int incoming
            {
                get { return 2; }
            }
            public static int outgoing
            {
                get { return 3; }
            }
        }

        /// <summary>
        /// Incoming-invoice states whose numbers reuse statusPos codes: 5 iade, 13
        /// waitingforcustomer, 14 customeraccepted, 15 customerrejected. Each attribute carries the
        /// display text for its value.
        /// </summary>
        public enum SELTATIAIncomingInvoiceStatus
        {
            [hm.common.Enums.EnumDescription("Yanıt bekliyor")]
            WaitingResponse = 13,
            [hm.common.Enums.EnumDescription("İade edildi")]
            ReturnedBack = 5,
            [hm.common.Enums.EnumDescription("Kabul edildi")]
            CustomerAccepted = 14,
            [hm.common.Enums.EnumDescription("Red edildi")]
            CustomerRejected = 15,
        }

        /// <summary>
        /// Outgoing-invoice states numbered like statusPos: 0 to 5 and 9 to 16 match statusPos one
        /// for one. Codes 6, 7 and 8 have no member here.
        /// </summary>
        public enum SELTATIAOutgoingInvoiceStatus
        {
            [hm.common.Enums.EnumDescription("Gönderin")]
            New = 0,
            [hm.common.Enums.EnumDescription("Serino alıyor..")]
            Confirming = 1,
            [hm.common.Enums.EnumDescription("İmza yapılıyor..")]
            Signing = 2,
            [hm.common.Enums.EnumDescription("Zarflama yapılıyor..")]
            Enveloping = 3,
            [hm.common.Enums.EnumDescription("Gönderiliyor..")]
            Sending = 4,
            [hm.common.Enums.EnumDescription("İade edildi")]
            ReturnedBack = 5,
            [hm.common.Enums.EnumDescription("GİBden yanıt bekliyor..")]
            WaitingForSeltatia = 9,
            [hm.common.Enums.EnumDescription("EVVITEC işlemi başarısız")]
            ErrorReceivedFromSELTATIA = 10,
            [hm.common.Enums.EnumDescription("Müşteriye ulaşıyor..")]
            AccessingToCustomer = 11,
            [hm.common.Enums.EnumDescription("Müşteriye ulaşamadı")]
            FailedAccessingToCustomer = 12,
            [hm.common.Enums.EnumDescription("Yanıt bekliyor..")]
            WaitingResponseFromCustomer = 13,
            [hm.common.Enums.EnumDescription("Kabul edildi")]
            CustomerAccepted = 14,
            [hm.common.Enums.EnumDescription("Red edildi")]
            CustomerRejected = 15,
            [hm.common.Enums.EnumDescription("Müşteri hata döndü")]
            ErrorReceivedFromCustomer = 16,


        }



        /// <summary>
        /// Operation codes, meaning actions a user takes. They share numbers with statusPos for -3
        /// to 7 and for 14 and 15, but 12 and 13 mean informerp and confirmerp here, not the
        /// statusPos states 12 and 13.
        /// </summary>
        public static class statusOprIds
        {
            public static int sendemail
            {
                get { return -3; }
            }
            public static int missingInvoiceFields
            {
                get { return -2; }
            }
            public static int forward
            {
                get { return -1; }
            }
            public static int approve
            {
                get { return 1; }
            }
            public static int reject
            {
                get { return 2; }
            }
            public static int sign
            {
                get { return 3; }
            }
            public static int send
            {
                get { return 4; }
            }
            public static int iade
            {
                get { return 5; }
            }
            public static int archive
            {
                get { return 6; }
            }
            public static int paperprint
            {
                get { return 7; }
            }
            public static int signandsend
            {
                get { return 8; }
            }
            public static int informerp
            {
                get { return 12; }
            }
            public static int confirmerp
            {
                get { return 13; }
            }
            public static int customeraccepted
            {
                get { return 14; }
            }
            public static int customerrejected
            {
                get { return 15; }
            }
        }
        /// <summary>
        /// Stored status codes of an invoice. These are the numbers the give*Str, giveStatusClass,
        /// getWSStatus and allowed-status methods below take as input.
        /// </summary>
        public static class statusPos
        {
            public static int sendemail
            {
                get { return -3; }
            }
            public static int missingInvoiceFields
            {
                get { return -2; }
            }
            public static int forward
            {
                get { return -1; }
            }
            public static int waiting
            {
                get { return 0; }
            }
            public static int approved
            {
                get { return 1; }
            }
            public static int rejected
            {
                get { return 2; }
            }
            public static int signed
            {
                get { return 3; }
            }
            public static int send
            {
                get { return 4; }
            }
            public static int iade
            {
                get { return 5; }
            }
            public static int archived
            {
                get { return 6; }
            }

            public static int paperprinted
            {
                get { return 7; }
            }

            public static int waitingforgiboperation
            {
                get { return 9; }
            }
            public static int gibislemibasarisiz
            {
                get { return 10; }
            }
            public static int accessingtocustomer
            {
                get { return 11; }
            }
            public static int notaccessedtocustomer
            {
                get { return 12; }
            }
            public static int waitingforcustomer
            {
                get { return 13; }
            }
            public static int customeraccepted
            {
                get { return 14; }
            }
            public static int customerrejected
            {
                get { return 15; }
            }
            public static int customererror
            {
                get { return 16; }
            }

            public static int operationsuccessful
            {
                get { return 20; }
            }


        }

        /// <summary>
        /// Envelope type names. The value for an undetermined type is the same string used in
        /// seltatiaEnvelopeElementType.
        /// </summary>
        public static class seltatiaEnvelopeType
        {
            public static string belge
            {
                get { return "SENDERENVELOPE"; }

            }
            public static string sistemyaniti
            {
                get { return "SYSTEMENVELOPE"; }
            }
            public static string uygulamayaniti
            {
                get { return "POSTBOXENVELOPE"; }
            }
            public static string kullaniciislemi
            {
                get { return "USERENVELOPE"; }
            }
            public static string bilinmiyor
            {
                get { return "BELIRLENEMEDI"; }
            }
        }
        /// <summary>
        /// Element types an envelope can carry; the undetermined value is shared with
        /// seltatiaEnvelopeType.
        /// </summary>
        public static class seltatiaEnvelopeElementType
        {
            public static string faturabelgesi
            {
                get { return "INVOICE"; }
            }
            public static string yanit
            {
                get { return "APPLICATIONRESPONSE"; }
            }

            public static string kullaniciacma
            {
                get { return "PROCESSUSERACCOUNT"; }
            }
            public static string kullanicisilme
            {
                get { return "CANCELUSERACCOUNT"; }
            }
            public static string bilinmiyor
            {
                get { return "BELIRLENEMEDI"; }
            }
        }
        /// <summary>
        /// The two invoice type names that getSeltatiaInvoiceTypeId maps to 1 and 2.
        /// </summary>
        public static class seltatiaInvoiceType
        {
            public static string satis
            {
                get { return "SATIS"; }

            }
            public static string iade
            {
                get { return "IADE"; }

            }
        }
        /// <summary>
        /// The two profile names that getSeltatiaInvoiceProfileTypeId maps to 1 and 2 and
        /// getSeltatiaInvoiceProfileTypeName maps back.
        /// </summary>
        public static class seltatiaInvoiceProfileType
        {
            public static string temelfatura
            {
                get { return "TEMELFATURA"; }

            }
            public static string ticarifatura
            {
                get { return "TICARIFATURA"; }

            }

        }



        /// <summary>
        /// Plain holder for one message's receiver, subject and body, with public fields and no
        /// validation.
        /// </summary>
        public class emailcontent
        {
            public string receiver;
            public string subject;
            public string body;
        }

        /// <summary>
        /// An archive_flag of exactly 1 overrides the status and yields the archived label; any
        /// other flag value falls through to the status-only overload.
        /// </summary>
        public static string giveIncStatusStr(int statu, int archive_flag)
        {
            var mystatu = "";
            if (archive_flag == 1)
                mystatu = "Arşivlendi";
            else
                mystatu = giveIncStatusStr(statu);

            return mystatu;

        }

        /// <summary>
        /// Incoming-status label. The starting value is statu.ToJSONString() from hm.common, so any
        /// code without a case below, such as 0 or 1, returns whatever that extension produces for
        /// the number rather than an empty string.
        /// </summary>
        public static string giveIncStatusStr(int statu)
        {
            var mystatu = statu.ToJSONString();

            if (statu == -3)
                mystatu = "MailGönder";

            if (statu == -2)
                mystatu = "FT Bilgisi Bekleniyor";

            if (statu == -1)
                mystatu = "Yönlendir";

            if (statu == 5)
                mystatu = "İade edildi";
            if (statu == 6)
                mystatu = "Arşivlendi";

            if (statu == 7)
                mystatu = "Fatura basıldı";

            if (statu == 13)
                mystatu = "Yanıt Bekliyor";

            if (statu == 14)
                mystatu = "Kabul edildi";

            if (statu == 15)
                mystatu = "Red edildi";

            return mystatu;
        }

        /// <summary>
        /// Same archive override as the incoming version; any other archive_flag uses the outgoing
        /// labels.
        /// </summary>
        public static string giveOutStatusStr(int statu, int archive_flag)
        {
            var mystatu = "";

            if (archive_flag == 1)
                mystatu = "Arşivlendi";
            else
                mystatu = giveOutStatusStr(statu);

            return mystatu;
        }

        /// <summary>
        /// Outgoing-status label. It starts from an empty string, so codes with no case below, such
        /// as 8 or 20, return "".
        /// </summary>
        public static string giveOutStatusStr(int statu)
        {
            var mystatu = "";

            if (statu == -3)
                mystatu = "MailGönder";

            if (statu == -2)
                mystatu = "Kullanıcı ata";

            if (statu == -1)
                mystatu = "Yönlendir";

            if (statu == 0)
                mystatu = "Onayla";
            if (statu == 1)
                mystatu = "İmzala/Yazdır";
            if (statu == 2)
                mystatu = "İptal edildi";
            if (statu == 3)
                mystatu = "Gönder";
            if (statu == 4)
                mystatu = "Gönderiliyor";
            if (statu == 5)
                mystatu = "İade edildi";
            if (statu == 6)
                mystatu = "Arşivlendi";
            if (statu == 7)
                mystatu = "Fatura basıldı";

            if (statu == 9)
                mystatu = "EVVITEC Yanıtlayacak";

            if (statu == 10)
                mystatu = "EVVITEC İşlemi Başarısız";

            if (statu == 11)
                mystatu = "Müşteriye Ulaşacak";

            if (statu == 12)
                mystatu = "Müşteriye Ulaşmadı";

            if (statu == 13)
                mystatu = "Müşteri Yanıtlayacak";

            if (statu == 14)
                mystatu = "Kabul edildi";

            if (statu == 15)
                mystatu = "Red edildi";

            if (statu == 16)
                mystatu = "Müşteri Hata Döndü";

            return mystatu;
        }

        /// <summary>
        /// Labels for incoming operation codes (statusOprIds numbering). Only -3, -2, -1, 1, 2, 5
        /// and 6 are covered; others return "".
        /// </summary>
        public static string giveIncStatusOprStr(int statu)
        {
            var mystatu = "";
            if (statu == -3)
                mystatu = "MailGönder";
            if (statu == -2)
                mystatu = "FaturaTipiDuzenle";
            if (statu == -1)
                mystatu = "Yönlendir";
            if (statu == 1)
                mystatu = "Onayla";
            if (statu == 2)
                mystatu = "Reddet";
            if (statu == 5)
                mystatu = "İade";
            if (statu == 6)
                mystatu = "Arşivleme";

            return mystatu;
        }

        /// <summary>
        /// Labels for outgoing operation codes. Codes 10, 12 and 16 share one label; these are the
        /// failure states gibislemibasarisiz, notaccessedtocustomer and customererror in statusPos.
        /// </summary>
        public static string giveOutStatusOprStr(int statu)
        {
            var mystatu = "";
            if (statu == -3)
                mystatu = "MailGönder";
            if (statu == -2)
                mystatu = "Kullanıcı atama";
            if (statu == -1)
                mystatu = "Yönlendir";
            if (statu == 1)
                mystatu = "Onayla";
            if (statu == 2)
                mystatu = "İptal";
            if (statu == 3)
                mystatu = "İmzala";
            if (statu == 4)
                mystatu = "Gönder";
            if (statu == 5)
                mystatu = "İade";
            if (statu == 6)
                mystatu = "Arşivleme";
            if (statu == 7)
                mystatu = "Kağıt Fatura Bas";
            if (statu == 8)
                mystatu = "Onayla ve Gönder";
            if (statu == 10)
                mystatu = "Tekrar Gönder";
            if (statu == 12)
                mystatu = "Tekrar Gönder";
            if (statu == 16)
                mystatu = "Tekrar Gönder";

            return mystatu;
        }

        /// <summary>
        /// ozet sayfasi ve giden onay sayfalarindan karsimiza cikmasi onem verilen status degerleri
        /// </summary>
        /// <returns></returns>
        public static string showStatus()
        {
            // Each code is wrapped in pipes, so a substring search for "|5|" can match status 5
            // but never 15, and "|" + code + "|" can be tested against this one string.
            return "|2|5|6|14|15|";
        }

        /// <summary>
        /// Display text for a status code covering -3 to 16 and 20; 20 is
        /// statusPos.operationsuccessful. Any other value returns "".
        /// </summary>
        public static string showStatusStr(int statu)
        {
            var mystatu = "";

            if (statu == -3)
                mystatu = "MailGönderildi";

            if (statu == -2)
                mystatu = "Atanmamış";

            if (statu == -1)
                mystatu = "Yönlendirildi";

            if (statu == 0)
                mystatu = "Bekliyor";

            if (statu == 1)
                mystatu = "Kabul Edildi";
            if (statu == 2)
                mystatu = "Reddedildi";
            if (statu == 3)
                mystatu = "İmzalandı";
            if (statu == 4)
                mystatu = "Gönderiliyor";
            if (statu == 5)
                mystatu = "İade edildi";
            if (statu == 6)
                mystatu = "Arşivlendi";

            if (statu == 7)
                mystatu = "Fatura basıldı";

            if (statu == 8)
                mystatu = "Gönderildi";

            //9 a 15 arası Ticari faturalardaki işlem tipleri
            if (statu == 9)
                mystatu = "EVVITEC Yanıtlayacak";

            if (statu == 10)
                mystatu = "EVVITEC İşlemi Başarısız";

            if (statu == 11)
                mystatu = "Müşteriye Ulaşacak";

            if (statu == 12)
                mystatu = "Müşteriye Ulaşmadı";

            if (statu == 13)
                mystatu = "Yanıt bekliyor";

            if (statu == 14)
                mystatu = "Kabul edildi";

            if (statu == 15)
                mystatu = "Red edildi";

            if (statu == 16)
                mystatu = "Müşteri Hata Döndü";



            if (statu == 20)
                mystatu = "İşlem Başarılı";

            return mystatu;
        }




        /// <summary>
        /// Maps a status code to a numeric service status. The starting value 210 is also the
        /// result for every code not listed, such as 16 or 20. Codes -3 to 0 set 210 explicitly;
        /// for example 3 gives 230 and 14 gives 270.
        /// </summary>
        public static int getWSStatus(int statu)
        {
            int stw = 210;

            if (statu == -3)
                stw = 210;

            if (statu == -2)
                stw = 210;

            if (statu == -1)
                stw = 210;

            if (statu == 0)
                stw = 210;


            if (statu == 1)
                stw = 260;
            if (statu == 2)
                stw = 270;
            if (statu == 3)
                stw = 230;
            if (statu == 4)
                stw = 240;
            if (statu == 5)
                stw = 260;
            if (statu == 6)
                stw = 260;
            if (statu == 7)
                stw = 280;
            if (statu == 8)
                stw = 250;
            if (statu == 9)
                stw = 240;
            if (statu == 10)
                stw = 250;
            if (statu == 11)
                stw = 230;
            if (statu == 12)
                stw = 250;
            if (statu == 13)
                stw = 260;
            if (statu == 14)
                stw = 270;
            if (statu == 15)
                stw = 260;

            return stw;
        }

        /// <summary>
        /// Returns an empty string for every input.
        /// </summary>
        public static string giveStatusColor(int statu)
        {
            var mycolor = "";

            return mycolor;
        }




        /// <summary>
        /// Short class names per status. Codes -3, -1, 6 and 20 and any unlisted value return "".
        /// </summary>
        public static string giveStatusClass(int statu)
        {
            var ststrcls = "";
            if (statu == -2)
                ststrcls = "missingfield";
            if (statu == 0)
                ststrcls = "new";
            if (statu == 1)
                ststrcls = "approved";
            if (statu == 2)
                ststrcls = "rejected";
            if (statu == 3)
                ststrcls = "signed";
            if (statu == 4)
                ststrcls = "sending";
            if (statu == 5)
                ststrcls = "iade";
            if (statu == 7)
                ststrcls = "printed";
            if (statu == 8)
                ststrcls = "sent";
            if (statu == 9)
                ststrcls = "gibreply";
            if (statu == 10)
                ststrcls = "gibunsuccess";
            if (statu == 11)
                ststrcls = "gotocustomer";
            if (statu == 12)
                ststrcls = "notarrived";
            if (statu == 13)
                ststrcls = "custreply";
            if (statu == 14)
                ststrcls = "custaccept";
            if (statu == 15)
                ststrcls = "custreject";
            if (statu == 16)
                ststrcls = "custerror";

            return ststrcls;
        }

        /// <summary>
        /// Returns the statusOprIds operations allowed from an incoming status as a pipe list. From
        /// 0 the list is forward (-1), approve (1), reject (2) and iade (5). Status 6 and every
        /// unlisted status give "", meaning no operation is offered.
        /// </summary>
        public static string giveIncomingAllowedStatus(int statu)
        {
            var franksBotton = "";

            if (statu == -2)
                franksBotton = "|-2|";
            if (statu == 0)
                franksBotton = "|-1|1|2|5|";
            if (statu == 1)
                franksBotton = "|-1|6|";
            if (statu == 2)
                franksBotton = "|6|";
            if (statu == 5)
                franksBotton = "|6|";
            if (statu == 6)
                franksBotton = "";
            if (statu == 13)
                franksBotton = "|14|15|3|5|6|";


            return franksBotton;
        }

        /// <summary>
        /// Outgoing counterpart, in the same pipe format. Unlike the incoming version, it never
        /// returns an empty string, because of the fallback at the end.
        /// </summary>
        public static string giveOutgoingAllowedStatus(int statu)
        {
            var franksBotton = "";

            if (statu == -2)
                //Kullanıcı atama
                franksBotton = "|-2|2|";
            if (statu == 0)
                //onayla, imzala/yazdir, iptal
                franksBotton = "|-1|1|2|5|8|";
            if (statu == 1)
                //İmzala/Yazdır, İptal, Gönder
                franksBotton = "|-1|2|3|7|8|";
            if (statu == 2)
                //İptal Edildi ve Arşiv,
                franksBotton = "|6|";
            if (statu == 3)
                //İptal, Gönder
                franksBotton = "|-1|2|4|8|";
            if (statu == 4)
                //İptal, Hata
                franksBotton = "|-1|2|4|";
            if (statu == 5)
                //İade Edildi ve Arşiv
                franksBotton = "|6|";
            if (statu == 6)
                //Bos
                franksBotton = "";
            if (statu == 7)
                //Kağıt Fatura Basıldı ve Arşiv, Hata
                franksBotton = "|6|";
            if (statu == 10) //Hata
                //Hata, Arşiv
                franksBotton = "|6|2|";
            if (statu == 14)
                //Onaylandı, Hata
                franksBotton = "|6|";
            if (statu == 15)
                //Reddedildi, Hata
                franksBotton = "|6|";
            if (statu == 16)
                //Müşteri Hata Döndü, Arşiv, Sil
                franksBotton = "|6|2|";
            if (statu == 17)
                //Onaylandı, Reddedildi, Hata
                franksBotton = "|6|";

            // Any status that matched no case, and status 6, whose case sets an empty string, ends
            // up here, so both return "|6|2|": archive and cancel. Status 9 or 13, for example,
            // gives "|6|2|".
            if (franksBotton == "")
                //Diğer durumlarda arşiv, iptal
                franksBotton = "|6|2|";

            return franksBotton;
        }

        /// <summary>
        /// Maps a code to the role codes whose buttons may appear, in the same pipe format, using
        /// roleEnum values except OUTARSIV. Codes 0 and anything above 8 return "".
        /// </summary>
        public static string giveOutgoingAllowedButtons(int statu)
        {
            var franksBotton = "";

            if (statu == -2)
                //Kullanıcı atama
                franksBotton = "|OUTATAMA|";
            if (statu == -1)
                //Yönlendir
                franksBotton = "|OUTFRWD|";
            if (statu == 1)
                //Onayla
                franksBotton = "|OUTAPR|";
            if (statu == 2)
                franksBotton = "|OUTAPR|OUTAPRSND|";
            if (statu == 3)
                franksBotton = "|OUTSIGN|";
            if (statu == 4)
                franksBotton = "|OUTSEND|";
            if (statu == 5)
                //Onayla
                franksBotton = "|OUTAPR|";
            if (statu == 6)
                franksBotton = "|OUTARSIV|";
            if (statu == 7)
                //Kağıt Fatura Bas
                franksBotton = "|OUTFATPRNT|";
            if (statu == 8)
                franksBotton = "|OUTAPRSND|";


            return franksBotton;
        }

        /// <summary>
        /// The keys "1" and "2" match the numbers getSeltatiaInvoiceTypeId returns for SATIS and
        /// IADE.
        /// </summary>
        public static KeyValuePair<string, string>[] SeltatiaInvoice_types()
        {
            var list = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("1", "Satış"),
                new KeyValuePair<string, string>("2", "İade")
            };
            return list;
        }

        /// <summary>
        /// Field key to label pairs used for incoming rules; the outgoing list below holds the same
        /// four pairs in the same order.
        /// </summary>
        public static KeyValuePair<string, string>[] incomingRulesFields()
        {
            var list = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("senario_id", "EVVITEC Senaryosu"),
                new KeyValuePair<string, string>("seltatia_invoice_type", "EVVITEC Fatura Tipi"),
                new KeyValuePair<string, string>("currencycode", "Para Birimi"),
                new KeyValuePair<string, string>("tutar", "Tutar")
            };
            return list;
        }

        /// <summary>
        /// The same four pairs as incomingRulesFields; a change in one list does not carry over to
        /// the other.
        /// </summary>
        public static KeyValuePair<string, string>[] outgoingRulesFields()
        {
            var list = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("senario_id", "EVVITEC Senaryosu"),
                new KeyValuePair<string, string>("seltatia_invoice_type", "EVVITEC Fatura Tipi"),
                new KeyValuePair<string, string>("currencycode", "Para Birimi"),
                new KeyValuePair<string, string>("tutar", "Tutar")
            };
            return list;
        }

        /// <summary>
        /// A single entry whose value packs two names into a pipe-delimited string.
        /// </summary>
        public static KeyValuePair<string, string>[] outgoingElectronicSenarios()
        {
            var list = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("1", "|Temel|Ticari|"),
            };
            return list;
        }


        /// <summary>
        /// Column key to label pairs for the seller tax number and seller name.
        /// </summary>
        public static KeyValuePair<string, string>[] invoiceTitles()
        {
            var list = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("satici_vergino", "Satıcı Vergi No"),
                new KeyValuePair<string, string>("satici_adi", "Satıcı Adı"),
            };
            return list;
        }

        /// <summary>
        /// Menu captions in order. The position plus one is the number menuItems expects: the first
        /// caption goes with menuItems(1), the second with menuItems(2).
        /// </summary>
        public static string[] menus()
        {
            List<string> menus = new List<string>();
            menus.Add("Global Tanımlar");
            menus.Add("Kullanıcı Firma Tanımları");
            return menus.ToArray();
        }

        /// <summary>
        /// Process menu captions. The outgoing caption is first and pairs with ProcessMenuItems(1);
        /// the incoming caption pairs with ProcessMenuItems(2).
        /// </summary>
        public static string[] procesmenus()
        {
            var menus = new string[] { "Giden Faturalar", "Gelen Faturalar" };
            return menus;
        }

        /// <summary>
        /// 1 returns the global definition pages, 2 the company definition pages; any other number
        /// returns null, so callers must check for null.
        /// </summary>
        public static KeyValuePair<string, string>[] menuItems(int itemNo)
        {
            if (itemNo == 1)
            {
                return globalTanimTitles();
            }

            else if (itemNo == 2)
            {
                return CompanyTanimTitles();
            }

            else
                return null;
        }

        /// <summary>
        /// Same numbering as procesmenus: 1 gives outgoing pages, 2 incoming pages, anything else
        /// null.
        /// </summary>
        public static KeyValuePair<string, string>[] ProcessMenuItems(int itemNo)
        {
            if (itemNo == 1)
            {
                return outgoingInvoiceTitles();
            }

            else if (itemNo == 2)
            {
                return incomingInvoiceTitles();
            }

            else
                return null;
        }


        /// <summary>
        /// Page path to caption pairs for the outgoing menu. Each path should also appear in
        /// sayfaYetkileriMenuRules, or it gets no role entry.
        /// </summary>
        public static KeyValuePair<string, string>[] outgoingInvoiceTitles()
        {
            var title = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("/giden/electronicInvoices.aspx", "Giden Fatura Yönetimi"),
                new KeyValuePair<string, string>("/giden/manuelinvoice.aspx", "Tek Fatura Oluşturma"),
                new KeyValuePair<string, string>("/SELTATIAContent/zarflar.aspx", "Gönderilen Zarflar"),
                new KeyValuePair<string, string>("/invoice/invoiceload.aspx","Taslak Fatura Yükleme")

            };

            return title;
        }
        /// <summary>
        /// Incoming menu pages. The envelope page is the same path as in the outgoing list with a
        /// proctype=2 query string added.
        /// </summary>
        public static KeyValuePair<string, string>[] incomingInvoiceTitles()
        {
            var title = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("/gelen/approval.aspx", "Gelen Fatura Yönetimi"),
                new KeyValuePair<string, string>("/gelen/paperinvoices.aspx", "Kağıt Fatura Girişi"),
                new KeyValuePair<string, string>("/SELTATIAContent/zarflar.aspx?proctype=2", "Gelen Zarflar"),
            };

            return title;
        }

        /// <summary>
        /// Global definition pages; the measure-unit and currency pages also appear in
        /// CompanyTanimTitles.
        /// </summary>
        public static KeyValuePair<string, string>[] globalTanimTitles()
        {
            var title = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("/tanim/ERPSystems.aspx", "Kaynak Sistemler"),
                new KeyValuePair<string, string>("/tanim/FirmaGroups.aspx", "Firma Grupları"),
                new KeyValuePair<string, string>("/tanimlar/Firmalar.aspx", "Kullanıcı Firmalar"),
                new KeyValuePair<string, string>("/admin/Users.aspx","Kullanıcılar"),
                new KeyValuePair<string, string>("/tanimlar/measureUnits.aspx", "Ölçü Birimleri"),
                new KeyValuePair<string, string>("/tanimlar/currencyCodes.aspx", "Para Birimleri"),
                new KeyValuePair<string, string>("/tanimlar/kepaktar.aspx", "KEP E-Posta Aktar")
            };

            return title;
        }

        /// <summary>
        /// Company-level definition pages, in menu order.
        /// </summary>
        public static KeyValuePair<string, string>[] CompanyTanimTitles()
        {
            var title = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("/tanimlar/users.aspx", "Kullanıcı Yetkileri"),
                new KeyValuePair<string, string>("/tanimlar/SupplierLists.aspx", "Müşteriler/Tedarikçiler"),
                new KeyValuePair<string, string>("/tanimlar/agents.aspx", "Şubeler"),
                new KeyValuePair<string, string>("/tanimlar/invoiceserials.aspx", "Fatura Seri No"),
                new KeyValuePair<string, string>("/tanimlar/apprespserials.aspx", "Uygulama Yanıtı Seri No"),
                new KeyValuePair<string, string>("/Sistem/incomingrules.aspx", "Gelen Fatura Kuralları"),
                new KeyValuePair<string, string>("/Sistem/outgoingrules.aspx", "Giden Fatura Kuralları"),
                new KeyValuePair<string, string>("/tanimlar/measureUnits.aspx", "Ölçü Birimleri"),
                new KeyValuePair<string, string>("/tanimlar/currencyCodes.aspx", "Para Birimleri"),
                new KeyValuePair<string, string>("/kullanici/Manage.aspx","Şifre Değiştir")
            };

            return title;
        }


        /// <summary>
        /// Page path to the pipe-delimited role codes tied to that page. The invoice upload paths
        /// are listed under both "/Invoice/" and "/invoice/", so an exact, case-sensitive
        /// comparison finds either spelling.
        /// </summary>
        public static KeyValuePair<string, string>[] sayfaYetkileriMenuRules()
        {
            var menuvemenuitems = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("/tanimlar/", "|GLBTNM|MSTTED|FATR|GLNFTKRL|GDNFTKRL|KLNYET|"),
                new KeyValuePair<string, string>("/tanimlar/default.aspx", "|GLBTNM|MSTTED|FATR|GLNFTKRL|GDNFTKRL|KLNYET|"),
                new KeyValuePair<string, string>("/giden/default.aspx", "|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|OUTMANFAT|"),
                new KeyValuePair<string, string>("/gelen/default.aspx", "|INEFATTIPE|INFRWD|INAPR|INARSIV|"),
                /////////////////////////////////////////////////////////////////
                new KeyValuePair<string, string>("/giden/electronicInvoices.aspx", "|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),
                new KeyValuePair<string, string>("/giden/manuelinvoice.aspx", "|OUTMANFAT|"),
                new KeyValuePair<string, string>("/SELTATIAContent/zarflar.aspx", "|OUTMANFAT|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),
                new KeyValuePair<string, string>("/Invoice/invoiceload.aspx", "|OUTMANFAT|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),
                new KeyValuePair<string, string>("/Invoice/supplierLoad.aspx", "|OUTMANFAT|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),
                new KeyValuePair<string, string>("/invoice/invoiceload.aspx", "|OUTMANFAT|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),
                new KeyValuePair<string, string>("/invoice/supplierLoad.aspx", "|OUTMANFAT|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|"),
                /////////////////////////////////////////////////////////////////
                new KeyValuePair<string, string>("/gelen/approval.aspx", "|INEFATTIPE|INFRWD|INAPR|INARSIV|"),
                new KeyValuePair<string, string>("/gelen/paperinvoices.aspx", "|INPSCAN|"),
                /////////////////////////////////////////////////////////////////
                new KeyValuePair<string, string>("/tanim/invoiceSenarios.aspx", "|GLBTNM|"),
                new KeyValuePair<string, string>("/tanim/INCinvoicetypes.aspx", "|GLBTNM|"),
                new KeyValuePair<string, string>("/tanim/OUTinvoicetypes.aspx", "|GLBTNM|"),
                new KeyValuePair<string, string>("/tanim/ERPSystems.aspx", "|GLBTNM|"),
                new KeyValuePair<string, string>("/tanim/FirmaGroups.aspx", "|GLBTNM|"),
                new KeyValuePair<string, string>("/tanimlar/Firmalar.aspx", "|GLBTNM|"),
                new KeyValuePair<string, string>("/admin/Users.aspx", "|GLBTNM|"),
                new KeyValuePair<string, string>("/tanimlar/kepaktar.aspx", "|GLBTNM|"),
                /////////////////////////////////////////////////////////////////
                new KeyValuePair<string, string>("/Rapor/Default.aspx", "|KLNYET|"),
                new KeyValuePair<string, string>("/Rapor/archivedInvoices.aspx", "|KLNYET|"),
                new KeyValuePair<string, string>("/Rapor/dailyreport.aspx", "|KLNYET|"),
                new KeyValuePair<string, string>("/tanimlar/users.aspx", "|KLNYET|"),
                /////////////////////////////////////////////////////////////////
                new KeyValuePair<string, string>("/tanimlar/SupplierLists.aspx", "|MSTTED|"),
                new KeyValuePair<string, string>("/tanimlar/agents.aspx", "|MSTTED|"),
                /////////////////////////////////////////////////////////////////
                new KeyValuePair<string, string>("/tanimlar/invoiceserials.aspx", "|FATR|"),
                new KeyValuePair<string, string>("/tanimlar/apprespserials.aspx", "|FATR|"),
                /////////////////////////////////////////////////////////////////
                new KeyValuePair<string, string>("/Sistem/incomingrules.aspx", "|GLNFTKRL|"),
                new KeyValuePair<string, string>("/Sistem/outgoingrules.aspx", "|GDNFTKRL|"),
                /////////////////////////////////////////////////////////////////
                new KeyValuePair<string, string>("/islem/invoiceinfo.aspx", "|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|INEFATTIPE|INFRWD|INAPR|INARSIV|"),
                new KeyValuePair<string, string>("/SELTATIAContent/xmlShow.aspx", "|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|INEFATTIPE|INFRWD|INAPR|INARSIV|GLBTNM|"),
                new KeyValuePair<string, string>("/SELTATIAContent/xmlOuterShow.aspx", "|OUTAPR|OUTSIGN|OUTFRWD|OUTSEND|OUTFATMAIL|OUTFATPRNT|OUTAPRSND|OUTARSIV|INEFATTIPE|INFRWD|INAPR|INARSIV|GLBTNM|"),
                /////////////////////////////////////////////////////////////////
                new KeyValuePair<string, string>("/tanimlar/measureUnits.aspx", "|GLBTNM|"),
                new KeyValuePair<string, string>("/tanimlar/currencyCodes.aspx", "|GLBTNM|"),
                new KeyValuePair<string, string>("/tanimlar/distributors.aspx", "|GLBTNM|KLNYET|"),
                new KeyValuePair<string, string>("/tanimlar/dealers.aspx", "|GLBTNM|KLNYET|"),
                new KeyValuePair<string, string>("/tanimlar/accounts.aspx", "|GLBTNM|KLNYET|")


            };

            return menuvemenuitems;
        }


        /// <summary>
        /// Pairs of page path to a second path that stands for it, mostly a list page in the same
        /// folder. Some entries map a page to itself, and the target paths differ in letter case
        /// from one another.
        /// </summary>
        public static KeyValuePair<string, string>[] MenuExceptions()
        {
            var exceptionarray = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("/sistem/useroutgoingyetki.aspx", "/tanimlar/users.aspx"),
                new KeyValuePair<string, string>("/sistem/userincomingyetki.aspx", "/tanimlar/users.aspx"),
                new KeyValuePair<string, string>("/sistem/userusergroups.aspx", "/tanimlar/users.aspx"),
                new KeyValuePair<string, string>("/tanimlar/userD.aspx", "/tanimlar/users.aspx"),
                new KeyValuePair<string, string>("/tanimlar/usersD.aspx", "/tanimlar/users.aspx"),
                new KeyValuePair<string, string>("/sistem/usergroup.aspx", "/sistem/UserGroups.aspx"),
                new KeyValuePair<string, string>("/sistem/useryetki.aspx", "/tanimlar/users.aspx"),
                new KeyValuePair<string, string>("/sistem/yetki.aspx", "/sistem/Yetkiler.aspx"),
                new KeyValuePair<string, string>("/sistem/YetkiUsers.aspx", "/tanimlar/Yetkiler.aspx"),
                new KeyValuePair<string, string>("/sistem/incomingcompany.aspx", "/sistem/incomingrules.aspx"),
                new KeyValuePair<string, string>("/admin/userincomingyetki.aspx", "/admin/users.aspx"),
                new KeyValuePair<string, string>("/admin/userD.aspx", "/admin/users.aspx"),
                new KeyValuePair<string, string>("/admin/useroutgoingyetki.aspx", "/admin/users.aspx"),
                new KeyValuePair<string, string>("/admin/incomingcompany.aspx", "/admin/users.aspx"),
                new KeyValuePair<string, string>("/admin/outgoingcompany.aspx", "/admin/users.aspx"),
                new KeyValuePair<string, string>("/admin/useryetki.aspx", "/admin/users.aspx"),
                new KeyValuePair<string, string>("/sistem/incomingrule.aspx", "/sistem/incomingrules.aspx"),
                new KeyValuePair<string, string>("/sistem/outgoingcompany.aspx", "/sistem/outgoingrules.aspx"),
                new KeyValuePair<string, string>("/sistem/outgoingrule.aspx", "/sistem/outgoingrules.aspx"),
                new KeyValuePair<string, string>("/islem/companyPaymentInfo.aspx", "/islem/companyPaymentInfo.aspx"),
                new KeyValuePair<string, string>("/islem/invoicesubnote.aspx", "/islem/invoicesubnotes.aspx"),
                new KeyValuePair<string, string>("/islem/invoiceinfo.aspx", "/islem/invoiceinfo.aspx"),
                new KeyValuePair<string, string>("/sistem/UserGroupUsers.aspx", "/sistem/UserGroups.aspx"),
                new KeyValuePair<string, string>("/gelen/paperinvoice.aspx", "/gelen/paperinvoices.aspx"),
            };

            return exceptionarray;
        }


        /// <summary>
        /// Column key to label pairs offered for selection on the approval list.
        /// </summary>
        public static KeyValuePair<string, string>[] approvalSelectList()
        {
            var list = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("erp_invoice_type", "ERP Fatura Tipi"),
                new KeyValuePair<string, string>("seltatia_invoice_type", "EVVITEC Fatura Tipi"),
                new KeyValuePair<string, string>("currencycode", "Para Birimi"),
                new KeyValuePair<string, string>("aciklama", "Açıklama"),
                new KeyValuePair<string, string>("erpinvref", "ERP Ref"),
                new KeyValuePair<string, string>("insert_datetime", "Oluşturma Tarihi"),
                new KeyValuePair<string, string>("uuid", "Fatura  ETTN"),
                new KeyValuePair<string, string>("envelopeuuid", "Zarf No")
            };
            return list;
        }



        /// <summary>
        /// Parses with Int32.TryParse under the current culture. Failure returns 0, so "abc", null,
        /// an overflowing "2147483648" and a genuine "0" all give 0.
        /// </summary>
        public static int IsItNumber(string testVar)
        {
            int x = 0;
            if (Int32.TryParse(testVar, out x))
                //OK, this is number
                return x;
            else
                //this is not number
                return 0;
        }

        /// <summary>
        /// Double.TryParse uses the current culture for separators, so under en-US "1,5" is read as
        /// 15 with a thousands separator, while a comma-decimal culture reads 1.5. Failure returns
        /// 0.
        /// </summary>
        public static double IsItDouble(string testVar)
        {
            double x = 0;
            if (Double.TryParse(testVar, out x))
                //OK, this is number
                return x;
            else
                //this is not number
                return 0;
        }


        /// <summary>
        /// Checks a string against an exact format with the invariant culture. An input longer than
        /// the format is cut to the format's length first, so a 14-character input checked against
        /// an 8-character format is judged on its first 8 characters only. On failure datedate
        /// stays null.
        /// </summary>
        public static bool isValidDatevalue(String datestring, String dateformat, out DateTime? datedate)
        {
            datedate = null;
            DateTime tmp;
            if (datestring != null && datestring.Length > dateformat.Length)
                datestring = datestring.Substring(0, dateformat.Length);
            if (!DateTime.TryParseExact(datestring, dateformat, CultureInfo.InvariantCulture, DateTimeStyles.None, out tmp))
            {
                return false;
            }
            datedate = tmp;
            return true;
        }

        /// <summary>
        /// Reads a whole file into memory. FileMode.Open throws when the file does not exist, and
        /// the exception goes to the caller.
        /// </summary>
        public static byte[] convertFileToByteArray(string fileName)
        {
            byte[] fileData = null;

            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                using (BinaryReader binaryReader = new BinaryReader(fs))
                {
                    fileData = binaryReader.ReadBytes((int)fs.Length);
                }
            }
            return fileData;
        }




        /// <summary>
        /// Splits a comparison such as "&gt;=100" into its operator and number. A string that
        /// already parses as a double keeps operation "=". Otherwise the leading run of '&lt;',
        /// '&gt;' and '=' becomes the operator and the rest is parsed: "&gt;=100" gives ("&gt;=",
        /// 100), "&lt;5" gives ("&lt;", 5), and "abc" gives ("=", 0) because the failed parse
        /// leaves 0.
        /// </summary>
        public static KeyValuePair<string, double> splitString2Double(string inputStr)
        {
            double doubleVal = 0;
            string operation = "";
            string floatPart = "";
            bool anyOperationsign = true;
            if (!Double.TryParse(inputStr, out doubleVal))
            {
                for (int i = 0; i < inputStr.Length; i++)
                {
                    char item = inputStr[i];
                    // Once a character outside '<', '>' and '=' is seen, the flag stays false for
                    // the rest of the string, so a later '<' becomes part of the number text.
                    if (anyOperationsign)
                    {
                        if (item == '>' || item == '<' || item == '=')
                            operation += item;
                        else
                            anyOperationsign = false;
                    }

                    if (!anyOperationsign)
                        floatPart += item;
                }
                Double.TryParse(floatPart, out doubleVal);
            }

            // No operator defaults to equality, so a bare number behaves as "=".
            if (operation == "")
                operation = "=";

            return new KeyValuePair<string, double>(operation, doubleVal);
        }

        public static string generateLogTrackingCode()
        {
            // "MSG-" followed by local time. "H" is an unpadded 24-hour hour, so the string length
            // varies between single- and double-digit hours, and "zzz" appends the UTC offset with
            // a colon.
            return "MSG-" + DateTime.Now.ToString("yyyyMMddHmmsszzz");
        }



        /// <summary>
        /// Upper-cases the input through the hm.common ToUpperNOTurkish extension, so "satis" and
        /// "Satis" both give 1. Any other value gives 0.
        /// </summary>
        public static int getSeltatiaInvoiceTypeId(string seltatiaInvoiceTypeStr)
        {
            if (seltatiaInvoiceTypeStr.ToUpperNOTurkish().Equals("SATIS"))
                return 1;
            else if (seltatiaInvoiceTypeStr.ToUpperNOTurkish().Equals("IADE"))
                return 2;
            else
                return 0;
        }

        /// <summary>
        /// This comparison is case-sensitive and exact, unlike getSeltatiaInvoiceTypeId.
        /// </summary>
        public static int getSeltatiaInvoiceProfileTypeId(string getSeltatiaInvoiceProfileTypeId)
        {
            if (getSeltatiaInvoiceProfileTypeId.Equals("TEMELFATURA"))
                return 1;
            else if (getSeltatiaInvoiceProfileTypeId.Equals("TICARIFATURA"))
                return 2;
            else
                return 0;
        }
        /// <summary>
        /// Inverse of the profile-id lookup; an unknown number comes back as its decimal text, so 7
        /// gives "7".
        /// </summary>
        public static string getSeltatiaInvoiceProfileTypeName(int getSeltatiaInvoiceProfileTypeId)
        {
            if (getSeltatiaInvoiceProfileTypeId == 1)
                return "TEMELFATURA";
            else if (getSeltatiaInvoiceProfileTypeId == 2)
                return "TICARIFATURA";
            else
                return getSeltatiaInvoiceProfileTypeId.ToString();
        }



        /// <summary>
        /// Creates a new context each call with the given command timeout in seconds (default 180).
        /// The caller owns it and must dispose it; the helpers above dispose only the contexts they
        /// create.
        /// </summary>
        public static hm.data.Context.torbeniaEntities torbeniaEntitiesDBContext(int commandTimeout = 180)
        {

                hm.data.Context.torbeniaEntities _invoiceDbContextFirstLevel = new hm.data.Context.torbeniaEntities();
                _invoiceDbContextFirstLevel.Database.CommandTimeout = commandTimeout;
                return _invoiceDbContextFirstLevel;

        }



        /// <summary>
        /// ihtiyaç durumunda sql işlemleri sqlconnection üzerinden gerçekleştirecek
        /// entitylerden kullanmak için lazım olan import
        /// System.Configuration.ConfigurationManager.ConnectionStrings["torbeniadapper"].ConnectionString
        /// </summary>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlConnection torbeniaEntitiesSqlConneciton()
        {

            // Returns a new, unopened SqlConnection built from the "torbeniadapper" connection
            // string; a missing entry throws at this lookup. The caller opens and disposes it.
            System.Data.SqlClient.SqlConnection dbConn = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["torbeniadapper"].ConnectionString);
            return dbConn;

        }


        /// <summary>
        /// Adds a ds:Signature skeleton inside the first ext:ExtensionContent of a UBL invoice and
        /// returns the document in returnedValue. A document that already has one is returned
        /// unchanged. The digest and signature values written are fixed texts, not computed from
        /// this document.
        /// </summary>
        public static hm.common.result addDsSignatureToXml(byte[] inxmlApprovedByteArray)
        {
            var mystatu = new hm.common.result();
            try
            {

                System.Xml.XmlDocument approvedXmlDoc = new System.Xml.XmlDocument();
                approvedXmlDoc.LoadBytearray(inxmlApprovedByteArray);

                System.Xml.XmlElement ds_Signature = null;
                try
                {
                    // GetElementsByTagName matches the literal qualified name, so only an element
                    // written with the "ds" prefix is found; the same namespace under another
                    // prefix counts as absent.
                    ds_Signature = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("ds:Signature").Item(0);
                }
                catch { }

                if (ds_Signature != null)
                {
                    mystatu.returnedValue = approvedXmlDoc;
                    return mystatu;
                }

                // The dictionary supplies both the XPath prefixes and the namespace URIs passed to
                // CreateElement. "dummy" exists because XPath needs some prefix for the default
                // Invoice namespace.
                Dictionary<string, string> namespaces = new Dictionary<string, string>();
                System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(approvedXmlDoc.NameTable);


                namespaces.Add("dummy", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                namespaces.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                namespaces.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                namespaces.Add("ccts", "urn:un:unece:uncefact:documentation:2");
                namespaces.Add("oa", "http://www.openapplications.org/oagis/9");
                namespaces.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                namespaces.Add("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                namespaces.Add("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                namespaces.Add("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                namespaces.Add("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
                namespaces.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");
                foreach (var item in namespaces)
                {
                    nsmgr.AddNamespace(item.Key, item.Value); // add additional namespaces used in xml
                }


                // Returns null unless the root is Invoice in the UBL Invoice-2 namespace, and the
                // next line then throws into the catch block, giving an error result.
                System.Xml.XmlNode mainXml = approvedXmlDoc.SelectSingleNode("/dummy:Invoice", nsmgr);


                System.Xml.XmlNode invoiceprofilenode = mainXml.SelectSingleNode("cbc:ProfileID", nsmgr);

                // Each step dereferences the previous one, so a document missing
                // ext:UBLExtensions, ext:UBLExtension or ext:ExtensionContent (with those exact
                // prefixes) throws NullReferenceException, which is caught and returned as an
                // error.
                System.Xml.XmlElement ext_UBLExtensions = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("ext:UBLExtensions").Item(0);
                System.Xml.XmlElement ext_UBLExtension = (System.Xml.XmlElement)ext_UBLExtensions.GetElementsByTagName("ext:UBLExtension").Item(0);
                System.Xml.XmlElement ext_ExtensionContent = (System.Xml.XmlElement)ext_UBLExtension.GetElementsByTagName("ext:ExtensionContent").Item(0);
                System.Xml.XmlElement cbc_UBLVersionID = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("cbc:UBLVersionID").Item(0);
                System.Xml.XmlElement cbc_CustomizationID = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("cbc:CustomizationID").Item(0);

                // The Id gives later references a fixed anchor name for the signature element.
                ds_Signature = approvedXmlDoc.CreateElement("ds", "Signature", namespaces["ds"]);
                ds_Signature.SetAttribute("Id", "Signature_xxx");
                ext_ExtensionContent.AppendChild(ds_Signature);

                //signedinfo
                System.Xml.XmlElement ds_SignedInfo = approvedXmlDoc.CreateElement("ds", "SignedInfo", namespaces["ds"]);
                ds_Signature.AppendChild(ds_SignedInfo);
                //canonicalizationmethod
                System.Xml.XmlElement ds_CanonicalizationMethod = approvedXmlDoc.CreateElement("ds", "CanonicalizationMethod", namespaces["ds"]);
                // Canonical XML 1.0 with comments, so comment nodes take part in canonicalisation.
                ds_CanonicalizationMethod.SetAttribute("Algorithm", "http://www.w3.org/TR/2001/REC-xml-c14n-20010315#WithComments");
                ds_SignedInfo.AppendChild(ds_CanonicalizationMethod);

                //signaturemethod
                System.Xml.XmlElement ds_SignatureMethod = approvedXmlDoc.CreateElement("ds", "SignatureMethod", namespaces["ds"]);
                ds_SignatureMethod.SetAttribute("Algorithm", "http://www.w3.org/2000/09/xmldsig#rsa-sha1");
                ds_SignedInfo.AppendChild(ds_SignatureMethod);

                //reference1


                System.Xml.XmlElement ds_Reference1_Signature = approvedXmlDoc.CreateElement("ds", "Reference", namespaces["ds"]);
                // An empty URI refers to the whole document. The enveloped-signature transform
                // below removes this Signature element from what the reference covers.
                ds_Reference1_Signature.SetAttribute("URI", "");
                ds_SignedInfo.AppendChild(ds_Reference1_Signature);


                System.Xml.XmlElement ds_Transforms = approvedXmlDoc.CreateElement("ds", "Transforms", namespaces["ds"]);
                ds_Reference1_Signature.AppendChild(ds_Transforms);


                System.Xml.XmlElement ds_Transform = approvedXmlDoc.CreateElement("ds", "Transform", namespaces["ds"]);
                ds_Transform.SetAttribute("Algorithm", "http://www.w3.org/2000/09/xmldsig#enveloped-signature");
                ds_Transforms.AppendChild(ds_Transform);


                System.Xml.XmlElement ds_DigestMethod = approvedXmlDoc.CreateElement("ds", "DigestMethod", namespaces["ds"]);
                ds_DigestMethod.SetAttribute("Algorithm", "http://www.w3.org/2001/04/xmlenc#sha256");
                ds_Reference1_Signature.AppendChild(ds_DigestMethod);

                System.Xml.XmlElement ds_DigestValue = approvedXmlDoc.CreateElement("ds", "DigestValue", namespaces["ds"]);
                // Fixed Base64 text written as is; nothing in this method hashes the document.
                ds_DigestValue.InnerText = "z5CnvcP2ZDEzi+UbGWGcUuPbIWFEfT3o6ORtZTtGAD0=";
                ds_Reference1_Signature.AppendChild(ds_DigestValue);


                // Second reference, typed as XAdES SignedProperties, pointing at an element with
                // Id "SignedProperties". This method does not create that element.
                System.Xml.XmlElement ds_Reference3_SignedProperties = approvedXmlDoc.CreateElement("ds", "Reference", namespaces["ds"]);
                ds_Reference3_SignedProperties.SetAttribute("Type", "http://uri.etsi.org/01903/v1.3.2#SignedProperties");
                ds_Reference3_SignedProperties.SetAttribute("URI", "#SignedProperties");
                ds_SignedInfo.AppendChild(ds_Reference3_SignedProperties);

                System.Xml.XmlElement ds3_DigestMethod = approvedXmlDoc.CreateElement("ds", "DigestMethod", namespaces["ds"]);
                ds3_DigestMethod.SetAttribute("Algorithm", "http://www.w3.org/2001/04/xmlenc#sha256");
                ds_Reference3_SignedProperties.AppendChild(ds3_DigestMethod);

                System.Xml.XmlElement ds3_DigestValue = approvedXmlDoc.CreateElement("ds", "DigestValue", namespaces["ds"]);
                ds3_DigestValue.InnerText = "z5CnvcP2ZDEzi+UbGWGcUuPbIWFEfT3o6ORtZTtGAD0=";
                ds_Reference3_SignedProperties.AppendChild(ds3_DigestValue);

                //signaturevalue

                System.Xml.XmlElement ds_SignatureValue = approvedXmlDoc.CreateElement("ds", "SignatureValue", namespaces["ds"]);
                // Fixed Base64 text, written unchanged into every document this method handles.
                ds_SignatureValue.InnerText = "eZHd0CFlS/cwsW2b+MlGyIsqixJDUrGmjpD2XGDm4WVTBc06LneQ+pZlJosmKaAUfE3aCr7mD4MwuMsKn5dbreD6UmYKxop6A3O9vxFJeI5/AEu8CK/rH6oglJEa/65NbXar67hm2tfUASCWUTKnkrPaL8v3DL4CQhJiSSHU9ElL8u6I+grC0ObF7sroduuEviS+Hjs/TM284u4aFNaHO1fzHD57TkvxUgeMlkyhpY2wSf3F3rhc960nDvS3KE7gYoRompJ3dqRujtvRNXvytcWCUuzrOb46v648TaJdEnMQrmE9yovFuqlVa0S9tBscvABOpTavwRJ20+XhlTX87w==";
                ds_Signature.AppendChild(ds_SignatureValue);


                mystatu.returnedValue = approvedXmlDoc;
                return mystatu;
            }
            catch (Exception ex)
            {
                // Any exception, including the null dereferences above, is logged; the innermost
                // exception message becomes the error on the result, and returnedValue is left
                // unset.
                var errmessage = Globals.logExceptions(ex);
                mystatu.addError(errmessage);
                return mystatu; ;
            }
        }




        /// <summary>
        /// Ensures an oa:Signature exists under the element whose tag name equals path. When
        /// imzasira is not 1 and a ds:Signature is present, it also fills in whichever SignedInfo
        /// parts are missing.
        /// </summary>
        public static hm.common.result addDsSignatureToUserXml(byte[] inxmlApprovedByteArray, string path, int imzasira = 1)
        {
            var mystatu = new hm.common.result();
            try
            {

                System.Xml.XmlDocument approvedXmlDoc = new System.Xml.XmlDocument();
                approvedXmlDoc.LoadBytearray(inxmlApprovedByteArray);

                Dictionary<string, string> namespaces = new Dictionary<string, string>();
                System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(approvedXmlDoc.NameTable);


                namespaces.Add("dummy", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                namespaces.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                namespaces.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                namespaces.Add("ccts", "urn:un:unece:uncefact:documentation:2");
                namespaces.Add("oa", "http://www.openapplications.org/oagis/9");
                namespaces.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                namespaces.Add("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                namespaces.Add("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                namespaces.Add("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                namespaces.Add("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
                namespaces.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");
                foreach (var item in namespaces)
                {
                    nsmgr.AddNamespace(item.Key, item.Value); // add additional namespaces used in xml
                }


                // path is matched as a literal qualified tag name, not as XPath, and the first
                // match in document order is used.
                System.Xml.XmlNode ext_profileroot_Node = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName(path).Item(0);

                // A missing element yields an error result whose message is the path followed by a
                // Turkish "not found" text.
                if (ext_profileroot_Node == null)
                {
                    mystatu.addError(path + "bilgisi bulunamadı");
                    return mystatu;
                }
                else
                {
                    System.Xml.XmlElement oa_Signature = null;
                    try
                    {
                        oa_Signature = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("oa:Signature").Item(0);
                    }
                    catch { }
                    // The search is document-wide, so an oa:Signature anywhere, even outside the
                    // path element, stops a new one from being added.
                    if (oa_Signature == null)
                    {
                        oa_Signature = approvedXmlDoc.CreateElement("oa", "Signature", namespaces["oa"]);
                        ext_profileroot_Node.AppendChild(oa_Signature);
                    }


                    System.Xml.XmlElement ds_Signature = null;
                    try
                    {
                        ds_Signature = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("ds:Signature").Item(0);
                    }
                    catch { }

                    // The default imzasira of 1 always returns here, with only the oa:Signature
                    // step done. A value such as 2 continues only when a ds:Signature already
                    // exists; otherwise it also returns here.
                    if (ds_Signature == null || imzasira == 1)
                    {
                        mystatu.returnedValue = approvedXmlDoc;
                        return mystatu;
                    }

                    // Each part below is looked up across the whole document and created only when
                    // none exists, so a SignedInfo belonging to another signature counts as
                    // present and nothing new is added.
                    System.Xml.XmlElement ds_SignedInfo = null;
                    try
                    {
                        ds_SignedInfo = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("ds:SignedInfo").Item(0);
                    }
                    catch { }
                    if (ds_SignedInfo == null)
                    {
                        ds_SignedInfo = approvedXmlDoc.CreateElement("ds", "SignedInfo", namespaces["ds"]);
                        ds_Signature.AppendChild(ds_SignedInfo);
                    }

                    System.Xml.XmlElement ds_CanonicalizationMethod = null;
                    try
                    {
                        ds_CanonicalizationMethod = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("ds:CanonicalizationMethod").Item(0);
                    }
                    catch { }
                    // A new CanonicalizationMethod uses the same with-comments algorithm as
                    // addDsSignatureToXml.
                    if (ds_CanonicalizationMethod == null)
                    {
                        ds_CanonicalizationMethod = approvedXmlDoc.CreateElement("ds", "CanonicalizationMethod", namespaces["ds"]);
                        ds_CanonicalizationMethod.SetAttribute("Algorithm", "http://www.w3.org/TR/2001/REC-xml-c14n-20010315#WithComments");
                        ds_SignedInfo.AppendChild(ds_CanonicalizationMethod);
                    }

                    System.Xml.XmlElement ds_SignatureMethod = null;
                    try
                    {
                        ds_SignatureMethod = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("ds:SignatureMethod").Item(0);
                    }
                    catch { }
                    if (ds_SignatureMethod == null)
                    {
                        ds_SignatureMethod = approvedXmlDoc.CreateElement("ds", "SignatureMethod", namespaces["ds"]);
                        ds_SignatureMethod.SetAttribute("Algorithm", "http://www.w3.org/2000/09/xmldsig#rsa-sha1");
                        ds_SignedInfo.AppendChild(ds_SignatureMethod);
                    }

                    System.Xml.XmlElement ds_Reference1_Signature = null;
                    try
                    {
                        ds_Reference1_Signature = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("ds:Reference").Item(0);
                    }
                    catch { }
                    // A new first Reference gets an empty URI, meaning the whole document, as in
                    // addDsSignatureToXml.
                    if (ds_Reference1_Signature == null)
                    {
                        ds_Reference1_Signature = approvedXmlDoc.CreateElement("ds", "Reference", namespaces["ds"]);
                        ds_Reference1_Signature.SetAttribute("URI", "");
                        ds_SignedInfo.AppendChild(ds_Reference1_Signature);
                    }

                    System.Xml.XmlElement ds_Transforms = null;
                    try
                    {
                        ds_Transforms = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("ds:Transforms").Item(0);
                    }
                    catch { }
                    // A Transform is added only together with a newly created Transforms element;
                    // an existing Transforms is left as found, even if it is empty.
                    if (ds_Transforms == null)
                    {
                        ds_Transforms = approvedXmlDoc.CreateElement("ds", "Transforms", namespaces["ds"]);
                        ds_Reference1_Signature.AppendChild(ds_Transforms);

                        //transform
                        System.Xml.XmlElement ds_Transform = approvedXmlDoc.CreateElement("ds", "Transform", namespaces["ds"]);
                        ds_Transform.SetAttribute("Algorithm", "http://www.w3.org/2000/09/xmldsig#enveloped-signature");
                        ds_Transforms.AppendChild(ds_Transform);
                    }


                    // The caller gets back the same document object, now changed in place.
                    mystatu.returnedValue = approvedXmlDoc;
                    return mystatu;
                }




            }
            catch (Exception ex)
            {
                var errmessage = Globals.logExceptions(ex);
                mystatu.addError(errmessage);
                return mystatu; ;
            }
        }


        /// <summary>
        /// Inserts a UBL cac:Signature block, built from the "vkntckn", "address" and "country"
        /// entries in parameters, before the node that path selects under the root. A document that
        /// already has a cac:Signature is returned unchanged.
        /// </summary>
        public static hm.common.result addSignatoryPartyToXml(byte[] inxmlApprovedByteArray, Dictionary<string, string> parameters, String path)
        {
            var mystatu = new hm.common.result();
            try
            {

                System.Xml.XmlDocument approvedXmlDoc = new System.Xml.XmlDocument();
                approvedXmlDoc.LoadBytearray(inxmlApprovedByteArray);


                System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(approvedXmlDoc.NameTable);



                nsmgr.AddNamespace("dummy", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                nsmgr.AddNamespace("sh", "http://www.hr-xml.org/3");
                nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                nsmgr.AddNamespace("ccts", "urn:un:unece:uncefact:documentation:2");
                nsmgr.AddNamespace("oa", "http://www.openapplications.org/oagis/9");
                nsmgr.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
                nsmgr.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                nsmgr.AddNamespace("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                nsmgr.AddNamespace("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                nsmgr.AddNamespace("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
                nsmgr.AddNamespace("ef", "http://www.efatura.gov.tr/package-namespace");
                nsmgr.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");


                System.Xml.XmlElement cacSignatureElement = null;

                try
                {
                    // Literal prefixed-name match: only an element written with the "cac" prefix
                    // counts as an existing signature.
                    cacSignatureElement = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("cac:Signature").Item(0);
                }
                catch (Exception) { }

                if (cacSignatureElement != null)
                {
                    mystatu.returnedValue = approvedXmlDoc;
                    return mystatu;
                }

                System.Xml.XmlNode mainXml = approvedXmlDoc.DocumentElement;


                // Indexing the dictionary throws KeyNotFoundException when a key is missing, and
                // the catch turns that into an error result. A null vkntckn throws at the Length
                // test below.
                var _vkntckn = parameters["vkntckn"];
                var _address = parameters["address"];
                var _country = parameters["country"];

                // The block is assembled while detached from the document and inserted only at the
                // end, so a failure part-way leaves the document unchanged.
                System.Xml.XmlNode CorporationSignNode = approvedXmlDoc.CreateElement("cac", "Signature", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");

                System.Xml.XmlElement cbc = approvedXmlDoc.CreateElement("cbc", "ID", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                cbc.SetAttribute("schemeID", "VKN_TCKN");
                cbc.InnerText = _vkntckn;
                CorporationSignNode.AppendChild(cbc);

                System.Xml.XmlNode cac_SignatoryParty = approvedXmlDoc.CreateElement("cac", "SignatoryParty", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                CorporationSignNode.AppendChild(cac_SignatoryParty);

                System.Xml.XmlElement cac_PartyIdentification = approvedXmlDoc.CreateElement("cac", "PartyIdentification", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                cac_SignatoryParty.AppendChild(cac_PartyIdentification);

                cbc = approvedXmlDoc.CreateElement("cbc", "ID", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                // The scheme depends only on length: an 11-character value is tagged "TCKN", a
                // 10-character value "VKN".
                cbc.SetAttribute("schemeID", _vkntckn.Length > 10 ? "TCKN" : "VKN");
                cbc.InnerText = _vkntckn;
                cac_PartyIdentification.AppendChild(cbc);

                System.Xml.XmlElement cac_PostalAddress = approvedXmlDoc.CreateElement("cac", "PostalAddress", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                cac_SignatoryParty.AppendChild(cac_PostalAddress);

                System.Xml.XmlElement cbc_BuildingName = approvedXmlDoc.CreateElement("cbc", "BuildingName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                cbc_BuildingName.InnerText = _address;
                cac_PostalAddress.AppendChild(cbc_BuildingName);

                // CitySubdivisionName and CityName are added empty; no parameter fills them.
                System.Xml.XmlElement cbc_CitySubdivisionName = approvedXmlDoc.CreateElement("cbc", "CitySubdivisionName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                cac_PostalAddress.AppendChild(cbc_CitySubdivisionName);

                System.Xml.XmlElement cbc_CityName = approvedXmlDoc.CreateElement("cbc", "CityName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                cac_PostalAddress.AppendChild(cbc_CityName);


                System.Xml.XmlElement cac_Country = approvedXmlDoc.CreateElement("cac", "Country", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                cac_PostalAddress.AppendChild(cac_Country);

                System.Xml.XmlElement cbc_Name = approvedXmlDoc.CreateElement("cbc", "Name", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                cbc_Name.InnerText = _country;
                cac_Country.AppendChild(cbc_Name);


                System.Xml.XmlNode cac_cac_DigitalSignatureAttachment = approvedXmlDoc.CreateElement("cac", "DigitalSignatureAttachment", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                CorporationSignNode.AppendChild(cac_cac_DigitalSignatureAttachment);

                System.Xml.XmlNode cac_ExternalReference = approvedXmlDoc.CreateElement("cac", "ExternalReference", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                cac_cac_DigitalSignatureAttachment.AppendChild(cac_ExternalReference);

                System.Xml.XmlNode cbc_URI = approvedXmlDoc.CreateElement("cbc", "URI", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                // Uses the first cbc:ID already in the document; the new block's own cbc:ID is not
                // yet attached, so it is not counted. If that first ID is "X1", the URI becomes
                // "#Signature_X1". A document with no cbc:ID throws into the catch.
                cbc_URI.InnerText = "#Signature_" + approvedXmlDoc.GetElementsByTagName("cbc:ID").Item(0).InnerText;
                cac_ExternalReference.AppendChild(cbc_URI);


                // Evaluated relative to the root, with the prefixes registered above.
                System.Xml.XmlNode anodeRef = mainXml
                    .SelectSingleNode(path, nsmgr);
                if (anodeRef == null)
                {
                    mystatu.addError(path + "bilgisi bulunamadı");
                    return mystatu;
                }

                // InsertBefore needs anodeRef to be a direct child of the root; a deeper match
                // makes it throw ArgumentException, which the catch returns as an error.
                mainXml.InsertBefore(CorporationSignNode, anodeRef);


                mystatu.returnedValue = approvedXmlDoc;
                return mystatu;
            }
            catch (Exception ex)
            {
                var errmessage = Globals.logExceptions(ex);
                mystatu.addError(errmessage);
                return mystatu; ;
            }
        }

        /// <summary>
        /// Variant that works on a document already loaded and replaces any existing cac:Signature
        /// instead of skipping. The changes happen in place on the caller's object.
        /// </summary>
        public static hm.common.result addSignatoryPartyToXml(ref System.Xml.XmlDocument approvedXmlDoc, Dictionary<string, string> parameters, String path)
        {
            var mystatu = new hm.common.result();
            try
            {

                System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(approvedXmlDoc.NameTable);



                nsmgr.AddNamespace("dummy", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                nsmgr.AddNamespace("sh", "http://www.hr-xml.org/3");
                nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                nsmgr.AddNamespace("ccts", "urn:un:unece:uncefact:documentation:2");
                nsmgr.AddNamespace("oa", "http://www.openapplications.org/oagis/9");
                nsmgr.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
                nsmgr.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                nsmgr.AddNamespace("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                nsmgr.AddNamespace("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                nsmgr.AddNamespace("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
                nsmgr.AddNamespace("ef", "http://www.efatura.gov.tr/package-namespace");
                nsmgr.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");


                System.Xml.XmlElement cacSignatureElement = null;

                try
                {
                    cacSignatureElement = (System.Xml.XmlElement)approvedXmlDoc.GetElementsByTagName("cac:Signature").Item(0);
                }
                catch (Exception) { }

                // RemoveChild works only when the found signature is a direct child of the root;
                // otherwise it throws into the catch. Removal happens before the path lookup, so a
                // later "not found" error leaves the document without its old block.
                if (cacSignatureElement != null)
                {
                    approvedXmlDoc.DocumentElement.RemoveChild(cacSignatureElement);
                }

                System.Xml.XmlNode mainXml = approvedXmlDoc.DocumentElement;


                var _vkntckn = parameters["vkntckn"];
                var _address = parameters["address"];
                var _country = parameters["country"];

                System.Xml.XmlNode CorporationSignNode = approvedXmlDoc.CreateElement("cac", "Signature", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");

                System.Xml.XmlElement cbc = approvedXmlDoc.CreateElement("cbc", "ID", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                cbc.SetAttribute("schemeID", "VKN_TCKN");
                cbc.InnerText = _vkntckn;
                CorporationSignNode.AppendChild(cbc);

                System.Xml.XmlNode cac_SignatoryParty = approvedXmlDoc.CreateElement("cac", "SignatoryParty", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                CorporationSignNode.AppendChild(cac_SignatoryParty);

                System.Xml.XmlElement cac_PartyIdentification = approvedXmlDoc.CreateElement("cac", "PartyIdentification", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                cac_SignatoryParty.AppendChild(cac_PartyIdentification);

                cbc = approvedXmlDoc.CreateElement("cbc", "ID", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                cbc.SetAttribute("schemeID", _vkntckn.Length > 10 ? "TCKN" : "VKN");
                cbc.InnerText = _vkntckn;
                cac_PartyIdentification.AppendChild(cbc);

                System.Xml.XmlElement cac_PostalAddress = approvedXmlDoc.CreateElement("cac", "PostalAddress", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                cac_SignatoryParty.AppendChild(cac_PostalAddress);

                System.Xml.XmlElement cbc_BuildingName = approvedXmlDoc.CreateElement("cbc", "BuildingName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                cbc_BuildingName.InnerText = _address;
                cac_PostalAddress.AppendChild(cbc_BuildingName);

                System.Xml.XmlElement cbc_CitySubdivisionName = approvedXmlDoc.CreateElement("cbc", "CitySubdivisionName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                cac_PostalAddress.AppendChild(cbc_CitySubdivisionName);

                System.Xml.XmlElement cbc_CityName = approvedXmlDoc.CreateElement("cbc", "CityName", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                cac_PostalAddress.AppendChild(cbc_CityName);


                System.Xml.XmlElement cac_Country = approvedXmlDoc.CreateElement("cac", "Country", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                cac_PostalAddress.AppendChild(cac_Country);

                System.Xml.XmlElement cbc_Name = approvedXmlDoc.CreateElement("cbc", "Name", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                cbc_Name.InnerText = _country;
                cac_Country.AppendChild(cbc_Name);


                System.Xml.XmlNode cac_cac_DigitalSignatureAttachment = approvedXmlDoc.CreateElement("cac", "DigitalSignatureAttachment", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                CorporationSignNode.AppendChild(cac_cac_DigitalSignatureAttachment);

                System.Xml.XmlNode cac_ExternalReference = approvedXmlDoc.CreateElement("cac", "ExternalReference", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                cac_cac_DigitalSignatureAttachment.AppendChild(cac_ExternalReference);

                System.Xml.XmlNode cbc_URI = approvedXmlDoc.CreateElement("cbc", "URI", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                // As in the byte-array overload, this reads the first cbc:ID that remains after
                // removal, before the new block is attached.
                cbc_URI.InnerText = "#Signature_" + approvedXmlDoc.GetElementsByTagName("cbc:ID").Item(0).InnerText;
                cac_ExternalReference.AppendChild(cbc_URI);


                System.Xml.XmlNode anodeRef = mainXml
                    .SelectSingleNode(path, nsmgr);
                if (anodeRef == null)
                {
                    mystatu.addError(path + "bilgisi bulunamadı");
                    return mystatu;
                }

                mainXml.InsertBefore(CorporationSignNode, anodeRef);


                mystatu.returnedValue = approvedXmlDoc;
                return mystatu;
            }
            catch (Exception ex)
            {
                var errmessage = Globals.logExceptions(ex);
                mystatu.addError(errmessage);
                return mystatu; ;
            }
        }


        /// <summary>
        /// True only when the "loopback" app setting is exactly "1". A missing setting gives null,
        /// Equals then throws, and the empty catch turns that into false.
        /// </summary>
        public static bool isLoopbackTest
        {
            get
            {
                var isloopback = false;
                try
                {
                    if (System.Configuration.ConfigurationManager.AppSettings["loopback"].Equals("1"))
                    {
                        isloopback = true;
                    }
                }
                catch { }
                return isloopback;
            }
        }

        /// <summary>
        /// The pattern is not anchored, so a match anywhere in the text succeeds: three letters or
        /// digits, "20", two digits, then nine digits. "ABC2021000000001" passes, and so does the
        /// same text with extra characters before or after it. A null input throws.
        /// </summary>
        public static bool isValidSELTATIAInvoiceNoFormat(string gibfaturano)
        {
            var resp = false;

            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(gibfaturano, @"([A-Za-z0-9]{3})(20[0-9]{2})([0-9]{9})", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (match.Success)
            {
                // The pattern has three capture groups, so a successful match reports four groups
                // (the whole match plus three), and success alone decides the result.
                if (match.Groups.Count == 4)
                {
                    resp = true;
                }
            }

            return resp;
        }

        /// <summary>
        /// Builds readable text from an Entity Framework validation failure: for each failing
        /// entity, its type and state, one "property:message" line per error, a blank line, and the
        /// entity serialised by ToJSONString.
        /// </summary>
        private static string getDbEntityValidationException(System.Data.Entity.Validation.DbEntityValidationException ex)
        {
            var exceptiontext = new StringBuilder();
            foreach (var eve in ex.EntityValidationErrors)
            {
                exceptiontext.AppendLine("Entity of type " + eve.Entry.Entity.GetType().Name + " in state " + eve.Entry.State.ToString() + " has the following validation errors:");

                foreach (var ve in eve.ValidationErrors)
                {
                    exceptiontext.AppendLine(ve.PropertyName + ":" + ve.ErrorMessage);
                }

                exceptiontext.AppendLine();

                // A line break goes after every comma, including commas inside string values, to
                // spread the JSON over several lines.
                exceptiontext.AppendLine("Entity column values (JSon formatted): " +

                    eve.Entry.Entity.ToJSONString().Replace(",", "," + Environment.NewLine)


                );

            }

            return exceptiontext.ToString();
        }

        /// <summary>
        /// Same layout for an update failure, listing each affected entry's type, state and JSON;
        /// there are no per-property messages here.
        /// </summary>
        public static string getDbUpdateException(System.Data.Entity.Infrastructure.DbUpdateException ex)
        {
            var exceptiontext = new StringBuilder();


            foreach (var eve in ex.Entries)
            {
                exceptiontext.AppendLine("Entity of type " + eve.Entity.GetType().Name + " in state " + eve.State.ToString() + " has the following validation errors:");



                exceptiontext.AppendLine("Entity column values (JSon formatted): " +

                    eve.Entity.ToJSONString().Replace(",", "," + Environment.NewLine)


                );

            }

            return exceptiontext.ToString();
        }

        /// <summary>
        /// Writes one error entry with the exception text and any Entity Framework detail, then
        /// returns a short message for the caller. The returned text is the Message of the
        /// innermost exception.
        /// </summary>
        public static string logExceptions(Exception ex, int userid = 0)
        {
            var exStr = new StringBuilder();

            try
            {
                Exception anyex = ex;


                exStr.AppendLine();
                exStr.AppendLine("==========================================================================");

                // The loop walks the InnerException chain and stops on the innermost exception,
                // which is why anyex.Message below comes from the deepest cause, such as a
                // database error wrapped twice.
                while (anyex != null)
                {

                    exStr.AppendLine(ex.ToString());
                    exStr.AppendLine();
                    exStr.AppendLine("------------------------------------------------------------------------");
                    if (anyex.InnerException != null)
                    {
                        anyex = anyex.InnerException;
                    }
                    else
                    {
                        break;
                    }
                }

                // Only the outermost exception's type is tested; an Entity Framework exception
                // wrapped inside another one gets no entity details.
                if (ex is System.Data.Entity.Validation.DbEntityValidationException)
                {
                    var e = (System.Data.Entity.Validation.DbEntityValidationException)ex;
                    exStr.AppendLine("DbEntityValidationException details:" + getDbEntityValidationException(e));
                    exStr.AppendLine("------------------------------------------------------------------------");
                }
                else if (ex is System.Data.Entity.Infrastructure.DbUpdateException)
                {
                    var e = (System.Data.Entity.Infrastructure.DbUpdateException)ex;
                    exStr.AppendLine("DbEntityValidationException details:" + getDbUpdateException(e));
                    exStr.AppendLine("------------------------------------------------------------------------");
                }

                // Logged at error level through the class logger and Logging.logPattern, in one
                // call.
                logger.Error(Logging.logPattern, "EX", "LogException", exStr.ToString());
                return anyex.Message;
            }

            catch (Exception ex2)
            {
                // If building or logging the text fails, that second failure is logged and a fixed
                // Turkish message is returned in place of the original message.
                logger.Error(Logging.logPattern, "EX", "logexception hata yakalarken hata oluştu", ex2.ToString());
                return "logexception hata yakalarken hata oluştu";
            }
        }

        /// <summary>
        /// Sends an HTML mail through SMTP configured in app settings. An empty sender falls back
        /// to the "credentialsUser" setting. With no sender, subject, body or receivers, nothing is
        /// sent and no error is raised.
        /// </summary>
        public static void sendEmail(string emailSender, string[] emailReceivers, string emailSubject, string emailBody)
        {
            if (string.IsNullOrEmpty(emailSender))
            {
                emailSender = System.Configuration.ConfigurationManager.AppSettings["credentialsUser"];
            }

            if (string.IsNullOrEmpty(emailSender) == false && string.IsNullOrEmpty(emailSubject) == false && string.IsNullOrEmpty(emailBody) == false && emailReceivers != null && emailReceivers.Length > 0)
            {
                var Mail = new System.Net.Mail.MailMessage();
                // MailAddress and To.Add are outside the try, so a malformed sender or receiver
                // address throws to the caller; only failures in the SMTP section are logged and
                // swallowed.
                Mail.From = new System.Net.Mail.MailAddress(emailSender);
                for (int i = 0; i < emailReceivers.Length; i++)
                {
                    Mail.To.Add(emailReceivers[i]);
                }
                Mail.Subject = emailSubject;
                Mail.IsBodyHtml = true;
                // The body is sent as HTML, so line breaks in plain text become <br/>. Other HTML
                // in the text is sent as is.
                Mail.Body = emailBody.Replace(Environment.NewLine, "<br/>");
                
                try
                {
                    // Convert.ToInt32 returns 0 for a missing setting and throws FormatException
                    // for non-numeric text; either failure is caught below.
                    int intEmailPort = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["emailPort"]);
                    String strEmailHost = System.Configuration.ConfigurationManager.AppSettings["emailHost"];
                    System.Net.Mail.SmtpClient smtpCl = new System.Net.Mail.SmtpClient(strEmailHost, intEmailPort);
                    smtpCl.Credentials = new System.Net.NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["credentialsUser"], 
                        System.Configuration.ConfigurationManager.AppSettings["credentialsPass"]);

                    // SSL is on unless the "EnableSsl" setting is present and parses to false.
                    if (string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["EnableSsl"]) == false)
                        smtpCl.EnableSsl = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["EnableSsl"]);
                    else 
                        smtpCl.EnableSsl = true;

                    smtpCl.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;

                    if (string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["UseDefaultCredentials"]) == false)
                        smtpCl.UseDefaultCredentials = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["UseDefaultCredentials"]);

                    // Send is synchronous and blocks until the SMTP exchange ends; exceptions are
                    // logged and not returned to the caller.
                    smtpCl.Send(Mail);
                }
                catch (Exception ex)
                {
                    Globals.logExceptions(ex);
                }
            }
        }

        /// <summary>
        /// Encodes a string's UTF-8 bytes as Base64; Base64Decode(string) reverses it.
        /// </summary>
        public static string Base64Encode(string utf8string)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(utf8string));
        }

        public static string Base64Encode(byte[] utf8bytes)
        {
            return Convert.ToBase64String(utf8bytes);
        }

        /// <summary>
        /// Convert.FromBase64String throws FormatException on invalid Base64. The bytes are then
        /// read as UTF-8 text.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedUTF8Bytes = Convert.FromBase64String(base64EncodedData);
            return Base64Decode(base64EncodedUTF8Bytes);
        }
        public static string Base64Decode(byte[] base64EncodedUTF8Bytes)
        {
            return Encoding.UTF8.GetString(base64EncodedUTF8Bytes);
        }

        /// <summary>
        /// JSON with embedded type names, as UTF-8, then Base64. A null input gives null bytes,
        /// which Convert.ToBase64String rejects with ArgumentNullException.
        /// </summary>
        public static string objectToBase64(object inputObject)
        {
            var ws = Globals.objectToBytes(inputObject);
            return Globals.Base64Encode(ws);
        }
        /// <summary>
        /// TypeNameHandling.All writes a $type entry with the full assembly name for each object. A
        /// null input returns null, not an empty array.
        /// </summary>
        public static byte[] objectToBytes(object inputObject)
        {


            var jsonSettings = new Newtonsoft.Json.JsonSerializerSettings
            {
                TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All,
                TypeNameAssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Full
            };


            byte[] str = null;
            if (inputObject != null)
            {
                var a = Newtonsoft.Json.JsonConvert.SerializeObject(inputObject, jsonSettings);
                str = System.Text.Encoding.UTF8.GetBytes(a);
            }

            return str;
        }

        /// <summary>
        /// Decodes Base64 to a UTF-8 string, turns it back into UTF-8 bytes and passes them on, so
        /// the result is the JSON text objectToBytes produced.
        /// </summary>
        public static object bas64ToObject<T>(string inputBase64String)
        {
            var inputByteString = Globals.Base64Decode(inputBase64String);
            var str = System.Text.Encoding.UTF8.GetBytes(inputByteString);

            return Globals.bytesToObject<T>(str);
        }

        /// <summary>
        /// Deserialises UTF-8 JSON into T and returns it typed as object; null bytes give null.
        /// </summary>
        public static object bytesToObject<T>(byte[] inputBytes)
        {


            var jsonSettings = new Newtonsoft.Json.JsonSerializerSettings
            {
                TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All,
                TypeNameAssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Full
            };


            // This overrides the All set just above, so $type entries in the input do not pick the
            // runtime type, and the object is always created as T.
            jsonSettings.TypeNameHandling = Newtonsoft.Json.TypeNameHandling.None;

            object str = null;
            if (inputBytes != null)
            {
                var inputByteString = System.Text.Encoding.UTF8.GetString(inputBytes);
                str = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(inputByteString, jsonSettings);
            }

            return str;

        }




        /// <summary>
        /// Decides whether a tax number is set up for electronic invoicing and collects its
        /// aliases. It reads active rows for the identifier from the gibefaturauser and
        /// gibefaturagbuser tables.
        /// </summary>
        public static CompanySELTATIAInformation getSeltatiaInformation(string vkn)
        {
            var result = new CompanySELTATIAInformation();

            var db = Globals.torbeniaEntitiesDBContext();

            var GibefaturauserList = db.gibefaturauser.Where(t =>

            t.identifier == vkn && t.active_flag == 1

            ).ToList();

            var GibefaturaGBuserList = db.gibefaturagbuser.Where(t =>

            t.identifier == vkn && t.active_flag == 1

            ).ToList();

            // The type is electronic only when both tables have at least one active row; a row in
            // just one table still gives paper, and no aliases are copied.
            result.EKtypevalue = GibefaturauserList.Count > 0 && GibefaturaGBuserList.Count > 0 ? Globals.invoceEKType.electronic : Globals.invoceEKType.paper;





            // gibefaturauser rows go into receiveraliases and gibefaturagbuser rows into
            // senderaliases, each copying the type, alias and title.
            if (result.EKtypevalue == Globals.invoceEKType.electronic)
            {
                foreach (var item in GibefaturauserList)
                {
                    var info = new gibaliases();


                    info.companyType = item.type;
                    info.alias = item.alias;
                    info.companyName = item.title;
                


                    result.receiveraliases.Add(info);
                }
                foreach (var item in GibefaturaGBuserList)
                {
                    var info = new gibaliases();


                    info.companyType = item.type;
                    info.alias = item.alias;
                    info.companyName = item.title;



                    result.senderaliases.Add(info);
                }
            }

            return result;
        }


        /// <summary>
        /// The Communication object created with the singleton; read it through
        /// Globals.Instance.Communication.
        /// </summary>
        public Communication Communication
        {
            get { return _communication; }
        }

        #region web alt prj den geldi

        /// <summary>
        /// Fixed option lists, with a new list built on every call.
        /// </summary>
        public static List<string> getMusteriTipiList()
        {
            return new List<string>() { "Kurumsal", "Bireysel" };
        }

        public static List<string> getKurumTipiList()
        {
            return new List<string>() { "Özel", "Kamu" };
        }

        /// <summary>
        /// Loads active signing-method rows, where active is the number 1; the country, city and
        /// county lookups below test active against the string "Y".
        /// </summary>
        public static List<hm.data.Context.imzalamaYontemi> getImzalamaYontemiList()
        {
            var db = Globals.torbeniaEntitiesDBContext();

            var ImzalamaYetkiDagitimiList = db.imzalamaYontemi.Where(t =>

            t.active == 1

            ).ToList();

            return ImzalamaYetkiDagitimiList;
        }


        /// <summary>
        /// All active country rows, read with a fresh context on each call.
        /// </summary>
        public static List<hm.data.Context.countrycode> getCountryList()
        {
            var db = Globals.torbeniaEntitiesDBContext();

            var countryList = db.countrycode.Where(t =>

            t.active == "Y"

            ).ToList();

            return countryList;
        }


        /// <summary>
        /// All active city rows. Their code is what getCountyList expects as its argument.
        /// </summary>
        public static List<hm.data.Context.citycode> getCityList()
        {
            var db = Globals.torbeniaEntitiesDBContext();

            var cityList = db.citycode.Where(t =>

            t.active == "Y"

            ).ToList();

            return cityList;
        }


        /// <summary>
        /// Active counties of one city. A city code with no counties gives an empty list.
        /// </summary>
        public static List<hm.data.Context.countycode> getCountyList(string citycode)
        {
            var db = Globals.torbeniaEntitiesDBContext();

            var countyList = db.countycode.Where(t =>

            t.citycode == citycode && t.active == "Y"

            ).ToList();

            return countyList;
        }



        #endregion

    }
}
