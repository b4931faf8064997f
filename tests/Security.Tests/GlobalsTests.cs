using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using torbeniaGlobals;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The Globals tests run on their own: EF6 reads the configuration once, on first use, and
    /// Mono's configuration reads are not safe alongside other test threads.
    /// </summary>
    [CollectionDefinition("Globals", DisableParallelization = true)]
    public class GlobalsCollection
    {
    }

    /// <summary>
    /// 002 torbeniaGlobals: the Globals helpers, run on the SQL Server stand-in (an SQLite file,
    /// registered in App.config as provider "sqlserver.standin") and a stand-in SMTP server.
    /// </summary>
    [Collection("Globals")]
    public class GlobalsTests
    {
        private const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        private const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private const string Ds = "http://www.w3.org/2000/09/xmldsig#";

        private static readonly object DbLock = new object();

        private static byte[] SampleInvoice(bool withExtensionContent = true)
        {
            string xml =
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cac=\"" + Cac + "\" xmlns:cbc=\"" + Cbc + "\"" +
                " xmlns:ext=\"urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2\">" +
                (withExtensionContent ? "<ext:UBLExtensions><ext:UBLExtension><ext:ExtensionContent/></ext:UBLExtension></ext:UBLExtensions>" : "") +
                "<cbc:UBLVersionID>2.1</cbc:UBLVersionID><cbc:CustomizationID>TR1.2</cbc:CustomizationID>" +
                "<cbc:ProfileID>TICARIFATURA</cbc:ProfileID><cbc:ID>ABC2024000000001</cbc:ID>" +
                "<cbc:IssueDate>2024-01-15</cbc:IssueDate>" +
                "<cac:AccountingSupplierParty><cac:Party/></cac:AccountingSupplierParty>" +
                "</Invoice>";
            return Encoding.UTF8.GetBytes(xml);
        }

        // ---- status rules, menus, roles (J29)

        [Fact]
        public void StatusRulesMapStatusesToLabelsServiceCodesAndActions()
        {
            Assert.Equal("Arşivlendi", Globals.giveIncStatusStr(5, 1));
            Assert.Equal("İade edildi", Globals.giveIncStatusStr(5));
            Assert.Equal("42", Globals.giveIncStatusStr(42));
            Assert.Equal("Gönder", Globals.giveOutStatusStr(3, 0));
            Assert.Equal("Arşivlendi", Globals.giveOutStatusStr(3, 1));
            Assert.Equal(270, Globals.getWSStatus(2));
            Assert.Equal(210, Globals.getWSStatus(-3));
            Assert.Equal(210, Globals.getWSStatus(99));
            Assert.Equal("", Globals.giveStatusColor(3));
            Assert.Equal("signed", Globals.giveStatusClass(3));
            Assert.Equal("|-1|1|2|5|8|", Globals.giveOutgoingAllowedStatus(0));
            // status 6 maps to no action and then falls through to archive/cancel
            Assert.Equal("|6|2|", Globals.giveOutgoingAllowedStatus(6));
            Assert.Equal("|OUTAPR|OUTAPRSND|", Globals.giveOutgoingAllowedButtons(2));
        }

        [Fact]
        public void MenusAndPageRolesAgreeOnButtonRoles()
        {
            Assert.Equal(new[] { "Global Tanımlar", "Kullanıcı Firma Tanımları" }, Globals.menus());
            Assert.Same(null, Globals.menuItems(3));
            Assert.Equal(Globals.globalTanimTitles(), Globals.menuItems(1));
            var rules = Globals.sayfaYetkileriMenuRules();
            string gidenRoles = rules.First(r => r.Key == "/giden/electronicInvoices.aspx").Value;
            // every button role of the outgoing statuses is granted on the outgoing page
            foreach (int statu in new[] { -2, -1, 1, 2, 3, 4, 5, 6, 7, 8 })
                foreach (string role in Globals.giveOutgoingAllowedButtons(statu).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                    if (role != "OUTATAMA")
                        Assert.Contains("|" + role + "|", gidenRoles);
        }

        // ---- UBL helpers (J30)

        [Fact]
        public void AddDsSignatureInsertsSkeletonUnderExtensionContentOnce()
        {
            var first = Globals.addDsSignatureToXml(SampleInvoice());
            Assert.True(first.success);
            var doc = (XmlDocument)first.returnedValue;
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
            ns.AddNamespace("ds", Ds);
            var sig = (XmlElement)doc.SelectSingleNode("//ext:ExtensionContent/ds:Signature", ns);
            Assert.NotNull(sig);
            Assert.Equal("Signature_xxx", sig.GetAttribute("Id"));
            Assert.NotNull(sig.SelectSingleNode("ds:SignedInfo/ds:Reference/ds:DigestValue", ns));

            var again = Globals.addDsSignatureToXml(Encoding.UTF8.GetBytes(doc.OuterXml));
            Assert.Equal(1, ((XmlDocument)again.returnedValue).GetElementsByTagName("ds:Signature").Count);
        }

        [Fact]
        public void AddDsSignatureWithoutExtensionContentIsAnError()
        {
            var r = Globals.addDsSignatureToXml(SampleInvoice(withExtensionContent: false));
            Assert.False(r.success);
            Assert.Null(r.returnedValue);
        }

        [Fact]
        public void AddSignatoryPartyInsertsCacSignatureBeforePath()
        {
            var p = new Dictionary<string, string> { { "vkntckn", "12345678901" }, { "address", "Cadde 1" }, { "country", "Türkiye" } };
            var r = Globals.addSignatoryPartyToXml(SampleInvoice(), p, "cac:AccountingSupplierParty");
            Assert.True(r.success);
            var doc = (XmlDocument)r.returnedValue;
            var cacSig = (XmlElement)doc.GetElementsByTagName("cac:Signature").Item(0);
            Assert.Equal("AccountingSupplierParty", cacSig.NextSibling.LocalName);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("cac", Cac);
            ns.AddNamespace("cbc", Cbc);
            Assert.Equal("TCKN", ((XmlElement)cacSig.SelectSingleNode("cac:SignatoryParty/cac:PartyIdentification/cbc:ID", ns)).GetAttribute("schemeID"));
            Assert.Equal("#Signature_ABC2024000000001", cacSig.SelectSingleNode("cac:DigitalSignatureAttachment/cac:ExternalReference/cbc:URI", ns).InnerText);

            var missing = Globals.addSignatoryPartyToXml(SampleInvoice(), p, "cac:Nowhere");
            Assert.False(missing.success);
            Assert.Contains("cac:Nowhere", missing.errors[0]);
        }

        // ---- utilities (J31)

        [Fact]
        public void UtilitiesParseValidateAndRoundTrip()
        {
            Assert.Equal(42, Globals.IsItNumber("42"));
            Assert.Equal(0, Globals.IsItNumber("4x2"));
            DateTime? d;
            Assert.True(Globals.isValidDatevalue("2020-01-15T10:00", "yyyy-MM-dd", out d));
            Assert.Equal(new DateTime(2020, 1, 15), d);
            Assert.False(Globals.isValidDatevalue("2020-13-01", "yyyy-MM-dd", out d));
            Assert.Null(d);
            Assert.True(Globals.isValidSELTATIAInvoiceNoFormat("ABC2024000000001"));
            Assert.False(Globals.isValidSELTATIAInvoiceNoFormat("ABC1999000000001"));
            Assert.Equal("Çağrı ışık", Globals.Base64Decode(Globals.Base64Encode("Çağrı ışık")));
            Assert.Equal(1, Globals.getSeltatiaInvoiceTypeId("satis"));

            var info = new CompanySELTATIAInformation { EKtypevalue = Globals.invoceEKType.electronic };
            info.receiveraliases.Add(new gibaliases { alias = "urn:mail:pk@x", companyName = "X AŞ" });
            var back = (CompanySELTATIAInformation)Globals.bas64ToObject<CompanySELTATIAInformation>(Globals.objectToBase64(info));
            Assert.Equal(1, back.EKtypevalue);
            Assert.Equal("urn:mail:pk@x", back.receiveraliases.Single().alias);
            Assert.Null(Globals.objectToBytes(null));
        }

        // ---- Instance and logging (J23, J33)

        [Fact]
        public void InstanceIsOneAndFillsTable()
        {
            var a = Globals.Instance;
            Assert.Same(a, Globals.Instance);
            Assert.NotNull(a.Communication);
            Assert.Equal(53, Globals.xx[0]);
            Assert.Equal((22 + 53) % 123, Globals.xx[22]);
        }

        [Fact]
        public void LogExceptionsLogsChainAndReturnsInnermostMessage()
        {
            var target = new NLog.Targets.MemoryTarget("globals") { Layout = "${message}" };
            var config = new NLog.Config.LoggingConfiguration();
            config.AddRuleForAllLevels(target);
            var previous = NLog.LogManager.Configuration;
            NLog.LogManager.Configuration = config;
            try
            {
                var ex = new InvalidOperationException("outer", new IOException("inner cause"));
                Assert.Equal("inner cause", Globals.logExceptions(ex));
                string logged = string.Join("\n", target.Logs);
                Assert.StartsWith(string.Format(Logging.logPattern, "EX", "LogException", ""), logged);
                Assert.Contains("outer", logged);
            }
            finally
            {
                NLog.LogManager.Configuration = previous;
            }
        }

        // ---- e-mail (J32)

        [Fact]
        public void SendEmailDeliversToSmtpServerAsHtml()
        {
            // sendEmail reads host and port from appSettings only, and Mono's appSettings can't be
            // changed at run time: the stand-in takes the configured port.
            using (var server = new smtp.StandInSmtp(int.Parse(ConfigurationManager.AppSettings["emailPort"])))
            {
                server.Start();
                Assert.True(Globals.isLoopbackTest);
                Globals.sendEmail("", new[] { "a@example.test", "b@example.test" }, "Fatura", "satır 1" + Environment.NewLine + "satır 2");
                Assert.True(server.WaitFor(1, 10000));
                var m = server.Messages[0];
                Assert.Equal(ConfigurationManager.AppSettings["credentialsUser"], m.From);
                Assert.Equal(new[] { "a@example.test", "b@example.test" }, m.To);
                Assert.Contains("text/html", m.Data);
            }
        }

        // ---- database (J24-J28) on the SQL Server stand-in

        private static void Exec(DbConnection c, string sql, params object[] values)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    var p = cmd.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = values[i];
                    cmd.Parameters.Add(p);
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A fresh database file with the tables the model and the queries read.</summary>
        private static void FreshDatabase()
        {
            var setting = ConfigurationManager.ConnectionStrings["torbeniaEntities"];
            var factory = DbProviderFactories.GetFactory(setting.ProviderName);
            using (var c = factory.CreateConnection())
            {
                c.ConnectionString = setting.ConnectionString;
                File.Delete(c.DataSource);
                c.Open();
                Exec(c, "create table hmeffe.gibstatuscodes (code int primary key, [desc] nvarchar(200), statustype nvarchar(2), insert_datetime datetime, insert_user int, update_datetime datetime, update_user int, envstatuscode int, invstatuscode int, retryable int)");
                Exec(c, "create table hmeffe.company (dbid int primary key, vergi_no nvarchar(11), gibalias nvarchar(200), gibaliasgb nvarchar(200), active_flag int)");
                Exec(c, "create table hmeffe.suppliers (dbid int primary key, vergi_no nvarchar(11), company_id int, active_flag int)");
                foreach (string t in new[] { "gibefaturauser", "gibefaturagbuser" })
                    Exec(c, "create table hmeffe." + t + " (identifier nvarchar(11), alias nvarchar(200), type nvarchar(20), title nvarchar(200), active_flag int, primary key (identifier, alias))");
                Exec(c, "create table hmeffe.imzalamaYontemi (dbid int primary key, active int)");
                Exec(c, "create table hmeffe.countrycode (code nvarchar(3) primary key, active nvarchar(1))");
                Exec(c, "create table hmeffe.citycode (citycode nvarchar(3) primary key, active nvarchar(1))");
                Exec(c, "create table hmeffe.countycode (code nvarchar(5) primary key, citycode nvarchar(3), active nvarchar(1))");

                string integrator = ConfigurationManager.AppSettings["Integrator.Identifier"];
                string integratorPk = ConfigurationManager.AppSettings["Integrator.SeltatiaAliasPk"];
                Exec(c, "insert into hmeffe.company values (@p0, @p1, @p2, @p3, @p4)", 7, "1234567890", "urn:mail:pk@a", "urn:mail:gb@a", 1);
                Exec(c, "insert into hmeffe.company values (@p0, @p1, @p2, @p3, @p4)", 8, "1234567890", "urn:mail:pk@old", "urn:mail:gb@old", 0);
                Exec(c, "insert into hmeffe.company values (@p0, @p1, @p2, @p3, @p4)", 9, integrator, integratorPk, "urn:mail:gb@integrator", 1);
                Exec(c, "insert into hmeffe.suppliers values (@p0, @p1, @p2, @p3)", 20, "5555555555", 0, 0);
                Exec(c, "insert into hmeffe.suppliers values (@p0, @p1, @p2, @p3)", 21, "5555555555", 7, 1);
                Exec(c, "insert into hmeffe.suppliers values (@p0, @p1, @p2, @p3)", 22, "6666666666", 99, 1);
                Exec(c, "insert into hmeffe.gibefaturauser values (@p0, @p1, @p2, @p3, @p4)", "1234567890", "urn:mail:pk@a", "Özel", "A AŞ", 1);
                Exec(c, "insert into hmeffe.gibefaturagbuser values (@p0, @p1, @p2, @p3, @p4)", "1234567890", "urn:mail:gb@a", "Özel", "A AŞ", 1);
                Exec(c, "insert into hmeffe.gibefaturauser values (@p0, @p1, @p2, @p3, @p4)", "3333333333", "urn:mail:pk@c", "Özel", "C AŞ", 1);
                Exec(c, "insert into hmeffe.imzalamaYontemi values (@p0, @p1)", 1, 1);
                Exec(c, "insert into hmeffe.imzalamaYontemi values (@p0, @p1)", 2, 0);
                Exec(c, "insert into hmeffe.countrycode values (@p0, @p1)", "TR", "Y");
                Exec(c, "insert into hmeffe.countrycode values (@p0, @p1)", "XX", "N");
                Exec(c, "insert into hmeffe.citycode values (@p0, @p1)", "34", "Y");
                Exec(c, "insert into hmeffe.citycode values (@p0, @p1)", "06", "N");
                Exec(c, "insert into hmeffe.countycode values (@p0, @p1, @p2)", "34001", "34", "Y");
                Exec(c, "insert into hmeffe.countycode values (@p0, @p1, @p2)", "34002", "34", "N");
                Exec(c, "insert into hmeffe.countycode values (@p0, @p1, @p2)", "06001", "06", "Y");
            }
        }

        [Fact]
        public void StatusCatalogueAddsMissingCodeAndReadsIt()
        {
            lock (DbLock)
            {
                FreshDatabase();
                Assert.Equal(0, Globals.giveEnvStatusPos("Zarf kuyruğa eklendi"));
                Globals.checkEnvStatus(2004, "Zarf kuyruğa eklendi");
                Globals.checkEnvStatus(2004, "başka metin");
                Assert.Equal(2004, Globals.giveEnvStatusPos("Zarf kuyruğa eklendi"));
                Assert.Equal(2004, Globals.giveEnvStatusPos("Zarf kuyruğa eklendi", null, "EX"));
                Assert.Equal(0, Globals.giveEnvStatusPos("Zarf kuyruğa eklendi", null, "ST"));
                Assert.Equal("Zarf kuyruğa eklendi", Globals.giveEnvStatusStr(2004));

                // with a caller's context the row waits for the caller's SaveChanges
                using (var db = Globals.torbeniaEntitiesDBContext())
                {
                    Assert.Equal(180, db.Database.CommandTimeout);
                    Globals.checkEnvStatus(db, 1200, "Başarıyla işlendi");
                    Assert.Equal(0, Globals.giveEnvStatusPos("Başarıyla işlendi", db));
                    db.SaveChanges();
                    Assert.Equal(1200, Globals.giveEnvStatusPos("Başarıyla işlendi", db));
                    Assert.Equal("ST", db.gibstatuscodes.Single(s => s.code == 1200).statustype);
                }
            }
        }

        [Fact]
        public void CompanyAndSupplierLookupsWithAliasFallbacks()
        {
            lock (DbLock)
            {
                FreshDatabase();
                Assert.Equal(7, Globals.getCompanyDbid("1234567890", "urn:mail:gb@a"));
                Assert.Equal(0, Globals.getCompanyDbid("1234567890", "urn:mail:pk@old"));
                Assert.Equal("urn:mail:gb@a", Globals.getCompany("1234567890", "urn:mail:pk@a").gibaliasgb);
                Assert.Null(Globals.getCompany(8));
                Assert.Single(Globals.getCompany("1234567890"));

                string integrator = ConfigurationManager.AppSettings["Integrator.Identifier"];
                Assert.Equal(9, Globals.getCompany(integrator, "earchive").dbid);
                Assert.Null(Globals.getCompany("1234567890", "earchive"));

                Assert.Equal(21, Globals.getSupplierDbid("5555555555", 7));
                // no active supplier for this company: the lookup falls back to any company
                Assert.Equal(22, Globals.getSupplierDbid("6666666666", 7));
                Assert.Equal(21, Globals.getSupplier("5555555555", 7).dbid);
                Assert.Equal(20, Globals.getSupplier("5555555555", 3).dbid);
            }
        }

        [Fact]
        public void UserDirectoryAndCodeLists()
        {
            lock (DbLock)
            {
                FreshDatabase();
                var e = Globals.getSeltatiaInformation("1234567890");
                Assert.Equal(Globals.invoceEKType.electronic, e.EKtypevalue);
                Assert.Equal("urn:mail:pk@a", e.receiveraliases.Single().alias);
                Assert.Equal("urn:mail:gb@a", e.senderaliases.Single().alias);
                var paper = Globals.getSeltatiaInformation("3333333333");
                Assert.Equal(Globals.invoceEKType.paper, paper.EKtypevalue);
                Assert.Empty(paper.receiveraliases);

                Assert.Equal(new[] { 1 }, Globals.getImzalamaYontemiList().Select(x => x.dbid));
                Assert.Equal(new[] { "TR" }, Globals.getCountryList().Select(x => x.code));
                Assert.Equal(new[] { "34" }, Globals.getCityList().Select(x => x.code));
                Assert.Equal(new[] { "34001" }, Globals.getCountyList("34").Select(x => x.code));
            }
        }

        [Fact]
        public void SqlConnectionFactoryUsesDapperConnectionString()
        {
            using (var c = Globals.torbeniaEntitiesSqlConneciton())
            {
                Assert.Equal(System.Data.ConnectionState.Closed, c.State);
                Assert.Equal(ConfigurationManager.ConnectionStrings["torbeniadapper"].ConnectionString, c.ConnectionString);
            }
        }
    }
}
