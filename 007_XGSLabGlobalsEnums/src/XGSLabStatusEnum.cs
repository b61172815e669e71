namespace XGSLabGlobals.Enums
{
    public enum XGSLabStatusEnum
    {
        stNull,
        stStartOk,
        stModuleOk,
        stWaveFormOk,
        stSoilModelOk,
        stImportOK,
        stLayoutOk,
        stDebugOk,
        stCalculateOk,

        // The name the status holder (GVN) starts from.
        None = stNull
    }
}
