namespace hm.data.Context
{
    /// <summary>
    /// A supplier (hmeffe.suppliers), shared (company_id 0) or of one company; read with
    /// "select t.*": properties are filled by column name.
    /// </summary>
    public partial class suppliers
    {
        public int dbid { get; set; }
        public string vergi_no { get; set; }
        public int company_id { get; set; }
        public int active_flag { get; set; }
    }
}
