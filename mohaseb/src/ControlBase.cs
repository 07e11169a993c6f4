using System.Configuration;

namespace mohaseb
{
    public class ControlBase
    {
        // A DB.fun on the site's connection string in Web.config.
        public static DB.fun define_db2()
        {
            return new DB.fun(ConfigurationManager.ConnectionStrings["db"].ConnectionString);
        }
    }
}
