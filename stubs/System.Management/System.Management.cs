// Stand-in for WMI off Windows, where the System.Management package only throws
// PlatformNotSupportedException. It holds just what SysBasic calls, and answers a query
// "SELECT ... FROM Class" with the instances of Class, in file order, from the text file that
// WMI_REPOSITORY names: a line [Class] starts an instance, Property=Value lines fill it.
// Names match case-insensitively, as in WMI.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ConnectionOptions
    {
    }

    public class ManagementScope
    {
    }

    public class ObjectQuery
    {
        internal readonly string QueryString;

        public ObjectQuery(string query)
        {
            QueryString = query;
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            string path = Environment.GetEnvironmentVariable("WMI_REPOSITORY")
                ?? throw new InvalidOperationException("WMI_REPOSITORY is not set");
            string className = Regex.Match(query.QueryString, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
            ManagementObjectCollection moc = new ManagementObjectCollection();
            ManagementObject mo = null;
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                int eq = text.IndexOf('=');
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    mo = text.Substring(1, text.Length - 2).Equals(className, StringComparison.OrdinalIgnoreCase) ? new ManagementObject() : null;
                    if (mo != null)
                        moc.Objects.Add(mo);
                }
                else if (mo != null && eq > 0)
                {
                    mo.Properties[text.Substring(0, eq)] = text.Substring(eq + 1);
                }
            }
            return moc;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IDisposable
    {
        internal readonly List<ManagementObject> Objects = new List<ManagementObject>();

        public IEnumerator<ManagementObject> GetEnumerator()
        {
            return Objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, string> Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get { return Properties.TryGetValue(propertyName, out string value) ? value : null; }
        }
    }
}
