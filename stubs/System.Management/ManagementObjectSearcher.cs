// Stand-in for System.Management: there is no WMI here. It stands for the machine's WMI repository,
// whose instances it reads from the XML file that WMI_STANDIN_DATA names (one element a class
// instance, one child element a property), and it evaluates each query on them.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class EnumerationOptions
    {
        public bool ReturnImmediately { get; set; }
        public bool Rewindable { get; set; }
        public bool EnumerateDeep { get; set; }
        public bool EnsureLocatable { get; set; }
    }

    public class ManagementObject
    {
        // Properties that WMI types as string arrays; the data file separates their entries with ';'.
        static readonly string[] ArrayProperties = { "Win32_PnPEntity.HardwareID" };

        readonly DataRow m_Row;

        internal ManagementObject(DataRow row)
        {
            m_Row = row;
        }

        public object this[string propertyName]
        {
            get
            {
                DataTable table = m_Row.Table;
                if (!table.Columns.Contains(propertyName) || m_Row.IsNull(propertyName)) return null;
                string value = (string)m_Row[propertyName];
                if (ArrayProperties.Contains(table.TableName + "." + propertyName, StringComparer.OrdinalIgnoreCase))
                    return value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                return value;
            }
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        readonly string m_Query;

        public ManagementObjectSearcher(string queryString)
        {
            m_Query = queryString;
            Options = new EnumerationOptions();
        }

        public EnumerationOptions Options { get; set; }

        public IEnumerable<ManagementObject> Get()
        {
            Match query = Regex.Match(m_Query, @"\bFROM\s+(\w+)(?:\s+WHERE\s+(.+))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!query.Success) throw new ArgumentException("Invalid query: " + m_Query);

            string dataFile = Environment.GetEnvironmentVariable("WMI_STANDIN_DATA");
            var data = new DataSet();
            if (!string.IsNullOrEmpty(dataFile) && File.Exists(dataFile)) data.ReadXml(dataFile);
            DataTable instances = data.Tables[query.Groups[1].Value];
            if (instances == null) return new ManagementObject[0];

            // WQL escapes a backslash as \\; DataTable.Select takes backslashes literally.
            string where = query.Groups[2].Success ? query.Groups[2].Value.Replace(@"\\", @"\") : null;
            var matches = new HashSet<DataRow>(instances.Select(where));
            // Select may reorder the rows, so they are kept in the file's order.
            return instances.Rows.Cast<DataRow>().Where(matches.Contains).Select(row => new ManagementObject(row)).ToList();
        }

        public void Dispose()
        {
        }
    }
}
