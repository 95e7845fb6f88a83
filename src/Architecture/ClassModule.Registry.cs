/*
 * Keeps the program's settings as named values under HKEY_CURRENT_USER\SOFTWARE\ELECTRON and lets
 * the rest of ClassModule read and write them by name as strings. addRegistry creates the key with
 * defaults only when it is missing. It should run before readRegistry and saveRegistry, because
 * both do nothing useful without the key: reading returns "" and saving writes nothing. Each
 * method opens its own handle on the key and closes it before returning, so no fields or handles
 * are shared between calls. readRegistry and saveRegistry each accept a fixed set of names in if
 * chains, and any other name is ignored.
 */
using System;
using Microsoft.Win32;
namespace appWelriRa.Architecture {
    partial class ClassModule {

        /// <summary>
        /// Creates and seeds the settings key on first run only. When the key already exists, no
        /// value is written or added, so a default added to this list later never reaches an
        /// existing key.
        /// </summary>
        public void addRegistry() {
            // The same subkey path appears in every method, so changing it means changing it in
            // all three.
            string sRegistry = "SOFTWARE\\ELECTRON";
            RegistryKey rKey = Registry.CurrentUser.OpenSubKey(sRegistry, true);
            // OpenSubKey returns null when the key does not exist, and only that case leads to
            // creation and seeding.
            if (rKey == null) {
                rKey = Registry.CurrentUser.CreateSubKey(sRegistry);
                // Strings are stored as registry text and come back from readRegistry exactly as
                // written.
                rKey.SetValue("UpdateDate", "31/10/2019 00:00:00");
                rKey.SetValue("Path", @"C:\Electron");
                // Int32 literals are stored as DWORD values, and readRegistry returns their
                // ToString form, for example "3".
                rKey.SetValue("TestLimitOnTheRelay", 3);
                rKey.SetValue("TestLimitOnTheButton", 3);
                rKey.SetValue("ReturnTheLeverAdvance", 1);
                rKey.SetValue("ModeAgroupNoAgroup", 0);
                rKey.SetValue("LimitGigValue00mA", 0);
                rKey.SetValue("LimitGigValue04mA", 150);
                rKey.SetValue("LimitGigValue10mA", 450);
                rKey.SetValue("LimitGigValue20mA", 900);
                rKey.SetValue("LimitGigValueADmA", 0);
                // The registry has no decimal type, so SetValue stores a decimal as its ToString
                // text, and readRegistry returns that text.
                rKey.SetValue("LimitValueVariation00mA", 0.025m);
                rKey.SetValue("LimitValueVariation04mA", 0.025m);
                rKey.SetValue("LimitValueVariation10mA", 0.025m);
                rKey.SetValue("LimitValueVariation20mA", 0.025m);
                rKey.SetValue("LimitValueVariationADmA", 0.025m);
                rKey.SetValue("LimitMinimumBurning", 1);
                rKey.SetValue("UnityMinimumBurning", 1);
                rKey.SetValue("TestLimitOnTheCO", 1);
                rKey.SetValue("TestLimitOnTheSensorsCalibrationGauging", 1);
                // The four sensor columns start with the same reference value at each level, and
                // saveRegistry can change each one separately.
                rKey.SetValue("ReferenceTemperatureS1_T000", 0.5m);
                rKey.SetValue("ReferenceTemperatureS2_T000", 0.5m);
                rKey.SetValue("ReferenceTemperatureS3_T000", 0.5m);
                rKey.SetValue("ReferenceTemperatureS4_T000", 0.5m);
                rKey.SetValue("ReferenceTemperatureS1_T070", 65.2m);
                rKey.SetValue("ReferenceTemperatureS2_T070", 65.2m);
                rKey.SetValue("ReferenceTemperatureS3_T070", 65.2m);
                rKey.SetValue("ReferenceTemperatureS4_T070", 65.2m);
                rKey.SetValue("ReferenceTemperatureS1_T170", 157.7m);
                rKey.SetValue("ReferenceTemperatureS2_T170", 157.7m);
                rKey.SetValue("ReferenceTemperatureS3_T170", 157.7m);
                rKey.SetValue("ReferenceTemperatureS4_T170", 157.7m);
                rKey.SetValue("ReferenceTemperatureS1_T200", 198.3m);
                rKey.SetValue("ReferenceTemperatureS2_T200", 198.3m);
                rKey.SetValue("ReferenceTemperatureS3_T200", 198.3m);
                rKey.SetValue("ReferenceTemperatureS4_T200", 198.3m);
                rKey.SetValue("LimitValueTemperatureVariation", 1.0m);
                rKey.SetValue("TheLastChoiceOfEquipment",  0);
                rKey.SetValue("TheLastChoiceOfHardwareVersion",  1.0m);
                rKey.SetValue("TheLastChoiceOfFirmwareVersion",  1.0m);
                // These are ints, while the ReferenceTemperature values above are decimals, so
                // they are stored as DWORD rather than text.
                rKey.SetValue("ReferenceValueForTemperature1", 0);
                rKey.SetValue("ReferenceValueForTemperature2", 65);
                rKey.SetValue("ReferenceValueForTemperature3", 158);
                rKey.SetValue("ReferenceValueForTemperature4", 200);
                rKey.SetValue("AdjustedValuesReport", 1);
                // This one is stored as a string even though it looks numeric, so it stays text in
                // the registry.
                rKey.SetValue("TheProductCodeOrModel", "41");
                // readRegistry does not return this seed as a number: it maps 1 to the remote
                // connection string and 0 to the local one.
                rKey.SetValue("Host", 1);
                rKey.SetValue("Synchronize", 0);
                rKey.SetValue("UpdateServer", 0);
                rKey.SetValue("UpdateToLeave", 0);
                rKey.SetValue("UpdateToEnter", 1);
                rKey.SetValue("LocalLocked", 1);
                rKey.SetValue("SyncBegin", 0);
                rKey.SetValue("SyncEnd", 0);
                rKey.SetValue("LanguageNumberGiga", 1);
               
            }
            // This runs on both paths. It releases either the handle that was opened or the one
            // that was just created.
            rKey.Close();
        }
        /// <summary>
        /// Returns a setting as a string for one of the names tested below. Most names return
        /// GetValue(...).ToString(), so DWORD 3 becomes "3" and text stays text. Host and
        /// isConnected are mapped instead. Returns "" when the key is missing or the name has no
        /// branch.
        /// </summary>
        public string readRegistry(string sRegistry) {
            // Used only by the Host and isConnected branches to hold the stored value as an int.
            int iSelectExpression = 0;
            // This stays the result for any name that matches no branch, and for Host or
            // isConnected values other than 0 and 1.
            string sReadRegistry = "";
            string sRegKey = "SOFTWARE\\ELECTRON";
            // The key is opened for writing even though this method only reads from it.
            RegistryKey rKey = Registry.CurrentUser.OpenSubKey(sRegKey, true);
            // When the key does not exist, every branch is skipped and the method returns ""
            // without throwing.
            if (rKey != null)
            {
                // The tests are separate ifs, not else-ifs, so all of them are checked on every
                // call, and at most one matches. Each plain branch needs the value to be present:
                // for a missing value GetValue returns null and the ToString call throws
                // NullReferenceException.
                if (sRegistry == "UpdateDate")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "Path")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "TestLimitOnTheRelay")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "TestLimitOnTheButton")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReturnTheLeverAdvance")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ModeAgroupNoAgroup")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitGigValue00mA")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitGigValue04mA")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitGigValue10mA")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitGigValue20mA")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitGigValueADmA")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitValueVariation00mA")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitValueVariation04mA")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitValueVariation10mA")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitValueVariation20mA")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitValueVariationADmA")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitMinimumBurning")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "UnityMinimumBurning")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "TestLimitOnTheCO")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "TestLimitOnTheSensorsCalibrationGauging")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS1_T000")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS2_T000")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS3_T000")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS4_T000")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS1_T070")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS2_T070")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS3_T070")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS4_T070")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS1_T170")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS2_T170")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS3_T170")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS4_T170")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS1_T200")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS2_T200")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS3_T200")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceTemperatureS4_T200")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LimitValueTemperatureVariation")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "TheLastChoiceOfEquipment")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "TheLastChoiceOfHardwareVersion")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "TheLastChoiceOfFirmwareVersion")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceValueForTemperature1")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceValueForTemperature2")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceValueForTemperature3")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "ReferenceValueForTemperature4")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "AdjustedValuesReport")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "TheProductCodeOrModel")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "Host")
                {
                    // Convert.ToInt32 accepts both the seeded integer and numeric text, so it also
                    // handles a value that saveRegistry has rewritten. A missing Host value
                    // converts from null to 0 and selects the local string.
                    iSelectExpression = Convert.ToInt32(rKey.GetValue(sRegistry));
                    // Only 0 and 1 are mapped. For example, after saveRegistry("Host", "0") this
                    // returns the localhost string, and a stored 2 gives "".
                    if (iSelectExpression == 0)
                        sReadRegistry = "Server=localhost; Database=electron_local; UID=root; Password=YOUR_LOCAL_PASSWORD;";
                    if (iSelectExpression == 1)
                        sReadRegistry = "server=db1.remote.example; database=elect01_app; uid=YOUR_USER; password=YOUR_PASSWORD;";
                }
                // addRegistry never creates "isConnected" (FormMain saves it at login). When it is
                // absent, GetValue yields null, Convert.ToInt32(null) gives 0, and the result is
                // "0". Values other than 0 and 1 give "".
                if (sRegistry == "isConnected")
                {
                    iSelectExpression = Convert.ToInt32(rKey.GetValue(sRegistry));
                    if (iSelectExpression == 0)
                        sReadRegistry = "0";
                    if (iSelectExpression == 1)
                        sReadRegistry = "1";
                }
                // addRegistry does not create this value and saveRegistry has no branch for it, so
                // this read needs it to be present. When it is absent, GetValue returns null and
                // ToString throws.
                if (sRegistry == "PathUpload")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "LocalLocked")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "Synchronize")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "UpdateServer")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "SyncBegin")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                if (sRegistry == "SyncEnd")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();
                // UpdateToLeave and UpdateToEnter are seeded by addRegistry but have no branch
                // here, so asking for either returns "".
                if (sRegistry == "LanguageNumberGiga")
                    sReadRegistry = rKey.GetValue(sRegistry).ToString();

                // Close runs only inside the null check, because there is no handle to release
                // when the key was missing.
                rKey.Close();
            }
            // The empty default covers three cases: a missing key, an unknown name, and an
            // out-of-range Host or isConnected value.
            return sReadRegistry;
        }

        /// <summary>
        /// Chooses a connection string without reading the registry. true gives the db2 remote
        /// server named in App.config and false gives localhost. The remote server here is not the
        /// db1 server that readRegistry("Host") returns.
        /// </summary>
        public string IsRemoteConnection(bool bRemote) {
            string sIsRemoteConnection = "";
            if (bRemote == true) {
				// AppSettings returns null for a key that is not configured, so in that case the
				// result is null rather than "".
				sIsRemoteConnection = System.Configuration.ConfigurationManager.AppSettings["RemoteConnection"];
            } else {
                sIsRemoteConnection = "Server=localhost; Database=electron_local; UID=root; Password=YOUR_LOCAL_PASSWORD;";
			}
			return sIsRemoteConnection;
        }

        /// <summary>
        /// Writes one named setting into the existing key. Names that match no branch, such as
        /// PathUpload, are ignored with no error. Most values are written as the given text. A
        /// fixed group is first converted with Convert.ToInt16, and those branches throw when the
        /// text is not an integer.
        /// </summary>
        public void saveRegistry(string sRegistry, string sValue) {
            string sRegKey = "SOFTWARE\\ELECTRON";
            // The key is only opened, never created here, so saving before addRegistry has run
            // writes nothing.
            RegistryKey rKey = Registry.CurrentUser.OpenSubKey(sRegKey, true);
            // A missing key gives a silent no-op rather than an exception, and the caller cannot
            // tell that nothing was saved.
            if (rKey != null) {
                // The value is stored as text, so it can replace a seeded DWORD with a string
                // value. For example, TestLimitOnTheRelay is seeded as DWORD 3, and saving "5"
                // leaves the string "5". readRegistry still returns "5" because it calls ToString
                // either way.
                if (sRegistry == "UpdateDate")
                    rKey.SetValue("UpdateDate", sValue);
                if (sRegistry == "Path")
                    rKey.SetValue("Path", sValue);
                if (sRegistry == "TestLimitOnTheRelay")
                    rKey.SetValue("TestLimitOnTheRelay", sValue);
                if (sRegistry == "TestLimitOnTheButton")
                    rKey.SetValue("TestLimitOnTheButton", sValue);
                if (sRegistry == "ReturnTheLeverAdvance")
                    rKey.SetValue("ReturnTheLeverAdvance", sValue);
                if (sRegistry == "ModeAgroupNoAgroup")
                    rKey.SetValue("ModeAgroupNoAgroup", sValue);
                if (sRegistry == "LimitGigValue00mA")
                    rKey.SetValue("LimitGigValue00mA", sValue);
                if (sRegistry == "LimitGigValue04mA")
                    rKey.SetValue("LimitGigValue04mA", sValue);
                if (sRegistry == "LimitGigValue10mA")
                    rKey.SetValue("LimitGigValue10mA", sValue);
                if (sRegistry == "LimitGigValue20mA")
                    rKey.SetValue("LimitGigValue20mA", sValue);
                if (sRegistry == "LimitGigValueADmA")
                    rKey.SetValue("LimitGigValueADmA", sValue);
                if (sRegistry == "LimitValueVariation00mA")
                    rKey.SetValue("LimitValueVariation00mA", sValue);
                if (sRegistry == "LimitValueVariation04mA")
                    rKey.SetValue("LimitValueVariation04mA", sValue);
                if (sRegistry == "LimitValueVariation10mA")
                    rKey.SetValue("LimitValueVariation10mA", sValue);
                if (sRegistry == "LimitValueVariation20mA")
                    rKey.SetValue("LimitValueVariation20mA", sValue);
                if (sRegistry == "LimitValueVariationADmA")
                    rKey.SetValue("LimitValueVariationADmA", sValue);
                // Convert.ToInt16 needs integer text in the range -32768 to 32767. "1.5" and "abc"
                // throw FormatException, "40000" throws OverflowException, and a null sValue
                // becomes 0. On a throw, nothing is written for this name.
                if (sRegistry == "LimitMinimumBurning")
                    rKey.SetValue("LimitMinimumBurning", Convert.ToInt16(sValue));
                if (sRegistry == "UnityMinimumBurning")
                    rKey.SetValue("UnityMinimumBurning", Convert.ToInt16(sValue));
                if (sRegistry == "TestLimitOnTheCO")
                    rKey.SetValue("TestLimitOnTheCO", sValue);
                if (sRegistry == "TestLimitOnTheSensorsCalibrationGauging")
                    rKey.SetValue("TestLimitOnTheSensorsCalibrationGauging", sValue);
                if (sRegistry == "ReferenceTemperatureS1_T000")
                    rKey.SetValue("ReferenceTemperatureS1_T000", sValue);
                if (sRegistry == "ReferenceTemperatureS2_T000")
                    rKey.SetValue("ReferenceTemperatureS2_T000", sValue);
                if (sRegistry == "ReferenceTemperatureS3_T000")
                    rKey.SetValue("ReferenceTemperatureS3_T000", sValue);
                if (sRegistry == "ReferenceTemperatureS4_T000")
                    rKey.SetValue("ReferenceTemperatureS4_T000", sValue);
                if (sRegistry == "ReferenceTemperatureS1_T070")
                    rKey.SetValue("ReferenceTemperatureS1_T070", sValue);
                if (sRegistry == "ReferenceTemperatureS2_T070")
                    rKey.SetValue("ReferenceTemperatureS2_T070", sValue);
                if (sRegistry == "ReferenceTemperatureS3_T070")
                    rKey.SetValue("ReferenceTemperatureS3_T070", sValue);
                if (sRegistry == "ReferenceTemperatureS4_T070")
                    rKey.SetValue("ReferenceTemperatureS4_T070", sValue);
                if (sRegistry == "ReferenceTemperatureS1_T170")
                    rKey.SetValue("ReferenceTemperatureS1_T170", sValue);
                if (sRegistry == "ReferenceTemperatureS2_T170")
                    rKey.SetValue("ReferenceTemperatureS2_T170", sValue);
                if (sRegistry == "ReferenceTemperatureS3_T170")
                    rKey.SetValue("ReferenceTemperatureS3_T170", sValue);
                if (sRegistry == "ReferenceTemperatureS4_T170")
                    rKey.SetValue("ReferenceTemperatureS4_T170", sValue);
                if (sRegistry == "ReferenceTemperatureS1_T200")
                    rKey.SetValue("ReferenceTemperatureS1_T200", sValue);
                if (sRegistry == "ReferenceTemperatureS2_T200")
                    rKey.SetValue("ReferenceTemperatureS2_T200", sValue);
                if (sRegistry == "ReferenceTemperatureS3_T200")
                    rKey.SetValue("ReferenceTemperatureS3_T200", sValue);
                if (sRegistry == "ReferenceTemperatureS4_T200")
                    rKey.SetValue("ReferenceTemperatureS4_T200", sValue);
                // The text is stored as given with no check, so a caller can write a non-numeric
                // value here, and readRegistry returns it unchanged.
                if (sRegistry == "LimitValueTemperatureVariation")
                    rKey.SetValue("LimitValueTemperatureVariation", sValue);
                if (sRegistry == "TheLastChoiceOfEquipment")
                    rKey.SetValue("TheLastChoiceOfEquipment", sValue);
                if (sRegistry == "TheLastChoiceOfHardwareVersion")
                    rKey.SetValue("TheLastChoiceOfHardwareVersion", sValue);
                if (sRegistry == "TheLastChoiceOfFirmwareVersion")
                    rKey.SetValue("TheLastChoiceOfFirmwareVersion", sValue);
                if (sRegistry == "ReferenceValueForTemperature1")
                    rKey.SetValue("ReferenceValueForTemperature1", sValue);
                if (sRegistry == "ReferenceValueForTemperature2")
                    rKey.SetValue("ReferenceValueForTemperature2", sValue);
                if (sRegistry == "ReferenceValueForTemperature3")
                    rKey.SetValue("ReferenceValueForTemperature3", sValue);
                if (sRegistry == "ReferenceValueForTemperature4")
                    rKey.SetValue("ReferenceValueForTemperature4", sValue);
                if (sRegistry == "AdjustedValuesReport")
                    rKey.SetValue("AdjustedValuesReport", sValue);
                if (sRegistry == "TheProductCodeOrModel")
                    rKey.SetValue("TheProductCodeOrModel", sValue);
                // Any Int16 is accepted here, but readRegistry("Host") maps only 0 and 1. Saving
                // "2" therefore succeeds, yet later reads return "".
                if (sRegistry == "Host")
                    rKey.SetValue("Host", Convert.ToInt16(sValue));
                // After saveRegistry("isConnected", "1"), readRegistry("isConnected") returns "1".
                // Saving "0" makes it return "0".
                if (sRegistry == "isConnected")
                    rKey.SetValue("isConnected", Convert.ToInt16(sValue));
                if (sRegistry == "Synchronize")
                    rKey.SetValue("Synchronize", Convert.ToInt16(sValue));
                if (sRegistry == "UpdateServer")
                    rKey.SetValue("UpdateServer", Convert.ToInt16(sValue));
                // This and UpdateToEnter can be written, but readRegistry has no branch for
                // either, so they cannot be read back through it.
                if (sRegistry == "UpdateToLeave")
                    rKey.SetValue("UpdateToLeave", Convert.ToInt16(sValue));
                if (sRegistry == "UpdateToEnter")
                    rKey.SetValue("UpdateToEnter", Convert.ToInt16(sValue));
                if (sRegistry == "LocalLocked")
                    rKey.SetValue("LocalLocked", Convert.ToInt16(sValue));
                if (sRegistry == "SyncBegin")
                    rKey.SetValue("SyncBegin", Convert.ToInt16(sValue));
                if (sRegistry == "SyncEnd")
                    rKey.SetValue("SyncEnd", Convert.ToInt16(sValue));
                // This is the last integer-converted setting. Like the others above, non-integer
                // text throws before anything is written.
                if (sRegistry == "LanguageNumberGiga")
                    rKey.SetValue("LanguageNumberGiga", Convert.ToInt16(sValue));


                // Close is reached only when every branch above finished without throwing. It
                // releases the handle opened at the top of the method.
                rKey.Close();
            }

        }

    }
}
