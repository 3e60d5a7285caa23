// Host example: the host's sample list (ISampleListAccessor / ISampleListLine / ICellAccessor),
// in memory. A line's cells are the columns of its method; the example's method file (.cam) is
// XML: <Method><Name/><Description/><Columns><Column>name</Column>...</Columns></Method>.
// Save writes the list as XML (.csl). Members no plug-in here calls throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using JaldaVo.Chronos.Plugin;

namespace ChronosHostExample
{
    public class SampleList : ISampleListAccessor
    {
        private readonly List<ISampleListLine> mLines = new List<ISampleListLine>();

        public SampleList(string defaultMethodPath, string defaultSampleListPath)
        {
            DefaultMethodPath = defaultMethodPath;
            DefaultSampleListPath = defaultSampleListPath;
            Clear();
        }

        public string DefaultMethodPath { get; }
        public string DefaultSampleListPath { get; }
        public IEnumerable<ISampleListLine> Lines => mLines;
        public string Name => "Sample list";
        public bool IsFocused { get; set; }

        public ISampleListLine Insert(int index = -1)
        {
            var line = new Line();
            mLines.Insert(index < 0 ? mLines.Count : index, line);
            return line;
        }

        public void RemoveAt(int index)
        {
            mLines.RemoveAt(index);
        }

        /// <summary>As the host's grid, a cleared list keeps one empty line.</summary>
        public void Clear()
        {
            mLines.Clear();
            Insert();
        }

        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }

        public void Save(string filename)
        {
            new XElement("SampleList", mLines.Select(l => new XElement("Line", new XAttribute("Method", l.Method ?? ""),
                l.Cells.Select(c => new XElement("Cell", new XAttribute("Name", c.Key), c.Value.Value))))).Save(filename);
        }

        public bool Equals(ISampleListAccessor someAccessor) => ReferenceEquals(this, someAccessor);

        public void Load(string filename) => throw new NotSupportedException();
        public IList<string> LoadSilently(string filename) => throw new NotSupportedException();
        public void Load(string[] filenames) => throw new NotSupportedException();
        public IList<string> LoadSilently(string[] filenames) => throw new NotSupportedException();
        public bool Close() => throw new NotSupportedException();
        public void CloseSilently() => throw new NotSupportedException();

        private class Line : ISampleListLine
        {
            private string mMethod = "";

            public Dictionary<string, ICellAccessor> Cells { get; } = new Dictionary<string, ICellAccessor>();
            public bool IsSelected => false;

            /// <summary>Choosing another method gives the line that method's columns, empty.</summary>
            public string Method
            {
                get { return mMethod; }
                set
                {
                    if (value == mMethod)
                    {
                        return;
                    }
                    mMethod = value ?? "";
                    Cells.Clear();
                    if (mMethod != "")
                    {
                        foreach (XElement column in XDocument.Load(mMethod).Root.Elements("Columns").Elements("Column"))
                        {
                            Cells[column.Value] = new Cell();
                        }
                    }
                }
            }
        }

        private class Cell : ICellAccessor
        {
            public object Value { get; set; } = "";
        }
    }
}
