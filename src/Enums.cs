/*
 * Enumerations used across the namespace: interface languages, disc media types, the activation
 * states, actions, types and error codes, and logging levels.
 */
namespace JalriVo 
{
    public enum Languages
    {
        LANG_ENGLISH = 0,
        /// <summary>
        /// Members without an explicit value count up from the one before, so Spanish is 1 and
        /// Czech is 10. The settings classes keep these numbers as unsigned integers.
        /// </summary>
        LANG_SPANISH,
        LANG_GERMAN,
        LANG_FRENCH,
        LANG_ITALIAN,
        LANG_POLISH,
        LANG_JAPANESE,
        LANG_CHINESE_SIMP,
        LANG_KOREAN,
        LANG_CHINESE_TRAD,
        LANG_CZECH,
        /// <summary>
        /// LANG_NONE is 99, well apart from the counted languages. The settings classes start
        /// nLanguage at this value and keep it until a stored LANGUAGE element is read.
        /// </summary>
        LANG_NONE = 99
    }

    public enum MediaType
    {
        CD = 0,
        DVD = 1,
        DVD_DL = 2,
        BR = 3
    }


    internal enum ActivationState
    {
        Trial = 0,
        Activated = 1,
        NotActivated = 2,
        ActivationError = 3,
        Activating = 4,
        DeActivating = 5,
        Unknown = 6
    }

    internal enum ActivateError
    {
        /// <summary>
        /// All error codes are negative and have gaps between them, and each one is set explicitly,
        /// so reordering the members does not change any value.
        /// </summary>
        BadUnlockCode = -3,
        DemoExpired = -5,
        ServiceInstall = -11,
        ServiceFailure = -12,
        InternetDLLMissing = -17,
        InternetDLLLoad = -18,
        ErrorGettingUnlockCode = -19,
        InvalidLicense = -20,
        InvalidInstallID = -21,
        WrongLicenseNumber = -22,
        LicenseAlreadyUsed = -23,
        CannotAccessWebSite = -24,
        DLLMissing = -39,
        ASTDLLMissing = -53,
        ServiceMissing = -63,
        NoInternet = -68,
        TimedOut = -4000,
        BRIROTECServiceNotRunning = -4001
    }

    internal enum ActivationAction
    {
        Activate = 0,
        DeActivate = 1
    }

    internal enum ActivationType
    {
        Online = 0,
        Manual = 1
    }

    internal enum LogLevels
    {
        /// <summary>
        /// Levels rise from Critical (0) to Verbose (4), so comparing their numbers orders them by
        /// how much detail they allow.
        /// </summary>
        Critical = 0,
        Error,
        Warning,
        Information,
        Verbose
    }

}
