/*
 * Public static mail account and SMTP settings that any code can read or change at run time, with
 * port 587 and SSL enabled.
 */
using System.Data.Entity;
using System.Web;
using ZEN_DAL;

namespace ZEN_BLL.Base
{
    public class StaticSinif
    {
        public static string MailAdresi = "info@sample-shop.example";
        public static string MailSifre = "YOUR_MAIL_PASSWORD";

        public static string SmtpAdres = "smtp.yandex.ru";
        public static int SmtpPort = 587;
        public static bool EnableSSL = true;
    }
}
