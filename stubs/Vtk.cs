/*
 * Stand-in for VTK, a renderer: it keeps what the code sets (id arrays of cells, the
 * modification clock, the class chains behind IsTypeOf) and draws nothing. The fields of
 * vtkScalarsToColors are those the program's compiled-in template code reads.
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
        ["vtkOpenGLActor"] = "vtkActor", ["vtkActor"] = "vtkProp3D", ["vtkProp3D"] = "vtkProp",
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
internal struct vtkViewport { }
internal struct vtkCamera { }
internal struct vtkOpenGLActor { }
internal struct vtkIdTypeArray { }
/// <summary>The id array behind vtkCellArray, as the stand-in keeps it: values +24, capacity +28, MaxId +32 (-1 when empty).</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 36)]
internal struct gw { }

internal partial class Module1
{
    /// <summary>
    /// vtkIdTypeArray::InsertNextValue on the stand-in's id array (gw): the values at +24 as an
    /// arena block, its capacity at +28, MaxId at +32. Returns the new value's index.
    /// </summary>
    internal static unsafe int mtp(gw* array, int value)
    {
        int id = *(int*)((byte*)array + 32) + 1;
        mtn((int)array, id, value);
        return id;
    }

    /// <summary>vtkIdTypeArray::InsertValue: the array grows to hold id.</summary>
    internal static unsafe void mtn(int array, int id, int value)
    {
        byte* a = (byte*)array;
        int capacity = *(int*)(a + 28);
        if (id >= capacity)
        {
            int grown = System.Math.Max(16, System.Math.Max(id + 1, capacity * 2));
            *(int*)(a + 24) = (int)realloc((void*)*(int*)(a + 24), (uint)grown * 4);
            *(int*)(a + 28) = grown;
        }
        ((int*)*(int*)(a + 24))[id] = value;
        if (id > *(int*)(a + 32)) *(int*)(a + 32) = id;
    }

    /// <summary>vtkOpenGLActor::PrintSelf: the stand-in keeps none of the base actor's state to print.</summary>
    internal static unsafe void uyh(vtkOpenGLActor* actor, std.gd* os, vtkIndent indent) { }
}
