/*
 * Describes which licensed features a login reply grants: enterprise and wallboard flags, then for
 * ACD, console, phone and CRM an availability flag, an activation flag and, where present, licence
 * counts. The constructor starts the object with no feature granted.
 */
namespace JsonMessagesRainbow
{
    using System;
    using LogApp;

    [Serializable]
    public class LicenseResponse
    {
        public bool IsCheckEnterprise { get; set; }

        public bool IsEnableAgentWallboard { get; set; }


        public bool IsACDAvailable { get; set; }
        public bool ACDActivated { get; set; }
        public int ACDLicenses { get; set; }
        public int AvailableACDLicenses { get; set; }


        public bool IsConsoleAvailable { get; set; }
        public bool ConsoleActivated { get; set; }
        public int ConsoleLicenses { get; set; }
        public int AvailableConsoleLicenses { get; set; }


        public bool IsPhoneAvailable { get; set; }
        public bool PhoneActivated { get; set; }
        public int PhoneLicenses { get; set; }


        public bool IsCRMAvailable { get; set; }
        public bool CRMActivated { get; set; }


        public LicenseResponse()
        {
            // Every flag starts false and every count zero, so a reply whose licence block is
            // never filled reports no feature available; any exception is logged at ERROR level
            // and construction still completes.
            try
            {
                IsCheckEnterprise = false;
                IsEnableAgentWallboard = false;
                IsACDAvailable = false;
                ACDActivated = false;
                ACDLicenses = 0;
                AvailableACDLicenses = 0;
                IsConsoleAvailable = false;
                ConsoleActivated = false;
                ConsoleLicenses = 0;
                AvailableConsoleLicenses = 0;
                IsPhoneAvailable = false;
                PhoneActivated = false;
                PhoneLicenses = 0;
                IsCRMAvailable = false;
                CRMActivated = false;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
    }
}
