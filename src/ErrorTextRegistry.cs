/*
 * Maps each error id to its message text and gives callers a new text item per lookup.
 * ErrorRecordItem's constructor calls Item through Instance, so the dictionary is built at the
 * latest when the first error item is created. Every enum member except eUndefined has an entry;
 * ids without one get an item with empty text. Messages use composite-format placeholders such as
 * {0}, which ErrorRecordItem fills from the item's context.
 */
using System;
using System.Collections.Generic;
using Vector.DaVinci.Framework.Common;

namespace Vector.DaVinci.Workflow.ErrorHandling
{
    /// <summary>
    /// Members take consecutive values from 0 in declaration order, so eUndefined, the default
    /// value of an ErrorId, is 0 and the digits in a name are not its value: P1004 is 3 because
    /// P1003 is not declared. Enum.ToString yields the member name, which is what appears in
    /// rendered messages.
    /// </summary>
    public enum ErrorId
    {
        /// <summary>
        /// eUndefined has no registry entry, so Item returns empty text for it;
        /// ErrorRecord.NextItem uses it for the end marker.
        /// </summary>
        eUndefined,P1001,P1002,P1004,P1005,P1006,P1007,P1008,P1009,P1010,
        P1011,P1012,P1013,P1014,P1015,P1016,P1017,P1018,P1019,P1020,
        /// <summary>
        /// P1022 is not declared, so P1023 directly follows P1021; adding a member anywhere above
        /// shifts the value of every later member, while the printed names stay the same.
        /// </summary>
        P1021,P1023,P1024,P1025,P1026,P1027,P1028,P1029,P1030,P1031,
        /// <summary>
        /// P1032 to P1035 all register "Internal error: {0}", as P1038 to P1040 share the malformed
        /// API token text; only the printed id tells them apart.
        /// </summary>
        P1032,P1033,P1034,P1035,P1036,P1037,P1038,P1039,P1040,P1041,
        /// <summary>
        /// P1045 fills {1} and {2} as well as {0}, so it takes three context values and prints the
        /// first after the second: context {"a", "2", "1"} gives "API version 2 specified in a
        /// disagrees with the API version 1 found in other files of the series". P1043, P1046 and
        /// P1048 share one text, P1044, P1047 and P1049 another.
        /// </summary>
        P1042,P1043,P1044,P1045,P1046,P1047,P1048,P1049,P1050,P1051,
        /// <summary>
        /// From P1050 to P1071 every text repeats an earlier one, for example P1052 matches P1004
        /// and P1063 matches P1008, so those messages differ only in the printed id.
        /// </summary>
        P1052,P1053,P1054,P1055,P1056,P1057,P1058,P1059,P1060,P1061,
        /// <summary>
        /// P1065 and P1066, like P1002, take two context values: the quoted name in {0} and the
        /// detail in {1}.
        /// </summary>
        P1062,P1063,P1064,P1065,P1066,P1067,P1068,P1069,P1070,P1071,
        /// <summary>
        /// Texts without placeholders, such as P1011 or X1003, print unchanged; with a null context
        /// a text that has placeholders prints them literally, so P1008 reads "Input file does not
        /// exist: {0}". P1072 takes two context values.
        /// </summary>
        P1072,P1073,X1001,X1002,X1003,X1004,X1005,X1006,X1007,X1008,
        /// <summary>
        /// M1010 takes three context values; context {"Check", "a.arxml", "missing reference"}
        /// gives "Check: in a.arxml the following issue was detected: missing reference".
        /// </summary>
        M1001,M1002,M1003,M1004,M1005,M1006,M1007,M1008,M1009,M1010,
        /// <summary>
        /// S1001 and S1002 consist of "{0}" only, so the whole message is the first context value,
        /// and a null context prints the bare "{0}".
        /// </summary>
        S1001,S1002
    }

    public sealed class ErrorTextRegistry
    {
        #region Singleton

        /// <summary>
        /// Holds the single registry; null until Instance is first read.
        /// </summary>
        private static ErrorTextRegistry m_instance;

