/*
 * Stores a set of identifiers, texts, dates, a flag and two tables as plain field-and-property
 * pairs, and adds a few helpers that do not read any of that data. The stored values include two
 * parallel groups, suffixed OUT and IN, each holding a serial number, two dates and a status
 * identifier. FeedBackFrame turns a result key into message text held in sMsg,
 * OccurrenceRecordOfError and MsgBox show modal Windows Forms dialogs, and SHA1 returns an
 * uppercase hexadecimal digest of a string. existRegistry makes sure a fixed set of named values
 * exists under a per-user key in HKEY_CURRENT_USER, writing a default only for each name that is
 * absent, so calling it again leaves values already there untouched.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Text;
using System.Data;
using System.IO.Ports;

namespace appWelriRa.Architecture
{
    partial class ClassModule
    {
        #region Build-in Attributes
        /// <summary>
        /// Backing fields for the properties further down; nothing here sets them, so until a
        /// caller assigns a value each int reads 0, each DateTime reads DateTime.MinValue, the
        /// string fields read null and the flag reads false.
        /// </summary>
        int iIDActivity;
        int iIDProject;
        int iIDSystem;
        int iIDTrain;
        int iIDCar;
        int iIDLocal;
        int iIDSystemItem;
        int iIDReplaced;
        /// <summary>
        /// The OUT fields here and the IN fields below form two parallel groups with the same shape
        /// (string serial number, two dates, status id), so code that fills one group usually has a
        /// counterpart for the other.
        /// </summary>
        string sSerialNumberOUT;
        DateTime dArrivalAcceptDateOUT;
        DateTime dWarrantyDateOUT;
        int iIDStatusEquipmentOUT;
        int iIDSubstitute;
        string sSerialNumberIN;
        DateTime dArrivalAcceptDateIN;
        DateTime dWarrantyDateIN;
        int iIDStatusEquipmentIN;
        int iIDStatusActivities;
        int iNumberActivity;
        /// <summary>
        /// Stored with no rules attached; a value of false cannot be told apart from a flag that
        /// was never set.
        /// </summary>
        bool bRelatory;
        DateTime dDate;
        DateTime dArrivalTime;
        DateTime dStartTime;
        DateTime dFinishTime;
        DateTime dLunchTime;
        /// <summary>
        /// DataTable is a reference type, so these fields hold whatever table instance a caller
        /// assigns, and changes made through that instance are visible through the property as
        /// well.
        /// </summary>
        DataTable dtUsersNew;
        DataTable dtUsersOld;
        int iNumberType;
        int iDataPage;
        DateTime dCalibrationDate;
        string sProductCode;
        #endregion

        #region Serial Port Attributes
        #endregion Serial Port Attributes

        #region Variable Attributes
        #endregion Variable Attributes

        #region Variable Object Testing
        #endregion Variable Object Testing

        #region Message Attributes

        #endregion Message Attributes

        #region Encapsulation

        /// <summary>
        /// Every property is a bare pass-through with no checks, so nulls, negative ids or
        /// DateTime.MinValue are stored and returned exactly as given.
        /// </summary>
        public int IIDActivity { get => iIDActivity; set => iIDActivity = value; }
        public int IIDProject { get => iIDProject; set => iIDProject = value; }
        public string SProject { get => sProject; set => sProject = value; }
        public int IIDSystem { get => iIDSystem; set => iIDSystem = value; }
        public string SSystem { get => sSystem; set => sSystem = value; }
        public int IIDTrain { get => iIDTrain; set => iIDTrain = value; }
        public string STrain { get => sTrain; set => sTrain = value; }
        public int IIDCar { get => iIDCar; set => iIDCar = value; }
        public string SCar { get => sCar; set => sCar = value; }
        public int IIDLocal { get => iIDLocal; set => iIDLocal = value; }
        public string SDepot { get => sDepot; set => sDepot = value; }
        public int IIDSystemItem { get => iIDSystemItem; set => iIDSystemItem = value; }
        public string SSystemItem { get => sSystemItem; set => sSystemItem = value; }
        public int IIDReplaced { get => iIDReplaced; set => iIDReplaced = value; }
        /// <summary>
        /// The OUT and IN serial numbers are strings, unlike ISerialNumber further down, which is
        /// an int; pick the property that matches the type the caller holds.
        /// </summary>
        public string SSerialNumberOUT { get => sSerialNumberOUT; set => sSerialNumberOUT = value; }
        public DateTime DArrivalAcceptDateOUT { get => dArrivalAcceptDateOUT; set => dArrivalAcceptDateOUT = value; }
        public DateTime DWarrantyDateOUT { get => dWarrantyDateOUT; set => dWarrantyDateOUT = value; }
        public int IIDStatusEquipmentOUT { get => iIDStatusEquipmentOUT; set => iIDStatusEquipmentOUT = value; }
        public int IIDSubstitute { get => iIDSubstitute; set => iIDSubstitute = value; }
        public string SSerialNumberIN { get => sSerialNumberIN; set => sSerialNumberIN = value; }
        public DateTime DArrivalAcceptDateIN { get => dArrivalAcceptDateIN; set => dArrivalAcceptDateIN = value; }
        public DateTime DWarrantyDateIN { get => dWarrantyDateIN; set => dWarrantyDateIN = value; }
        public int IIDStatusEquipmentIN { get => iIDStatusEquipmentIN; set => iIDStatusEquipmentIN = value; }
        public int IIDStatusActivities { get => iIDStatusActivities; set => iIDStatusActivities = value; }
        public int INumberActivity { get => iNumberActivity; set => iNumberActivity = value; }
        public bool BRelatory { get => bRelatory; set => bRelatory = value; }
        public DateTime DDate { get => dDate; set => dDate = value; }
        public DateTime DArrivalTime { get => dArrivalTime; set => dArrivalTime = value; }
        public DateTime DStartTime { get => dStartTime; set => dStartTime = value; }
        public DateTime DFinishTime { get => dFinishTime; set => dFinishTime = value; }
        public DateTime DLunchTime { get => dLunchTime; set => dLunchTime = value; }
        public string SCustomer { get => sCustomer; set => sCustomer = value; }
        public string SSummaryFault { get => sSummaryFault; set => sSummaryFault = value; }
        public string SFaulireCause { get => sFaulireCause; set => sFaulireCause = value; }
        public string SServicePerformed { get => sServicePerformed; set => sServicePerformed = value; }
        public string SAction { get => sAction; set => sAction = value; }
        /// <summary>
        /// The getter hands back the same table object the setter received, not a copy, so a caller
        /// that edits rows through it is editing the shared instance.
        /// </summary>
        public DataTable DTUsersNew { get => dtUsersNew; set => dtUsersNew = value; }
        public DataTable DTUsersOld { get => dtUsersOld; set => dtUsersOld = value; }
        public int INumberType { get => iNumberType; set => iNumberType = value; }
        public int IDataPage { get => iDataPage; set => iDataPage = value; }
        public DateTime DCalibrationDate { get => dCalibrationDate; set => dCalibrationDate = value; }
        /// <summary>
        /// Int-typed serial number, separate from the two string serial numbers in the OUT and IN
        /// groups.
        /// </summary>
        public int ISerialNumber { get => iSerialNumber; set => iSerialNumber = value; }
        public string SProductCode { get => sProductCode; set => sProductCode = value; }

        //Methods Get and Set Object Testing
        public int IIDTpEquipment { get => iIDTpEquipment; set => iIDTpEquipment = value; }

        #endregion Encapsulation

        #region Methods


        //I display helpful feedback on success or not of the operation to finish
        public void FeedBackFrame(string sKey)
        {
            // The three checks are independent ifs that compare exact, case-sensitive strings; a
            // key such as "success" or any other unknown text matches none of them and leaves sMsg
            // holding whatever it held before.
            if(sKey == "SUCCESS")
            {
                // The trailing spaces are part of the stored text, so anything that displays or
                // compares sMsg sees them too.
                sMsg = "[ The operation was successful! ]   ";
            }
            if(sKey == "ERROR")
            {
                sMsg = ("[ The NOT operation was performed! ]   ");
            }
            // Only these three keys produce a message; callers read the result from sMsg
            // afterwards, since the method itself returns nothing.
            if (sKey == "INCOMPLETE")
            {
                sMsg = ("[ The information entered is incomplete or incorrect! Please, check! ]   ");
            }
        }



        //I record and display error
        public void OccurrenceRecordOfError(Exception ex)
        {
            // Only ex.Message is shown; the exception type, stack trace and any inner exception
            // are not displayed. The dialog is modal, so the calling code waits here until the
            // user presses OK.
            MessageBox.Show(ex.Message, "There was an error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }



        //Message box and promts
        public bool MsgBox(string sMsg)
        {//Process before delete record

            // The parameter sMsg hides the class member of the same name, so this dialog shows the
            // text passed in, not the text FeedBackFrame stored. The method returns true only when
            // the user picks Yes; any other result of the dialog returns false.
            if (MessageBox.Show(sMsg, "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {//Exclui registro
                return true;
            }
            else
            {//Retorna ao forms, não executa nada
                return false;
            }
        }



        //Hash Maker
        public string SHA1(string sMessage)
        {//Cria sHash através do sMessage
            // Encoding.ASCII turns each character outside the ASCII range into '?', so the digest
            // is computed over that converted byte sequence rather than over the original
            // characters.
            byte[] data = Encoding.ASCII.GetBytes(sMessage);
            var sha1 = new SHA1Managed();
            // SHA-1 produces a fixed 20-byte digest whatever the input length, including an empty
            // string.
            byte[] hash = sha1.ComputeHash(data);

            // The text result is built by appending one piece per digest byte, in byte order.
            string sHash = "";
            foreach (var caracter in hash)
            {
                // The X format writes uppercase hex with no padding, so a byte of 10 becomes "A"
                // and a byte of 255 becomes "FF"; the result is between 20 and 40 characters long,
                // and any stored value compared against it must be produced by this same method.
                sHash += String.Format("{0:X}", caracter);
            }
            return sHash;
        }



        //I check registry and complete it
        public void existRegistry()
        {
            //3. Organization
            string sWay = @"SOFTWARE\ELECTRON";

            //I veri y the records within the registry
            List<string> recordsDelete = new List<string>();

            //4. Search Registry HKEY_CURRENT_USER
            RegistryKey registry = Registry.CurrentUser.OpenSubKey(sWay);

            //5. I visit to find the need to create or not registry
            if (registry != null)
            {
                //5.1 I search records
                if (registry.GetValue("UpdateDate") == null) recordsDelete.Add("UpdateDate"); //Pode nao ter 
                // Each check treats a null from GetValue as an absent name and adds it to
                // recordsDelete, which despite its name collects values to create; a name that
                // exists keeps its current data even if its type or content differs from the
                // default written below.
                if (registry.GetValue("Path") == null) recordsDelete.Add("Path");
                if (registry.GetValue("TestLimitOnTheRelay") == null) recordsDelete.Add("TestLimitOnTheRelay");
                if (registry.GetValue("TestLimitOnTheButton") == null) recordsDelete.Add("TestLimitOnTheButton");
                if (registry.GetValue("ReturnTheLeverAdvance") == null) recordsDelete.Add("ReturnTheLeverAdvance");
                if (registry.GetValue("ModeAgroupNoAgroup") == null) recordsDelete.Add("ModeAgroupNoAgroup");
                if (registry.GetValue("LimitGigValue00mA") == null) recordsDelete.Add("LimitGigValue00mA");
                if (registry.GetValue("LimitGigValue04mA") == null) recordsDelete.Add("LimitGigValue04mA");
                if (registry.GetValue("LimitGigValue10mA") == null) recordsDelete.Add("LimitGigValue10mA");
                if (registry.GetValue("LimitGigValue20mA") == null) recordsDelete.Add("LimitGigValue20mA");
                if (registry.GetValue("LimitGigValueADmA") == null) recordsDelete.Add("LimitGigValueADmA");
                if (registry.GetValue("LimitValueVariation00mA") == null) recordsDelete.Add("LimitValueVariation00mA");
                if (registry.GetValue("LimitValueVariation04mA") == null) recordsDelete.Add("LimitValueVariation04mA");
                if (registry.GetValue("LimitValueVariation10mA") == null) recordsDelete.Add("LimitValueVariation10mA");
                if (registry.GetValue("LimitValueVariation20mA") == null) recordsDelete.Add("LimitValueVariation20mA");
                if (registry.GetValue("LimitValueVariationADmA") == null) recordsDelete.Add("LimitValueVariationADmA");
                if (registry.GetValue("LimitMinimumBurning") == null) recordsDelete.Add("LimitMinimumBurning");
                if (registry.GetValue("UnityMinimumBurning") == null) recordsDelete.Add("UnityMinimumBurning");
                if (registry.GetValue("TestLimitOnTheCO") == null) recordsDelete.Add("TestLimitOnTheCO");
                // The checks come in named groups; the next block covers four sensors, S1 to S4,
                // for each of four temperature suffixes, and every name must also appear in the
                // default-writing block so that a missing one gets created.
                if (registry.GetValue("TestLimitOnTheSensorsCalibrationGauging") == null) recordsDelete.Add("TestLimitOnTheSensorsCalibrationGauging");

                // T000 group; the T070, T170 and T200 groups below follow the same S1 to S4
                // pattern.
                if (registry.GetValue("ReferenceTemperatureS1_T000") == null) recordsDelete.Add("ReferenceTemperatureS1_T000");
                if (registry.GetValue("ReferenceTemperatureS2_T000") == null) recordsDelete.Add("ReferenceTemperatureS2_T000");
                if (registry.GetValue("ReferenceTemperatureS3_T000") == null) recordsDelete.Add("ReferenceTemperatureS3_T000");
                if (registry.GetValue("ReferenceTemperatureS4_T000") == null) recordsDelete.Add("ReferenceTemperatureS4_T000");

                if (registry.GetValue("ReferenceTemperatureS1_T070") == null) recordsDelete.Add("ReferenceTemperatureS1_T070");
                if (registry.GetValue("ReferenceTemperatureS2_T070") == null) recordsDelete.Add("ReferenceTemperatureS2_T070");
                if (registry.GetValue("ReferenceTemperatureS3_T070") == null) recordsDelete.Add("ReferenceTemperatureS3_T070");
                if (registry.GetValue("ReferenceTemperatureS4_T070") == null) recordsDelete.Add("ReferenceTemperatureS4_T070");

                if (registry.GetValue("ReferenceTemperatureS1_T170") == null) recordsDelete.Add("ReferenceTemperatureS1_T170");
                if (registry.GetValue("ReferenceTemperatureS2_T170") == null) recordsDelete.Add("ReferenceTemperatureS2_T170");
                if (registry.GetValue("ReferenceTemperatureS3_T170") == null) recordsDelete.Add("ReferenceTemperatureS3_T170");
                if (registry.GetValue("ReferenceTemperatureS4_T170") == null) recordsDelete.Add("ReferenceTemperatureS4_T170");

                if (registry.GetValue("ReferenceTemperatureS1_T200") == null) recordsDelete.Add("ReferenceTemperatureS1_T200");
                if (registry.GetValue("ReferenceTemperatureS2_T200") == null) recordsDelete.Add("ReferenceTemperatureS2_T200");
                if (registry.GetValue("ReferenceTemperatureS3_T200") == null) recordsDelete.Add("ReferenceTemperatureS3_T200");
                if (registry.GetValue("ReferenceTemperatureS4_T200") == null) recordsDelete.Add("ReferenceTemperatureS4_T200");

                if (registry.GetValue("LimitValueTemperatureVariation") == null) recordsDelete.Add("LimitValueTemperatureVariation");

                // These three names hold the last selections made; they are created here only so
                // that reading them never finds them absent.
                if (registry.GetValue("TheLastChoiceOfEquipment") == null) recordsDelete.Add("TheLastChoiceOfEquipment");
                if (registry.GetValue("TheLastChoiceOfHardwareVersion") == null) recordsDelete.Add("TheLastChoiceOfHardwareVersion");
                if (registry.GetValue("TheLastChoiceOfFirmwareVersion") == null) recordsDelete.Add("TheLastChoiceOfFirmwareVersion");

                if (registry.GetValue("ReferenceValueForTemperature1") == null) recordsDelete.Add("ReferenceValueForTemperature1");
                if (registry.GetValue("ReferenceValueForTemperature2") == null) recordsDelete.Add("ReferenceValueForTemperature2");
                if (registry.GetValue("ReferenceValueForTemperature3") == null) recordsDelete.Add("ReferenceValueForTemperature3");
                if (registry.GetValue("ReferenceValueForTemperature4") == null) recordsDelete.Add("ReferenceValueForTemperature4");
                if (registry.GetValue("AdjustedValuesReport") == null) recordsDelete.Add("AdjustedValuesReport");

                if (registry.GetValue("TheProductCodeOrModel") == null) recordsDelete.Add("TheProductCodeOrModel");

                // This group appears to hold connection and synchronisation settings; the first
                // run gets the defaults written below.
                if (registry.GetValue("Host") == null) recordsDelete.Add("Host");
                if (registry.GetValue("Synchronize") == null) recordsDelete.Add("Synchronize");
                if (registry.GetValue("UpdateServer") == null) recordsDelete.Add("UpdateServer");
                if (registry.GetValue("UpdateToLeave") == null) recordsDelete.Add("UpdateToLeave");
                if (registry.GetValue("UpdateToEnter") == null) recordsDelete.Add("UpdateToEnter");
                if (registry.GetValue("LocalLocked") == null) recordsDelete.Add("LocalLocked");
                if (registry.GetValue("SyncBegin") == null) recordsDelete.Add("SyncBegin");//int 1 ou 0
                if (registry.GetValue("SyncEnd") == null) recordsDelete.Add("SyncEnd");//int 1 ou 0

                // Last name checked; after this the list holds every absent name in the order
                // checked, and an empty list means the key is complete and nothing is written.
                if (registry.GetValue("LanguageNumberGiga") == null) recordsDelete.Add("LanguageNumberGiga");

                //5.2 I create registry lacks
                if (recordsDelete.Count > 0)
                {
                    //3. The organization
                    registry = Registry.CurrentUser.CreateSubKey(sWay);

                    //Verificar qual registro será deletado, e aplicar valor default

                    if (recordsDelete.IndexOf("UpdateDate") != -1) registry.SetValue("UpdateDate", (object)"31/10/2019 00:00:00");
                    // The key was reopened with CreateSubKey just above because OpenSubKey with
                    // only a name returns a read-only key that rejects SetValue. IndexOf != -1 is
                    // a plain membership test, so each missing name gets its default regardless of
                    // its position in the list.
                    if (recordsDelete.IndexOf("Path") != -1) registry.SetValue("Path", (object)@"C:\Electron");
                    // An int passed to SetValue is stored as a DWORD, so readers of this name get
                    // back an int.
                    if (recordsDelete.IndexOf("TestLimitOnTheRelay") != -1) registry.SetValue("TestLimitOnTheRelay", (object)3);
                    if (recordsDelete.IndexOf("TestLimitOnTheButton") != -1) registry.SetValue("TestLimitOnTheButton", (object)3);
                    if (recordsDelete.IndexOf("ReturnTheLeverAdvance") != -1) registry.SetValue("ReturnTheLeverAdvance", (object)1);
                    if (recordsDelete.IndexOf("ModeAgroupNoAgroup") != -1) registry.SetValue("ModeAgroupNoAgroup", (object)0);
                    if (recordsDelete.IndexOf("LimitGigValue00mA") != -1) registry.SetValue("LimitGigValue00mA", (object)0);
                    if (recordsDelete.IndexOf("LimitGigValue04mA") != -1) registry.SetValue("LimitGigValue04mA", (object)150);
                    if (recordsDelete.IndexOf("LimitGigValue10mA") != -1) registry.SetValue("LimitGigValue10mA", (object)450);
                    if (recordsDelete.IndexOf("LimitGigValue20mA") != -1) registry.SetValue("LimitGigValue20mA", (object)900);
                    if (recordsDelete.IndexOf("LimitGigValueADmA") != -1) registry.SetValue("LimitGigValueADmA", (object)0);
                    // A decimal is not a registry type, so SetValue stores its ToString text as a
                    // string value; that text follows the current culture's decimal separator, for
                    // example "0.025" or "0,025", and readers must parse it accordingly.
                    if (recordsDelete.IndexOf("LimitValueVariation00mA") != -1) registry.SetValue("LimitValueVariation00mA", (object)0.025m);
                    if (recordsDelete.IndexOf("LimitValueVariation04mA") != -1) registry.SetValue("LimitValueVariation04mA", (object)0.025m);
                    if (recordsDelete.IndexOf("LimitValueVariation10mA") != -1) registry.SetValue("LimitValueVariation10mA", (object)0.025m);
                    if (recordsDelete.IndexOf("LimitValueVariation20mA") != -1) registry.SetValue("LimitValueVariation20mA", (object)0.025m);
                    if (recordsDelete.IndexOf("LimitValueVariationADmA") != -1) registry.SetValue("LimitValueVariationADmA", (object)0.025m);
                    if (recordsDelete.IndexOf("LimitMinimumBurning") != -1) registry.SetValue("LimitMinimumBurning", (object)1);
                    if (recordsDelete.IndexOf("UnityMinimumBurning") != -1) registry.SetValue("UnityMinimumBurning", (object)1);
                    if (recordsDelete.IndexOf("TestLimitOnTheCO") != -1) registry.SetValue("TestLimitOnTheCO", (object)1);
                    if (recordsDelete.IndexOf("TestLimitOnTheSensorsCalibrationGauging") != -1) registry.SetValue("TestLimitOnTheSensorsCalibrationGauging", (object)1);

                    // Same rule as above: these decimals are stored as string text, and readers
                    // get back a string, not a number.
                    if (recordsDelete.IndexOf("ReferenceTemperatureS1_T000") != -1) registry.SetValue("ReferenceTemperatureS1_T000", (object)0.5m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS2_T000") != -1) registry.SetValue("ReferenceTemperatureS2_T000", (object)0.5m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS3_T000") != -1) registry.SetValue("ReferenceTemperatureS3_T000", (object)0.5m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS4_T000") != -1) registry.SetValue("ReferenceTemperatureS4_T000", (object)0.5m);

                    if (recordsDelete.IndexOf("ReferenceTemperatureS1_T070") != -1) registry.SetValue("ReferenceTemperatureS1_T070", (object)65.2m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS2_T070") != -1) registry.SetValue("ReferenceTemperatureS2_T070", (object)65.2m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS3_T070") != -1) registry.SetValue("ReferenceTemperatureS3_T070", (object)65.2m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS4_T070") != -1) registry.SetValue("ReferenceTemperatureS4_T070", (object)65.2m);

                    if (recordsDelete.IndexOf("ReferenceTemperatureS1_T170") != -1) registry.SetValue("ReferenceTemperatureS1_T170", (object)157.7m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS2_T170") != -1) registry.SetValue("ReferenceTemperatureS2_T170", (object)157.7m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS3_T170") != -1) registry.SetValue("ReferenceTemperatureS3_T170", (object)157.7m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS4_T170") != -1) registry.SetValue("ReferenceTemperatureS4_T170", (object)157.7m);

                    if (recordsDelete.IndexOf("ReferenceTemperatureS1_T200") != -1) registry.SetValue("ReferenceTemperatureS1_T200", (object)198.3m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS2_T200") != -1) registry.SetValue("ReferenceTemperatureS2_T200", (object)198.3m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS3_T200") != -1) registry.SetValue("ReferenceTemperatureS3_T200", (object)198.3m);
                    if (recordsDelete.IndexOf("ReferenceTemperatureS4_T200") != -1) registry.SetValue("ReferenceTemperatureS4_T200", (object)198.3m);

                    // Decimal 1.0m keeps its one decimal place, so it is written as the string
                    // "1.0" (or "1,0" under a comma-separator culture), not as "1".
                    if (recordsDelete.IndexOf("LimitValueTemperatureVariation") != -1) registry.SetValue("LimitValueTemperatureVariation", (object)1.0m);

                    if (recordsDelete.IndexOf("TheLastChoiceOfEquipment") != -1) registry.SetValue("TheLastChoiceOfEquipment", (object)0);
                    // These two version defaults are decimals too, so they are stored as text in
                    // the same way as the limits above.
                    if (recordsDelete.IndexOf("TheLastChoiceOfHardwareVersion") != -1) registry.SetValue("TheLastChoiceOfHardwareVersion", (object)1.0m);
                    if (recordsDelete.IndexOf("TheLastChoiceOfFirmwareVersion") != -1) registry.SetValue("TheLastChoiceOfFirmwareVersion", (object)1.0m);

                    // Unlike the decimal references above, these four are ints and are stored as
                    // DWORDs.
                    if (recordsDelete.IndexOf("ReferenceValueForTemperature1") != -1) registry.SetValue("ReferenceValueForTemperature1", (object)0);
                    if (recordsDelete.IndexOf("ReferenceValueForTemperature2") != -1) registry.SetValue("ReferenceValueForTemperature2", (object)65);
                    if (recordsDelete.IndexOf("ReferenceValueForTemperature3") != -1) registry.SetValue("ReferenceValueForTemperature3", (object)158);
                    if (recordsDelete.IndexOf("ReferenceValueForTemperature4") != -1) registry.SetValue("ReferenceValueForTemperature4", (object)200);
                    if (recordsDelete.IndexOf("AdjustedValuesReport") != -1) registry.SetValue("AdjustedValuesReport", (object)1);

                    // Passed as a string, so it is stored as text and readers get back a string,
                    // not an int.
                    if (recordsDelete.IndexOf("TheProductCodeOrModel") != -1) registry.SetValue("TheProductCodeOrModel", (object)"41");
                    // The ints in this group are stored as DWORDs.
                    if (recordsDelete.IndexOf("Host") != -1) registry.SetValue("Host", (object)1);
                    if (recordsDelete.IndexOf("Synchronize") != -1) registry.SetValue("Synchronize", (object)0);
                    if (recordsDelete.IndexOf("UpdateServer") != -1) registry.SetValue("UpdateServer", (object)0);
                    if (recordsDelete.IndexOf("UpdateToLeave") != -1) registry.SetValue("UpdateToLeave", (object)0);
                    if (recordsDelete.IndexOf("UpdateToEnter") != -1) registry.SetValue("UpdateToEnter", (object)1);
                    if (recordsDelete.IndexOf("LocalLocked") != -1) registry.SetValue("LocalLocked", (object)1);
                    if (recordsDelete.IndexOf("SyncBegin") != -1) registry.SetValue("SyncBegin", (object)0);//int 1 ou 0
                    if (recordsDelete.IndexOf("SyncEnd") != -1) registry.SetValue("SyncEnd", (object)0);//int 1 ou 0

                    // Last default; writes happen one by one, so if a SetValue call fails midway
                    // the names already written stay in the key.
                    if (recordsDelete.IndexOf("LanguageNumberGiga") != -1) registry.SetValue("LanguageNumberGiga", (object)1);
                }
            }
            else//6. There is not any Registry
            {
                //3. creating registry
                registry = Registry.CurrentUser.CreateSubKey(sWay);

                //5.0 I assigned the values ​​to the records
                registry.SetValue("UpdateDate", (object)"31/10/2019 00:00:00");
                // Reached only when the key does not exist at all; CreateSubKey both creates it
                // and opens it writable, and every name is then written unconditionally with no
                // presence checks.
                registry.SetValue("Path", (object)@"C:\Electron");
                // The defaults below go to the same names as the block above, with ints stored as
                // DWORDs and decimals and strings stored as text.
                registry.SetValue("TestLimitOnTheRelay", (object)3);
                registry.SetValue("TestLimitOnTheButton", (object)3);
                registry.SetValue("ReturnTheLeverAdvance", (object)1);
                registry.SetValue("ModeAgroupNoAgroup", (object)0);
                registry.SetValue("LimitGigValue00mA", (object)0);
                registry.SetValue("LimitGigValue04mA", (object)150);
                registry.SetValue("LimitGigValue10mA", (object)450);
                registry.SetValue("LimitGigValue20mA", (object)900);
                registry.SetValue("LimitGigValueADmA", (object)0);
                registry.SetValue("LimitValueVariation00mA", (object)0.025m);
                registry.SetValue("LimitValueVariation04mA", (object)0.025m);
                registry.SetValue("LimitValueVariation10mA", (object)0.025m);
                registry.SetValue("LimitValueVariation20mA", (object)0.025m);
                registry.SetValue("LimitValueVariationADmA", (object)0.025m);
                registry.SetValue("LimitMinimumBurning", (object)1);
                registry.SetValue("UnityMinimumBurning", (object)1);
                registry.SetValue("TestLimitOnTheCO", (object)1);
                registry.SetValue("TestLimitOnTheSensorsCalibrationGauging", (object)1);

                // The sensor and temperature groups are written in the same order and with the
                // same grouping as the checks in the other branch.
                registry.SetValue("ReferenceTemperatureS1_T000", (object)0.5m);
                registry.SetValue("ReferenceTemperatureS2_T000", (object)0.5m);
                registry.SetValue("ReferenceTemperatureS3_T000", (object)0.5m);
                registry.SetValue("ReferenceTemperatureS4_T000", (object)0.5m);

                registry.SetValue("ReferenceTemperatureS1_T070", (object)65.2m);
                registry.SetValue("ReferenceTemperatureS2_T070", (object)65.2m);
                registry.SetValue("ReferenceTemperatureS3_T070", (object)65.2m);
                registry.SetValue("ReferenceTemperatureS4_T070", (object)65.2m);

                registry.SetValue("ReferenceTemperatureS1_T170", (object)157.7m);
                registry.SetValue("ReferenceTemperatureS2_T170", (object)157.7m);
                registry.SetValue("ReferenceTemperatureS3_T170", (object)157.7m);
                registry.SetValue("ReferenceTemperatureS4_T170", (object)157.7m);

                registry.SetValue("ReferenceTemperatureS1_T200", (object)198.3m);
                registry.SetValue("ReferenceTemperatureS2_T200", (object)198.3m);
                registry.SetValue("ReferenceTemperatureS3_T200", (object)198.3m);
                registry.SetValue("ReferenceTemperatureS4_T200", (object)198.3m);

                registry.SetValue("LimitValueTemperatureVariation", (object)1.0m);

                registry.SetValue("TheLastChoiceOfEquipment", (object)0);
                registry.SetValue("TheLastChoiceOfHardwareVersion", (object)1.0m);
                registry.SetValue("TheLastChoiceOfFirmwareVersion", (object)1.0m);

                registry.SetValue("ReferenceValueForTemperature1", (object)0);
                registry.SetValue("ReferenceValueForTemperature2", (object)65);
                registry.SetValue("ReferenceValueForTemperature3", (object)158);
                registry.SetValue("ReferenceValueForTemperature4", (object)200);
                registry.SetValue("AdjustedValuesReport", (object)1);

                // Stored as a string value, like every other string passed to SetValue here.
                registry.SetValue("TheProductCodeOrModel", (object)"041");
                registry.SetValue("Host", (object)1);
                registry.SetValue("Synchronize", (object)0);
                registry.SetValue("UpdateServer", (object)0);
                registry.SetValue("UpdateToLeave", (object)0);
                registry.SetValue("UpdateToEnter", (object)1);
                registry.SetValue("LocalLocked", (object)1);
                registry.SetValue("SyncBegin", (object)0);//int 1 ou 0
                registry.SetValue("SyncEnd", (object)0);//int 1 ou 0

                // After this the method closes whichever key object registry last referred to;
                // when the key already existed and nothing was missing, that is the read-only
                // handle from OpenSubKey.
                registry.SetValue("LanguageNumberGiga", (object)1);
            }
            
            //5.3 I close records if they exist
            registry.Close();
        }

        #endregion Methods
    }
}
