namespace VELBELIO.Quantum.Utils
{
    using System;
    using Microsoft.Quantum.Simulation.Core;
    
    /// <summary>
    /// This input helper reads nothing. It always returns 0, whatever state the program is in.
    /// </summary>
    public class InputInt : global::Microsoft.Quantum.Simulation.Core.Function<global::Microsoft.Quantum.Simulation.Core.QVoid, Int64>, global::Microsoft.Quantum.Simulation.Core.ICallable
    {
        public InputInt (global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m) { }

        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.Name => "InputInt";
        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.FullName => "VELBELIO.Quantum.Utils.InputInt";

        /// <summary>
        /// The constant 0 is returned directly without touching any input source. A caller
        /// therefore cannot tell a real zero entered by a user apart from this default value.
        /// </summary>
        public override global::System.Func<global::Microsoft.Quantum.Simulation.Core.QVoid, Int64> __Body__ => (__in__) => {return 0L ;};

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
    /// This input helper reads nothing. It always returns 0.0, whatever state the program is in.
    /// </summary>
    public class InputDouble : global::Microsoft.Quantum.Simulation.Core.Function<global::Microsoft.Quantum.Simulation.Core.QVoid, Double>, global::Microsoft.Quantum.Simulation.Core.ICallable
    {
        public InputDouble (global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m) { }

        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.Name => "InputDouble";
        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.FullName => "VELBELIO.Quantum.Utils.InputDouble";

        /// <summary>
        /// The constant 0.0 is returned directly without touching any input source. Callers get the
        /// same value on every call.
        /// </summary>
        public override global::System.Func<global::Microsoft.Quantum.Simulation.Core.QVoid, Double> __Body__ => (__in__) => {return 0.0 ;};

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
    /// This input helper reads nothing. It always returns the same string constant and never
    /// returns null.
    /// </summary>
    public class InputString : global::Microsoft.Quantum.Simulation.Core.Function<global::Microsoft.Quantum.Simulation.Core.QVoid, String>, global::Microsoft.Quantum.Simulation.Core.ICallable
    {
        public InputString (global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m) { }

        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.Name => "InputString";
        global::System.String global::Microsoft.Quantum.Simulation.Core.ICallable.FullName => "VELBELIO.Quantum.Utils.InputString";

        /// <summary>
        /// The same literal is returned on every call without touching any input source. Callers
        /// cannot use this value to tell whether anything was entered.
        /// </summary>
        public override global::System.Func<global::Microsoft.Quantum.Simulation.Core.QVoid, String> __Body__ => (__in__) => {return "" ;};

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