        public static ErrorTextRegistry Instance
        {
            get
            {
                // Creates the registry on the first read and returns that same instance from then
                // on.
                return m_instance ?? (m_instance = new ErrorTextRegistry());
            }
        }

        #endregion

        #region Associations

        /// <summary>
        /// Set once in the constructor and afterwards only read, through Item.
        /// </summary>
        private Dictionary<ErrorId, ErrorTextItem> Registry { get; set; }

        #endregion

        #region Constructor

        private ErrorTextRegistry()
        {
            // A collection initializer calls Add for each pair, so a repeated key would throw
            // ArgumentException when the registry is created; each key here appears once.
            Registry = new Dictionary<ErrorId, ErrorTextItem>()
            {
                {ErrorId.P1001, new ErrorTextItem("Error regarding the multiplicity of the command line argument(s): {0}", "") },
                {ErrorId.P1002, new ErrorTextItem("Error parsing command line for \"{0}\": {1}", "") },
                {ErrorId.P1004, new ErrorTextItem("The log verbosity level is malformed: {0}", "") },
                {ErrorId.P1005, new ErrorTextItem("Error in \"{0}\": {1}", "") },
                {ErrorId.P1006, new ErrorTextItem("Runtime error: {0}", "") },
                {ErrorId.P1007, new ErrorTextItem("Exception occurred: {0}", "") },
                {ErrorId.P1008, new ErrorTextItem("Input file does not exist: {0}", "") },
                {ErrorId.P1009, new ErrorTextItem("Could not determine base file name: {0}", "") },
                {ErrorId.P1010, new ErrorTextItem("Invalid start token for command-line parameter: {0}", "") },
                {ErrorId.P1011, new ErrorTextItem("Malformed filename of user variable definition file", "") },
                {ErrorId.P1012, new ErrorTextItem("User Variable definition file does not exist: {0}", "") },
                {ErrorId.P1013, new ErrorTextItem("User Variable definition file does not exist: {0}", "") },
                {ErrorId.P1014, new ErrorTextItem("XML Schema file for user variable definition not found: {0}", "") },
                {ErrorId.P1015, new ErrorTextItem("Could not extract content of command line argument -d/--define", "") },
                {ErrorId.P1016, new ErrorTextItem("Parsing of command line argument -d/--define failed: {0}", "") },
                {ErrorId.P1017, new ErrorTextItem("Parsing of the symbol of command line argument -d/--define failed: {0}", "") },
                {ErrorId.P1018, new ErrorTextItem("Parsing of the value of command line argument -d/--define failed: {0}", "") },
                {ErrorId.P1019, new ErrorTextItem("Symbol defined by command line argument -d/--define is already defined in user variable XML file: {0}", "") },
                {ErrorId.P1020, new ErrorTextItem("Unable to set the search path because the directory where the VASE executable exists could not be determined", "") },
                {ErrorId.P1021, new ErrorTextItem("Unable to set the search path because the directory to where the VASE executable exists is too long: {0}", "") },
                {ErrorId.P1023, new ErrorTextItem("The name of the script file passed to the program is empty or contains invalid characters: {0}", "") },
                {ErrorId.P1024, new ErrorTextItem("Required permissions to access the script file are not available: {0}", "") },
                {ErrorId.P1025, new ErrorTextItem("Path of the script file contains colon that is not part of a volume identifier: {0}", "") },
                {ErrorId.P1026, new ErrorTextItem("Path of the script file is too long: {0}", "") },
                {ErrorId.P1027, new ErrorTextItem("Path of the script file does not exist: {0}", "") },
                {ErrorId.P1028, new ErrorTextItem("Path of the script file is a directory or no permission to access the file exists: {0}", "") },
                {ErrorId.P1029, new ErrorTextItem("Script file not found: {0}", "") },
                {ErrorId.P1030, new ErrorTextItem("Out of memory, cannot open script file: {0}", "") },
                {ErrorId.P1031, new ErrorTextItem("I/O issue detected, cannot open script file: {0}", "") },
                {ErrorId.P1032, new ErrorTextItem("Internal error: {0}", "") },
                {ErrorId.P1033, new ErrorTextItem("Internal error: {0}", "") },
                {ErrorId.P1034, new ErrorTextItem("Internal error: {0}", "") },
                {ErrorId.P1035, new ErrorTextItem("Internal error: {0}", "") },
                {ErrorId.P1036, new ErrorTextItem("Invalid API token found", "") },
                {ErrorId.P1037, new ErrorTextItem("Major version of API token has an unsupported value: {0}", "") },
                {ErrorId.P1038, new ErrorTextItem("Malformed API token found: {0}", "") },
                {ErrorId.P1039, new ErrorTextItem("Malformed API token found: {0}", "") },
                {ErrorId.P1040, new ErrorTextItem("Malformed API token found: {0}", "") },
                {ErrorId.P1041, new ErrorTextItem("Failed to extract major version number in API token: {0}", "") },
                {ErrorId.P1042, new ErrorTextItem("Failed to extract minor version number in API token: {0}", "") },
                {ErrorId.P1043, new ErrorTextItem("A mixture of command-line option -y resp. --python with -y<n> resp. --python<n> is not supported", "") },
                {ErrorId.P1044, new ErrorTextItem("Neither command-line option -y resp. --python nor -y<n> resp. --python<n> found on the command line", "") },
                {ErrorId.P1045, new ErrorTextItem("API version {1} specified in {0} disagrees with the API version {2} found in other files of the series", "") },
                {ErrorId.P1046, new ErrorTextItem("A mixture of command-line option -y resp. --python with -y<n> resp. --python<n> is not supported", "") },
                {ErrorId.P1047, new ErrorTextItem("Neither command-line option -y resp. --python nor -y<n> resp. --python<n> found on the command line", "") },
                {ErrorId.P1048, new ErrorTextItem("A mixture of command-line option -y resp. --python with -y<n> resp. --python<n> is not supported", "") },
                {ErrorId.P1049, new ErrorTextItem("Neither command-line option -y resp. --python nor -y<n> resp. --python<n> found on the command line", "") },
                {ErrorId.P1050, new ErrorTextItem("Error regarding the multiplicity of the command line argument(s): {0}", "") },
                {ErrorId.P1051, new ErrorTextItem("Error regarding the multiplicity of the command line argument(s): {0}", "") },
                {ErrorId.P1052, new ErrorTextItem("The log verbosity level is malformed: {0}", "") },
                {ErrorId.P1053, new ErrorTextItem("Unable to set the search path because the directory where the VASE executable exists could not be determined", "") },
                {ErrorId.P1054, new ErrorTextItem("Unable to set the search path because the directory to where the VASE executable exists is too long: {0}", "") },
                {ErrorId.P1055, new ErrorTextItem("Error in \"{0}\": {1}", "") },
                {ErrorId.P1056, new ErrorTextItem("Runtime error: {0}", "") },
                {ErrorId.P1057, new ErrorTextItem("Exception occurred: {0}", "") },
                {ErrorId.P1058, new ErrorTextItem("Could not extract content of command line argument -d/--define", "") },
                {ErrorId.P1059, new ErrorTextItem("Parsing of command line argument -d/--define failed: {0}", "") },
                {ErrorId.P1060, new ErrorTextItem("Parsing of the symbol of command line argument -d/--define failed: {0}", "") },
                {ErrorId.P1061, new ErrorTextItem("Parsing of the value of command line argument -d/--define failed: {0}", "") },
                {ErrorId.P1062, new ErrorTextItem("Symbol defined by command line argument -d/--define is already defined in user variable XML file: {0}", "") },
                {ErrorId.P1063, new ErrorTextItem("Input file does not exist: {0}", "") },
                {ErrorId.P1064, new ErrorTextItem("Could not determine base file name: {0}", "") },
                {ErrorId.P1065, new ErrorTextItem("Error parsing command line for \"{0}\": {1}", "") },
                {ErrorId.P1066, new ErrorTextItem("Error parsing command line for \"{0}\": {1}", "") },
                {ErrorId.P1067, new ErrorTextItem("Could not extract content of command line argument -d/--define", "") },
                {ErrorId.P1068, new ErrorTextItem("Parsing of command line argument -d/--define failed: {0}", "") },
                {ErrorId.P1069, new ErrorTextItem("Parsing of the symbol of command line argument -d/--define failed: {0}", "") },
                {ErrorId.P1070, new ErrorTextItem("Parsing of the value of command line argument -d/--define failed: {0}", "") },
                {ErrorId.P1071, new ErrorTextItem("Symbol defined by command line argument -d/--define is already defined in user variable XML file: {0}", "") },
                {ErrorId.P1072, new ErrorTextItem("Invalid AUTOSAR schema version for the usage of API-1 found: \"{0}\" in file \"{1}\"", "") },
                {ErrorId.P1073, new ErrorTextItem("Unable to determine the version of the AUTOSAR schema in file \"{0}\"", "") },
                {ErrorId.X1001, new ErrorTextItem("XML element expected, found {0}", "") },
                {ErrorId.X1002, new ErrorTextItem("XML element expected, found {0}", "") },
                {ErrorId.X1003, new ErrorTextItem("Empty variable name found", "") },
                {ErrorId.X1004, new ErrorTextItem("User Variable XML validation: {0}", "") },
                {ErrorId.X1005, new ErrorTextItem("User Variable XML validation: {0}", "") },
                {ErrorId.X1006, new ErrorTextItem("Empty variable value found for variable \"{0}\"", "") },
                {ErrorId.X1007, new ErrorTextItem("Duplicate definition of variable \"{0}\"", "") },
                {ErrorId.X1008, new ErrorTextItem("Exception raised during evaluation of user variable definition: {0}", "") },
                {ErrorId.M1001, new ErrorTextItem("Exception raised during model load: {0}", "") },
                {ErrorId.M1002, new ErrorTextItem("Model file with the name \"{0}\" does not exist", "") },
                {ErrorId.M1003, new ErrorTextItem("The applicable XML Schema is invalid: {0}", "") },
                {ErrorId.M1004, new ErrorTextItem("URL passed for XML Schema location is invalid: {0}", "") },
                {ErrorId.M1005, new ErrorTextItem("AUTOSAR Model XML validation: {0}", "") },
                {ErrorId.M1006, new ErrorTextItem("AUTOSAR Model XML validation: {0}", "") },
                {ErrorId.M1007, new ErrorTextItem("File loading error in \"{0}\": {1}", "") },
                {ErrorId.M1008, new ErrorTextItem("Exception raised during model clean-up: {0}", "") },
                {ErrorId.M1009, new ErrorTextItem("Exception raised during model clean-up: {0}", "") },
                {ErrorId.M1010, new ErrorTextItem("{0}: in {1} the following issue was detected: {2}", "") },
                {ErrorId.S1001, new ErrorTextItem("{0}", "") },
                {ErrorId.S1002, new ErrorTextItem("{0}", "") }
            };
        }

        #endregion

        #region Interface

        /// <summary>
        /// Looks up the text for an id and returns a new ErrorTextItem built from the stored one
        /// through ErrorTextItem's constructor, so callers do not receive the dictionary's
        /// instance.
        /// </summary>
        public ErrorTextItem Item (ErrorId id)
        {
            ErrorTextItem theResult;

            // A miss happens for eUndefined and for any integer cast to ErrorId outside the
            // declared members.
            if (!Registry.TryGetValue(id, out theResult))
            {
                // An item built from two empty strings; an error item holding it renders its id
                // followed by an empty message.
                return new ErrorTextItem("", "");
            }

            return new ErrorTextItem(theResult);
        }

        #endregion
    }
}
