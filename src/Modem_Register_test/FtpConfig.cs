/*
 * Holds the FTP server address, the login and the folder paths that the FTP form reads. Each
 * property has a private setter and no code here assigns it, so the values stay at these
 * initialisers.
 */
namespace Modem_Register_test
{
    static class FtpConfig
    {
        public static string dirUpload
        {
            get;
            private set;
        } = "Upload";
        public static string dirDownload
        {
            get;
            private set;
        } = "Download/tcd";
        public static string dirDownload2x
        {
            get;
            private set;
        } = "Download/tcd2";
        public static string host
        {
            get;
            private set;
        } = "ftp://ftp.vendor.example/";
        public static string user
        {
            get;
            private set;
        } = "ftp_user";
        public static string pass
        {
            get;
            private set;
        } = "FTP_PASSWORD_PLACEHOLDER";
    }
}
