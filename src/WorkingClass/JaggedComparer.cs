using System.Collections.Generic;

namespace ExprAn.WorkingClass
{
    /// <summary>Orders entries { row, net price } by the net price, ascending.</summary>
    public class JaggedComparer : IComparer<double[]>
    {
        public int Compare(double[] x, double[] y)
        {
            return x[1].CompareTo(y[1]);
        }
    }
}
