namespace torbeniaGlobals
{
    public class gibaliases
    {
        public string companyType;

        public string alias;

        public string companyName;
    }
}
