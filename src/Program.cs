/*
 * Converts each value in an array of Int64s by running it through an 8-qubit register and reading
 * that register back as a number. TransformBytes drives the work. For each input value it
 * allocates a register, hands the value and the register to NumberToBigEndian, applies the quantum
 * Fourier transform, and passes the register's first qubit with the list built by
 * ConstructOperations to ApplyOperations. It then measures the register through BigEndianToNumber.
 * Each class resolves its callees from the operation factory in __Init__, which must run before
 * __Body__, since those properties are null until then.
 */
namespace VELBELIO.Quantum
{
    using Microsoft.Quantum.Arithmetic;
    using Microsoft.Quantum.Canon;
    using Microsoft.Quantum.Convert;
    using Microsoft.Quantum.Intrinsic;
    using Microsoft.Quantum.Math;
    using Microsoft.Quantum.Measurement;
    using Microsoft.Quantum.Preparation;
    using Microsoft.Quantum.Simulation.Core;
    using System;
    
    /// <summary>
    /// Measures a qubit array and packs the outcomes into an Int64, with index 0 as the most
    /// significant bit. Measuring collapses the qubits, so afterward they hold the measured values,
    /// not their prior state.
    /// </summary>
    internal class BigEndianToNumber : Operation<IQArray<Qubit>, Int64>, ICallable
    {
        public BigEndianToNumber(IOperationFactory m) : base(m)
        {
        }

        String ICallable.Name => "BigEndianToNumber";
        String ICallable.FullName => "VELBELIO.Quantum.BigEndianToNumber";
        protected ICallable Length__ { get; set; }
        protected ICallable<Qubit, Microsoft.Quantum.Simulation.Core.Result> M__ { get; set; }
        protected ICallable<Microsoft.Quantum.Simulation.Core.Result, Boolean> Microsoft__Quantum__Canon__IsResultOne { get; set; }

        public override Func<IQArray<Qubit>, Int64> __Body__ => (__in__) => 
        {
            var qs = __in__;
            var length = qs.Length;
            // Uses shift-and-add: each step doubles the total, then adds 1 for a One outcome. For
            // example, outcomes One, Zero, One give 1, then 2, then 5.
            var num = 0L;
            // For an empty array the range 0..-1 is empty, so the result is 0.
            foreach (var idx in new QRange(0L, length - 1L))
            {
                num = num * 2L;
                var res = M__.Apply(qs[idx]);
                if (Microsoft__Quantum__Canon__IsResultOne.Apply(res)) {
                    num = num + 1L;
                }
            }

            return num;
        }
        ;
        public override void __Init__()
        {
            this.Length__ = this.__Factory__.Get<ICallable>(typeof(Microsoft.Quantum.Core.Length<>));
            this.M__ = this.__Factory__.Get<ICallable<Qubit, Microsoft.Quantum.Simulation.Core.Result>>(typeof(Microsoft.Quantum.Intrinsic.M));
            // IsResultOne turns a measurement Result into the Boolean tested in the body.
            this.Microsoft__Quantum__Canon__IsResultOne = this.__Factory__.Get<ICallable<Microsoft.Quantum.Simulation.Core.Result, Boolean>>(typeof(Microsoft.Quantum.Canon.IsResultOne));
        }

        public override IApplyData __DataIn__(IQArray<Qubit> data) => data;
        /// <summary>
        /// An Int64 is not itself IApplyData, so it is wrapped in a one-element QTuple, while the
        /// qubit array input passes through as is.
        /// </summary>
        public override IApplyData __DataOut__(Int64 data) => new QTuple<Int64>(data);
        
        /// <summary>
        ///  Represents the result of the C# call to the operation. Unpacks the argument tuple, runs the operation, and returns result wrapped in a Task.
        /// </summary>
        public static System.Threading.Tasks.Task<Int64> Run(IOperationFactory __m__, IQArray<Qubit> q)
        => __m__.Run<BigEndianToNumber, IQArray<Qubit>, Int64>(q);
    }

    public class TransformBytes : Operation<IQArray<Int64>, IQArray<Int64>>, ICallable
    {
        public TransformBytes(IOperationFactory m) : base(m)
        {
        }

        String ICallable.Name => "TransformBytes";
        String ICallable.FullName => "VELBELIO.Quantum.TransformBytes";
        protected ICallable Length__ { get; set; }
        protected Allocate Allocate__ { get; set; }
        protected Release Release__ { get; set; }
        private protected ICallable<IQArray<Qubit>, IQArray<IUnitary>> ConstructOperations__ { get; set; }
        private protected ICallable<(Int64, IQArray<Qubit>), QVoid> NumberToBigEndian__ { get; set; }
        protected IUnitary<Microsoft.Quantum.Arithmetic.BigEndian> Microsoft__Quantum__Canon__QFT { get; set; }
        protected ICallable<IQArray<Qubit>, Microsoft.Quantum.Arithmetic.BigEndian> Microsoft__Quantum__Arithmetic__BigEndian { get; set; }
        private protected ICallable<(Qubit, IQArray<IUnitary>), QVoid> ApplyOperations__ { get; set; }
        private protected ICallable<IQArray<Qubit>, Int64> BigEndianToNumber__ { get; set; }
        protected ICallable<IQArray<Qubit>, QVoid> ResetAll__ { get; set; }


