using System;

namespace MatrixEquation
{
    /// <summary>
    /// 最小二乘多项式拟合：y = c0 + c1·x + … + cn·x^n（n = order）。
    /// GetResult 按幂次从低到高返回系数。
    /// </summary>
    public class MatrixEquation
    {
        private double[] result;

        public MatrixEquation(double[] x, double[] y, int order)
        {
            int n = order + 1;
            // 法方程 A·c = b，A[i,j] = Σx^(i+j)，b[i] = Σy·x^i
            double[,] a = new double[n, n + 1];
            for (int k = 0; k < x.Length; k++)
            {
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                        a[i, j] += Math.Pow(x[k], i + j);
                    a[i, n] += y[k] * Math.Pow(x[k], i);
                }
            }
            // 列主元高斯消元
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col]))
                        pivot = r;
                for (int c = 0; c <= n; c++)
                {
                    double t = a[col, c];
                    a[col, c] = a[pivot, c];
                    a[pivot, c] = t;
                }
                for (int r = 0; r < n; r++)
                {
                    if (r == col)
                        continue;
                    double f = a[r, col] / a[col, col];
                    for (int c = col; c <= n; c++)
                        a[r, c] -= f * a[col, c];
                }
            }
            result = new double[n];
            for (int i = 0; i < n; i++)
                result[i] = a[i, n] / a[i, i];
        }

        public double[] GetResult()
        {
            return result;
        }
    }
}
