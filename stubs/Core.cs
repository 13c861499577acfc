// Stand-in for the Microsoft.Quantum runtime's core types (Microsoft.Quantum.Simulation.Core),
// which no package registry here serves: only the members that the program calls.
namespace Microsoft.Quantum.Simulation.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public interface IApplyData { }

    public interface ICallable
    {
        string Name { get; }
        string FullName { get; }
    }

    public interface ICallable<I, O> : ICallable
    {
        O Apply(I args);
    }

    public interface IUnitary : ICallable { }

    public interface IUnitary<I> : IUnitary, ICallable<I, QVoid>
    {
        IUnitary<(IQArray<Qubit>, I)> Controlled { get; }
        IUnitary<P> Partial<P>(Func<P, I> mapper);
    }

    public interface IOperationFactory
    {
        T Get<T>(Type type);
        Task<O> Run<T, I, O>(I args) where T : ICallable<I, O>;
    }

    public abstract class Operation<I, O> : ICallable<I, O>
    {
        protected Operation(IOperationFactory m)
        {
            __Factory__ = m;
            __Init__();
        }

        public IOperationFactory __Factory__ { get; }
        public string Name => GetType().Name;
        public string FullName => GetType().FullName;
        public abstract Func<I, O> __Body__ { get; }
        public virtual void __Init__() { }
        public virtual IApplyData __DataIn__(I data) => new QTuple<I>(data);
        public virtual IApplyData __DataOut__(O data) => new QTuple<O>(data);
        public O Apply(I args) => __Body__(args);
    }

    public abstract class Function<I, O>(IOperationFactory m) : Operation<I, O>(m);

    // An operation with a controlled form: its body takes the control qubits beside the argument.
    public class Unitary<I>(IOperationFactory m, Action<IEnumerable<Qubit>, I> body) : Operation<I, QVoid>(m), IUnitary<I>
    {
        public override Func<I, QVoid> __Body__ => (args) => { body([], args); return QVoid.Instance; };
        public IUnitary<(IQArray<Qubit>, I)> Controlled => new Unitary<(IQArray<Qubit>, I)>(__Factory__, (c, args) => body(c.Concat(args.Item1), args.Item2));
        public IUnitary<P> Partial<P>(Func<P, I> mapper) => new Unitary<P>(__Factory__, (c, args) => body(c, mapper(args)));
    }

    public interface IQArray<T> : IEnumerable<T>, IApplyData
    {
        long Length { get; }
        T this[long index] { get; }
    }

    public class QArray<T>(params T[] items) : List<T>(items), IQArray<T>
    {
        public long Length => Count;
        public T this[long index] => base[(int)index];
        public static QArray<T> Create(long length) => new(new T[length]);
        public void Modify(long index, T value) => base[(int)index] = value;
    }

    public class QRange(long start, long end)
    {
        public IEnumerator<long> GetEnumerator()
        {
            for (var i = start; i <= end; i++) yield return i;
        }
    }

    /// <summary>
    /// A qubit here is only a bit mask into the simulator's state index, with no Id property as the
    /// real Qubit has.
    /// </summary>
    public class Qubit(int position)
    {
        internal int Mask { get; } = 1 << position;
    }

    /// <summary>
    /// Result is an enum here, whereas in the real runtime it is a class whose Zero and One are
    /// static instances.
    /// </summary>
    public enum Result { Zero, One }

    public class QVoid : IApplyData
    {
        public static readonly QVoid Instance = new();
    }

    public record QTuple<T>(T Item1) : IApplyData;
}
