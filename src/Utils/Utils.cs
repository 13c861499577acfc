namespace VELBELIO.Quantum.Utils
{
    using System;
    using Microsoft.Quantum.Simulation.Core;
    
    /// <summary>
    /// Reads one line of standard input as an Int64. A line that is not a number, or no line at
    /// all, gives 0.
    /// </summary>
    public class InputInt : global::Microsoft.Quantum.Simulation.Core.Function<global::Microsoft.Quantum.Simulation.Core.QVoid, Int64>, global::Microsoft.Quantum.Simulation.Core.ICallable
    {
        public InputInt (global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m) { }

        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.Name => "InputInt";
        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.FullName => "VELBELIO.Quantum.Utils.InputInt";

        /// <summary>
        /// A line that is not a number gives 0, so a caller cannot tell a real zero entered by a
        /// user apart from this default value.
        /// </summary>
        public override global::System.Func<global::Microsoft.Quantum.Simulation.Core.QVoid, Int64> __Body__ => (__in__) => {return Int64.TryParse(Console.ReadLine(), out var number) ? number : 0L ;};

        public override void __Init__()
        {
        }

        /// <summary>
        /// The argument is the empty tuple. It is passed through unchanged because this function
        /// takes no real input.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__(global::Microsoft.Quantum.Simulation.Core.QVoid data) => data;
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(Int64 data) => new global::Microsoft.Quantum.Simulation.Core.QTuple<Int64>(data);
        
        /// <summary>
        ///  Represents the result of the C# call to the operation. Unpacks the argument tuple, runs the operation, and returns result wrapped in a Task.
        /// </summary>
        public static global::System.Threading.Tasks.Task<Int64> Run (global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__)
        => __m__.Run<InputInt, global::Microsoft.Quantum.Simulation.Core.QVoid, Int64>(global::Microsoft.Quantum.Simulation.Core.QVoid.Instance);
    }

    /// <summary>
    /// Reads one line of standard input as a Double in the invariant culture. A line that is not a
    /// number, or no line at all, gives 0.0.
    /// </summary>
    public class InputDouble : global::Microsoft.Quantum.Simulation.Core.Function<global::Microsoft.Quantum.Simulation.Core.QVoid, Double>, global::Microsoft.Quantum.Simulation.Core.ICallable
    {
        public InputDouble (global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m) { }

        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.Name => "InputDouble";
        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.FullName => "VELBELIO.Quantum.Utils.InputDouble";

        public override global::System.Func<global::Microsoft.Quantum.Simulation.Core.QVoid, Double> __Body__ => (__in__) => {return Double.TryParse(Console.ReadLine(), global::System.Globalization.CultureInfo.InvariantCulture, out var number) ? number : 0.0 ;};

        public override void __Init__()
        {
        }

        /// <summary>
        /// The argument is the empty tuple. It is passed through unchanged because this function
        /// takes no real input.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__(global::Microsoft.Quantum.Simulation.Core.QVoid data) => data;
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(Double data) => new global::Microsoft.Quantum.Simulation.Core.QTuple<Double>(data);
        
        /// <summary>
        ///  Represents the result of the C# call to the operation. Unpacks the argument tuple, runs the operation, and returns result wrapped in a Task.
        /// </summary>
        public static global::System.Threading.Tasks.Task<Double> Run (global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__)
        => __m__.Run<InputDouble, global::Microsoft.Quantum.Simulation.Core.QVoid, Double>(global::Microsoft.Quantum.Simulation.Core.QVoid.Instance);
    }

    /// <summary>
    /// Reads one line of standard input. At the end of input it returns "" and never returns
    /// null.
    /// </summary>
    public class InputString : global::Microsoft.Quantum.Simulation.Core.Function<global::Microsoft.Quantum.Simulation.Core.QVoid, String>, global::Microsoft.Quantum.Simulation.Core.ICallable
    {
        public InputString (global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m) { }

        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.Name => "InputString";
        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.FullName => "VELBELIO.Quantum.Utils.InputString";

        public override global::System.Func<global::Microsoft.Quantum.Simulation.Core.QVoid, String> __Body__ => (__in__) => {return Console.ReadLine() ?? "" ;};

        public override void __Init__()
        {
        }

        /// <summary>
        /// The argument is the empty tuple. It is passed through unchanged because this function
        /// takes no real input.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__(global::Microsoft.Quantum.Simulation.Core.QVoid data) => data;
        /// <summary>
        /// The string result is wrapped in a one-element tuple so it travels through the simulator
        /// in the same way as the other output types.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(String data) => new global::Microsoft.Quantum.Simulation.Core.QTuple<String>(data);
        
        /// <summary>
        ///  Represents the result of the C# call to the operation. Unpacks the argument tuple, runs the operation, and returns result wrapped in a Task.
        /// </summary>
        public static global::System.Threading.Tasks.Task<String> Run (global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__)
        => __m__.Run<InputString, global::Microsoft.Quantum.Simulation.Core.QVoid, String>(global::Microsoft.Quantum.Simulation.Core.QVoid.Instance);
    }
}
