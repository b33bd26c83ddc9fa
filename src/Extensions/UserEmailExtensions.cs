using DRADANOR.LibDomain.Extensions;

namespace DRADANOR.LibManager.Extensions
{
    public static class UserEmailExtensions
    {
        public static string GetEmailName(this string userEmail)
        {
            string userName = userEmail?.GetPartes("@").GetItem(0);
            return userName;
        }

        public static string GetEmailComany(this string userEmail)
        {
            string userEmp = userEmail?.GetPartes("@").GetItem(1);
            userEmp = userEmp?.GetPartes(".").GetItem(0);
            return userEmp;
        }

        public static string GetEmailUserCompany(this string userEmail)
        {
            string userName = userEmail?.GetEmailName();
            string userEmp = userEmail?.GetEmailComany();
            // A null address gives the string "_" here, because both parts are null.
            return userName + "_" + userEmp;
        }

        public static string GetEmailNameCompany(this string userEmail)
        {
            string userName = userEmail?.GetEmailName();
            string userEmp = userEmail?.GetEmailComany();
            // Each part goes through AjustUserName, which turns dots and hyphens into spaces
            // before PriMaiuscula.
            return userName.AjustUserName() + " - " + userEmp.AjustUserName();
        }
    }
}
