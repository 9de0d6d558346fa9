namespace Ini
{
    // TODO(issue 5): skeleton.
    public class IniFile
    {
        public IniFile(string path) { }
        public string IniReadValue(string section, string key) { return ""; }
        public void IniWriteValue(string section, string key, string value) { }
    }
}
