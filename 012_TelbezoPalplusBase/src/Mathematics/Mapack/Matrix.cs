/*
 * Holds a rows-by-columns matrix of doubles as one array per row. All rows are allocated and
 * zeroed at construction, so each row starts with exactly the column count. Elements are read and
 * written through the two-index indexer, and Clone gives a deep copy whose rows are new arrays.
 */
using System;

namespace Telbezo.Palplus.Base.Mathematics.Mapack
{
    /// <summary>
    /// A dense matrix of doubles stored as jagged rows.
    /// </summary>
    public class Matrix
    {
        private readonly Double[][] data;
        private readonly int rows;
        private readonly int columns;

        public Matrix(int rows, int columns)
        {
            this.rows = rows;
            this.columns = columns;
            // Each row gets its own array. With zero rows or columns the matrix is empty but
            // usable.
            data = new Double[rows][];
            for (int i = 0; i < rows; i++)
            {
                data[i] = new Double[columns];
            }
        }

        public int Rows
        {
            get { return rows; }
        }

        public int Columns
        {
            get { return columns; }
        }

        public bool Square
        {
            get { return rows == columns; }
        }

        /// <summary>The rows themselves, not a copy.</summary>
        public Double[][] Array
        {
            // Writes through this array change the matrix. Clone copies Columns elements from
            // every row, so a row array replaced by a shorter one makes Clone throw.
            get { return data; }
        }

        public Double this[int row, int column]
        {
            // Indices are zero-based, and out-of-range ones throw IndexOutOfRangeException from
            // the underlying arrays.
            get { return data[row][column]; }
            set { data[row][column] = value; }
        }

        public Matrix Clone()
        {
            var copy = new Matrix(rows, columns);
            for (int i = 0; i < rows; i++)
            {
                // Copies row by row into the fresh arrays, so the copy shares no storage with this
                // matrix.
                System.Array.Copy(data[i], copy.data[i], columns);
            }
            return copy;
        }
    }
}
