/*
 * Smooths a sample array with a Savitzky-Golay filter. Design builds the least-squares weight
 * matrix once, and Process slides a window of 2*sidePoints+1 samples over the data, fitting the
 * edge points from the first and last windows.
 */
using System;
using MathNet.Numerics.LinearAlgebra;

namespace RenroZa
{
    public sealed class SavitzkyGolayFilter
    {
        private readonly int sidePoints;
        private Matrix<double> coefficients;

        public SavitzkyGolayFilter(int sidePoints, int polynomialOrder)
        {
            this.sidePoints = sidePoints;
            Design(polynomialOrder);
        }

        public double[] Process(double[] samples)
        {
            int total = samples.Length;
            double[] result = new double[total];

            // Input shorter than one window makes the copies below throw.
            int window = (sidePoints << 1) + 1;
            double[] buffer = new double[window];

            // left corner
            Array.Copy(samples, buffer, window);
            // Column i yields the fitted value at window position i, so the first outputs come
            // from one polynomial fitted to the first window.
            for (int i = 0; i < sidePoints; ++i) result[i] = coefficients.Column(i).DotProduct(Vector<double>.Build.DenseOfArray(buffer));

            // central body
            for (int i = sidePoints; i < total - sidePoints; ++i)
            {
                Array.ConstrainedCopy(samples, i - sidePoints, buffer, 0, window);
                result[i] = coefficients.Column(sidePoints).DotProduct(Vector<double>.Build.DenseOfArray(buffer));
            }

            // right corner
            Array.ConstrainedCopy(samples, total - window, buffer, 0, window);
            // Columns after the centre give the fitted values for the last sidePoints positions of
            // the final window.
            for (int i = 0; i < sidePoints; ++i) result[total - sidePoints + i] = coefficients.Column(sidePoints + 1 + i).DotProduct(Vector<double>.Build.Dense(buffer));

            return result;
        }

        private void Design(int polynomialOrder)
        {
            double[,] matrix = new double[(sidePoints << 1) + 1, polynomialOrder + 1];

            for (int i = -sidePoints; i <= sidePoints; ++i)
                for (int j = 0; j <= polynomialOrder; ++j)
                    matrix[i + sidePoints, j] = Math.Pow(i, j);

            Matrix<double> a = Matrix<double>.Build.DenseOfArray(matrix);

            // A (A^T A)^-1 A^T is symmetric, so column k is the weight set for position k; with 2
            // side points and order 2 the centre column is (-3,12,17,12,-3)/35. The order must
            // stay below the window length for the inverse to exist.
            coefficients = a.Multiply(a.TransposeThisAndMultiply(a).Inverse()).Multiply(a.Transpose());
        }
    }
}
