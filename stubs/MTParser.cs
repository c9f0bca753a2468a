/*
 * Stand-in for the math parser library whose interfaces the program's formula functions
 * implement (MTFunctionI) and are registered through (MTRegistrarI, MTCompilerI). A registrar
 * keeps functions and variables by name; a compiled formula holds its own spawned copy of each
 * function it calls. The arithmetic (numbers, + - * /, parentheses, and ^ as the power) is the
 * NuGet package CodingSeb.ExpressionEvaluator's: the stand-in answers its variable and function
 * look-ups from the registrar and calls the functions through their vtables.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CodingSeb.ExpressionEvaluator;

/// <summary>A formula function: the address of its MTFunctionVtbl at +0 (32-bit, in the low arena).</summary>
internal struct MTFunctionI { }
/// <summary>The slots of a formula function that the parser calls (the function's class fills them).</summary>
internal unsafe struct MTFunctionVtbl
{
    public void* CompilerState; // MTCompilerStateI*(MTFunctionI*): the state it wants kept, none here
    public void* Compile;       // void(MTFunctionI*, MTCompilerI*, MTRegistrarI*): a formula takes it in
    public void* Usable;        // bool(MTFunctionI*): a formula may call it
    public void* NbArgs;        // int(MTFunctionI*)
    public void* Spawn;         // MTFunctionI*(MTFunctionI*): its own copy for one formula
    public void* Evaluate;      // double(MTFunctionI*, uint, double*)
}
internal struct MTCompilerStateI { }
/// <summary>A compiled formula, as a handle in the low arena.</summary>
internal struct MTCompilerI { }
/// <summary>The functions and variables that formulas may name, as a handle in the low arena.</summary>
internal struct MTRegistrarI { }

/// <summary>The package's evaluator with ^ taken as the power, one level above * and /.</summary>
internal sealed class MTArithmetic : ExpressionEvaluator
{
    sealed class PowerOperator : ExpressionOperator { }
    static readonly ExpressionOperator power = new PowerOperator();
    static readonly IList<IDictionary<ExpressionOperator, Func<object, object, object>>> evaluations = operatorsEvaluations.Copy()
        .AddOperatorEvaluationAtNewLevelBefore(power, (l, r) => Math.Pow(Convert.ToDouble(l), Convert.ToDouble(r)), ExpressionOperator.Multiply);
    protected override IList<IDictionary<ExpressionOperator, Func<object, object, object>>> OperatorsEvaluations => evaluations;
    protected override void Init() => operatorsDictionary["^"] = power;
}

internal unsafe partial class Module1
{
    sealed class MTTable
    {
        internal readonly Dictionary<string, nint> Functions = new Dictionary<string, nint>(), Variables = new Dictionary<string, nint>();
        internal readonly List<nint> Spawned = new List<nint>(), Compiled = new List<nint>();
    }

    sealed class MTFormula
    {
        internal string Text;
        internal MTArithmetic Evaluator = new MTArithmetic { OptionForceIntegerNumbersEvaluationsAsDoubleByDefault = true };
        internal readonly Dictionary<string, nint> Calls = new Dictionary<string, nint>();
        internal bool Dry = true;
    }

    static readonly Dictionary<nint, object> mtObjects = new Dictionary<nint, object>();
    static MTFunctionVtbl* MTVtbl(nint function) => (MTFunctionVtbl*)(nint)(*(int*)function);

    internal static MTRegistrarI* MTNewRegistrar()
    {
        var registrar = (MTRegistrarI*)malloc(4u);
        mtObjects[(nint)registrar] = new MTTable();
        return registrar;
    }

    internal static void MTDefineFunc(MTRegistrarI* registrar, sbyte* name, MTFunctionI* function) =>
        ((MTTable)mtObjects[(nint)registrar]).Functions[AnsiString(name)] = (nint)function;

    internal static void MTDefineVar(MTRegistrarI* registrar, sbyte* name, double* value) =>
        ((MTTable)mtObjects[(nint)registrar]).Variables[AnsiString(name)] = (nint)value;

    /// <summary>
    /// Compiles a formula: each registered function it calls must be usable and want no compiler
    /// state; it is told of the compiler and spawned for the formula. A dry run then reads the
    /// formula with no function evaluated. Null when, wherever it stands, a name the formula
    /// calls is no registered function, another name no registered variable, or it holds a
    /// quoted string; when it calls a function with another number of arguments than it takes,
    /// does not parse, or its value is no number.
    /// </summary>
    internal static MTCompilerI* MTCompile(MTRegistrarI* registrar, sbyte* formula)
    {
        var table = (MTTable)mtObjects[(nint)registrar];
        var compiler = (MTCompilerI*)malloc(4u);
        var compiled = new MTFormula { Text = AnsiString(formula) };
        foreach (Match name in Regex.Matches(compiled.Text, "[\"']|\\b([A-Za-z_]\\w*)\\s*(\\()?"))
        {
            if (!(name.Groups[2].Success ? table.Functions : table.Variables).ContainsKey(name.Groups[1].Value))
            {
                free(compiler);
                return null;
            }
        }
        foreach (var function in table.Functions)
        {
            var vtbl = MTVtbl(function.Value);
            if (!Regex.IsMatch(compiled.Text, "\\b" + Regex.Escape(function.Key) + "\\s*\\("))
                continue;
            if (!((delegate*<nint, bool>)vtbl->Usable)(function.Value) || ((delegate*<nint, MTCompilerStateI*>)vtbl->CompilerState)(function.Value) != null)
            {
                free(compiler);
                return null;
            }
            ((delegate*<nint, MTCompilerI*, MTRegistrarI*, void>)vtbl->Compile)(function.Value, compiler, registrar);
            table.Spawned.Add(compiled.Calls[function.Key] = ((delegate*<nint, nint>)vtbl->Spawn)(function.Value));
        }
        compiled.Evaluator.EvaluateVariable += (sender, e) =>
        {
            if (table.Variables.TryGetValue(e.Name, out nint value))
                e.Value = *(double*)value;
        };
        compiled.Evaluator.EvaluateFunction += (sender, e) =>
        {
            if (!compiled.Calls.TryGetValue(e.Name, out nint function))
                return;
            var vtbl = MTVtbl(function);
            double[] args = Array.ConvertAll(e.EvaluateArgs(), Convert.ToDouble);
            if (args.Length != ((delegate*<nint, int>)vtbl->NbArgs)(function))
                throw new ArgumentException(e.Name + " takes another number of arguments");
            fixed (double* pArg = args)
                e.Value = compiled.Dry ? 0d : ((delegate*<nint, uint, double*, double>)vtbl->Evaluate)(function, (uint)args.Length, pArg);
        };
        try
        {
            Convert.ToDouble(compiled.Evaluator.Evaluate(compiled.Text));
        }
        catch (Exception)
        {
            free(compiler);
            return null;
        }
        compiled.Dry = false;
        mtObjects[(nint)compiler] = compiled;
        table.Compiled.Add((nint)compiler);
        return compiler;
    }

    /// <summary>The formula's value, from the variables' values now.</summary>
    internal static double MTEvaluate(MTCompilerI* compiler)
    {
        var compiled = (MTFormula)mtObjects[(nint)compiler];
        return Convert.ToDouble(compiled.Evaluator.Evaluate(compiled.Text));
    }

    /// <summary>Ends a registrar with its compiled formulas and the functions spawned for them.</summary>
    internal static void MTRelease(MTRegistrarI* registrar)
    {
        var table = (MTTable)mtObjects[(nint)registrar];
        foreach (nint function in table.Spawned)
            delete((void*)function);
        foreach (nint compiler in table.Compiled)
        {
            mtObjects.Remove(compiler);
            free((void*)compiler);
        }
        mtObjects.Remove((nint)registrar);
        free(registrar);
    }
}
