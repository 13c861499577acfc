namespace VELBELIO.Quantum
{
    using Microsoft.Quantum.Simulation.Core;
    using Microsoft.Quantum.Simulation.Simulators;
    using System;
    using System.Linq;
    using System.Text;
    using VELBELIO.Quantum.Utils;

    /// <summary>
    /// Reads one line, transforms its UTF-8 bytes and prints the measured values on one line.
    /// </summary>
    public class Driver
    {
        public static void Main()
        {
            using var sim = new QuantumSimulator();
            var bytes = Encoding.UTF8.GetBytes(InputString.Run(sim).Result).Select(b => (Int64)b).ToArray();
            Console.WriteLine(String.Join(" ", TransformBytes.Run(sim, new QArray<Int64>(bytes)).Result));
        }
    }
}
