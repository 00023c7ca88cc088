/*
 * Holds a token and value pair that is set once in the constructor and exposed through read-only
 * properties.
 */
using System.Globalization;

namespace ConfigGen.Core
{
    public class ConfigurationSetting
    {
        private readonly string _token;
        private readonly string _value;

        public ConfigurationSetting(string token, string value)
        {
            _token = token;
            _value = value;
        }

        public string Value
        {
            get{return _value;}
        }

        public string Token
        {
            get { return _token; }
        }

        public override string ToString()
        {
            // Uses the invariant culture so the text is the same on any machine; for example,
            // token "a" and value "b" give "ConfigurationSetting: Token=a, Value=b".
            return string.Format(CultureInfo.InvariantCulture, "{0}: Token={1}, Value={2}", typeof(ConfigurationSetting).Name, this.Token, this.Value);
        }
    }
}
