// Stand-in for the LANVATIA licence web service (the SOAP client proxy behind g_GlobalData.LicenseServer).
// The real service cannot be reached; this one knows no client key and ALWAYS REFUSES, answering with the
// statuses its callers understand (CValidateLicence, CLicenseFunctions, 005 CAutomaticUpdate):
// key status 4 = invalid client key and password, registration status 1 = invalid client key and password,
// counts not taken, no key file (empty), release "ERR" = invalid licence.
namespace IXLEVEX.LicenseServer
{
    public class LicenseService
    {
        public int VerifyClientKey(string sClientKey, string sPassword)
        {
            return 4;
        }

        public int GetClientKeyStatus(string sClientKey)
        {
            return 4;
        }

        public string GetClientLicenceKeyFile(string sClientKey)
        {
            return "";
        }

        public int RegisterComputerMACAddress(string sClientKey, string sPassword, string sEncryptedMac, string sFullName)
        {
            return 1;
        }

        public void RegisterActualNumbers(string sClientKey, int iUsers, int iComputers, int iReaders, int iEmployees)
        {
        }

        public string GetNewestNako2Release(string sClientKey)
        {
            return "ERR";
        }

        public string GetNewestUpdaterRelease(string sClientKey)
        {
            return "ERR";
        }
    }
}
