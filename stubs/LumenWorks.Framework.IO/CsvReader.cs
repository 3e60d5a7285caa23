// Stand-in for the LumenWorks CSV reader (assembly LumenWorks.Framework.IO, namespace
// LumenWorks.Framework.IO.Csv), which no registry serves. It holds only the members that
// ChronosCSVImport calls; the parsing is handed on to CsvHelper's CsvParser.
using System;
using System.Globalization;
using System.IO;
using CsvHelper;
using CsvHelper.Configuration;

namespace LumenWorks.Framework.IO.Csv
{
    /// <summary>What the reader does when a record has fewer fields than the first one.</summary>
    public enum MissingFieldAction
    {
        ParseError,
        ReplaceByNull,
    }

    /// <summary>
    /// Forward-only CSV reader. The first record fixes <see cref="FieldCount"/>; with hasHeaders it
    /// is taken as the header and not returned as a record.
    /// </summary>
    public class CsvReader : IDisposable
    {
        private readonly CsvParser mParser;
        private readonly bool mHasHeaders;
        private bool mInitialized;
        private bool mFirstRecordPending;
        private string[] mRecord;
        private int mFieldCount;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            mParser = new CsvParser(reader, new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                Delimiter = delimiter.ToString(),
                TrimOptions = TrimOptions.Trim,
            });
            mHasHeaders = hasHeaders;
        }

        public MissingFieldAction MissingFieldAction { get; set; } = MissingFieldAction.ParseError;

        public int FieldCount
        {
            get
            {
                EnsureInitialized();
                return mFieldCount;
            }
        }

        public bool ReadNextRecord()
        {
            EnsureInitialized();
            if (mFirstRecordPending)
            {
                mFirstRecordPending = false;
                return true;
            }
            if (!mParser.Read())
            {
                mRecord = null;
                return false;
            }
            mRecord = mParser.Record;
            if (mRecord.Length > mFieldCount)
            {
                throw new InvalidDataException(string.Format("Record {0} has {1} fields, {2} expected.", mParser.Row, mRecord.Length, mFieldCount));
            }
            return true;
        }

        public string this[int field]
        {
            get
            {
                if (mRecord == null || field < 0 || field >= mFieldCount)
                {
                    throw new ArgumentOutOfRangeException(nameof(field));
                }
                if (field < mRecord.Length)
                {
                    return mRecord[field];
                }
                if (MissingFieldAction == MissingFieldAction.ReplaceByNull)
                {
                    return null;
                }
                throw new InvalidDataException(string.Format("Record {0} has no field {1}.", mParser.Row, field + 1));
            }
        }

        private void EnsureInitialized()
        {
            if (mInitialized)
            {
                return;
            }
            mInitialized = true;
            if (mParser.Read())
            {
                mFieldCount = mParser.Record.Length;
                mRecord = mHasHeaders ? null : mParser.Record;
                mFirstRecordPending = !mHasHeaders;
            }
        }

        public void Dispose()
        {
            mParser.Dispose();
        }
    }
}
