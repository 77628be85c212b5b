// Stand-in for the broker's and the exchange's databases: the seed tables in the seed folder, one
// pipe-separated text file per table, its first line naming the columns.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace StandInServer
{
    public class Row
    {
        private readonly Dictionary<string, string> values;

        public Row(Dictionary<string, string> values)
        {
            this.values = values;
        }

        public string this[string column]
        {
            get { return this.values.ContainsKey(column) ? this.values[column] : ""; }
        }

        public double Number(string column)
        {
            double value;
            return double.TryParse(this[column], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }

    public class Seed
    {
        private readonly string folder;

        public Seed(string folder)
        {
            this.folder = folder;
        }

        public List<Row> Table(string name)
        {
            string[] lines = File.ReadAllLines(Path.Combine(this.folder, name + ".txt"))
                .Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).ToArray();
            string[] columns = lines[0].Split('|');
            return lines.Skip(1).Select(l =>
            {
                string[] cells = l.Split('|');
                Dictionary<string, string> values = new Dictionary<string, string>();
                for (int i = 0; i < columns.Length; i++)
                {
                    values[columns[i]] = i < cells.Length ? cells[i] : "";
                }
                return new Row(values);
            }).ToList();
        }
    }
}
