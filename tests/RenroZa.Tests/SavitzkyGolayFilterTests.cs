using System;
using System.Linq;
using Xunit;

namespace RenroZa.Tests
{
    public class SavitzkyGolayFilterTests
    {
        [Fact]
        public void PolynomialOfTheFilterOrderIsKeptIncludingTheEdges()
        {
            double[] samples = Enumerable.Range(0, 20).Select(x => 0.5 * x * x * x - 2 * x * x + x - 3).ToArray();

            double[] result = new SavitzkyGolayFilter(3, 3).Process(samples);

            for (int i = 0; i < samples.Length; i++)
                Assert.Equal(samples[i], result[i], 6);
        }

        [Fact]
        public void NoiseAroundALineIsSmoothed()
        {
            var rnd = new Random(1);
            double[] line = Enumerable.Range(0, 50).Select(x => 2.0 * x).ToArray();
            double[] noisy = line.Select(v => v + (rnd.NextDouble() - 0.5)).ToArray();

            double[] result = new SavitzkyGolayFilter(4, 1).Process(noisy);

            double before = noisy.Zip(line, (a, b) => Math.Abs(a - b)).Sum();
            double after = result.Zip(line, (a, b) => Math.Abs(a - b)).Sum();
            Assert.True(after < before / 2);
        }
    }
}
