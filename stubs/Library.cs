// Stand-in for the Microsoft.Quantum intrinsics, Canon, Arithmetic and Core libraries, which no
// package registry here serves: only the operations that the program calls, run on the
// QuantumSimulator stand-in.
namespace Microsoft.Quantum.Intrinsic
{
    using System;
    using Microsoft.Quantum.Simulation.Core;
    using Microsoft.Quantum.Simulation.Simulators;

    public class Allocate(IOperationFactory m) : Operation<long, IQArray<Qubit>>(m)
    {
        public override Func<long, IQArray<Qubit>> __Body__ => (count) => ((QuantumSimulator)__Factory__).Allocate(count);
    }

    public class Release(IOperationFactory m) : Operation<IQArray<Qubit>, QVoid>(m)
    {
        public override Func<IQArray<Qubit>, QVoid> __Body__ => (qubits) => ((QuantumSimulator)__Factory__).Release(qubits);
    }

    public class M(IOperationFactory m) : Operation<Qubit, Result>(m)
    {
        public override Func<Qubit, Result> __Body__ => (qubit) => ((QuantumSimulator)__Factory__).M(qubit);
    }

    public class ResetAll(IOperationFactory m) : Operation<IQArray<Qubit>, QVoid>(m)
    {
        public override Func<IQArray<Qubit>, QVoid> __Body__ => (qubits) =>
        {
            var sim = (QuantumSimulator)__Factory__;
            foreach (var qubit in qubits)
            {
                if (sim.M(qubit) == Result.One) sim.X([], qubit);
            }
            return QVoid.Instance;
        };
    }

    /// <summary>
    /// This X has a body and a controlled form but no Adjoint, unlike the real intrinsic X, which
    /// has both.
    /// </summary>
    public class X(IOperationFactory m) : Unitary<Qubit>(m, (controls, qubit) => ((QuantumSimulator)m).X(controls, qubit));
}

namespace Microsoft.Quantum.Canon
{
    using System;
    using Microsoft.Quantum.Arithmetic;
    using Microsoft.Quantum.Simulation.Core;
    using Microsoft.Quantum.Simulation.Simulators;

    public class IsResultOne(IOperationFactory m) : Function<Result, bool>(m)
    {
        public override Func<Result, bool> __Body__ => (result) => result == Result.One;
    }

    /// <summary>
    /// Only the body and the controlled form exist here, while the real QFT is also adjointable.
    /// </summary>
    public class QFT(IOperationFactory m) : Unitary<BigEndian>(m, (controls, register) => ((QuantumSimulator)m).QFT(controls, register.Data));
}

namespace Microsoft.Quantum.Arithmetic
{
    using System;
    using Microsoft.Quantum.Simulation.Core;

    public class BigEndian : Function<IQArray<Qubit>, BigEndian>
    {
        public BigEndian(IOperationFactory m) : base(m) { }
        public BigEndian(IQArray<Qubit> data) : base(null) => Data = data;

        public IQArray<Qubit> Data { get; }
        public override Func<IQArray<Qubit>, BigEndian> __Body__ => (data) => new BigEndian(data);
    }
}

namespace Microsoft.Quantum.Core
{
    using System;
    using Microsoft.Quantum.Simulation.Core;

    public class Length<T>(IOperationFactory m) : Function<IQArray<T>, long>(m)
    {
        public override Func<IQArray<T>, long> __Body__ => (array) => array.Length;
    }
}

namespace Microsoft.Quantum.Convert { }
namespace Microsoft.Quantum.Math { }
namespace Microsoft.Quantum.Measurement { }
namespace Microsoft.Quantum.Preparation { }
