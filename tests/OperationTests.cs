/*
 * Checks TransformBytes and the register operations on fresh simulators. EncodeAndMeasure writes a
 * value into an eight-qubit register with NumberToBigEndian. It can then apply the flips from
 * ConstructOperations through ApplyOperations, with qubit 0 as the control. Last, it reads the
 * register back with BigEndianToNumber.
 */
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Quantum.Intrinsic;
using Microsoft.Quantum.Simulation.Core;
using Microsoft.Quantum.Simulation.Simulators;
using VELBELIO.Quantum;
using Xunit;

public class OperationTests
{
    [Fact]
    public async Task TransformBytesMeasuresOneValueInRangeForEachByte()
    {
        using var sim = new QuantumSimulator();
        var hello = Encoding.UTF8.GetBytes("Hello").Select(b => (long)b).ToArray();
        var results = await TransformBytes.Run(sim, new QArray<long>(hello));
        Assert.Equal(5, results.Length);
        Assert.All(results, v => Assert.InRange(v, 0, 255));
        Assert.Empty(await TransformBytes.Run(sim, new QArray<long>()));
    }

    static long EncodeAndMeasure(long value, bool applyOperations)
    {
        using var sim = new QuantumSimulator();
        // Eight qubits hold one byte, and qubit 0 holds its most significant bit.
        var register = sim.Get<Allocate>(typeof(Allocate)).Apply(8L);
        NumberToBigEndian.Run(sim, value, register).Wait();
        if (applyOperations)
        {
            ApplyOperations.Run(sim, register[0L], ConstructOperations.Run(sim, register).Result).Wait();
        }
        // The register holds a single basis state, so reading it back is expected to give the
        // value exactly.
        return BigEndianToNumber.Run(sim, register).Result;
    }

    [Fact]
    public void NumberToBigEndianIsTheInverseOfBigEndianToNumber()
    {
        foreach (var value in new long[] { 0, 1, 2, 77, 128, 255 })
        {
            Assert.Equal(value, EncodeAndMeasure(value, false));
        }
    }

    [Fact]
    public void OperationsFlipTheOtherQubitsOnlyWhenTheFirstIsOne()
    {
        // 77 is 01001101, so qubit 0 is 0 and nothing flips. 200 is 11001000, so qubit 0 is 1 and
        // the other seven bits flip: 200 XOR 127 gives 183.
        Assert.Equal(77, EncodeAndMeasure(77, true));
        Assert.Equal(200 ^ 127, EncodeAndMeasure(200, true));
    }
}
