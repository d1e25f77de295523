/// <summary>
/// Members take 0 to 9 in declared order, so inserting one shifts every later value.
/// </summary>
internal enum Panel
{
    SEL_INST = 0,
    SERIAL_SETTINGS,
    SEL_EDM,
    SEL_KEY,
    SEL_FILES,
    SEL_FILETYPES,
    SEL_LANG,
    SUMMARY,
    UPLOAD,
    WELCOME
}
internal enum CONTYPE
{
    SERIAL = 0,
    USB,
    BLUETOOTH
}
internal enum DEV_TYPE
{
    BUILDER_OLD = 0,
    BUILDER_200,
    BUILDER_300,
    BUILDER_400,
    BUILDER_500
}
