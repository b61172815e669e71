/*
 * Gives the CAD import window its texts as public string constants, each equal to "#" plus the
 * constant's own name, so LAYER is "#LAYER" and CAP_LAYER_NAME is "#CAP_LAYER_NAME". Because they
 * are const, each value is fixed at build time and can serve wherever C# needs a constant, such as
 * case labels or attribute arguments. Each value is also copied into every assembly that uses it,
 * so a change here reaches other assemblies only after they are rebuilt.
 */
namespace XGSLabGlobals.Strings
{
    /// <summary>The named text table of the CAD import window: each text is "#" and its name (hidden texts, not decoded).</summary>
    public static class Language
    {
        /// <summary>
        /// nameof yields the name exactly as declared, so the text tracks each name letter for
        /// letter, including case and underscores. CABLE_ALPHA1 gives "#CABLE_ALPHA1", and renaming
        /// the constant changes the text in the same step.
        /// </summary>
        public const string CABLE_ALPHA1 = "#" + nameof(CABLE_ALPHA1);
        public const string CABLE_ALPHA1_TOOLTIP = "#" + nameof(CABLE_ALPHA1_TOOLTIP);
        public const string CAP_BACKGROUND_SHORT = "#" + nameof(CAP_BACKGROUND_SHORT);
        public const string CAP_BCKIMPORTTEMPLATE = "#" + nameof(CAP_BCKIMPORTTEMPLATE);
        public const string CAP_CONDUCTOR = "#" + nameof(CAP_CONDUCTOR);
        public const string CAP_CONDUCTOR_TYPE = "#" + nameof(CAP_CONDUCTOR_TYPE);
        public const string CAP_DELETE = "#" + nameof(CAP_DELETE);
        public const string CAP_DESCRIPTION = "#" + nameof(CAP_DESCRIPTION);
        public const string CAP_DOWNLOAD = "#" + nameof(CAP_DOWNLOAD);
        public const string CAP_ELECTRODE = "#" + nameof(CAP_ELECTRODE);
        public const string CAP_GROUND_ROD = "#" + nameof(CAP_GROUND_ROD);
        public const string CAP_ID_CONDUCTOR = "#" + nameof(CAP_ID_CONDUCTOR);
        public const string CAP_LAYER = "#" + nameof(CAP_LAYER);
        public const string CAP_LAYER_NAME = "#" + nameof(CAP_LAYER_NAME);
        public const string CAP_NAVIGATION = "#" + nameof(CAP_NAVIGATION);
        public const string CAP_RM = "#" + nameof(CAP_RM);
        public const string CLASICO = "#" + nameof(CLASICO);
        public const string CLIENT_HIS_PRINT = "#" + nameof(CLIENT_HIS_PRINT);
        public const string CONDUCTOR_NOT_FOUND = "#" + nameof(CONDUCTOR_NOT_FOUND);
        public const string EDIT_VALUES = "#" + nameof(EDIT_VALUES);
        public const string EFICAZ_SV = "#" + nameof(EFICAZ_SV);
        public const string ENABLED = "#" + nameof(ENABLED);
        public const string IMPORT_BACKGROUND_COLTOOLTIP = "#" + nameof(IMPORT_BACKGROUND_COLTOOLTIP);
        public const string IMPORT_CHECK_FILE = "#" + nameof(IMPORT_CHECK_FILE);
        public const string IMPORT_CHECK_SCALE = "#" + nameof(IMPORT_CHECK_SCALE);
        public const string IMPORT_DEPTH_COLTOOLTIP = "#" + nameof(IMPORT_DEPTH_COLTOOLTIP);
        public const string IMPORT_ELECTRODE_COLTOOLTIP = "#" + nameof(IMPORT_ELECTRODE_COLTOOLTIP);
        public const string IMPORT_ENABLED_COLTOOLTIP = "#" + nameof(IMPORT_ENABLED_COLTOOLTIP);
        public const string IMPORT_LAYER_COLTOOLTIP = "#" + nameof(IMPORT_LAYER_COLTOOLTIP);
        public const string IMPORT_MIN = "#" + nameof(IMPORT_MIN);
        public const string IMPORT_MIN_COLTOOLTIP = "#" + nameof(IMPORT_MIN_COLTOOLTIP);
        public const string IMPORT_RM_COLTOOLTIP = "#" + nameof(IMPORT_RM_COLTOOLTIP);
        public const string IMPORT_SAVEAS_FILE = "#" + nameof(IMPORT_SAVEAS_FILE);
        /// <summary>
        /// The text follows this constant's spelling as it stands, "#IMPORT_SOURCE_COLTOOPTIP".
        /// Code that looks a text up by a spelled-out string must use the same letters, or it will
        /// not match.
        /// </summary>
        public const string IMPORT_SOURCE_COLTOOPTIP = "#" + nameof(IMPORT_SOURCE_COLTOOPTIP);
        public const string IMPRESION_3D = "#" + nameof(IMPRESION_3D);
        public const string ISOURCE_TOOLTIP = "#" + nameof(ISOURCE_TOOLTIP);
        public const string JSOURCE_TOOLTIP = "#" + nameof(JSOURCE_TOOLTIP);
        public const string LAYER = "#" + nameof(LAYER);
        /// <summary>
        /// Messages are plain constants like the captions and carry no placeholders such as {0}, so
        /// passing one to string.Format returns it unchanged.
        /// </summary>
        public const string MESSAGE_BLOCKNO_ESPERADE = "#" + nameof(MESSAGE_BLOCKNO_ESPERADE);
        public const string MESSAGE_BLOCKSUPERPUESTOS = "#" + nameof(MESSAGE_BLOCKSUPERPUESTOS);
        public const string MESSAGE_LAYER_EXIST = "#" + nameof(MESSAGE_LAYER_EXIST);
        public const string MESSAGE_NOT_IMPORT_FILE = "#" + nameof(MESSAGE_NOT_IMPORT_FILE);
        public const string MESSAGE_RECORD = "#" + nameof(MESSAGE_RECORD);
        public const string MESS_COLUMN_LENGTH_WRONG_LONG = "#" + nameof(MESS_COLUMN_LENGTH_WRONG_LONG);
        public const string MESS_EXPORT_BAD = "#" + nameof(MESS_EXPORT_BAD);
        public const string MESS_IMPORT_BAD = "#" + nameof(MESS_IMPORT_BAD);
        public const string MESS_IMPORT_CONDUCTOR_BAD_SEL = "#" + nameof(MESS_IMPORT_CONDUCTOR_BAD_SEL);
        public const string MESS_IMPORT_COND_NOTEXIST = "#" + nameof(MESS_IMPORT_COND_NOTEXIST);
        public const string MESS_IMPORT_NO_LIST = "#" + nameof(MESS_IMPORT_NO_LIST);
        public const string MESS_LAYERS_NOT_FOUND = "#" + nameof(MESS_LAYERS_NOT_FOUND);
        /// <summary>
        /// META_LEVEL_1 through META_LEVEL_5 differ only in their final digit, which still keeps
        /// their texts distinct, "#META_LEVEL_1" to "#META_LEVEL_5".
        /// </summary>
        public const string META_LEVEL_1 = "#" + nameof(META_LEVEL_1);
        public const string META_LEVEL_2 = "#" + nameof(META_LEVEL_2);
        public const string META_LEVEL_3 = "#" + nameof(META_LEVEL_3);
        public const string META_LEVEL_4 = "#" + nameof(META_LEVEL_4);
        public const string META_LEVEL_5 = "#" + nameof(META_LEVEL_5);
        public const string MSG_IMPORT_CAPTURAE_MULTIPLE_SOURCES_EXIST = "#" + nameof(MSG_IMPORT_CAPTURAE_MULTIPLE_SOURCES_EXIST);
        public const string PEAK_SV = "#" + nameof(PEAK_SV);
        public const string PHIISOURCE_TOOLTIP = "#" + nameof(PHIISOURCE_TOOLTIP);
        public const string PHIJSOURCE_TOOLTIP = "#" + nameof(PHIJSOURCE_TOOLTIP);
        public const string PHIVSOURCE_TOOLTIP = "#" + nameof(PHIVSOURCE_TOOLTIP);
        /// <summary>
        /// Question texts are constants as well, so any prompt built from them shows the same "#"
        /// and name, for instance "#QUESTION_CONTINUE", whatever language the program runs under.
        /// </summary>
        public const string QUESTION_AUTOCADBCK_DATA = "#" + nameof(QUESTION_AUTOCADBCK_DATA);
        public const string QUESTION_CONTINUE = "#" + nameof(QUESTION_CONTINUE);
        public const string QUESTION_ELIMINATE_RECORDS = "#" + nameof(QUESTION_ELIMINATE_RECORDS);
        public const string QUESTION_EXIST = "#" + nameof(QUESTION_EXIST);
        public const string QUESTION_IMPORT_DATAAPPEND = "#" + nameof(QUESTION_IMPORT_DATAAPPEND);
        public const string REPORT_SAVE = "#" + nameof(REPORT_SAVE);
        public const string ROD_LENGTH_TOOLTIP = "#" + nameof(ROD_LENGTH_TOOLTIP);
        public const string SUPPORTED_FILE = "#" + nameof(SUPPORTED_FILE);
        /// <summary>
        /// Separador3 keeps its mixed-case name in its text, "#Separador3", since nameof copies the
        /// identifier unchanged.
        /// </summary>
        public const string Separador3 = "#" + nameof(Separador3);
        /// <summary>
        /// VSOURCE_TOOLTIP ends the table. Every name here is unique within the class, so every
        /// text here is unique too.
        /// </summary>
        public const string VSOURCE_TOOLTIP = "#" + nameof(VSOURCE_TOOLTIP);
    }
}
