// Stand-in for the Microsoft.Quantum full-state simulator, which no package registry here
// serves: a state vector over the allocated qubits, with the operations that the program calls.
namespace Microsoft.Quantum.Simulation.Simulators
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Numerics;
    using System.Threading.Tasks;
    using Microsoft.Quantum.Simulation.Core;

    public class QuantumSimulator : IOperationFactory, IDisposable
    {
        private Complex[] state = [Complex.One];
        private int count;
        private readonly Stack<Qubit> released = new();
        /// <summary>
        /// Measurement draws from an unseeded Random, and this stub takes no constructor arguments.
        /// The real simulator's constructor takes an optional seed and a switch for the release
        /// check.
        /// </summary>
        private readonly Random random = new();

        public T Get<T>(Type type) =>
            (T)Activator.CreateInstance(type.IsGenericTypeDefinition ? type.MakeGenericType(typeof(object)) : type, this);

        public Task<O> Run<T, I, O>(I args) where T : ICallable<I, O> => Task.Run(() => Get<T>(typeof(T)).Apply(args));

        /// <summary>
        /// Dispose does nothing here, whereas the real simulator frees its native state.
        /// </summary>
        public void Dispose() { }

        internal IQArray<Qubit> Allocate(long n) =>
            new QArray<Qubit>(Enumerable.Range(0, (int)n).Select(_ => released.Count > 0 ? released.Pop() : Grow()).ToArray());

        private Qubit Grow()
        {
            Array.Resize(ref state, state.Length * 2);
            return new Qubit(count++);
        }

        internal QVoid Release(IQArray<Qubit> qubits)
        {
            foreach (var qubit in qubits)
            {
                // This check always throws, as InvalidOperationException. The real simulator
                // throws its own exception type and can be built to skip the check.
                if (ProbabilityOfOne(qubit) > 1e-9) throw new InvalidOperationException("Released qubits must be in the |0> state.");
                released.Push(qubit);
            }
            return QVoid.Instance;
        }

        private double ProbabilityOfOne(Qubit qubit) =>
            Enumerable.Range(0, state.Length).Where(i => (i & qubit.Mask) != 0).Sum(i => System.Math.Pow(state[i].Magnitude, 2));

        internal Result M(Qubit qubit)
        {
            var p = ProbabilityOfOne(qubit);
            var one = random.NextDouble() < p;
            var norm = System.Math.Sqrt(one ? p : 1 - p);
            for (var i = 0; i < state.Length; i++)
            {
                state[i] = ((i & qubit.Mask) != 0) == one ? state[i] / norm : Complex.Zero;
            }
            return one ? Result.One : Result.Zero;
        }

        internal void X(IEnumerable<Qubit> controls, Qubit target)
        {
            var c = controls.Sum(q => q.Mask);
            for (var i = 0; i < state.Length; i++)
            {
                if ((i & c) == c && (i & target.Mask) == 0) (state[i], state[i | target.Mask]) = (state[i | target.Mask], state[i]);
            }
        }

        // |x> goes to 2^(-n/2) times the sum over k of e^(2 pi i x k / 2^n) |k>, qubit 0 the most
        // significant, wherever all the controls are |1>.
        internal void QFT(IEnumerable<Qubit> controls, IQArray<Qubit> register)
        {
            var c = controls.Sum(q => q.Mask);
            var all = register.Sum(q => q.Mask);
            var n = 1 << (int)register.Length;
            for (var i = 0; i < state.Length; i++)
            {
                if ((i & c) != c || (i & all) != 0) continue;
                var at = Enumerable.Range(0, n).Select(x => i | register.Select((q, k) => (x >> ((int)register.Length - 1 - k) & 1) * q.Mask).Sum()).ToArray();
                var old = at.Select(j => state[j]).ToArray();
                for (var k = 0; k < n; k++)
                {
                    state[at[k]] = Enumerable.Range(0, n).Aggregate(Complex.Zero, (s, x) => s + old[x] * Complex.FromPolarCoordinates(1 / System.Math.Sqrt(n), 2 * System.Math.PI * x * k / n));
                }
            }
        }
    }
}
