/*
 * Pairs a string key with a string value, held in public fields exactly as passed.
 */
namespace LanlaNex.Platform.Utility
{
    public class StringAssociation
    {
        public string Key;
        public string Value;

        public StringAssociation(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }
    }
}
