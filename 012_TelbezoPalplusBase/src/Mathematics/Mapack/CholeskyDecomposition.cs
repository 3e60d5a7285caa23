using System;
using System.Linq;

namespace Telbezo.Palplus.Base.Mathematics.Mapack
{
    /// <summary>
    /// Factors a square matrix A as L·Lᵀ with L lower-triangular. It records symmetry and
    /// positive-definiteness instead of throwing, and Solve enforces them.
    /// </summary>
    public class CholeskyDecomposition
    {

        /// <summary>
        ///   Row-lower-triangular matrix storing
        ///   factorization results.
        /// </summary>

        private Matrix L = null;

        /// <summary>
        ///   True, if the matrix is symmetric.
        /// </summary>

        private Boolean symmetric;

        /// <summary>
        ///   True, if the matrix is positive definite.
        /// </summary>

        private Boolean positiveDefinite;


        /// <summary>
        ///   Gets whether the matrix is symmetric.
        /// </summary>

        public Boolean Symmetric
        {
            get { return symmetric; }
        }

        /// <summary>
        ///   Gets whether the analyzed matrix is positive definite. For singular,
        ///   non-positive definite or not symmetric matrices, this will be false.
        /// </summary>
        ///   
        public Boolean PositiveDefinite
        {
            get { return positiveDefinite; }
        }

        /// <summary>
        ///   Gets the lower triangular factor of the decomposition.
        /// </summary>

        public Matrix LeftTriangularFactor
        {
            get { return L; }
        }


        /// <summary>
        /// Constructs a new Cholesky Decomposition.
        /// </summary>
        /// <param name="value">Matrix to be factorized</param>

        public CholeskyDecomposition(Matrix value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            if (!value.Square)
                throw new ArgumentException("Matrix is not square.", "value");

            int rows = value.Rows;

            this.L = new Matrix(rows, rows);
            Double[][] A = value.Array;
            Double[][] L = this.L.Array;

            positiveDefinite = true;
            symmetric = true;

            for (int i = 0; i < rows; i++)
            {
                Double[] rowI = L[i];
                Double sum = 0.0;
                for (int j = 0; j < i; j++)
                {
                    Double[] rowJ = L[j];
                    Double s = 0.0;
                    for (int k = 0; k < j; k++)
                    {
                        s = s + rowJ[k] * rowI[k];
                    }
                    // L[i][j] = (A[i][j] - sum of L[j][k]*L[i][k] for k<j) / L[j][j]. Only the
                    // lower triangle of A feeds the factor. If a previous diagonal was clamped to
                    // zero, this divides by zero, but positiveDefinite is already false then.
                    rowI[j] = s = (A[i][j] - s) / L[j][j];
                    sum = sum + s * s;

                    // Symmetry is checked by exact equality of A[j][i] and A[i][j], so rounding
                    // noise marks the matrix as non-symmetric.
                    symmetric &= (A[j][i] == A[i][j]);
                }

                sum = A[i][i] - sum;
                positiveDefinite &= (sum > 0.0);
                // Clamping to zero keeps Math.Sqrt from producing NaN for a non-positive pivot.
                // The flag above still records the failure, so the constructor never throws on
                // such input. Example: A = [[4,2],[2,3]] gives L = [[2,0],[1,√2]].
                L[i][i] = Math.Sqrt(Math.Max(sum, 0.0));

                // The upper triangle is zeroed explicitly so L is a clean lower-triangular matrix.
                for (int j = i + 1; j < rows; j++)
                    L[i][j] = 0.0;
            }
        }


        /// <summary>
        ///   Solves for for the given matrix.
        /// </summary>
        ///   
        /// <param name="value">Righthand side matrix with as 
        /// many rows as <see cref="LeftTriangularFactor"/>.</param>
        /// 
        /// <returns>A new matrix so that LL'*X = B</returns>
        /// 
        public Matrix Solve(Matrix value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            if (value.Rows != this.L.Rows)
                throw new ArgumentException("Matrix dimensions do not match.");

            if (!Symmetric)
                throw new InvalidOperationException("Matrix is not symmetric.");

            if (!PositiveDefinite)
                throw new InvalidOperationException("Matrix is not positive definite.");


            int L_rows = this.L.Rows;
            int B_cols = value.Columns;
            // Working on a clone leaves the caller's right-hand side unchanged.
            Matrix X = value.Clone();

            Double[][] L = this.L.Array;

            // Forward substitution solves L·Y = B in place, row by row.
            for (int k = 0; k < L_rows; k++)
            {
                for (int j = 0; j < B_cols; j++)
                {
                    for (int i = 0; i < k; i++)
                        X[k, j] -= X[i, j] * L[k][i];

                    X[k, j] /= L[k][k];
                }
            }

            // Back substitution solves Lᵀ·X = Y by reading L column-wise as its transpose.
            for (int k = L_rows - 1; k >= 0; k--)
            {
                for (int j = 0; j < B_cols; j++)
                {
                    for (int i = k + 1; i < L_rows; i++)
                        X[k, j] -= X[i, j] * this.L[i, k];

                    X[k, j] /= L[k][k];
                }
            }

            return X;
        }
    }
}
