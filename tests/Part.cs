/*
 * Lets the tests reach into a built Small Basic program by reflection. It loads _SmallBasicProgram
 * from the named assembly, reads and writes its non-public static Primitive fields, and invokes
 * its parameterless subroutines by name.
 */
using System;
using System.Reflection;
using Microsoft.SmallBasic.Library;
using Xunit;

// The programs keep their state in static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One of the four programs: its _SmallBasicProgram, reached in its built executable.</summary>
internal sealed class Part
{
    private const BindingFlags Members = BindingFlags.Static | BindingFlags.NonPublic;
    private readonly Type program;

    internal Part(string name)
    {
        // Passing true makes a missing assembly or type throw here rather than later.
        program = Type.GetType("_SmallBasicProgram, " + name, true);
    }

    internal Primitive this[string field]
    {
        // A misspelt field gives a null FieldInfo from GetField, so the access throws
        // NullReferenceException.
        get { return (Primitive)program.GetField(field, Members).GetValue(null); }
        set { program.GetField(field, Members).SetValue(null, value); }
    }

    internal double Number(string field)
    {
        return this[field].ToNumber();
    }

    internal double Element(string array, int index)
    {
        return Primitive.GetArrayValue(this[array], index).ToNumber();
    }

    internal void SetElement(string array, int index, Primitive value)
    {
        // SetArrayValue returns a new array rather than changing the old one, so the field must be
        // written back.
        this[array] = Primitive.SetArrayValue(value, this[array], index);
    }

    internal void Run(params string[] methods)
    {
        foreach (string method in methods)
        {
            // Static and without arguments, so both Invoke arguments are null; the methods run in
            // the order given.
            program.GetMethod(method, Members).Invoke(null, null);
        }
    }

    internal SmallBasicCallback Handler(string method)
    {
        return (SmallBasicCallback)program.GetMethod(method, Members).CreateDelegate(typeof(SmallBasicCallback));
    }
}
