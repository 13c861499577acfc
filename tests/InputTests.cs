/*
 * Checks the console input helpers and Driver.Main by swapping Console.In, and for Main also
 * Console.Out, for in-memory text, so each helper call consumes the next prepared line.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Quantum.Simulation.Simulators;
using VELBELIO.Quantum;
using VELBELIO.Quantum.Utils;
using Xunit;

public class InputTests
{
    [Fact]
    public async Task HelpersReadOneLineEach()
    {
        using var sim = new QuantumSimulator();
        Console.SetIn(new StringReader("42\n2.5\nnot a number\nsome text\n"));
        Assert.Equal(42L, await InputInt.Run(sim));
        Assert.Equal(2.5, await InputDouble.Run(sim));
        // The third line does not parse as an integer, and InputInt is expected to give 0 rather
        // than throw.
        Assert.Equal(0L, await InputInt.Run(sim));
        Assert.Equal("some text", await InputString.Run(sim));
        // All four lines are used up, so an empty string is expected at the end of input.
        Assert.Equal("", await InputString.Run(sim));
    }

    static string[] Start(string input)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Driver.Main();
        // Dropping empty entries makes a blank output line give an empty array, which the second
        // Start call relies on.
        return output.ToString().Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }

    [Fact]
    public void StartPrintsOneMeasuredValuePerByteOfTheLine()
    {
        var values = Start("Hi\n");
        Assert.Equal(2, values.Length);
        Assert.All(values.Select(long.Parse), v => Assert.InRange(v, 0, 255));
        Assert.Empty(Start("\n"));
    }
}
