namespace A
{
    public partial class Translator
    {
        /// <summary>The text for a key, under the name frmMapEdit's code uses (O(key)).</summary>
        public string GS(string key) => O(key);
    }
}
