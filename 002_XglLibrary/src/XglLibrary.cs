namespace XglLibrary
{
}