        public override Func<IQArray<Int64>, IQArray<Int64>> __Body__ => (__in__) => 
        {
            var bytes = __in__;
            // The register width is fixed at 8 qubits, so each measured result lies between 0 and
            // 255 whatever the input value.
            var n = 8L;
            var byteCount = bytes.Length;
            // There is one slot per input value, filled in input order by Modify. An empty input
            // gives an empty array.
            var results = QArray<long>.Create(byteCount);
            foreach (var idxByte in new QRange(0L, byteCount - 1L))
            {
                var currentByte = bytes[idxByte];
                var register = Allocate__.Apply(n);
                // This flag is cleared only in the catch path. The finally block therefore
                // releases the register after a normal run but skips Release when an exception is
                // rethrown.
                var releaseRegister = true;

                try
                {
                    var ctrl = register[0L];
                    // The operation list is built from the register's qubits before the value is
                    // written into them.
                    var operations = ConstructOperations__.Apply(register);
                    NumberToBigEndian__.Apply((currentByte, register));
                    // QFT takes a BigEndian wrapper, so index 0 is treated as most significant,
                    // the same order BigEndianToNumber reads back.
                    Microsoft__Quantum__Canon__QFT.Apply(new Microsoft.Quantum.Arithmetic.BigEndian(register));
                    // The first qubit of the same register goes to ApplyOperations alongside the
                    // list.
                    ApplyOperations__.Apply((ctrl, operations));
                    // Measurement happens after all gates, and the result is stored at the same
                    // index as its input value.
                    results.Modify(idxByte, BigEndianToNumber__.Apply(register));
                    // The qubits are reset to Zero before Release in the finally block, because
                    // the simulator expects released qubits to be in the Zero state.
                    ResetAll__.Apply(register);
                }
                catch
                {
                    releaseRegister = false;
                    throw;
                }
                finally
                {
                    if (releaseRegister)
                    {
                        Release__.Apply(register);
                    }
                }
            }

            return results;
        }
        ;
        /// <summary>
        /// Resolves each callee once per instance. The body calls these properties directly, so it
        /// depends on this having run first.
        /// </summary>
        public override void __Init__()
        {
            this.Length__ = this.__Factory__.Get<ICallable>(typeof(Microsoft.Quantum.Core.Length<>));
            this.Allocate__ = this.__Factory__.Get<Allocate>(typeof(Microsoft.Quantum.Intrinsic.Allocate));
            this.Release__ = this.__Factory__.Get<Release>(typeof(Microsoft.Quantum.Intrinsic.Release));
            this.ConstructOperations__ = this.__Factory__.Get<ICallable<IQArray<Qubit>, IQArray<IUnitary>>>(typeof(ConstructOperations));
            this.NumberToBigEndian__ = this.__Factory__.Get<ICallable<(Int64, IQArray<Qubit>), QVoid>>(typeof(NumberToBigEndian));
            this.Microsoft__Quantum__Canon__QFT = this.__Factory__.Get<IUnitary<Microsoft.Quantum.Arithmetic.BigEndian>>(typeof(Microsoft.Quantum.Canon.QFT));
            this.Microsoft__Quantum__Arithmetic__BigEndian = this.__Factory__.Get<ICallable<IQArray<Qubit>, Microsoft.Quantum.Arithmetic.BigEndian>>(typeof(Microsoft.Quantum.Arithmetic.BigEndian));
            this.ApplyOperations__ = this.__Factory__.Get<ICallable<(Qubit, IQArray<IUnitary>), QVoid>>(typeof(ApplyOperations));
            this.BigEndianToNumber__ = this.__Factory__.Get<ICallable<IQArray<Qubit>, Int64>>(typeof(BigEndianToNumber));
            this.ResetAll__ = this.__Factory__.Get<ICallable<IQArray<Qubit>, QVoid>>(typeof(Microsoft.Quantum.Intrinsic.ResetAll));
        }

        public override IApplyData __DataIn__(IQArray<Int64> data) => data;
        public override IApplyData __DataOut__(IQArray<Int64> data) => data;
        
        /// <summary>
        ///  Represents the result of the C# call to the operation. Unpacks the argument tuple, runs the operation, and returns result wrapped in a Task.
        /// </summary>
        public static System.Threading.Tasks.Task<IQArray<Int64>> Run(IOperationFactory __m__, IQArray<Int64> ns)
        => __m__.Run<TransformBytes, IQArray<Int64>, IQArray<Int64>>(ns);
    }
}
