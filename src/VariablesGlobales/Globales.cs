/*
 * Holds process-wide state and helpers for a desktop accounting program that works with three OLE
 * DB databases: the per-file database in dbFAEG, the DatabaseDat store for preferences and licence
 * checks, and the DatabaseSys reference tables. Constructing DatabaseFAEG opens its connection and
 * at once builds a Signaletique from the signaletique row. That constructor resolves diocese,
 * province, title and role labels through static lookups that query dbSys, so dbSys must be
 * assigned before dbFAEG is created. Most query helpers catch exceptions, show a message box and
 * return an empty or zero default instead of throwing. The static Set_* methods recompute period
 * totals by reading sums through dbFAEG and writing them back row by row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Xml;
using System.IO;
using System.Resources;
using System.ServiceModel;
using System.Threading;
using System.Globalization;
using System.Text;
using System.Drawing;
namespace VariablesGlobales
{
    //** ------------------------------------------------------------------------------------------------------- **//
    public static class  Globales
    {
        //**				Variables globales 				 **//
        //***********************************************************
        // Langues
        public static CultureInfo FrenchCulture = new System.Globalization.CultureInfo("fr-FR");
        /// <summary>
        /// Get_InfoComptesFromItem, Get_InfoBudgetsFromItem, Get_Chapter and Get_Classe compare the
        /// thread's UI culture to this field with ==. CultureInfo does not overload that operator,
        /// so it compares references. The Dutch columns are chosen only when CurrentUICulture was
        /// set to this same object, not to some other nl-NL instance.
        /// </summary>
        public static CultureInfo DutchCulture = new System.Globalization.CultureInfo("nl-NL");
        /// <summary>
        /// Suffix appended to column names when the signaletique row is read: "SignFabrName" + "FR"
        /// reads SignFabrNameFR. Get_ParamDiocese picks the Dutch column only when this value
        /// upper-cases to NL. It must match an existing column suffix before a Signaletique is
        /// constructed, or that read throws into the constructor's catch.
        /// </summary>
        public static string CurrentLanguage = "FR";
        // instances base de données SQL
        public static DatabaseFAEG dbFAEG;
        /// <summary>
        /// The opened connections are shared through these static fields. The Signaletique
        /// constructor and the static Get_Param* lookups read dbSys, while entry numbering and the
        /// Set_* recomputations read dbFAEG, so each must be assigned before those calls run.
        /// </summary>
        public static DatabaseDat dbDat;
        public static DatabaseSys dbSys;
        // Chapitre Card d'exercices
        public static string Art17 = "R17";
        /// <summary>
        /// Article code strings read elsewhere in the program. The Signaletique constructor
        /// replaces Art19 and ArtD51 when the file's diocese id is 10. Because these are static,
        /// the new values stay for the rest of the process, so read them after dbFAEG has been
        /// created.
        /// </summary>
        public static string Art19 = "R19";
        public static string ArtR28D = "R28d";
        public static string ArtR20 = "R20";
        public static string ArtR25 = "R25";
        public static string ArtD49 = "D49";
        public static string ArtD51 = "D51";
        public static string ArtD52 = "D52";
        public static string ArtR12002 = "R120.02";
        public static string ArtD23002 = "D230.02";
        //
        public static int DocNameIndex = 1;
        //
        // Background Image pour formulaires principaux
        public static Image backGroundMain = null;
        //
        // Objets de recherche
        public static ReferenceData referenceSearch = new ReferenceData();
        /// <summary>
        /// Shared search buffers. referenceSearch starts with RefRubr and RefActi at 1 and every
        /// string empty, and ReferenceDataInit restores exactly those values so the same instance
        /// can be reused between searches.
        /// </summary>
        public static AccountData accountSearch = new AccountData();
        
        //***********************************************************
        //**             Classes de données communes                **//
        //***********************************************************
        //
        // Classe des informations de paramétrage générales de l'application
        public class AppParam
        {
            //
            // Informations de base sur l'application
            // Nom de l'application
            public static string appName = "MILELIN";
            public static string appTitle = "FabriSoft";
            public static string appVersionMode = "";
            /// <summary>
            /// Plain configuration strings. Nothing in this class reads them, so any meaning they
            /// carry comes from the callers that use them.
            /// </summary>
            public static string appWebServiceMode = "Version";
            public static string appWebSeviceURL = "";
            /// <summary>
            /// Kept apart from SignVersion in the signaletique table. The Signaletique constructor
            /// gates its optional columns on that database value, not on this string.
            /// </summary>
            public static string appVersion = "1.98";
            //
            public static bool appMultiLang = false;
            //
            // Informations de chemins de fichiers de l'application
            public static string appDataPath = "\\data\\";
            // nom des fichiers BDD liés à l'application
            public static string[] appFilesName;
            // chemin des fichiers report liés à l'application
            public static string appReportPath = "\\reports\\";
            // chemin des fichiers images liés à l'application
            public static string appImagesPath = "\\images\\";
            //
            // items des comptes, modifs annuelles autorisés
            public static bool appItemsModif = false;
            
        }

        //
        // Classe de la signalétique de l'entreprise
        public class Signaletique
        {
            //
            public string SignFabrName = "";
            //
            public string SignVersion = "";
            //
            public string SignFabrNameFR = "";
            /// <summary>
            /// Both language variants are loaded whatever CurrentLanguage holds. SignFabrName
            /// receives only the variant matching CurrentLanguage at construction time, and
            /// changing CurrentLanguage later does not refresh it.
            /// </summary>
            public string SignFabrNameNL = "";
            //
            public string SignFabrRue = "";
            public string SignFabrNumero = "";
            public string SignFabrPoCo = "";
            public string SignFabrLoc = "";
            public string SignFabrComm = "";
            public string SignFabrDioc = "";
            public string SignFabrProv = "";
            public string SignFabrArro = "";
            public string SignFabrCountry = "";
            //
            public string SignTresName = "";
            public string SignTresRue = "";
            public string SignTresNumero = "";
            public string SignTresPoCo = "";
            public string SignTresLoc = "";
            public string SignTresTel1 = "";
            public string SignTresTel2 = "";
            public string SignTresMail = "";
            public string SignTresTitr = "";
            /// <summary>
            /// The raw title id is kept next to the resolved label SignTresTitr, so a caller can
            /// resolve the label again in another language with Get_ParamTitre(id, lang).
            /// </summary>
            public long SignTresTitrID = 0;
            //
            public string SignInt01Lib = "";
            /// <summary>
            /// Each SignIntNNLib holds a role label and each SignIntNNTitr a title label. Both are
            /// looked up in dbSys from ids in the signaletique row, and only the resolved labels
            /// are stored, not the ids.
            /// </summary>
            public string SignInt01Titr = "";
            public string SignInt02Lib = "";
            public string SignInt02Titr = "";
            public string SignInt03Lib = "";
            public string SignInt03Titr = "";
            public string SignInt04Lib = "";
            public string SignInt04Titr = "";
            //
            public string SignStartEx = "";
            /// <summary>
            /// SignStartEx and SignEndEx hold the exercise bounds as text rendered with DateFormat.
            /// SignFirstEx is filled last: it starts from SignPeriode and becomes the year of the
            /// earliest exercise with exeropened = 2 when such an exercise exists.
            /// </summary>
            public string SignEndEx = "";
            public string SignFirstEx = "";
            public string SignPeriode = "";
            //
            public int SignProvRegion = 1;
            //
            public int SignDiocRegion = 1;
            /// <summary>
            /// SignDiocSocId and SignProvSocId keep the raw ids from the signaletique row. A
            /// SignDiocSocId of 10 is the case that rewrites Art19 and ArtD51 at the end of the
            /// constructor.
            /// </summary>
            public long SignDiocSocId = 1;
            //
            public int SignLangReg = 0;
            //
            public long SignProvSocId = 1;
            //
            public string AmountFormat = "";
            /// <summary>
            /// AmountFormat and DateFormat start empty and are assigned near the end of the
            /// constructor. The amount pattern groups thousands and shows two decimals. DateFormat
            /// takes the current culture's short date pattern as it is at that moment, and later
            /// formatting of entry dates uses it.
            /// </summary>
            public string DateFormat = "";
            //
            public string SignFabrNum = "";
            /// <summary>
            /// These identity fields, and the president, secretary and author fields further down,
            /// are filled only when SignVersion exceeds 1.7. SignFabrLicence additionally needs a
            /// version above 1.91. With an older database they all stay empty strings.
            /// </summary>
            public string SignFabrNumEntr = "";
            public string SignFabrLicence = "";
            //
            public string SignFabrPhone = "";
            public string SignFabrEmail = "";
            public string SignBourgName = "";
            public string SignDirecteurName = "";
            public string SignCureName = "";
            //
            public string SignPresName = "";
            public string SignPresAdrStreet = "";
            public string SignPresAdrNum = "";
            public string SignPresAdrCP = "";
            public string SignPresAdrLoc = "";
            public string SignPresPhone = "";
            public string SignPresEmail = "";
            //
            public string SignSecName = "";
            public string SignSecAdrStreet = "";
            public string SignSecAdrNum = "";
            public string SignSecAdrCP = "";
            public string SignSecAdrLoc = "";
            public string SignSecPhone = "";
            public string SignSecEmail = "";
            //
            public string SignAutName1 = "";
            public string SignAutName2 = "";
            public string SignAutName3 = "";
            public string SignAutName4 = "";
            public string SignAutName5 = "";
            public string SignAutName6 = "";
            /// <summary>
            /// The second postal code and locality are read only when SignVersion exceeds 1.73.
            /// SignFabrAdrOfficiel needs a version above 1.77 and a non-empty column; otherwise it
            /// stays 0.
            /// </summary>
            public string SignFabrPoCo2 = "";
            public string SignFabrLoc2 = "";
            public int SignFabrAdrOfficiel = 0;
            //
            public string SignCommRue = "";
            /// <summary>
            /// These address parts are read only when SignVersion exceeds 1.8 and stay empty for
            /// older files.
            /// </summary>
            public string SignCommNum = "";
            public string SignCommPoCo = "";
            public string SignCommLoc = "";
            //
            public Signaletique (OleDbConnection connection)
            {
                // Loads the one configuration row used throughout the program. Only Rows[0] of the
                // signid-ordered result is read, so with several rows the lowest signid wins. With
                // no rows, the Rows[0] access throws and ends up in the catch at the bottom.
                DataSet dataset = new DataSet();
                try
                {
                    // Every field below comes from this single row. The same adapter variable is
                    // reused later for the exercices query and is disposed only on the success
                    // path.
                    OleDbDataAdapter dataadapter = new OleDbDataAdapter("select * from signaletique order by signid", connection);
                    dataadapter.Fill(dataset, "Table");
                    //
                    SignVersion = dataset.Tables[0].Rows[0]["SignVersion"].ToString();
                    //
                    SignFabrName = dataset.Tables[0].Rows[0]["SignFabrName" + CurrentLanguage].ToString();
                    SignFabrNameFR = dataset.Tables[0].Rows[0]["SignFabrNameFR"].ToString();
                    SignFabrNameNL = dataset.Tables[0].Rows[0]["SignFabrNameNL"].ToString();
                    //
                    SignFabrRue = dataset.Tables[0].Rows[0]["SignFabrAdrRue"].ToString();
                    SignFabrNumero = dataset.Tables[0].Rows[0]["SignFabrAdrNum"].ToString();
                    SignFabrPoCo = dataset.Tables[0].Rows[0]["SignFabrPoCo"].ToString();
                    SignFabrLoc = dataset.Tables[0].Rows[0]["SignFabrLoc"].ToString();
                    // Each gate converts the SignVersion text to double and compares it with a
                    // threshold, so a column is read only from files whose version is above the
                    // threshold for that column. Example: version 1.75 loads the blocks above
                    // 1.49, 1.7 and 1.73 but skips those above 1.77, 1.8 and 1.91.
                    if(Convert.ToDouble(dataset.Tables[0].Rows[0]["SignVersion"].ToString()) > 1.49)
                        SignFabrComm = dataset.Tables[0].Rows[0]["SignComment"].ToString();
                    // Ids from the row are turned into labels by static lookups against dbSys. An
                    // id with no matching row yields an empty string. A non-numeric id makes
                    // Convert.ToInt64 throw, which skips every later assignment through the catch.
                    SignFabrDioc = Globales.Get_ParamDiocese((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignFabrDiocID"].ToString())));
                    SignDiocSocId = Convert.ToInt64(dataset.Tables[0].Rows[0]["SignFabrDiocID"].ToString());
                    SignProvSocId = Convert.ToInt64(dataset.Tables[0].Rows[0]["SignFabrProvID"].ToString());
                    SignFabrProv = Globales.Get_ParamProvince((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignFabrProvID"].ToString())));
                    SignFabrArro = Globales.Get_ParamArrondissement((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignFabrArroID"].ToString())));
                    SignFabrCountry = dataset.Tables[0].Rows[0]["SignFabrCountry"].ToString();
                    //
                    SignTresName = dataset.Tables[0].Rows[0]["SignTresName"].ToString();
                    SignTresRue = dataset.Tables[0].Rows[0]["SignTresAdrRue"].ToString();
                    SignTresNumero = dataset.Tables[0].Rows[0]["SignTresAdrNum"].ToString();
                    SignTresPoCo = dataset.Tables[0].Rows[0]["SignTresPoCo"].ToString();
                    SignTresLoc = dataset.Tables[0].Rows[0]["SignTresLoc"].ToString();
                    SignTresTel1 = dataset.Tables[0].Rows[0]["SignTresTel1"].ToString();
                    SignTresTel2 = dataset.Tables[0].Rows[0]["SignTresTel2"].ToString();
                    SignTresMail = dataset.Tables[0].Rows[0]["SignTresMail"].ToString();
                    // The resolved label and the raw id are both kept. The unqualified call
                    // reaches the same static Get_ParamTitre as the Globales-qualified calls
                    // below.
                    SignTresTitr = Get_ParamTitre((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignTresTitrID"].ToString())));
                    SignTresTitrID = Convert.ToInt64(dataset.Tables[0].Rows[0]["SignTresTitrID"].ToString());
                    //
                    SignInt01Lib = Globales.Get_ParamRole((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignInt01LibID"].ToString())));
                    SignInt01Titr = Globales.Get_ParamTitre((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignInt01TitrID"].ToString())));
                    SignInt02Lib = Globales.Get_ParamRole((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignInt02LibID"].ToString())));
                    SignInt02Titr = Globales.Get_ParamTitre((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignInt02TitrID"].ToString())));
                    SignInt03Lib = Globales.Get_ParamRole((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignInt03LibID"].ToString())));
                    SignInt03Titr = Globales.Get_ParamTitre((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignInt03TitrID"].ToString())));
                    SignInt04Lib = Globales.Get_ParamRole((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignInt04LibID"].ToString())));
                    SignInt04Titr = Globales.Get_ParamTitre((Convert.ToInt64(dataset.Tables[0].Rows[0]["SignInt04TitrID"].ToString())));
                    SignPeriode = dataset.Tables[0].Rows[0]["SignPeriod"].ToString();
                    // Convert.ToDateTime on the stored value, then formatting with the DateFormat
                    // field. A DBNull start or end date throws InvalidCastException, and the
                    // remaining assignments are skipped through the catch.
                    SignStartEx = Convert.ToDateTime(dataset.Tables[0].Rows[0]["SignStartEx"]).ToString(DateFormat);
                    SignEndEx = Convert.ToDateTime(dataset.Tables[0].Rows[0]["SignEndEx"]).ToString(DateFormat);
                    //
                    if (Convert.ToDouble(dataset.Tables[0].Rows[0]["SignVersion"].ToString()) > 1.7)
                    {
                        // Column names here differ from the field names in places: SignPres*
                        // fields read SignPre* columns. Keep them aligned with the table when
                        // adding columns.
                        SignFabrNum = dataset.Tables[0].Rows[0]["SignFabrNum"].ToString() ;
                        SignFabrNumEntr = dataset.Tables[0].Rows[0]["SignFabrNumEntr"].ToString();
                        SignFabrPhone = dataset.Tables[0].Rows[0]["SignFabrPhone"].ToString();
                        SignFabrEmail = dataset.Tables[0].Rows[0]["SignFabrEmail"].ToString();
                        SignBourgName = dataset.Tables[0].Rows[0]["SignBourgName"].ToString();
                        SignDirecteurName = dataset.Tables[0].Rows[0]["SignDirecteurName"].ToString();
                        SignCureName = dataset.Tables[0].Rows[0]["SignCureName"].ToString();
                        SignPresName = dataset.Tables[0].Rows[0]["SignPreName"].ToString();
                        SignPresAdrStreet = dataset.Tables[0].Rows[0]["SignPreAdrStreet"].ToString();
                        SignPresAdrNum = dataset.Tables[0].Rows[0]["SignPreAdrNum"].ToString();
                        SignPresAdrCP = dataset.Tables[0].Rows[0]["SignPreAdrCP"].ToString();
                        SignPresAdrLoc = dataset.Tables[0].Rows[0]["SignPreAdrLoc"].ToString();
                        SignPresPhone = dataset.Tables[0].Rows[0]["SignPrePhone"].ToString();
                        SignPresEmail = dataset.Tables[0].Rows[0]["SignPreEmail"].ToString();
                        SignSecName = dataset.Tables[0].Rows[0]["SignSecName"].ToString();
                        SignSecAdrStreet = dataset.Tables[0].Rows[0]["SignSecAdrStreet"].ToString();
                        SignSecAdrNum = dataset.Tables[0].Rows[0]["SignSecAdrNum"].ToString();
                        SignSecAdrCP = dataset.Tables[0].Rows[0]["SignSecAdrCP"].ToString();
                        SignSecAdrLoc = dataset.Tables[0].Rows[0]["SignSecAdrLoc"].ToString();
                        SignSecPhone = dataset.Tables[0].Rows[0]["SignSecPhone"].ToString();
                        SignSecEmail = dataset.Tables[0].Rows[0]["SignSecEmail"].ToString();
                        SignAutName1 = dataset.Tables[0].Rows[0]["SignAutName1"].ToString();
                        SignAutName2 = dataset.Tables[0].Rows[0]["SignAutName2"].ToString();
                        SignAutName3 = dataset.Tables[0].Rows[0]["SignAutName3"].ToString();
                        SignAutName4 = dataset.Tables[0].Rows[0]["SignAutName4"].ToString();
                        SignAutName5 = dataset.Tables[0].Rows[0]["SignAutName5"].ToString();
                        SignAutName6 = dataset.Tables[0].Rows[0]["SignAutName6"].ToString();
                    }
                    //
                    if (Convert.ToDouble(dataset.Tables[0].Rows[0]["SignVersion"].ToString()) > 1.73)
                    {
                        // Read only from files above version 1.73; they stay empty otherwise.
                        SignFabrPoCo2 = dataset.Tables[0].Rows[0]["SignFabrPoCo2"].ToString();
                        SignFabrLoc2 = dataset.Tables[0].Rows[0]["SignFabrLoc2"].ToString();
                    }
                    if (Convert.ToDouble(dataset.Tables[0].Rows[0]["SignVersion"].ToString()) > 1.77)
                    {
                        // An empty column leaves SignFabrAdrOfficiel at 0. Any other text must
                        // parse as an integer, or the constructor ends in its catch.
                        if (dataset.Tables[0].Rows[0]["SignFabrAdrOfficiel"].ToString() != "")
                        {
                            SignFabrAdrOfficiel = Convert.ToInt32(dataset.Tables[0].Rows[0]["SignFabrAdrOfficiel"].ToString());
                        }
                    }
                    //
                    AmountFormat = @"###,###,##0.00";
                    //
                    DateFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    //
                    SignDiocRegion = Convert.ToInt32(Globales.Get_DioceseRegion(Convert.ToInt32(dataset.Tables[0].Rows[0]["SignFabrDiocID"].ToString())));
                    // The diocese region comes from a fixed switch on the id, where 11 gives 2 and
                    // every other id gives 1. The province region comes from PROVLANGREG in dbSys.
                    // Both ids are converted with Convert.ToInt32 here, whereas the earlier reads
                    // used Convert.ToInt64.
                    SignProvRegion = Convert.ToInt32(Globales.Get_ProvinceRegion(Convert.ToInt32(dataset.Tables[0].Rows[0]["SignFabrProvID"].ToString())));
                    //
                    if (Convert.ToDouble(dataset.Tables[0].Rows[0]["SignVersion"].ToString()) > 1.8)
                    {
                        // Read only from files above version 1.8.
                        SignCommRue = dataset.Tables[0].Rows[0]["SignCommRue"].ToString();
                        SignCommNum = dataset.Tables[0].Rows[0]["SignCommNum"].ToString();
                        SignCommPoCo = dataset.Tables[0].Rows[0]["SignCommPoCo"].ToString();
                        SignCommLoc = dataset.Tables[0].Rows[0]["SignCommLoc"].ToString();
                    }
                    //
                    if (Convert.ToDouble(dataset.Tables[0].Rows[0]["SignVersion"].ToString()) > 1.91)
                    {
                        // Read only from files above version 1.91.
                        SignFabrLicence = dataset.Tables[0].Rows[0]["SignFabrLicence"].ToString();
                    }
                    //
                    // Art 19 && 51
                    if (SignDiocSocId == 10)
                    {
                        // Diocese id 10 also switches Art19 and ArtD51 to the R120.01 and D230.01
                        // codes. Every branch of this chain sets appItemsModif to true, so the
                        // diocese and region decide only the article codes.
                        AppParam.appItemsModif = true;
                        Art19 = "R120.01";
                        ArtD51 = "D230.01";
                    }
                    else if (SignProvRegion == 0)
                    {
                        AppParam.appItemsModif = true;
                    }
                    else
                    {
                        AppParam.appItemsModif = true;
                    }
                    //
                    SignFirstEx = SignPeriode;
                    // A fresh DataSet is used because filling the existing one into "Table" again
                    // would merge the exercices rows into the signaletique table. SignFirstEx
                    // keeps SignPeriode unless an exercise with exeropened = 2 exists. In that
                    // case it becomes the start year, as text, of the earliest such exercise by
                    // exerstart.
                    dataset = new DataSet();
                    dataadapter = new OleDbDataAdapter("select * from exercices where exeropened = 2 order by exerstart", connection);
                    dataadapter.Fill(dataset, "Table");
                    // Both counts guard the Rows[0] read. An empty result leaves SignFirstEx equal
                    // to SignPeriode.
                    if (dataset.Tables.Count > 0)
                    {
                        if (dataset.Tables[0].Rows.Count > 0)
                        {
                            SignFirstEx = Convert.ToDateTime(dataset.Tables[0].Rows[0]["exerstart"].ToString()).Year.ToString();
                        }
                    }
                    //
                    dataadapter.Dispose();
                    //
                }
                catch (Exception error)
                {
                    // Any failure in the constructor lands here. Only the exception message is
                    // shown, and the object is still returned, holding the values assigned before
                    // the failure and defaults for the rest.
                    MessageBox.Show("Erreur de connexion " + error.Message);
                }
            }
        }
        //
        // Classe des references de sociétés
        public class ReferenceData
        {
            //
            public long RefNum;
            /// <summary>
            /// Holds one company reference and its bank details. RefRubr and RefActi default to 1
            /// rather than 0, both in the constructor and in ReferenceDataInit.
            /// </summary>
            public long RefRubr;
            public long RefActi;
            public string RefCode;
            public string RefLibel;
            public string RefCountry;
            public string RefPostCode;
            public string RefLocality;
            public string RefStreet;
            public string RefStreetNum;
            public string RefVatNum;
            public string RefMemo;
            //
            public string BankNum;
            /// <summary>
            /// The bank fields are reset together with the reference fields by ReferenceDataInit,
            /// so a reused instance does not carry the previous reference's bank data.
            /// </summary>
            public string BankIBAN;
            public string BankBIC;
            //
            // Constructor
            public ReferenceData()
            {
                //
                RefNum = 0;
                // These defaults are repeated in ReferenceDataInit. Keep the two lists in step
                // when a field is added, or a reset object will differ from a new one.
                RefRubr = 1;
                RefActi = 1;
                RefCode = "";
                RefLibel = "";
                RefCountry = "";
                RefPostCode = "";
                RefLocality = "";
                RefStreet = "";
                RefStreetNum = "";
                RefVatNum = "";
                RefMemo = "";
                BankNum = "";
                BankIBAN = "";
                BankBIC = "";
                //
            }
            //
            public void ReferenceDataInit()
            {
                //
                RefNum = 0;
                // Resets the object to the constructor defaults so a shared instance such as
                // referenceSearch can be cleared between searches without being replaced.
                RefRubr = 1;
                RefActi = 1;
                RefCode = "";
                RefLibel = "";
                RefCountry = "";
                RefPostCode = "";
                RefLocality = "";
                RefStreet = "";
                RefStreetNum = "";
                RefVatNum = "";
                RefMemo = "";
                BankNum = "";
                BankIBAN = "";
                BankBIC = "";
                //
            }
            //
        }

        //
        // Classe des comptes des titulaires
        public class AccountData
        {
            //
            public int AccNum;
            public string AccCode;
            public string AccLibel;
            public double AccDeduc;
            //
            // Constructor
            public AccountData()
            {
                //
                int AccNum;
                string AccCode;
                string AccLibel;
                double AccDeduc;
                //
            }
            //
            public void AccountDataInit()
            {
                int AccNum;
                string AccCode;
                string AccLibel;
                double AccDeduc;
            }
            //
        }

        //
        // Classe des écritures
        public class EntryData
        {
            //
            public bool entryNew = true;
            /// <summary>
            /// The field initializers give entryType 1, but the constructor sets it to 0. A new
            /// EntryData therefore starts at entryType 0 until EntryDataInit assigns the requested
            /// type.
            /// </summary>
            public bool entryModif = false;
            //
            public long entryid = 0;
            //
            public int entryType = 1;
            public int entryCommunicType = 0;
            public int entryVAT0Type = 0;
            //
            public string entryNum = "";
            //
            // Constructor
            public EntryData()
            {
                //
                entryNew = true;
                entryModif = false;
                //
                entryid = 0;
                //
                entryType = 0;
                entryCommunicType = 0;
                entryVAT0Type = 0 ;
                //
                entryNum = "";
                //
            }
            //
            public void EntryDataInit(int paramtype)
            {
                //
                entryNew = true;
                // Prepares the object for a new document of type paramtype. Unlike the
                // constructor, it sets entryCommunicType to 1, and it fetches the next document
                // number from dbFAEG. Both dbFAEG and its Signaletique must therefore be loaded
                // before this is called.
                entryModif = false;
                //
                entryid = 0;
                //
                entryType = paramtype;
                // Type 4 gets its own numbering sequence. Every other type asks for code 0, which
                // Get_NewEntryDocNum maps to the series shared by all entries with entrtype below
                // 3. Example: paramtype 2 requests code 0, and paramtype 4 requests code 4.
                entryCommunicType = 1;
                entryVAT0Type = 0;
                //
                entryNum = Globales.dbFAEG.Get_NewEntryDocNum(paramtype == 4 ? 4 : 0);
                //
            }
            //
        }

        /// <summary>
        /// Appends messages to a text file whose path is set at construction. The constructor
        /// itself writes a start-up entry, so creating the object already opens the file once.
        /// </summary>
        public class ErrorLog
        {
            private String Path = "";
            public ErrorLog(String Path)
            {
                // The path is stored before the first write because putFichier opens the file
                // through it.
                this.Path = Path;
                putFichier("Démarrage de l'application");
            }
            /// <summary>
            /// Writes to the file only. The addLogMessage overloads also show an error dialog; the
            /// three-argument one shows it only when msgShow is true.
            /// </summary>
            public void addLog(String log)
            {
                putFichier(log);
            }
            public void addLogMessage(String log)
            {
                putFichier(log);
                // The dialog uses the fixed title Erreur; the next overload lets the caller choose
                // the title.
                DialogResult result = MessageBox.Show(log, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            public void addLogMessage(String log, String Titre)
            {
                putFichier(log);
                DialogResult result = MessageBox.Show(log, Titre, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            /// <summary>
            /// With msgShow false, this behaves exactly like addLog.
            /// </summary>
            public void addLogMessage(String log, String Titre, Boolean msgShow)
            {
                putFichier(log);
                if (msgShow)
                {
                    DialogResult result = MessageBox.Show(log, Titre, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// Each call opens the file in append mode, creating it if missing, writes the current
            /// local time between double dashes, then the message, and closes the writer, so no
            /// handle is held between messages. Any exception, for example from a missing folder,
            /// is caught and dropped, so a logging failure is not reported to the caller.
            /// </summary>
            public void putFichier(String log)
            {
                try
                {
                    FileInfo FicLog = new FileInfo(Path);
                    StreamWriter sw = FicLog.AppendText();
                    sw.WriteLine("--" + DateTime.Now + "--");
                    sw.WriteLine(log);
                    sw.Close();
                }
                catch (Exception e)
                {
                    String error = e.ToString();
                }
            }
        }

        //***********************************************************
        //**             Classe de données embarquées               **//
        //***********************************************************
        // Gestion des bases de données
        public class DatabaseFAEG
        {
            /// <summary>
            /// Opened in the constructor and kept open until Close. The static helpers at the
            /// bottom of Globales reach it through Globales.dbFAEG.connection, not through an
            /// instance passed in.
            /// </summary>
            public OleDbConnection connection;
            string connetionString = null;
            //
            public Signaletique Signaletique;
            //
            public DatabaseFAEG(string dbName)
            {
                // Builds an OLE DB connection string around the given file path. DatabaseDat and
                // DatabaseSys use the same pattern.
                connetionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + dbName + @";Persist Security Info=False";
                //
                connection = new OleDbConnection(connetionString);

                try
                {
                    // Opening the connection and loading Signaletique share one try. If Open
                    // fails, the Signaletique field stays null, and later reads of
                    // dbFAEG.Signaletique throw NullReferenceException. Signaletique catches its
                    // own failures, so a bad signaletique row leaves a partly filled object rather
                    // than null.
                    connection.Open();
                    //
                    this.Signaletique = new Signaletique(connection);
                    //
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            //
            public int ValideLicenceInFaeg(string entrnum)
            {
                int i = 0;
                return i;
            }
            //
            public void Close()
            {
                // connetionString is set at the top of the constructor, so this test passes for
                // any constructed instance. Dispose closes the connection, and nothing in this
                // class opens it again.
                if (connetionString != null)
                {
                    try
                    {
                        connection.Dispose();
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            //

            public string Get_DatasetScalar(string sql)
            {
                // Returns the first column of the first row as text. No row makes ExecuteScalar
                // return null and leaves the empty string; a DBNull value also converts to an
                // empty string. ExecuteScalar is called twice, so the statement runs twice per
                // call, which matters for any statement with side effects.
                string strValue = "";

                try
                {
                    OleDbCommand cmd = new OleDbCommand(sql, connection);
                    //
                    if (cmd.ExecuteScalar() != null)
                    {
                        strValue = cmd.ExecuteScalar().ToString();
                    }
                    //
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return strValue;

            }
            //
            public double Get_DatasetScalarToDouble(string sql)
            {
                string strValue = "";
                double drValue = 0.00;
                //
                try
                {
                    OleDbCommand cmd = new OleDbCommand(sql, connection);
                    //
                    if (cmd.ExecuteScalar() != null)
                    {
                        strValue = cmd.ExecuteScalar().ToString();
                        if(strValue.Length > 0)
                        { 
                        drValue = Convert.ToDouble(strValue);
                        }
                    }
                    //
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return drValue;

            }
            //
            public long Get_DatasetScalarToLong(string sql)
            {
                // Same steps as the double variant. No row or a null value yields 0, and a value
                // that does not parse as an integer shows the error box and also returns 0.
                string strValue = "";
                long drValue = 0;
                //
                try
                {
                    OleDbCommand cmd = new OleDbCommand(sql, connection);
                    //
                    if (cmd.ExecuteScalar() != null)
                    {
                        strValue = cmd.ExecuteScalar().ToString();
                        if (strValue.Length> 0)
                        {
                            drValue = Convert.ToInt64(strValue);
                        }
                    }
                    //
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return drValue;

            }
            //
            public long Get_DatasetScalarToInt(string sql)
            {
                // Returns a long parsed with Convert.ToInt64, exactly the same steps as
                // Get_DatasetScalarToLong.
                string strValue = "";
                long drValue = 0;
                //
                try
                {
                    OleDbCommand cmd = new OleDbCommand(sql, connection);
                    //
                    if (cmd.ExecuteScalar() != null)
                    {
                        strValue = cmd.ExecuteScalar().ToString();
                        if (strValue.Length > 0)
                        {
                            drValue = Convert.ToInt64(strValue);
                        }
                    }
                    //
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return drValue;

            }
            //
            public DataSet Get_Dataset(string sql)
            {
                // Results go into a table named Table, so callers read Tables[0]. On an error the
                // message is shown and the DataSet is returned with whatever Fill produced,
                // possibly no table, in which case a caller's Tables[0] access throws.
                DataSet dataset = new DataSet();
                try
                {
                    OleDbDataAdapter dataadapter = new OleDbDataAdapter(sql, connection);
                    dataadapter.Fill(dataset, "Table");
                    dataadapter.Dispose();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return dataset;
            }
            //
            public void Save_DataSet(string sql)
            {
                try
                {
                    // Runs a statement that returns no rows. The affected-row count is not
                    // returned, so an update that matches nothing looks the same to the caller as
                    // one that changed rows.
                    OleDbCommand command = new OleDbCommand(sql, connection);
                    Int32 value = command.ExecuteNonQuery();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            //
            public void Save_DataSet(string sql, bool silent)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand(sql, connection);
                    Int32 value = command.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // When silent is true, the provider error is replaced by a generic exception
                    // for the caller to handle. When silent is false, the failure is caught and
                    // nothing is shown or thrown.
                    if (silent == true)
                    {
                        throw new Exception("L'enregistrement ne s'est pas terminé correctement.\nVeuillez contacter le service informatique.");
                    }
                }

            }
            //
            public long Get_LastID(string tblName, string fldName)
            {
                long iVal = 0;
                try
                {
                    // Reads MAX of the field. An empty table gives DBNull, whose empty text makes
                    // Convert.ToInt32 throw, so the error box appears and 0 is returned.
                    OleDbCommand cmd = new OleDbCommand("select max(" + fldName + ") from " + tblName, connection);
                    iVal = Convert.ToInt32(cmd.ExecuteScalar().ToString());
                    //
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return iVal;
            }
            //
            public long Get_LastEntryNum(int paramtype)
            {
                //
                DataSet ds = new DataSet();
                long lnum = 0;
                //
                try
                {
                    // Queries through Globales.dbFAEG rather than this instance, so it reads the
                    // process-wide database even when called on another DatabaseFAEG. Returns the
                    // highest entrid of the given type, or 0 when no entry of that type exists.
                    ds = Globales.dbFAEG.Get_Dataset("select entrid from entries_items where entrtype = " + paramtype + " order by entrid desc");
                    //
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        lnum = Convert.ToInt32(ds.Tables[0].Rows[0]["entrid"].ToString());
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return lnum;
            }
            //
            public long Get_LastEntryDocNum(int paramtype)
            {
                //
                DataSet ds = new DataSet();
                long lnum = 0;
                //
                try
                {
                    // Takes entrdocnum from the entry with the highest entrid of this type. It
                    // returns 0 when there is none; when the stored text does not parse as an
                    // integer, it returns 0 after the error box.
                    ds = Globales.dbFAEG.Get_Dataset("select entrdocnum from entries_items where entrtype = " + paramtype + " order by entrid desc");
                    //
                    if (ds.Tables[0].Rows.Count > 0)
                        lnum = Convert.ToInt32(ds.Tables[0].Rows[0]["entrdocnum"].ToString());
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return lnum;
            }
            //
            public string Get_NewEntryDocNum(int paramtype)
            {
                //
                DataSet ds = new DataSet();
                // Builds the next document number as the current period, a slash and a six-digit
                // counter. Code 0 searches all entries with entrtype below 3, and any other code
                // searches only that type, both within the current period. The counter is the text
                // after the first five characters of the largest number plus one. Example: period
                // PPPP with largest PPPP/000041 gives Substring(5) = 000041, then 42, then
                // PPPP/000042.
                long lnum = 1;
                // The prefix comes from Globales.dbFAEG.Signaletique, so the loaded file's period
                // decides it, and the Substring(5) step below assumes that prefix plus the slash
                // is five characters long.
                string snum = Globales.dbFAEG.Signaletique.SignPeriode + '/';
                //
                try
                {
                    if (paramtype == 0)
                    {
                        ds = Globales.Get_DatasetParam(Globales.dbFAEG.connection, "select max(entrdocnum) as entrdocnum from entries_items where entrtype < 3 and entrperiod = ?", Globales.dbFAEG.Signaletique.SignPeriode);
                    }
                    else
                    {
                        ds = Globales.Get_DatasetParam(Globales.dbFAEG.connection, "select max(entrdocnum) as entrdocnum from entries_items where entrtype = " + paramtype + " and entrperiod = ?", Globales.dbFAEG.Signaletique.SignPeriode);
                    }
                    //
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // A null maximum, when the period has no entry yet, converts to an empty
                        // string and keeps the counter at 1. The > 1 test also treats a
                        // single-character value as absent.
                        if(ds.Tables[0].Rows[0]["entrdocnum"].ToString().Length > 1)
                        {
                            lnum = Convert.ToInt32(ds.Tables[0].Rows[0]["entrdocnum"].ToString().Substring(5)) + 1;
                        }
                        else
                        {
                            lnum = 1;
                        }
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Also reached after a caught error, so a failure still yields a number for the
                // period with counter 000001.
                snum += lnum.ToString("000000");

                //
                return snum;
            }
            //
            public string Get_LastEntryPeriode(int paramtype)
            {
                //
                DataSet ds = new DataSet();
                // Defaults to the current month as MM/yyyy. A stored entrperiod of at least six
                // characters is read as four characters, then two, and the two parts are swapped:
                // aaaabb becomes bb/aaaa. MAX works on the stored text, so the latest period is
                // chosen by string order.
                string value = System.DateTime.Now.ToString("MM/yyyy");
                //
                try
                {
                    ds = Globales.dbFAEG.Get_Dataset("select max(entrperiod) as entrperiod from entries_items where entrtype = " + paramtype);
                    //
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.Tables[0].Rows[0]["entrperiod"].ToString().Length >= 6)
                        {
                            value = ds.Tables[0].Rows[0]["entrperiod"].ToString().Substring(4, 2) + "/" + ds.Tables[0].Rows[0]["entrperiod"].ToString().Substring(0, 4);
                        }
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return value;
            }
            //
            public string Get_LastEntryDate(int paramtype, string paramex)
            {
                //
                DataSet ds = new DataSet();
                // Defaults to today in the file's DateFormat. Otherwise it returns the latest
                // entrdate for this type and period, formatted the same way. paramex is bound to
                // the ? placeholder through Get_DatasetParam.
                string strdate = System.DateTime.Now.ToString(Globales.dbFAEG.Signaletique.DateFormat);
                //
                try
                {
                    ds = Globales.Get_DatasetParam(Globales.dbFAEG.connection, "select max(entrdate) as entrdate from entries_items where entrtype = " + paramtype + " and entrperiod = ?", paramex);
                    //
                    if ( ds.Tables[0].Rows.Count > 0 )
                    {
                        if (ds.Tables[0].Rows[0]["entrdate"].ToString().Length > 0)
                        {
                            strdate = Convert.ToDateTime(ds.Tables[0].Rows[0]["entrdate"]).ToString(Globales.dbFAEG.Signaletique.DateFormat);
                        }
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return strdate;
            }
            //
            public string Get_LastPaieDate(int paramtype, long paramdiaid, string paramex)
            {
                //
                DataSet ds = new DataSet();
                // Same as Get_LastEntryDate, with an extra filter on the diary id entrdiaid
                // concatenated into the SQL.
                string strdate = System.DateTime.Now.ToString(Globales.dbFAEG.Signaletique.DateFormat);
                //
                try
                {
                    ds = Globales.Get_DatasetParam(Globales.dbFAEG.connection, "select max(entrdate) as entrdate from entries_items where entrtype = " + paramtype + " and entrdiaid = " + paramdiaid + " and entrperiod = ?", paramex);
                    //
                    if ( ds.Tables[0].Rows.Count > 0 )
                    {
                        if (ds.Tables[0].Rows[0]["entrdate"].ToString().Length > 0)
                        {
                            strdate = Convert.ToDateTime(ds.Tables[0].Rows[0]["entrdate"]).ToString(Globales.dbFAEG.Signaletique.DateFormat);
                        }
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return strdate;
            }
            //
            public string Get_LastEntryExercise()
            {
                //
                DataSet ds = new DataSet();
                // Reads signperiod from the first signaletique row with a positive id and falls
                // back to the current year. It queries the database on each call, unlike
                // SignPeriode on the loaded Signaletique, so it sees changes made after start-up.
                string value = System.DateTime.Now.ToString("yyyy");
                //
                try
                {
                    //
                    ds = Globales.dbFAEG.Get_Dataset("select signperiod from signaletique where signid > 0");
                    //
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        value = ds.Tables[0].Rows[0]["signperiod"].ToString();
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return value;
            }
            //
            public string Get_InfoComptesFromItem(long paramItemID)
            {
                //
                string strValue = "";
                // The initial value is replaced before use: the Dutch info column is chosen only
                // by the reference comparison with DutchCulture. A missing item makes
                // ExecuteScalar return null, and ToString then throws into the catch, so the error
                // box appears and an empty string is returned.
                string strInfo = "clasnamefr";
                //
                try
                {
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture == DutchCulture)
                        strInfo = "cartinfonl";
                    else
                        strInfo = "cartinfofr";
                    //
                    OleDbCommand cmd = new OleDbCommand("select " + strInfo + " from items where cartid = " + paramItemID, connection);
                    strValue = cmd.ExecuteScalar().ToString();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return strValue;
                //
            }
            //
            public string Get_InfoBudgetsFromItem(long paramItemID)
            {
                //
                string strValue = "";
                // Same query and language choice as Get_InfoComptesFromItem, so both return the
                // same text for a given item id.
                string strInfo = "clasnamefr";
                //
                try
                {
                    if(System.Threading.Thread.CurrentThread.CurrentUICulture == DutchCulture)
                        strInfo = "cartinfonl";
                    else
                        strInfo = "cartinfofr";
                    //
                        OleDbCommand cmd = new OleDbCommand("select " + strInfo + " from items where cartid = " + paramItemID, connection);
                        strValue = cmd.ExecuteScalar().ToString();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return strValue;
            }
            //
        }
        //
        // Gestion des bases de données DATMFABRI
        public class DatabaseDat
        {
            public OleDbConnection connection;
            string connetionString = null;
            /// <summary>
            /// Starts at 1 and is not changed anywhere in this class; callers read or set it
            /// directly.
            /// </summary>
            public int nbDossiers = 1;

            public DatabaseDat(string dbName)
            {
                connetionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + dbName + @";Persist Security Info=False";

                connection = new OleDbConnection(connetionString);

                try
                {
                    // Only opens the connection; no Signaletique is loaded for this database. A
                    // failure leaves the connection closed, with just the message shown.
                    connection.Open();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            //
            public void Close()
            {
                if (connetionString != null)
                {
                    try
                    {
                        connection.Dispose();
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            //
            public bool Decode_Licence(string Nom, string Licence, int Index)
            {
                // Checks a 23-character licence against a name and an index in two stages: first a
                // checksum over the code characters, then a code derived from the name that must
                // match twelve licence characters. An empty name or a licence of any other length
                // returns false at once.
                bool bResult = true;
                int lCharVal, iWork;
                string csWork, sCode, csUserCode;
                long lWorkAdd = 0;
                string sWork = "";

                // Check username
                if (Nom == "" || Licence.Length != 23)
                {
                    bResult = false;
                }
                else
                {
                    // Characters 7 and 15 are left out. sCode joins positions 0-6, 8-14 and 16-20
                    // into nineteen characters, and positions 21-22 hold the two-character check
                    // compared below.
                    long lAddUp = 0;
                    // Validate the supplied code
                    sCode = Licence.Substring(0, 7) + Licence.Substring(8, 7) + Licence.Substring(16, 5);
                    //
                    // Add up all the hidden code values
                    for (int i = 0; i < sCode.Length; i++)
                    { lAddUp = lAddUp + (int)Convert.ToChar(sCode.Substring(i, 1)); }
                    //
                    sCode = "00" + (lAddUp % 97).ToString("X");
                    // The character codes are summed, reduced modulo 97, written in uppercase hex,
                    // then padded and cut to exactly two characters. Example: a sum of 1000 gives
                    // 1000 % 97 = 30, which is 1E in hex, padded to 001E and cut to 1E.
                    sCode = sCode.Substring(sCode.Length - 2, 2);

                    // Only the checksum is tested at this point. A false result skips the name
                    // stage and is returned as it is.
                    bResult = (sCode == Licence.Substring(21, 2));
                    //
                    // Calculate the user code
                    if (bResult)
                    {
                        // Add up the required offset variations
                        iWork = Index * 5;
                        // Each character of the name adds its code plus or minus an offset scaled
                        // by its 1-based position and by Index * 5. Even positions add i * 3 *
                        // iWork, and odd positions subtract i * 2 * iWork. Example with Index 1
                        // and name AB: A at position 1 gives 65 - 10 = 55, B at position 2 adds 66
                        // + 30, for a total of 151.
                        for (int i = 1; i <= Nom.Length; i++)
                        {
                            if (i % 2 == 0)
                            { lWorkAdd = lWorkAdd + Convert.ToChar(Nom.Substring(i - 1, 1)) + i * 3 * iWork; }
                            else
                            { lWorkAdd = lWorkAdd + Convert.ToChar(Nom.Substring(i - 1, 1)) - i * 2 * iWork; }
                        }
                        //
                        // Create the string ready for extension generation
                        sCode = lWorkAdd.ToString("00000");
                        // The five-digit form of the sum is spread over ten characters, with a 0
                        // after each digit. Example: 151 becomes 00151, then 0000105010.
                        sCode = sCode.Substring(0, 1) +
                                    "0" + sCode.Substring(1, 1) +
                                    "0" + sCode.Substring(2, 1) +
                                    "0" + sCode.Substring(3, 1) +
                                    "0" + sCode.Substring(4, 1) +
                                    "0";
                        //
                        // Calculate the new code based on ASCII value
                        for (int i = 2; i <= sCode.Length; i = i + 2)
                        {
                            // Each even 1-based position i is replaced using the digit d just
                            // before it: i - d when d is below i, otherwise d - i. Example on
                            // 0000105010 gives 2, 4, 5, 3 and 9 in turn, producing 0204155319. Two
                            // digits of that number modulo 97 are then appended, and the twelve
                            // characters must equal licence positions 0-6 and 8-12.
                            if (Convert.ToChar(sCode.Substring(i - 2, 1)) - 48 < i)
                                { sCode = sCode.Substring(0, i - 1) + (i - (Convert.ToChar(sCode.Substring(i - 2, 1)) - 48)).ToString() + sCode.Substring(i); }
                            else
                                { sCode = sCode.Substring(0, i - 1) + (Convert.ToChar(sCode.Substring(i - 2, 1)) - 48 - i).ToString() + sCode.Substring(i); }
                        }
                        //
                        sCode = sCode + (Convert.ToInt64(sCode) % 97).ToString("00");
                        //
                        bResult = sCode == Licence.Substring(0, 7) + Licence.Substring(8, 5);
                    }
                }
                //
                return bResult;

            }
            //
            public string GetExtensions_Licence (string Licence)
            {
                // Recovers seven extension digits from a 23-character licence. Any other length,
                // or a result that is not exactly seven characters long, gives "0".
                int iCharVal, iPos;
                string sWork, csWork;
                string sCode = "";

                if (Licence.Length == 23)
                {
                    // Code Extensions
                    //
                    // Constantes base
                    iPos = 9;
                    sCode = "";
                    //
                    sWork = Licence.Substring(13, 2) + Licence.Substring(16, 5);
                    // sWork takes seven characters from positions 13-14 and 16-20. csWork is the
                    // twelve-character code at 0-6 and 8-12, and its digits at indexes 9 down to 3
                    // serve as one offset per step.
                    csWork = Licence.Substring(0, 7) + Licence.Substring(8, 5);
                    //
                    for (int i = 0; i < 7; i++)
                    {
                        iCharVal = Convert.ToChar(sWork.Substring(i, 1));
                        // Characters above '9' count from A = 10 upward (code minus 55), and
                        // digits count as their value (code minus 48). The offset digit and the
                        // 1-based step number are then subtracted. Example: B at step 1 with
                        // offset digit 3 gives 11 - 3 - 1 = 7.
                        if (iCharVal > 57)
                        {
                            iCharVal = iCharVal - 55;
                        }
                        else
                        {
                            iCharVal = iCharVal - 48;
                        }
                        // Convert.ToInt32 on a one-character string throws FormatException if
                        // csWork holds a non-digit at that index, and this method has no catch.
                        iCharVal = iCharVal - Convert.ToInt32(csWork.Substring(iPos, 1)) - (i + 1);
                        // A negative value writes a minus sign, and a value of 10 or more writes
                        // two characters. Either makes the final length differ from 7, which turns
                        // the whole result into "0".
                        sCode = sCode + iCharVal.ToString("0");
                        iPos = iPos - 1;
                    }
                }

                if (sCode.Length != 7)
                    { sCode = "0"; }
                //
                return sCode;
                //
            }
            //
            public string Get_Pref(long prefId)
            {
                //
                string strValue = "";
                //
                try
                {
                    // A missing prefid makes ExecuteScalar return null. ToString then throws into
                    // the catch, so the error box appears and an empty string is returned.
                    OleDbCommand cmd = new OleDbCommand("select prefstr from preferences where prefid = " + prefId, connection);
                    strValue = cmd.ExecuteScalar().ToString();
                    //
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return strValue;
            }
            //
            public void Put_Pref(long prefId, string prefStr)
            {
                //
                try
                {
                    // The text is sent as a positional parameter, with null stored as an empty
                    // string. An unknown prefid updates no row and raises no error, so a
                    // preference row must already exist for a save to have any effect.
                    OleDbCommand cmd = new OleDbCommand("update preferences set prefstr = ? where prefid = " + prefId, connection);
                    cmd.Parameters.AddWithValue("@prefstr", prefStr ?? "");
                    cmd.ExecuteNonQuery();
                    //
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
            }
            //
            public DataSet Get_Dataset(string sql)
            {
                // Same pattern as DatabaseFAEG.Get_Dataset: the result is in Tables[0] named
                // Table, and errors show a message.
                DataSet dataset = new DataSet();
                try
                {
                    OleDbDataAdapter dataadapter = new OleDbDataAdapter(sql, connection);
                    dataadapter.Fill(dataset, "Table");
                    dataadapter.Dispose();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return dataset;
            }
            //
            public string Get_DatasetScalar(string sql)
            {
                // Same null and DBNull handling as the DatabaseFAEG version, including the second
                // ExecuteScalar call for the value.
                string strValue = "";

                try
                {
                    OleDbCommand cmd = new OleDbCommand(sql, connection);
                    //
                    if (cmd.ExecuteScalar() != null)
                    {
                        strValue = cmd.ExecuteScalar().ToString();
                    }
                    //
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return strValue;

            }
            //
        }
        //
        // Gestion des bases de données embarquées système
        public class DatabaseSys
        {
            public OleDbConnection connection;
            string connetionString = null;
            //
            public Signaletique Signaletique;
            //
            public DatabaseSys(string dbName)
            {
                // Only opens the reference database. Its lookup tables (provinces, dioceses,
                // roles, titles, countries, chapters, classes) are read by the static Get_Param*
                // methods through Globales.dbSys.
                connetionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + dbName + @";Persist Security Info=False";

                connection = new OleDbConnection(connetionString);

                try
                {
                    connection.Open();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            //
            public void Close()
            {
                if (connetionString != null)
                {
                    try
                    {
                        connection.Dispose();
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            //
            public DataSet Get_Dataset(string sql)
            {
                DataSet dataset = new DataSet();
                try
                {
                    OleDbDataAdapter dataadapter = new OleDbDataAdapter(sql, connection);
                    dataadapter.Fill(dataset, "Table");
                    dataadapter.Dispose();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return dataset;
            }
            //
            public string Get_DatasetScalar(string sql)
            {
                string strValue = "";

                try
                {
                    OleDbCommand cmd = new OleDbCommand(sql, connection);
                    //
                    if (cmd.ExecuteScalar() != null)
                    {
                        strValue = cmd.ExecuteScalar().ToString();
                    }
                    //
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return strValue;

            }
            //
            public long Get_DatasetScalarToLong(string sql)
            {
                // No row or an empty value yields 0; text that is not an integer shows the error
                // box and returns 0.
                string strValue = "";
                long drValue = 0;
                //
                try
                {
                    OleDbCommand cmd = new OleDbCommand(sql, connection);
                    //
                    if (cmd.ExecuteScalar() != null)
                    {
                        strValue = cmd.ExecuteScalar().ToString();
                        if (strValue.Length > 0)
                        {
                            drValue = Convert.ToInt64(strValue);
                        }
                    }
                    //
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return drValue;

            }
            //
            public string get_PaysParamOnNum(long numpays, string strparam)
            {
                //
                string strValue = "";
                //
                try
                {
                    // strparam is the name of the column returned for the country row with this
                    // countid. An unknown id makes ToString throw inside the try, so an empty
                    // string is returned after the message.
                    OleDbCommand cmd = new OleDbCommand("select " + strparam + " from country where countid = " + numpays, connection);
                    strValue = cmd.ExecuteScalar().ToString();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return strValue;
                //
            }
            //
            public string get_PaysParamOnCode(string paramCode, string paramField)
            {
                //
                string strValue = "";
                //
                try
                {
                    // The country code is bound as a positional parameter, with null sent as
                    // empty, while the column name is concatenated, so paramField must name an
                    // existing column of country.
                    OleDbCommand cmd = new OleDbCommand("select " + paramField + " from country where countcode = ?", connection);
                    cmd.Parameters.AddWithValue("@countcode", paramCode ?? "");
                    strValue = cmd.ExecuteScalar().ToString();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return strValue;
                //
            }
            //
            public string Get_Chapter(long paramChaptID)
            {
                //
                string strValue = "";
                // chapnamenl is selected only when CurrentUICulture is the very DutchCulture
                // instance; any other culture reads the French name. A missing chapter ends in the
                // catch with an empty result.
                string chapName = "chapnamefr";
                //
                try
                {
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture == DutchCulture)
                        chapName = "chapnamenl";
                    else
                        chapName = "chapnamefr";
                    //
                    OleDbCommand cmd = new OleDbCommand("select " + chapName + " from items_chapters where chapid = " + paramChaptID, connection);
                    strValue = cmd.ExecuteScalar().ToString();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return strValue;
                //
            }
            //
            public string Get_Classe(long paramClasseID)
            {
                //
                string strValue = "";
                // Same language choice and missing-row behaviour as Get_Chapter, applied to
                // items_classes.
                string claName = "clasnamefr";
                //
                try
                {
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture == DutchCulture)
                        claName = "clasnamenl";
                    else
                        claName = "clasnamefr";
                    //
                    OleDbCommand cmd = new OleDbCommand("select " + claName + " from items_classes where clasid = " + paramClasseID, connection);
                    strValue = cmd.ExecuteScalar().ToString();
                }
                catch (Exception error)
                {
                    MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //
                return strValue;
                //
            }
            //
            public string get_Translation(string paramStr)
            {
                //
                return "To translate : " + paramStr;
                //
            }
        }
        //
        //
        //** ------------------------------------------------------------------------------------------------------- **//
        //
        //**                      Fonctions Globales                      **//
        //
        //
        public static int Get_Budget_Statut(string paramEx)
        {
            //
            int i = 0;
            //
            DataSet ds = new DataSet();
            // Reads budgstatut of the first budget row for the period, returning 0 when there is
            // none. This method has no try of its own, so an exception from the row access or from
            // a non-integer value reaches the caller.
            ds = Get_DatasetParam(dbFAEG.connection, "select budgstatut from budgets_items where budgperiode = ?", paramEx);
            //
            if (ds.Tables[0].Rows.Count > 0)
            {
                i = Convert.ToInt32(ds.Tables[0].Rows[0]["budgstatut"].ToString());
            }
            //
            return i;
        }
        // Requêtes avec paramètres positionnels
        private static OleDbCommand Get_Command(OleDbConnection connection, string sql, object[] values)
        {
            // OLE DB binds parameters by position, so values must follow the order of the ? marks
            // in sql; the @p names are only labels. Null values are sent as empty strings.
            OleDbCommand cmd = new OleDbCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? "");
            }
            return cmd;
        }
        //
        private static DataSet Get_DatasetParam(OleDbConnection connection, string sql, params object[] values)
        {
            // The adapter is built on the prepared command, so the parameters from Get_Command
            // reach the fill query. Errors show a message and return the DataSet as filled so far.
            DataSet dataset = new DataSet();
            try
            {
                OleDbDataAdapter dataadapter = new OleDbDataAdapter(Get_Command(connection, sql, values));
                dataadapter.Fill(dataset, "Table");
                dataadapter.Dispose();
            }
            catch (Exception error)
            {
                MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return dataset;
        }
        //
        private static double Get_ScalarToDoubleParam(string sql, params object[] values)
        {
            // Runs against dbFAEG on every call. A null or DBNull result gives 0.00, so sums over
            // no rows count as zero in the Set_* recomputations.
            double drValue = 0.00;
            try
            {
                object obj = Get_Command(dbFAEG.connection, sql, values).ExecuteScalar();
                if (obj != null && obj.ToString().Length > 0)
                {
                    drValue = Convert.ToDouble(obj.ToString());
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return drValue;
        }
        //
        private static void Save_DataSetParam(string sql, params object[] values)
        {
            try
            {
                // Also bound to dbFAEG. The affected-row count is discarded, and errors only show
                // a message.
                Get_Command(dbFAEG.connection, sql, values).ExecuteNonQuery();
            }
            catch (Exception error)
            {
                MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Image Background
        public static void SetBackGroundImage(SplitterPanel panel)
        {
            //
            Color colorTransparent = Color.Silver;
            // Chooses a background for the panel from an XML settings file next to the executable.
            // When the startup path contains bin after its first character, images are taken from
            // the IMAGES folder of the part before bin; a path like X\bin\Debug looks in X\IMAGES.
            // Otherwise they come from IMAGES under the startup path.
            string strBackgroundFileName = Application.StartupPath + @"\FABREGL.XML";
            string strBackGroundImageName = Application.StartupPath + @"\IMAGES\FABREGL.JPG";
            //
            //Search for directory at this level
            int index = Application.StartupPath.IndexOf("bin");
            // Requires index > 0 rather than >= 0, so a path that starts with bin keeps the
            // startup-path location.
            if (index > 0)
            {
                strBackGroundImageName = Application.StartupPath.Substring(0, index) + @"IMAGES\FABREGL.JPG";
            }
            //
            if (System.IO.File.Exists(strBackgroundFileName) == true)
            {
                XmlNodeList XListbackground=null;
                XmlDocument XDocbackground = new XmlDocument();
                try
                {
                    XDocbackground.Load(strBackgroundFileName);
                    //
                    XmlNode xNode5 = XDocbackground.DocumentElement;
                    // Only the first background element is read, and its bgmain text decides the
                    // outcome. OTHER or EMB, compared after upper-casing, clear the panel's image;
                    // any other value is used as a file name in the IMAGES folder. Without the XML
                    // file the panel is left untouched, and a malformed file or a missing bgmain
                    // node ends in the catch, which shows the message.
                    XListbackground = xNode5.SelectNodes(@"//background");
                    //
                    if (XListbackground[0].SelectNodes("bgmain").Item(0).InnerText.ToUpper().CompareTo("OTHER") != 0)
                    {
                        if (XListbackground[0].SelectNodes("bgmain").Item(0).InnerText.ToUpper().CompareTo("EMB") != 0)
                        {
                            if (index > 0)
                            {
                                strBackGroundImageName = Application.StartupPath.Substring(0, index) + @"IMAGES\" + XListbackground[0].SelectNodes("bgmain").Item(0).InnerText;
                            }
                            else
                            {
                                strBackGroundImageName = Application.StartupPath + @"\IMAGES\" + XListbackground[0].SelectNodes("bgmain").Item(0).InnerText;
                            }
                            // A missing image file leaves the panel's current image unchanged
                            // rather than clearing it.
                            if (System.IO.File.Exists(strBackGroundImageName) == true)
                            {
                                panel.BackgroundImage = new Bitmap(strBackGroundImageName);
                            }
                        }
                        else
                        {
                            panel.BackgroundImage = null;
                        }

                    }
                    else
                    {
                        panel.BackgroundImage = null;
                    }
                }
                catch (Exception error)
                { MessageBox.Show(error.Message); }
                //
            }
        }

        // Mise à jour des soldes de la table diaries selon periode
        public static void Set_Diaries_SoldeOnPeriode(string paramExercice)
        {
            //
            double i = 0.00;
            //
            DataSet ds = new DataSet();
            // For each diary, sums entrttc over entries of that diary whose period is the given
            // exercise or the special period 0000, and stores the sum in diaryamount. Example:
            // entries of 100 and -40 in the exercise plus 25 under 0000 store 85.
            ds = dbFAEG.Get_Dataset("select * from diaries order by diarycode");
            if (ds.Tables[0].Rows.Count> 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    i = Get_ScalarToDoubleParam("select sum(entrttc) from entries_items where entrdiaid = " + Convert.ToInt64(dr["diaryid"].ToString()) + " and (entrperiod = ? or entrperiod = '0000')", paramExercice);
                    // One update per diary, including when the sum is 0, so diaries without
                    // matching entries are reset to 0 rather than keeping an older amount.
                    dbFAEG.Save_DataSet("update diaries set diaryamount = " + i + " where diaryid = " + Convert.ToInt64(dr["diaryid"].ToString()));
                }
            }
        }

        // Mise à jour des soldes de la table diaries selon dates
        public static void Set_Diaries_Solde_OnDate(string paramExercice)
        {
            //
            double i = 0.00;
            //
            DataSet ds = new DataSet();
            ds = dbFAEG.Get_Dataset("select * from diaries order by diarycode");
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Same as the period version, except that an entry counts when the year of its
                    // entrdate, rendered by the database's Format function as YYYY, equals
                    // paramExercice, or when its period is 0000.
                    i = Get_ScalarToDoubleParam("select sum(entrttc) from entries_items where entrdiaid = " + Convert.ToInt64(dr["diaryid"].ToString()) + " and (format(entrdate,"+ '"' + "YYYY" + '"' + ") = ? or entrperiod = '0000')", paramExercice);
                    dbFAEG.Save_DataSet("update diaries set diaryamount = " + i + " where diaryid = " + Convert.ToInt64(dr["diaryid"].ToString()));
                }
            }
        }

        // Mise à jour des totaux des comptes
        public static void Set_Items_Comptes(string paramExercice)
        {
            // For each item, computes the realised amount for the exercise and the year before,
            // the current budget, and the two kinds of budget modification. It then writes them,
            // together with the gap and the percentage, into the item row.
            double i_realact = 0;
            double i_realm1 = 0;
            double i_budgetact = 0;
            double i_percentR01B = 0;
            double i_ecart = 0;
            double i_budgetm2 = 0;
            double i_budgetm1 = 0;

            DataSet ds_items = new DataSet();
            ds_items = dbFAEG.Get_Dataset("select * from items order by cartid");
            //
            if (ds_items.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_items in ds_items.Tables[0].Rows)
                {
                    //
                    i_realact = Get_ScalarToDoubleParam("select sum(entrdetbaseaff) from entries_items,entries_items_details where entrdetdocid = entrid and entrdetiteid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and entrperiod = ?", paramExercice);
                    // The previous year is paramExercice converted to Int16 minus one, quoted into
                    // the SQL. paramExercice must therefore be a number within Int16 range, or the
                    // conversion throws out of this method, which has no catch.
                    i_realm1 = dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) from entries_items,entries_items_details where entrdetdocid = entrid and entrdetiteid = " + Convert.ToInt64(dr_items["cartid"].ToString()) +  " and entrperiod = '" + (Convert.ToInt16(paramExercice)-1).ToString() + "'");
                    i_budgetact = Get_ScalarToDoubleParam("select budgdetbudact from budgets_items,budgets_items_details where budgdetbudid = budgid and budgdetiteid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgdetperiode = ?", paramExercice);
                    // Rows with budgmodorig 1 feed cartbudgmod01, and rows with budgmodorig 0 feed
                    // cartbudgmod02.
                    i_budgetm1 = Get_ScalarToDoubleParam("select sum(budgmodmont)as total01 from budgets_items_modif where budgmoditeid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgmodperiode = ? and budgmodorig = 1", paramExercice);
                    i_budgetm2 = Get_ScalarToDoubleParam("select sum(budgmodmont) as total02 from budgets_items_modif where budgmoditeid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgmodperiode = ? and budgmodorig = 0", paramExercice);
                    //
                    i_ecart = i_budgetact - i_realact;
                    // ecart is budget minus realised, and the percentage is realised over budget
                    // times 100, left at 0 when there is no budget so no division by zero happens.
                    // Example: budget 200 and realised 150 give an ecart of 50 and 75 percent.
                    if (i_budgetact != 0)
                    {
                        i_percentR01B = (i_realact / i_budgetact) * 100;
                    }
                    else
                    {
                        i_percentR01B = 0;
                    }
                    //
                    dbFAEG.Save_DataSet("update items set cartrealact = " + i_realact + ",cartrealmin1 = " + i_realm1 + ",cartbudgact = " + i_budgetact + ",cartbudgmod01 = " + i_budgetm1 + ",cartbudgmod02 = " + i_budgetm2 + ",cartecart = " + i_ecart + ",cartecartpct = " + i_percentR01B + " where cartid = " + Convert.ToInt64(dr_items["cartid"].ToString()));
                    //
                }
            }
        }

        // Mise à jour des totaux des budgets
        public static void Set_Items_Budgets(string paramExercice)
        {
            // Fills the same item columns from the budget tables instead of entries: cartrealact
            // from budgdetcptm2, cartrealmin1 from budgdetcptm1, cartbudgact from budgdetbudact
            // for the exercise, and cartbudgmin1 from budgdetbudact one year earlier.
            double i_realact = 0;
            double i_realm1 = 0;
            double i_budgetact = 0;
            double i_budgetm1 = 0;
            double i_percentR01B = 0;
            double i_ecart = 0;
            double i_budgetm2 = 0;
            double i_budgetm3 = 0;

            DataSet ds_items = new DataSet();
            ds_items = dbFAEG.Get_Dataset("select * from items order by cartnum");
            //
            if (ds_items.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_items in ds_items.Tables[0].Rows)
                {
                    //
                    i_realact = Get_ScalarToDoubleParam("select budgdetcptm2 from budgets_items,budgets_items_details where budgdetbudid = budgid and budgdetiteid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgdetperiode = ?", paramExercice);
                    i_realm1 = Get_ScalarToDoubleParam("select budgdetcptm1 from budgets_items,budgets_items_details where budgdetbudid = budgid and budgdetiteid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgdetperiode = ?", paramExercice);
                    // The year before is quoted into the SQL text while the current exercise is
                    // bound as a parameter; paramExercice must convert to Int16.
                    i_budgetm1 = dbFAEG.Get_DatasetScalarToDouble("select budgdetbudact from budgets_items,budgets_items_details where budgdetbudid = budgid and budgdetiteid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgdetperiode = '" + (Convert.ToInt16(paramExercice) - 1).ToString() + "'");
                    i_budgetact = Get_ScalarToDoubleParam("select budgdetbudact from budgets_items,budgets_items_details where budgdetbudid = budgid and budgdetiteid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgdetperiode = ?", paramExercice);
                    //
                    i_ecart = i_budgetact - i_realact;
                    //
                    i_budgetm2 = Get_ScalarToDoubleParam("select sum(budgmodmont)as total01 from budgets_items_modif where budgmoditeid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgmodperiode = ? and budgmodorig = 1", paramExercice);
                    // As in Set_Items_Comptes, budgmodorig 1 and 0 feed cartbudgmod01 and
                    // cartbudgmod02. ecart is computed before these sums and does not include
                    // them.
                    i_budgetm3 = Get_ScalarToDoubleParam("select sum(budgmodmont) as total02 from budgets_items_modif where budgmoditeid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgmodperiode = ? and budgmodorig = 0", paramExercice);
                    //
                    if (i_budgetact != 0)
                    {
                        i_percentR01B = (i_realact / i_budgetact) * 100;
                    }
                    else
                    {
                        i_percentR01B = 0;
                    }
                    //
                    dbFAEG.Save_DataSet("update items set cartrealact = " + i_realact + ",cartrealmin1 = " + i_realm1 + ",cartbudgact = " + i_budgetact + ",cartbudgmin1 = " + i_budgetm1 + ",cartbudgmod01 = " + i_budgetm2 + ",cartbudgmod02 = " + i_budgetm3 + ",cartecart = " + i_ecart + ",cartecartpct = " + i_percentR01B + " where cartid = " + Convert.ToInt64(dr_items["cartid"].ToString()));
                    //
                }
            }
        }

        // Mise à jour des totaux de consolidation
        public static void Set_Items_Consolidation(string paramExercice)
        {
            //
            double i_realact = 0;
            // Only i_consolBud and i_consolCpt are read from the database. Every other total keeps
            // its initial 0, so the update also writes zero into cartrealact, cartbudgact,
            // cartecart and the other totals of each item.
            double i_realm1 = 0;
            double i_budgetact = 0;
            double i_budgetm1 = 0;
            double i_percentR01B = 0;
            double i_ecart = 0;
            double i_budgetm2 = 0;
            double i_budgetm3 = 0;
            double i_consolBud = 0;
            double i_consolCpt = 0;
            //
            DataSet ds_items = new DataSet();
            ds_items = dbFAEG.Get_Dataset("select * from items order by cartnum");
            //
            if (ds_items.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_items in ds_items.Tables[0].Rows)
                {
                    //
                    i_consolBud = Get_ScalarToDoubleParam("select budgdetconsolbud from budgets_items,budgets_items_details where budgdetbudid = budgid and budgdetiteid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgdetperiode = ?", paramExercice);
                    i_consolCpt = Get_ScalarToDoubleParam("select budgdetconsolcpt from budgets_items,budgets_items_details where budgdetbudid = budgid and budgdetiteid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgdetperiode = ?", paramExercice);
                    dbFAEG.Save_DataSet("update items set cartconsolbud = " + i_consolBud + ",cartconsolcpt = " + i_consolCpt + ",cartrealact = " + i_realact + ",cartrealmin1 = " + i_realm1 + ",cartbudgact = " + i_budgetact + ",cartbudgmin1 = " + i_budgetm1 + ",cartbudgmod01 = " + i_budgetm2 + ",cartbudgmod02 = " + i_budgetm3 + ",cartecart = " + i_ecart + ",cartecartpct = " + i_percentR01B + " where cartid = " + Convert.ToInt64(dr_items["cartid"].ToString()));
                    //
                }
            }
        }

        // Mise à jour des totaux des budgets modifs
        public static void Set_Items_BudgetsModif(string paramExercice)
        {
            // Copies the exercise budget from budgdetbudact into cartbudgact for each item,
            // without adding any modification amounts.
            double i_budgetact = 0;

            DataSet ds_items = new DataSet();
            ds_items = dbFAEG.Get_Dataset("select * from items order by cartnum");
            //
            if (ds_items.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_items in ds_items.Tables[0].Rows)
                {
                    //
                    i_budgetact = Get_ScalarToDoubleParam("select budgdetbudact from budgets_items,budgets_items_details where budgdetbudid = budgid and budgdetiteid = " + Convert.ToInt64(dr_items["cartid"].ToString()) + " and budgdetperiode = ?", paramExercice);
                    dbFAEG.Save_DataSet("update items set cartbudgact = " + i_budgetact + " where cartid = " + Convert.ToInt64(dr_items["cartid"].ToString()));
                    //
                }
            }
        }

        // Mise à jour des totaux du grand livre pour le details
        public static void Set_Items_GrandLivreDetail(string paramExercice)
        {
            double i_budgetact = 0;
            double i_budgetm1 = 0;
            double i_budgetm2 = 0;
            //
            dbFAEG.Save_DataSet("update items set cartbudgact = 0");
            // All cartbudgact values are first set to 0. Each item number then receives its detail
            // budget plus its type 1 and type 2 modifications, and items sharing a cartnum are
            // summed together and get the same total. Example: a budget of 1000 with modifications
            // of 200 (type 1) and -50 (type 2) stores 1150.
            DataSet ds_items = dbFAEG.Get_Dataset("select cartnum from items order by cartnum");
            //
            if (ds_items.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_items in ds_items.Tables[0].Rows)
                {
                    //
                    i_budgetm1 = Get_ScalarToDoubleParam("select sum(budgmodmont) as total01 from budgets_items_modif,items where cartid = budgmoditeid and cartnum = ? and budgmodperiode = ? and budgmodtype = 1", dr_items["cartnum"].ToString(), paramExercice);
                    i_budgetm2 = Get_ScalarToDoubleParam("select sum(budgmodmont) as total01 from budgets_items_modif,items where cartid = budgmoditeid and cartnum = ? and budgmodperiode = ? and budgmodtype = 2", dr_items["cartnum"].ToString(), paramExercice);
                    i_budgetact = Get_ScalarToDoubleParam("select sum(budgdetbudact) as total03 from budgets_items,budgets_items_details,items where cartid = budgdetiteid and budgdetbudid = budgid and cartnum = ? and budgdetperiode = ?", dr_items["cartnum"].ToString(), paramExercice);
                    // The total is written into the SQL text, while cartnum and the exercise are
                    // bound as positional parameters in the order of their ? marks.
                    i_budgetact = i_budgetact + i_budgetm1 + i_budgetm2;
                    //
                    Save_DataSetParam("update items set cartbudgact = " + i_budgetact + " where cartnum = ?", dr_items["cartnum"].ToString());
                    //
                }
            }
        }

        // Mise à jour des totaux du grand livre 
        public static void Set_Items_GrandLivre(string paramExercice)
        {
            double i_budgetact = 0;
            double i_budgetm1 = 0;
            double i_budgetm2 = 0;
            //
            dbFAEG.Save_DataSet("update items set cartbudgact = 0");
            // Same as the detail version, but per distinct cartnumgroup: every item of a group
            // receives the group's total, so the value repeats across the group's rows.
            DataSet ds_items = dbFAEG.Get_Dataset("select distinct(cartnumgroup) from items");
            //
            if (ds_items.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_items in ds_items.Tables[0].Rows)
                {
                    //
                    i_budgetm1 = Get_ScalarToDoubleParam("select sum(budgmodmont) as total01 from budgets_items_modif,items where cartid = budgmoditeid and cartnumgroup = ? and budgmodperiode = ? and budgmodtype = 1", dr_items["cartnumgroup"].ToString(), paramExercice);
                    i_budgetm2 = Get_ScalarToDoubleParam("select sum(budgmodmont) as total01 from budgets_items_modif,items where cartid = budgmoditeid and cartnumgroup = ? and budgmodperiode = ? and budgmodtype = 2", dr_items["cartnumgroup"].ToString(), paramExercice);
                    i_budgetact = Get_ScalarToDoubleParam("select sum(budgdetbudact) as total03 from budgets_items,budgets_items_details,items where cartid = budgdetiteid and budgdetbudid = budgid and cartnumgroup = ? and budgdetperiode = ?", dr_items["cartnumgroup"].ToString(), paramExercice);
                    i_budgetact = i_budgetact + i_budgetm1 + i_budgetm2;
                    //
                    Save_DataSetParam("update items set cartbudgact = " + i_budgetact + " where cartnumgroup = ?", dr_items["cartnumgroup"].ToString());
                    //
                }
            }
        }

        // renvoi la région de la province
        public static int Get_ProvinceRegion(int paramID)
        {
            // PROVLANGREG of the province row in dbSys, or 0 when the id is unknown. A non-numeric
            // value makes Convert.ToInt32 throw to the caller.
            int i = 0;
            //
              
            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from provinces where provid = " + paramID);
            //
            if (ds.Tables[0].Rows.Count > 0)
            {
                i = Convert.ToInt32(ds.Tables[0].Rows[0]["PROVLANGREG"].ToString());
            }
            //
            return i;
        }

        // renvoi la région du diocese
        public static int Get_DioceseRegion(int paramID)
        {
            // Fixed mapping with no database access: id 11 returns 2, and every other id, whether
            // listed in a case or not, returns 1.
            int i = 1;
            switch (paramID)
            {
                // BRW
                case 3:
                case 6:
                case 7:
                case 9:
                    i = 1;
                    break;
                // Antwerpen
                case 1:
                case 2:
                case 4:
                case 5:
                case 8:
                    i = 1;
                    break;
                // Wallonne
                case 11:
                    i = 2;
                    break;
                default:
                    i = 1;
                    break;
            }
            return i;
        }
        // renvoi la valeur du role
        public static string Get_ParamRole(long paramID)
        {
            // French label only; the overload below chooses the column by suffix. An unknown id
            // returns an empty string.
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from roles where roleid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                strValue = ds.Tables[0].Rows[0]["rolefr"].ToString();
            }
            return strValue;
        }
        // renvoi la valeur du role
        public static string Get_ParamRole(long paramID,string paramLang)
        {
            // paramLang is appended to role to form the column name, so nl reads rolenl. A suffix
            // with no matching column throws from the row indexer, and there is no catch here.
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from roles where roleid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                strValue = ds.Tables[0].Rows[0]["role" + paramLang].ToString();
            }
            return strValue;
        }
        // renvoi la valeur du titre
        public static string Get_ParamTitre(long paramID)
        {
            // French title label, or an empty string when the id is unknown.
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from titres where titrid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                strValue = ds.Tables[0].Rows[0]["titrnamefr"].ToString();
            }
            return strValue;
        }
        // renvoi la valeur du titre
        public static string Get_ParamTitre(long paramID, string paramLang)
        {
            // The column is titrname plus paramLang, following the same suffix rule as the role
            // overload.
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from titres where titrid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                strValue = ds.Tables[0].Rows[0]["titrname" + paramLang].ToString();
            }
            return strValue;
        }
        // renvoi la valeur du diocese
        public static string Get_ParamDiocese(long paramID)
        {
            // Unlike the other single-argument lookups, this one follows CurrentLanguage: NL in
            // any letter case selects diocnamenl, and anything else selects diocnamefr.
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from dioceses where diocid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                if (CurrentLanguage.ToUpper().CompareTo("NL") == 0)
                {
                    strValue = ds.Tables[0].Rows[0]["diocnamenl"].ToString();
                }
                else
                {
                    strValue = ds.Tables[0].Rows[0]["diocnamefr"].ToString();
                }
            }
            return strValue;
        }
        // renvoi la valeur du diocese
        public static string Get_ParamDiocese(long paramID, string paramLang)
        {
            // Column diocname plus paramLang, with no language fallback.
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from dioceses where diocid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                strValue = ds.Tables[0].Rows[0]["diocname" + paramLang].ToString();
            }
            return strValue;
        }
        // renvoi la valeur du provinceid
        public static long Get_ParamProvinceId()
        {
            // Re-reads signfabrprovid from the first signaletique row instead of using
            // SignProvSocId. With no row, the Rows[0] access throws, since there is no catch.
            DataSet ds = Globales.dbFAEG.Get_Dataset("select * from signaletique order by signid");
            long drValue = Convert.ToInt64(ds.Tables[0].Rows[0]["signfabrprovid"].ToString());
            return drValue;
        }
        // renvoi la valeur du province
        public static string Get_ParamProvince(long paramID)
        {
            // French province name, or an empty string when the id is unknown.
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from provinces where provid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                strValue = ds.Tables[0].Rows[0]["provnamefr"].ToString();
            }
            return strValue;
        }
        // renvoi la valeur du province
        public static string Get_ParamProvince(long paramID,string paramLang)
        {
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from provinces where provid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                strValue = ds.Tables[0].Rows[0]["provname" + paramLang].ToString();
            }
            return strValue;
        }
        // renvoi la valeur du arrondissement
        public static string Get_ParamArrondissement(long paramID)
        {
            // French name of the arrondissement, or an empty string when the id is unknown.
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from arrondissements where arroid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                strValue = ds.Tables[0].Rows[0]["arronamefr"].ToString();
            }
            return strValue;
        }

        // renvoi la valeur du arrondissement
        public static string Get_ParamArrondissement(long paramID,string paramLang)
        {
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from arrondissements where arroid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                strValue = ds.Tables[0].Rows[0]["arroname" + paramLang].ToString();
            }
            return strValue;
        }
        // renvoi la valeur du commune
        public static string Get_ParamCommune(long paramID)
        {
            // French name of the commune, or an empty string when the id is unknown.
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from communes where commid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                strValue = ds.Tables[0].Rows[0]["commnamefr"].ToString() ;
            }
            return strValue;
        }

        // renvoi la valeur du commune
        public static string Get_ParamCommune(long paramID, string paramLang)
        {
            string strValue = "";

            DataSet ds = new DataSet();
            ds = dbSys.Get_Dataset("select * from communes where commid = " + paramID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                strValue = ds.Tables[0].Rows[0]["commname"+ paramLang ].ToString();
            }
            return strValue;
        }

        // Précise le statut de l'exercice
        public static int Get_Exercice_Statut(string paramEx)
        {
            //
            int i = 0;
            //
            DataSet ds = new DataSet();
            // Matches on the year of exerstart, with paramEx bound as a parameter, and returns
            // exeropened of the first match, or 0 when none exists. Elsewhere, the value 2 selects
            // SignFirstEx and values below 99 make IsExercice_UpDatable true.
            ds = Get_DatasetParam(dbFAEG.connection, "select exeropened from exercices where year(exerstart) = ?", paramEx);
            //
            if (ds.Tables[0].Rows.Count > 0)
            {
                i = Convert.ToInt32(ds.Tables[0].Rows[0]["exeropened"].ToString());
            }
            //
            return i;
        }

        // renvoi le montant selon un amount ou une formule adaptée
        public static string Get_MontantFormule(string paramMontant, string paramTotal)
        {
            // Evaluates a short formula whose first character is skipped. A % sign turns the text
            // into paramTotal times the percentage, so =15% with total 200 becomes =200*0.15 and
            // yields 30. The ToString and TryParse calls both use the current culture, so the
            // decimal separator survives the round trip. paramMontant must have at least one
            // character, or Substring(1) throws.
            string strvalue = "*";
            //
            string strresult;
            double result;
            double drval01 = 0.00;
            double drval02 = 0.00;
            //
            string[] subPart = paramMontant.Substring(1).Split(' ');
            //
            if (paramMontant.IndexOf('%') > -1)
            {
                // The text before % must parse as a number; otherwise result stays 0 and the
                // formula becomes the total times 0.
                subPart = paramMontant.Substring(1).Split('%');
                result = 0.00;
                double.TryParse(subPart[0], out result);
                result = result / 100;
                paramMontant = "=" + paramTotal + "*" + result.ToString() ;
            }
            // Only one operator is applied, and * takes precedence over /. Parts that fail to
            // parse or equal zero are skipped. Example: =10*2/5 splits on * into 10 and 2/5, 2/5
            // does not parse, so the result is 20; =10/0 returns 10.
            if (paramMontant.IndexOf('*') > -1)
            {
                subPart = paramMontant.Substring(1).Split('*');
                strvalue = "*";
            }
            else
            {
                if (paramMontant.IndexOf('/') > -1)
                {
                    subPart = paramMontant.Substring(1).Split('/');
                    strvalue = "/";
                }
            }
            // Without * or /, subPart keeps the earlier split on spaces and strvalue stays *, so
            // =42 gives 42 and =3 4 multiplies the words into 12.
            double.TryParse(subPart[0], out drval01);
            //
            for (int i = 1; i < subPart.Length; i++)
            {
                drval02 = 0.00;
                double.TryParse(subPart[i], out drval02);
                if (drval02 != 0.00)
                {
                    if (strvalue == "*")
                    {
                        drval01 = drval01 * drval02;
                    }
                    else
                    {
                        drval01 = drval01 / drval02;
                    }
                }
            }
            //
            strresult = drval01.ToString();
            return strresult;

        }

        // renvoi le montant selon un amount ou une formule adaptée
        public static string Get_MontantFormule(string paramMontant)
        {
            // Same evaluation without the percentage step. % is not special here, so =15% tries to
            // parse 15% as a whole, fails and returns 0.
            string strvalue = "*";
            //
            string strresult;
            double result;
            double drval01 = 0.00;
            double drval02 = 0.00;
            //
            string[] subPart = paramMontant.Substring(1).Split(' ');
            //
            if (paramMontant.IndexOf('*') > -1)
            {
                subPart = paramMontant.Substring(1).Split('*');
                strvalue = "*";
            }
            else
            {
                if (paramMontant.IndexOf('/') > -1)
                {
                    subPart = paramMontant.Substring(1).Split('/');
                    strvalue = "/";
                }
            }
            double.TryParse(subPart[0], out drval01);
            //
            for (int i = 1; i < subPart.Length; i++)
            {
                drval02 = 0.00;
                double.TryParse(subPart[i], out drval02);
                if (drval02 != 0.00)
                {
                    if (strvalue == "*")
                    {
                        drval01 = drval01 * drval02;
                    }
                    else
                    {
                        drval01 = drval01 / drval02;
                    }
                }
            }
            //
            strresult = drval01.ToString();
            return strresult;

        }

        // Précise le statut de l'exercice
        public static bool IsExercice_UpDatable (string paramEx)
        {
            //
            bool i = false;
            //
            DataSet ds = new DataSet();
            // True when the exercise exists and its exeropened is below 99; an unknown year
            // returns false.
            ds = Get_DatasetParam(dbFAEG.connection, "select exeropened from exercices where year(exerstart) = ?", paramEx);
            //
            if (ds.Tables[0].Rows.Count > 0)
            {
                i = Convert.ToInt32(ds.Tables[0].Rows[0]["exeropened"].ToString()) < 99;
            }
            //
            return i;
        }

        // Test invalidité de date
        public static bool ValideDate(string docdateparam, out string docdateformat)
        {
            //
            bool docIsDupd = true;
            // Normalises a typed date into the file's DateFormat. Empty input counts as valid and
            // becomes today. Text accepted by DateTime.TryParse in the current culture is
            // reformatted. Otherwise exactly eight characters are split 2/2/4 with slashes and
            // tried again, so DDMMYYYY digits work when the culture reads the day first. Anything
            // else returns false with docdateformat left empty.
            docdateformat = "";
            DateTime docDupd;
            //
            if (docdateparam.Length == 0)
            {
                docdateformat = DateTime.Now.ToString(dbFAEG.Signaletique.DateFormat);
            }
            else
            {
                //
                if (DateTime.TryParse(docdateparam, out docDupd))
                {
                    docdateformat = Convert.ToDateTime(docDupd).ToString(dbFAEG.Signaletique.DateFormat);
                }
                else
                {
                    //
                    if (docdateparam.Length == 8)
                    {
                        if (DateTime.TryParse(docdateparam.Substring(0, 2) + "/" + docdateparam.Substring(2, 2) + "/" + docdateparam.Substring(4, 4), out docDupd))
                        {
                            docdateformat = Convert.ToDateTime(docDupd).ToString(dbFAEG.Signaletique.DateFormat);
                        }
                        else
                        {
                            docIsDupd = false;
                        }
                    }
                    else
                    {
                        docIsDupd = false;
                    }
                    //
                }
            }
            return docIsDupd;
        }

        // Lance A URL
        public static void URL_Laucher(string strURL)
        {
            // Passes the string to Process.Start through StartInfo.FileName with the other
            // settings left at their defaults. An empty string is first replaced by a fixed
            // address.
            System.Diagnostics.Process myProcess = new System.Diagnostics.Process(); 
            if (strURL.Length == 0) strURL = "http://www.product.example/";
            myProcess.StartInfo.FileName = strURL;
            myProcess.Start();
        }

        public static string FirstLetterUpper(string str)
        {
            // ToTitleCase capitalises the first letter of each word and lowers the rest, but
            // leaves words written entirely in capitals unchanged.
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(str);
        }

        public static string Get_Translation(ResourceManager RM, string paramSearch)
        {
            //
            string translation = RM.GetString(paramSearch);
            // A missing key yields the text Unmatched : followed by the key, rather than null.
            if (translation == null)
            {
                translation = "Unmatched : " + paramSearch;
            }
            return translation;
        }

        public static string Get_Translation(ResourceManager RM, string paramSearch, string paramDefault)
        {
            //
            string translation = RM.GetString(paramSearch);
            if (translation == null)
            {
                // The default is not returned on its own; it is appended after the key inside the
                // Unmatched text.
                translation = "Unmatched : " + paramSearch + " : " + paramDefault;
            }
            return translation;
        }
        //
        //
        // Renvoit le type de pays sur le code iso 3166
        public static int get_TypePays(string payscode)
        {
            int value = 0;

            // Returns 0 for BE, 1 for codes in the slash-delimited list and 2 otherwise. BE is
            // tested before the list, so its entry there has no effect. The surrounding slashes
            // match whole codes only: fr becomes FR and finds /FR/, giving 1, while F finds
            // nothing and gives 2. A null code throws at ToUpper.
            payscode = payscode.ToUpper();
            //
            const string EUCOUNTRYLIST = "AT/BE/BG/CY/CZ/DE/DK/EE/ES/FI/FR/GB/EL/HU/IE/IT/LT/LU/LV/MC/MT/NL/PL/PT/RO/SE/SI/SK/SM/XD/XY";
            //
            if (payscode.Equals("BE"))
            {
                value = 0;
            }
            else
            {
                if (EUCOUNTRYLIST.Contains("/" + payscode + "/"))
                {
                    value = 1;
                }
                else
                {
                    value = 2;
                }
            }
            //
            return value;
            //
        }
        //
        // renvoi le dernier journal utilisé
        //
        public static long Get_LastDiaryUsesID(string paramExercice)
        {
            //
            DataSet ds = new DataSet();
            long lresult = 0;
            try
            {
                // Takes the diary of the newest type 3 entry of the exercise, by highest entrid,
                // or 0 when there is none.
                ds = Get_DatasetParam(Globales.dbFAEG.connection, "select entrdiaid from entries_items where entrtype = 3 and entrperiod = ? order by entrid desc", paramExercice);
                //
                if (ds.Tables[0].Rows.Count > 0)
                {
                   lresult = Convert.ToInt64(ds.Tables[0].Rows[0]["entrdiaid"].ToString());
                }
            }
            catch (Exception error)
            {
                 MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
                //
            return lresult;
        }
        //
        // renvoi le dernier extrait de compte
        //
        public static string Get_LastExtraitNum(int paramtype, long paramdiary)
        {
            //
            DataSet ds = new DataSet();
            string strresult = "1";
            try
            {
                // Returns the extract number text of the newest entry for this type and diary,
                // across all periods, or 1 when none exists. The value is returned as stored, not
                // incremented.
                ds = Globales.dbFAEG.Get_Dataset("select entrnumextr from entries_items where entrtype = " + paramtype + " and entrdiaid = " + paramdiary + " order by entrid desc");
                //
                if (ds.Tables[0].Rows.Count > 0)
                {
                    strresult = ds.Tables[0].Rows[0]["entrnumextr"].ToString();
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //
            return strresult;
        }
        //
        // renvoi la dernière Opération
        // 
        public static string Get_LastOperationNum(int paramtype, long paramdiary)
        {
            //
            DataSet ds = new DataSet();
            long lresult = 0;
            string sresult = "";
            try
            {
                // Returns the newest entry's operation number plus one, as text, or an empty
                // string when there is no entry or its value is empty. A stored 41 gives 42, and a
                // non-numeric value ends in the catch with an empty result.
                ds = Globales.dbFAEG.Get_Dataset("select entrnumoper from entries_items where entrtype = " + paramtype + " and entrdiaid = " + paramdiary + " order by entrid desc");
                //
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["entrnumoper"].ToString() != "")
                        sresult = (Convert.ToInt64(ds.Tables[0].Rows[0]["entrnumoper"].ToString()) + 1).ToString();
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Erreur : " + error.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //
            return sresult;
        }
        //
        // Auto modifs budgets moins 1 et moins 2
        //
        public static void Auto_BudgetsModifCptM1_M2(string paramExercice)
        {
            // 
            int iCurYear = Convert.ToInt32(paramExercice);
            // For each budget detail row of the exercise, sums entrdetbaseaff posted on that item
            // in each of the two previous periods, and stores the sums as budgdetcptm1 and
            // budgdetcptm2. paramExercice must parse as an int, and exercise E reads periods E-1
            // and E-2. The budgets_items status update sits inside the loop, so it runs once per
            // detail row and not at all when the exercise has no detail rows.
            double i_cptm1 = 0.00;
            double i_cptm2 = 0.00;
            string strsql = "";
            //
            DataSet dsEx = new DataSet();
            //
            dsEx = Get_DatasetParam(Globales.dbFAEG.connection, "select * from budgets_items,budgets_items_details where budgid = budgdetbudid and budgperiode = ? order by budgdetiteid", paramExercice);
            //
            foreach (DataRow dr in dsEx.Tables[0].Rows)
            {
                //
                i_cptm1 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) as total from entries_items,entries_items_details where entrid = entrdetdocid and entrdetiteid = " + Convert.ToInt32(dr["budgdetiteid"].ToString()) + " and entrperiod = '" + (iCurYear - 1).ToString() + "'");
                //
                i_cptm2 = Globales.dbFAEG.Get_DatasetScalarToDouble("select sum(entrdetbaseaff) as total from entries_items,entries_items_details where entrid = entrdetdocid and entrdetiteid = " + Convert.ToInt32(dr["budgdetiteid"].ToString()) + " and entrperiod = '" + (iCurYear - 2).ToString() + "'");
                //
                strsql = "update budgets_items_details set budgdetcptm1 = " + i_cptm1 + ", budgdetcptm2 = " + i_cptm2 + " where budgdetiteid = " + Convert.ToInt32(dr["budgdetiteid"].ToString()) + " and budgdetperiode = ?";
                //
                Save_DataSetParam(strsql, paramExercice);
                //
                strsql = "update budgets_items set budgstatutdef = true where budgperiode = ?";
                //
                Save_DataSetParam(strsql, paramExercice);

            }
        }
        //
        // AutoCode
        //
        public static string AutoCode(string paramLib)
        {
            //
            DataTable dtbot1;
            // Builds a short code of at most eight characters from a label. Only letters, digits
            // and whitespace survive, with lowercase French accented vowels folded to plain
            // letters, so no quote character can reach the DataTable.Select filters below.
            DataTable dtbot2;
            string row1 = "";
            string row2 = "";
            String res = "";
            string result = null;
            StringBuilder builder = new StringBuilder();
            foreach (char c in paramLib)
            {
                if (Char.IsLetterOrDigit(c) || Char.IsWhiteSpace(c))
                {
                    switch (c.ToString())
                    {
                        case "à":
                            builder.Append("a");
                            break;
                        case "â":
                            builder.Append("a");
                            break;
                        case "ä":
                            builder.Append("a");
                            break;
                        case "é":
                            builder.Append("e");
                            break;
                        case "è":
                            builder.Append("e");
                            break;
                        case "ê":
                            builder.Append("e");
                            break;
                        case "ë":
                            builder.Append("e");
                            break;
                        case "î":
                            builder.Append("i");
                            break;
                        case "ï":
                            builder.Append("i");
                            break;
                        case "ô":
                            builder.Append("o");
                            break;
                        case "ö":
                            builder.Append("o");
                            break;
                        case "ù":
                            builder.Append("u");
                            break;
                        case "û":
                            builder.Append("u");
                            break;
                        case "ü":
                            builder.Append("u");
                            break;
                        default:
                            builder.Append(c);
                            break;
                    }
                }
            }
            //
            String table = builder.ToString();
            // Words are split on single spaces and upper-cased before each lookup.
            String[] arrMots = table.Split(' ');
            //
            System.Collections.ArrayList myAL = new System.Collections.ArrayList();
            //
            dtbot1 = Globales.dbFAEG.Get_Dataset("select str1 from param_codif where type = 1 order by str1").Tables[0];
            // Type 1 rows of param_codif list words to drop; type 2 rows map a word in str1 to its
            // replacement str2. Both tables are loaded once, and the words are matched in memory.
            dtbot2 = Globales.dbFAEG.Get_Dataset("select str1,str2 from param_codif where type = 2 order by str1").Tables[0];
            //
            for (int ia = 0; ia < arrMots.Length; ia++)
            {
                DataRow[] foundRowsBot1 = dtbot1.Select("str1 = '" + arrMots[ia].ToUpper() + "'");
                // Count <= 3 still admits a fourth word and then stops, so at most four words are
                // kept and later words are ignored even when they are not in the drop list.
                if ((foundRowsBot1.Length == 0) && (myAL.Count <= 3))
                {
                    DataRow[] foundRowsBot2 = dtbot2.Select("str1 = '" + arrMots[ia].ToUpper() + "'");
                    if (foundRowsBot2.Length == 0)
                        myAL.Add(arrMots[ia].ToUpper());
                    else
                        myAL.Add(foundRowsBot2[0]["str2"].ToString().ToUpper()); 
                }
            }
            //
            switch (myAL.Count)
            {
                // The share per word shrinks as the count grows: one word keeps 8 characters, two
                // keep 4 + 4, three keep 4 + 2 + 2, and four keep 2 each; with no kept word the
                // result is empty. Example: if DE is a type 1 word, Frais de chauffage église
                // keeps FRAIS, CHAUFFAGE and EGLISE and gives FRAI + CH + EG = FRAICHEG.
                case 1:
                    if (myAL[0].ToString().Length > 8)
                        res = myAL[0].ToString().Substring(0, 8);
                    else
                        res = myAL[0].ToString();
                    break;
                //
                case 2:
                    if (myAL[0].ToString().Length > 4)
                        res = myAL[0].ToString().Substring(0, 4);
                    else
                        res = myAL[0].ToString();
                    if (myAL[1].ToString().Length > 4)
                        res = res + myAL[1].ToString().Substring(0, 4);
                    else
                        res = res + myAL[1].ToString();
                    break;
                //
                case 3:
                    if (myAL[0].ToString().Length > 4)
                        res = myAL[0].ToString().Substring(0, 4);
                    else
                        res = myAL[0].ToString();
                    if (myAL[1].ToString().Length > 2)
                        res = res + myAL[1].ToString().Substring(0, 2);
                    else
                        res = res + myAL[1].ToString();
                    if (myAL[2].ToString().Length > 2)
                        res = res + myAL[2].ToString().Substring(0, 2);
                    else
                        res = res + myAL[2].ToString();
                    break;
                //
                case 4:
                    if (myAL[0].ToString().Length > 2)
                        res = myAL[0].ToString().Substring(0, 2);
                    else
                        res = myAL[0].ToString();
                    if (myAL[1].ToString().Length > 2)
                        res = res + myAL[1].ToString().Substring(0, 2);
                    else
                        res = res + myAL[1].ToString();
                    if (myAL[2].ToString().Length > 2)
                        res = res + myAL[2].ToString().Substring(0, 2);
                    else
                        res = res + myAL[2].ToString();
                    if (myAL[3].ToString().Length > 2)
                        res = res + myAL[3].ToString().Substring(0, 2);
                    else
                        res = res + myAL[3].ToString();
                    break;
                //
                default:
                    //
                    break;

            }


            //
            return res;
            //
        }
        //
    }
    //
    // ------- EOF --------
    //
}
