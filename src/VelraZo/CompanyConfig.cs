/*
 * Mutable holder for a company's numeric ID, Inn, password and encrypted password, with no logic.
 */
namespace VelraZo
{
    public class CompanyConfig
    {
        public CompanyConfig()
        {
        }

        public long CompanyID { get; set; }
        public string Inn { get; set; }
        public string Password { get; set; }
        public string EncPassword { get; set; }
    }


}
