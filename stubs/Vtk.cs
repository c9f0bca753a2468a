/*
 * Stand-in for the VTK classes whose members the program holds as compiled-in template code.
 */
/// <summary>vtkScalarsToColors: the fields its inlined members read and write.</summary>
internal unsafe struct vtkScalarsToColors
{
    public double _Alpha;
    public fixed double _Range[2];
    public int _VectorMode, _VectorSize, _VectorComponent;
}

/// <summary>vtkObjectBase: vtable, reference count, weak pointers (12 bytes in the 32-bit build).</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 12)]
internal struct vtkObjectBase { }
/// <summary>vtkIndent: the indentation level PrintSelf takes by value.</summary>
internal struct vtkIndent { public int Indent; }
/// <summary>vtkTimeStamp: the modification time.</summary>
internal struct vtkTimeStamp { public uint ModifiedTime; }
internal struct vtkAxisActor2D { }

internal partial class Module1
{
    static uint vtkTime;

    /// <summary>vtkTimeStamp::Modified: the next value of the global modification clock.</summary>
    internal static unsafe void myd(vtkTimeStamp* stamp) => stamp->ModifiedTime = ++vtkTime;

    /// <summary>vtkAxisActor2D::PrintSelf: the stand-in keeps none of the base actor's state to print.</summary>
    internal static unsafe void uxw(vtkAxisActor2D* actor, std.gd* os, vtkIndent indent) { }

    /// <summary>The superclass chains of the VTK classes the program derives from.</summary>
    static readonly System.Collections.Generic.Dictionary<string, string> vtkSuperclass = new System.Collections.Generic.Dictionary<string, string>
    {
        ["vtkAxisActor2D"] = "vtkActor2D", ["vtkActor2D"] = "vtkProp", ["vtkProp"] = "vtkObject", ["vtkObject"] = "vtkObjectBase",
    };

    /// <summary>IsTypeOf of a class named className whose superclass is superclass.</summary>
    internal static unsafe int VtkIsTypeOf(string className, string superclass, sbyte* type)
    {
        string name = AnsiString(type);
        for (string c = className; c != null; c = c == className ? superclass : vtkSuperclass.TryGetValue(c, out var s) ? s : null)
            if (c == name) return 1;
        return 0;
    }
}
