/*
 * Catalog of alert codes, one nested struct per code, each holding only static fields. These are
 * an AlarmID, an ErrorCode string equal to the struct's own name, an ErrorDescription text and,
 * for some codes, an ErrorDetails text or an ApplicationName. No struct has instance members, so
 * code reads a value as ErrorCodes.THD1001.ErrorDescription without creating anything. The fields
 * are static but neither const nor readonly, so an assignment anywhere changes the value for the
 * whole process.
 */
using System.Linq;

namespace EvsaRio.VeAlert
{
    /// <summary>
    /// Texts containing {0}, {1} or {2} are composite format strings for string.Format. Passing
    /// fewer arguments than the highest placeholder needs throws FormatException, while extra
    /// arguments are ignored.
    /// </summary>
    public class ErrorCodes
    {
        public struct NSL1001
        {
            /// <summary>
            /// Every entry uses AlarmID 3 except DRV1001, which uses 1.
            /// </summary>
            public static int AlarmID = 3;
            public static string ErrorCode = "NSL1001";
            /// <summary>
            /// {0} takes a count. For example, string.Format(ErrorDescription, 2) gives "... has 2
            /// Error(s). ...", and NSL1002 does the same for warnings.
            /// </summary>
            public static string ErrorDescription = "NovaBackup has {0} Error(s). Please open NovaBackup to view log.";
        }

        public struct NSL1002
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "NSL1002";
            public static string ErrorDescription = "NovaBackup has {0} Warning(s), Please open NovaBackup to view log.";
        }

        public struct THD1001
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "THD1001";
            /// <summary>
            /// ErrorDescription takes only the minute count. ErrorDetails takes a name first and
            /// the minutes second, so ("Ch1", 30) gives "No calls from [Ch1] for the past 30
            /// minutes".
            /// </summary>
            public static string ErrorDescription = "No calls detected for the past {0} minutes";
            public static string ErrorDetails = "No calls from [{0}] for the past {1} minutes";
        }

        public struct THD1002
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "THD1002";
            /// <summary>
            /// Same shape as THD1001, with the count read as hours.
            /// </summary>
            public static string ErrorDescription = "No calls detected for the past {0} hours";
            public static string ErrorDetails = "No calls from [{0}] for the past {1} hours";
        }

        public struct THD1003
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "THD1003";
            /// <summary>
            /// Starts with a space and has no placeholder, so the subject text has to be put in
            /// front of it by concatenation, not by string.Format.
            /// </summary>
            public static string ErrorDescription = " has not yet configure channel threshold.";
        }

        public struct THD1004
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "THD1004";
            /// <summary>
            /// {0} is the duration limit and {1} the number of hours. THD1005 to THD1007 keep this
            /// argument order, using days or a maximum instead.
            /// </summary>
            public static string ErrorDescription = "Minimum call duration is less than {0} for the past {1} hour(s).";
            /// <summary>
            /// This same detail text is shared by THD1004 to THD1011. For example, ("Ch1",
            /// "00:00:45") gives "[Ch1] total call duration: 00:00:45".
            /// </summary>
            public static string ErrorDetails = "[{0}] total call duration: {1}";
        }

        public struct THD1005
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "THD1005";
            public static string ErrorDescription = "Minimum call duration is less than {0} for the past {1} day(s)";
            public static string ErrorDetails = "[{0}] total call duration: {1}";
        }

        public struct THD1006
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "THD1006";
            public static string ErrorDescription = "Maximum call duration is more than {0} for the past {1} hour(s)";
            public static string ErrorDetails = "[{0}] total call duration: {1}";
        }

        public struct THD1007
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "THD1007";
            public static string ErrorDescription = "Maximum call duration is more than {0} for the past {1} day(s)";
            public static string ErrorDetails = "[{0}] total call duration: {1}";
        }

        public struct THD1008
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "THD1008";
            /// <summary>
            /// The group entries THD1008 to THD1011 shift the order by one: {0} is the group name,
            /// {1} the limit and {2} the hours or days, so three arguments are needed.
            /// </summary>
            public static string ErrorDescription = "Minimum call duration for Group:[{0}] is less than {1} for the past {2} hour(s)";
            public static string ErrorDetails = "[{0}] total call duration: {1}";
        }

        public struct THD1009
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "THD1009";
            public static string ErrorDescription = "Minimum call duration for Group:[{0}] is less than {1} for the past {2} day(s)";
            public static string ErrorDetails = "[{0}] total call duration: {1}";
        }

        public struct THD1010
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "THD1010";
            public static string ErrorDescription = "Maximum call duration for Group:[{0}] is more than {1} for the past {2} hour(s)";
            public static string ErrorDetails = "[{0}] total call duration: {1}";
        }

        public struct THD1011
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "THD1011";
            public static string ErrorDescription = "Maximum call duration for Group:[{0}] is more than {1} for the past {2} day(s)";
            public static string ErrorDetails = "[{0}] total call duration: {1}";
        }

        public struct BTL1001
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "BTL1001";
            public static string ErrorDescription = "Found Error in BootRecord.log";
        }

        public struct ARC1001
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "ARC1001";
            public static string ErrorDescription = "VeArchiver Service is not running.";
        }

        public struct DRV1001
        {
            public static int AlarmID = 1;
            public static string ErrorCode = "DRV1001";
            /// <summary>
            /// {0} is the drive and {1} the free space in MB, so ("D:", 512) gives "Drive D:
            /// Capacity is more than 70%. Free Space = 512 MB". The 70% is fixed text and is not
            /// computed here.
            /// </summary>
            public static string ErrorDescription = "Drive {0} Capacity is more than 70%. Free Space = {1} MB";
        }

        public struct EVE1001
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "EVE1001";
            /// <summary>
            /// {0} takes the application error text and {1} the event id.
            /// </summary>
            public static string ErrorDescription = "Application Error: {0}. EventID: {1}";
        }

        public struct SVC1001
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "SVC1001";
            public static string ErrorDescription = "VeService is not running.";
        }

        public struct LNK1001
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "LNK1001";
            public static string ErrorDescription = "VeLink Service is not running.";
        }

        public struct MAI001
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "MAI001";
            public static string ErrorDescription = "Smtp Error. Please check your Email Server Setting";
        }

        public struct VSA001
        {
            public static int AlarmID = 3;
            public static string ErrorCode = "VSA001";
            /// <summary>
            /// This is the only entry that carries an ApplicationName alongside its code and text.
            /// </summary>
            public static string ApplicationName = "VeCaptureAdapter";
            public static string ErrorDescription = "Failed to get license key from database.";
        }
    }
}
