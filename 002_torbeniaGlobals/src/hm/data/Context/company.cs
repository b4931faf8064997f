namespace hm.data.Context
{
    /// <summary>
    /// A company of the integrator (hmeffe.company), read with "select t.*": properties are
    /// filled by column name.
    /// </summary>
    public partial class company
    {
        public int dbid { get; set; }
        public string vergi_no { get; set; }
        public string gibalias { get; set; }
        public string gibaliasgb { get; set; }
        public int active_flag { get; set; }
    }
}
