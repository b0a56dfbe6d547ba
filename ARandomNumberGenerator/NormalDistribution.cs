/*
 * Models a normal distribution with mean Mu and standard deviation Sigma. It evaluates the density
 * and a series-approximated cumulative probability, and draws random values from a 51-bucket table
 * built once in the constructor. Because the table is built only then, later changes to Mu or
 * Sigma do not move the buckets, though they still change the jitter, density and cumulative
 * results. ProbabilityOfFaster ignores the instance parameters and interpolates in a table parsed
 * from a resource string on first use and then cached.
 */
using System;
using System.Collections.Generic;
using ARandomNumberGenerator.Properties;

namespace ARandomNumberGenerator
{
    /// <summary>
    /// 正太分布
    /// </summary>
    public class NormalDistribution
    {

        #region 自定义属性

        private double sigma;

        /// <summary>
        /// 标准差
        /// </summary>
        public double Sigma
        {
            get { return sigma; }
            set { sigma = value; }
        }

        private double mu;

        /// <summary>
        /// 数学期望
        /// </summary>
        public double Mu
        {
            get { return mu; }
            set { mu = value; }
        }

        private Random r;

        /// <summary>
        /// Maps each bucket centre to its normalised probability; the keys come back in ascending
        /// order, which GetX depends on.
        /// </summary>
        private SortedList<double, double> simulatedDistribution;

        #endregion

        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="mu">数学期望</param>
        /// <param name="sigma">标准差</param>
        public NormalDistribution(double mu, double sigma)
        {
            this.mu = mu;
            this.sigma = sigma;
            // Ticks count 100 ns units, so the seed changes every 0.1 s, and instances created
            // within the same tenth of a second produce identical sequences.
            r = new Random((int)(DateTime.Now.Ticks / 1000000));
            simulatedDistribution = GetSimulatedDistribution();
        }

        #endregion

        #region 函数

        /// <summary>
        /// 获得当前x对应的概率密函数的值
        /// </summary>
        public double GetPdfValue(double x)
        {
            double p = 1 / (Sigma * Math.Sqrt(2 * Math.PI)) * Math.Exp(-(x - Mu) * (x - Mu) / (2 * Sigma * Sigma));
            return p;
        }

        /// <summary>
        /// 获得当前x对应的概率分布函数的值
        /// </summary>
        public double GetCdfValue(double x)
        {
            // Uses only five series terms. At x equal to Mu the argument is 0, so the result is
            // exactly 0.5.
            double c = 0.5 * (1 + ErrorFunction((x - Mu) / (Sigma * Math.Sqrt(2)), 5));
            return c;
        }

        /// <summary>
        /// 误差函数
        /// </summary>
        /// <param name="n">迭代次数</param>
        public double ErrorFunction(double x, int n)
        {
            // Sums the first n terms of the Maclaurin series for erf; when n is zero or negative
            // the result is 0.
            double value = 0;
            for (int i = 0; i < n; i++)
            {
                value += ErrorFunctionElement(x, i);
            }
            return value;
        }

        private double ErrorFunctionElement(double x, int n)
        {
            double e = 2 / Math.Sqrt(Math.PI) * Math.Pow(-1, n) * Math.Pow(x, 2 * n + 1) / (Factorial(n) * (2 * n + 1));
            return e;
        }

        private double Factorial(int n)
        {
            // Returns 1 for n equal to 0, which the first series term needs.
            double v = 1;
            for (int i = 0; i < n; i++)
            {
                v *= (i + 1);
            }
            return v;
        }

        /// <summary>
        /// 根据正太概率分布获得一个随机数
        /// </summary>
        public double GenerateRandom()
        {
            double tempR = r.NextDouble();
            double randX = GetX(simulatedDistribution, tempR);
            //对分块的概率进行浮动，模拟真实的正态随机数。
            double ret = randX - 0.1 * Sigma + r.NextDouble() * 0.2 * Sigma;
            return ret;
        }

        /// <summary>
        /// Walks the cumulative sums in key order and returns the key of the first bucket whose
        /// interval [s, e] contains tempR.
        /// </summary>
        private double GetX(SortedList<double, double> simulatedDistribution, double tempR)
        {
            double s = 0;
            double e = 0;
            double ret = 0;
            for (int i = 0; i < simulatedDistribution.Count; i++)
            {
                e = s + simulatedDistribution.Values[i];
                if (s <= tempR && tempR <= e)
                {
                    ret = simulatedDistribution.Keys[i];
                    break;
                }
                s = e;
            }
            return ret;
        }

        private SortedList<double, double> GetSimulatedDistribution()
        {
            SortedList<double, double> simulatedDistribution = new SortedList<double, double>();
            int count = 51;
            for (int i = 0; i < count; i++)
            {
                // The expression (1 - count) / 2 is integer division and gives -25, so the keys
                // run from Mu - 5 Sigma to Mu + 5 Sigma in steps of Sigma / 5. With Sigma 0 every
                // key equals Mu, and the second Add throws.
                double tempX = ((1 - count) / 2 + i) * Sigma / 5 + Mu;
                // Multiplies the density by the bucket width to approximate that bucket's
                // probability mass.
                double tempR = GetPdfValue(tempX) * (0.2 * Sigma);
                simulatedDistribution.Add(tempX, tempR);
            }
            double sum = 0;
            for (int i = 0; i < count; i++)
            {
                sum += simulatedDistribution.Values[i];
            }
            // Divides each weight by the total so the weights sum to 1; the tails beyond 5 Sigma
            // are otherwise dropped.
            for (int i = 0; i < count; i++)
            {
                simulatedDistribution[simulatedDistribution.Keys[i]] = simulatedDistribution.Values[i] / sum;
            }
            return simulatedDistribution;
        }

        /// <summary>
        /// 获得一个随机数发生器比另一个快的概率
        /// </summary>
        public double ProbabilityOfFaster(double mu1, double mu2, double sigma)
        {
            // Rescales both means so the difference d is measured in units of sigma.
            mu1 /= sigma;
            mu2 /= sigma;
            double d = mu1 - mu2;
            if (d >= 6)
            {
                return 1;
            }
            else if (d <= -6)
            {
                return 0;
            }

            double value = 0;
            SortedList<double, double> list = InitProbabilityOfFasterList();
            // Interpolates linearly between the two table keys that bracket d; if no pair brackets
            // it, the result stays 0.
            for (int i = 0; i < list.Count - 1; i++)
            {
                if (list.Keys[i] <= d && d <= list.Keys[i + 1])
                {
                    value = list.Values[i] + (list.Values[i + 1] - list.Values[i]) * (d - list.Keys[i]) / (list.Keys[i + 1] - list.Keys[i]);
                    break;
                }
            }
            return value;
        }

        bool initiated = false;
        SortedList<double, double> probabilityOfFasterList;
        private SortedList<double, double> InitProbabilityOfFasterList()
        {
            // The table is parsed only on the first call, and later calls reuse the same list.
            if (initiated)
            {
                return probabilityOfFasterList;
            }
            initiated = true;
            probabilityOfFasterList = new SortedList<double, double>();
            string s = Resources.ProbabilityOfFaster;
            string[] ss;
            double d, v;
            // Each CRLF-separated line holds a key and a value separated by a tab, parsed with the
            // current culture; a repeated key makes Add throw.
            foreach (string item in s.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                ss = item.Split('\t');
                d = double.Parse(ss[0]);
                v = double.Parse(ss[1]);
                probabilityOfFasterList.Add(d, v);
            }
            return probabilityOfFasterList;
        }
        #endregion

    }
}
