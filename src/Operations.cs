namespace VELBELIO.Quantum
{
    using Microsoft.Quantum.Intrinsic;
    using Microsoft.Quantum.Simulation.Core;
    using System;

    /// <summary>
    /// Puts a register, all in the zero state, into the basis state of a number, with the qubit at
    /// index 0 as the most significant bit. This is the inverse of BigEndianToNumber.
    /// </summary>
    internal class NumberToBigEndian : Operation<(Int64, IQArray<Qubit>), QVoid>, ICallable
    {
        public NumberToBigEndian(IOperationFactory m) : base(m)
        {
        }

        String ICallable.Name => "NumberToBigEndian";
        String ICallable.FullName => "VELBELIO.Quantum.NumberToBigEndian";
        protected IUnitary<Qubit> X__ { get; set; }

        public override Func<(Int64, IQArray<Qubit>), QVoid> __Body__ => (__in__) => 
        {
            var (number, register) = __in__;
            var length = register.Length;
            foreach (var idx in new QRange(0L, length - 1L))
            {
                // The qubit at index idx takes bit length - 1 - idx of the number.
                if (((number >> (int)(length - 1L - idx)) & 1L) == 1L) {
                    X__.Apply(register[idx]);
                }
            }

            return QVoid.Instance;
        }
        ;
        public override void __Init__()
        {
            this.X__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(Microsoft.Quantum.Intrinsic.X));
        }

        public override IApplyData __DataIn__((Int64, IQArray<Qubit>) data) => new QTuple<(Int64, IQArray<Qubit>)>(data);
        public override IApplyData __DataOut__(QVoid data) => data;
        
        /// <summary>
        ///  Represents the result of the C# call to the operation. Unpacks the argument tuple, runs the operation, and returns result wrapped in a Task.
        /// </summary>
        public static System.Threading.Tasks.Task<QVoid> Run(IOperationFactory __m__, Int64 number, IQArray<Qubit> register)
        => __m__.Run<NumberToBigEndian, (Int64, IQArray<Qubit>), QVoid>((number, register));
    }

    /// <summary>
    /// Builds one operation for each qubit after the first, which is the control. Each operation
    /// flips its qubit. Nothing is applied here.
    /// </summary>
    internal class ConstructOperations : Operation<IQArray<Qubit>, IQArray<IUnitary>>, ICallable
    {
        public ConstructOperations(IOperationFactory m) : base(m)
        {
        }

        String ICallable.Name => "ConstructOperations";
        String ICallable.FullName => "VELBELIO.Quantum.ConstructOperations";
        protected IUnitary<Qubit> X__ { get; set; }

        public override Func<IQArray<Qubit>, IQArray<IUnitary>> __Body__ => (__in__) => 
        {
            var register = __in__;
            var operations = QArray<IUnitary>.Create(register.Length - 1L);
            foreach (var idx in new QRange(1L, register.Length - 1L))
            {
                var target = register[idx];
                operations.Modify(idx - 1L, X__.Partial(new Func<QVoid, Qubit>((__arg1__) => target)));
            }

            return operations;
        }
        ;
        public override void __Init__()
        {
            this.X__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(Microsoft.Quantum.Intrinsic.X));
        }

        public override IApplyData __DataIn__(IQArray<Qubit> data) => data;
        public override IApplyData __DataOut__(IQArray<IUnitary> data) => data;
        
        /// <summary>
        ///  Represents the result of the C# call to the operation. Unpacks the argument tuple, runs the operation, and returns result wrapped in a Task.
        /// </summary>
        public static System.Threading.Tasks.Task<IQArray<IUnitary>> Run(IOperationFactory __m__, IQArray<Qubit> register)
        => __m__.Run<ConstructOperations, IQArray<Qubit>, IQArray<IUnitary>>(register);
    }

    /// <summary>
    /// Applies each operation in order, controlled on one qubit.
    /// </summary>
    internal class ApplyOperations : Operation<(Qubit, IQArray<IUnitary>), QVoid>, ICallable
    {
        public ApplyOperations(IOperationFactory m) : base(m)
        {
        }

        String ICallable.Name => "ApplyOperations";
        String ICallable.FullName => "VELBELIO.Quantum.ApplyOperations";

        public override Func<(Qubit, IQArray<IUnitary>), QVoid> __Body__ => (__in__) => 
        {
            var (ctrl, operations) = __in__;
            foreach (var idx in new QRange(0L, operations.Length - 1L))
            {
                ((IUnitary<QVoid>)operations[idx]).Controlled.Apply((new QArray<Qubit>(ctrl), QVoid.Instance));
            }

            return QVoid.Instance;
        }
        ;
        public override void __Init__()
        {
        }

        public override IApplyData __DataIn__((Qubit, IQArray<IUnitary>) data) => new QTuple<(Qubit, IQArray<IUnitary>)>(data);
        public override IApplyData __DataOut__(QVoid data) => data;
        
        /// <summary>
        ///  Represents the result of the C# call to the operation. Unpacks the argument tuple, runs the operation, and returns result wrapped in a Task.
        /// </summary>
        public static System.Threading.Tasks.Task<QVoid> Run(IOperationFactory __m__, Qubit ctrl, IQArray<IUnitary> operations)
        => __m__.Run<ApplyOperations, (Qubit, IQArray<IUnitary>), QVoid>((ctrl, operations));
    }
}
