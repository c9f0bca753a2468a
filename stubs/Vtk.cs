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
    internal static unsafe void vtkTimeStampModified(vtkTimeStamp* stamp) => stamp->ModifiedTime = ++vtkTime;

    /// <summary>vtkAxisActor2D::PrintSelf: the stand-in keeps none of the base actor's state to print.</summary>
    internal static unsafe void vtkAxisActor2DPrintSelf(vtkAxisActor2D* actor, std.ostream* os, vtkIndent indent) { }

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
/// <summary>The 3-D viewer's camera as the stand-in keeps it: clipping range, the three-value setting, position, focal point, view angle.</summary>
internal unsafe struct vtkCamera { public fixed double ClippingRange[2], Setting[3], Position[3], FocalPoint[3]; public double ViewAngle; }
internal struct vtkOpenGLActor { }
/// <summary>vtkCellArray: the cell count +24, the insert location +28, the id array's address +36.</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 40)]
internal struct vtkCellArray { }
/// <summary>The id array behind vtkCellArray, as the stand-in keeps it: values +24, capacity +28, MaxId +32 (-1 when empty).</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 36)]
internal struct vtkIdTypeArray { }

internal partial class Module1
{
    /// <summary>
    /// vtkIdTypeArray::InsertNextValue on the stand-in's id array (vtkIdTypeArray): the values at +24 as an
    /// arena block, its capacity at +28, MaxId at +32. Returns the new value's index.
    /// </summary>
    internal static unsafe int vtkIdTypeArrayInsertNextValue(vtkIdTypeArray* array, int value)
    {
        int id = *(int*)((byte*)array + 32) + 1;
        vtkIdTypeArrayInsertValue((int)array, id, value);
        return id;
    }

    /// <summary>vtkIdTypeArray::InsertValue: the array grows to hold id.</summary>
    internal static unsafe void vtkIdTypeArrayInsertValue(int array, int id, int value)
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
    internal static unsafe void vtkOpenGLActorPrintSelf(vtkOpenGLActor* actor, std.ostream* os, vtkIndent indent) { }
}

/// <summary>vtkObject: vtable, reference count, weak pointers, Debug (+12), MTime (+16), SubjectHelper (+20).</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
internal struct vtkObject { }
/// <summary>vtkSubjectHelper: ListModified, two focus pointers, the first observer (+12), the next tag (+16).</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 20)]
internal struct vtkSubjectHelper { }
/// <summary>vtkObserver: command, event, tag, next (+12), priority (+16).</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 20)]
internal struct vtkObserver { }
/// <summary>vtkCommand as the stand-in keeps it: vtable, reference count (+4), Execute's code handle (+8), AbortFlag (+12).</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
internal struct vtkCommand { }
internal struct vtkGarbageCollector { }
/// <summary>vtkAbstractArray: the fields the program reads.</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 64)]
internal struct vtkAbstractArray
{
    [System.Runtime.InteropServices.FieldOffset(24)] public int MaxId;
    [System.Runtime.InteropServices.FieldOffset(32)] public int NumberOfComponents;
}
/// <summary>vtkUnsignedCharArray: a vtkAbstractArray holding bytes at +40.</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 64)]
internal struct vtkUnsignedCharArray { }
/// <summary>vtkLookupTable: the named fields the program reads, and the ranges (doubles) from +104 to +216.</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 256)]
internal unsafe struct vtkLookupTable
{
    [System.Runtime.InteropServices.FieldOffset(88)] public int IndexedLookup;
    [System.Runtime.InteropServices.FieldOffset(92)] public int NumberOfColors;
    [System.Runtime.InteropServices.FieldOffset(96)] public int NumberOfAvailableColors;
    [System.Runtime.InteropServices.FieldOffset(224)] public vtkUnsignedCharArray* Table;
}

internal partial class Module1
{
    /// <summary>vtkObjectBase::Print: the stand-in keeps no state to print.</summary>
    internal static unsafe void vtkObjectBasePrint(vtkObjectBase* o, std.ostream* os) { }

    /// <summary>vtkObjectBase::IsTypeOf.</summary>
    internal static unsafe int vtkObjectBaseIsTypeOf(sbyte* name) => AnsiString(name) == "vtkObjectBase" ? 1 : 0;

    /// <summary>vtkGarbageCollector::TakeReference: the stand-in collects nothing, so no reference is taken over.</summary>
    internal static unsafe int vtkGarbageCollectorTakeReference(vtkObjectBase* o) => 0;

    /// <summary>vtkObject's constructor on a 24-byte block: one reference, not debugging, modified now, no observers.</summary>
    internal static unsafe vtkObject* vtkObjectConstructor(vtkObject* o)
    {
        for (int i = 0; i < 24; i++) ((byte*)o)[i] = 0;
        *(int*)((byte*)o + 4) = 1;
        vtkTimeStampModified((vtkTimeStamp*)((byte*)o + 16));
        return o;
    }

    /// <summary>vtkLookupTable::New: 256 colours, ranges 0 to 1, hue 0 to 0.66667, saturation and value 1, alpha 1, its table of 256 RGBA entries.</summary>
    internal static unsafe vtkLookupTable* vtkLookupTableNew()
    {
        var lut = (vtkLookupTable*)ArenaAlloc((uint)sizeof(vtkLookupTable));
        vtkObjectConstructor((vtkObject*)lut);
        lut->NumberOfColors = 256;
        double* r = (double*)((byte*)lut + 104);
        r[0] = 0; r[1] = 1;                 // table range
        r[2] = 0; r[3] = 0.66667;           // hue range
        r[4] = 1; r[5] = 1;                 // saturation range
        r[6] = 1; r[7] = 1;                 // value range
        r[8] = 1; r[9] = 1;                 // alpha range
        r[10] = 0.5; r[11] = 0; r[12] = 0; r[13] = 1;   // NaN colour
        var table = (vtkUnsignedCharArray*)ArenaAlloc((uint)sizeof(vtkUnsignedCharArray));
        ((vtkAbstractArray*)table)->NumberOfComponents = 4;
        ((vtkAbstractArray*)table)->MaxId = 256 * 4 - 1;
        *(int*)((byte*)table + 40) = (int)ArenaAlloc(256 * 4);
        lut->Table = table;
        return lut;
    }

    static readonly string[] vtkEvents =
    {
        "NoEvent", "AnyEvent", "DeleteEvent", "StartEvent", "EndEvent", "RenderEvent", "ProgressEvent",
        "PickEvent", "StartPickEvent", "EndPickEvent", "AbortCheckEvent", "ExitEvent",
    };

    /// <summary>vtkCommand::GetEventIdFromString: the event's number, NoEvent (0) for a name it does not know.</summary>
    internal static unsafe uint vtkCommandGetEventIdFromString(sbyte* name) => (uint)System.Math.Max(0, System.Array.IndexOf(vtkEvents, AnsiString(name)));

    /// <summary>vtkObserver's destructor: its command loses the reference the observer held.</summary>
    internal static unsafe void vtkObserverDestructor(vtkObserver* observer)
    {
        int command = *(int*)observer;
        if (command != 0) *(int*)(command + 4) -= 1;
    }

    /// <summary>
    /// vtkSubjectHelper::AddObserver: a new observer holding a reference to the command, before
    /// the first one of lower priority; its tag is the helper's next tag.
    /// </summary>
    internal static unsafe uint vtkSubjectHelperAddObserver(vtkSubjectHelper* helper, uint @event, vtkCommand* cmd, float priority)
    {
        var observer = VtkObserverConstructor((vtkObserver*)@new(20));
        *(int*)observer = (int)cmd;
        *(int*)((byte*)cmd + 4) += 1;
        *(uint*)((byte*)observer + 4) = @event;
        uint tag = *(uint*)((byte*)helper + 16);
        *(uint*)((byte*)observer + 8) = tag;
        *(uint*)((byte*)helper + 16) = tag + 1;
        *(float*)((byte*)observer + 16) = priority;
        int* link = (int*)((byte*)helper + 12);
        while (*link != 0 && *(float*)(*link + 16) >= priority) link = (int*)(*link + 12);
        *(int*)((byte*)observer + 12) = *link;
        *link = (int)observer;
        return tag;
    }

    /// <summary>
    /// vtkSubjectHelper::InvokeEvent: each observer of the event (or of AnyEvent) runs its
    /// command's Execute(caller, event, callData) in priority order; a command that sets its
    /// AbortFlag stops the rest, and 1 is returned.
    /// </summary>
    internal static unsafe int vtkSubjectHelperInvokeEvent(vtkSubjectHelper* helper, uint @event, void* callData, vtkObject* caller)
    {
        *(int*)helper = 0;
        for (int observer = *(int*)((byte*)helper + 12); observer != 0; observer = *(int*)(observer + 12))
        {
            uint e = *(uint*)(observer + 4);
            if (e != @event && e != 1) continue;
            int command = *(int*)observer;
            var execute = (delegate*<vtkCommand*, vtkObject*, uint, void*, void>)CodeOf(*(int*)(command + 8));
            if (execute != null) execute((vtkCommand*)command, caller, @event, callData);
            if (*(int*)(command + 12) != 0) return 1;
        }
        return 0;
    }

    /// <summary>vtkObjectBase's constructor on a 12-byte block: one reference, no weak pointers.</summary>
    internal static unsafe vtkObjectBase* vtkObjectBaseConstructor(vtkObjectBase* o)
    {
        *(int*)o = 0;
        *(int*)((byte*)o + 4) = 1;
        *(int*)((byte*)o + 8) = 0;
        return o;
    }

    /// <summary>The viewer camera's clipping range (near, far).</summary>
    internal static unsafe void vtkCameraSetClippingRange(uint camera, double near, double far)
    {
        ((vtkCamera*)camera)->ClippingRange[0] = near;
        ((vtkCamera*)camera)->ClippingRange[1] = far;
    }

    /// <summary>The camera's third three-value setting, kept as given.</summary>
    internal static unsafe void uuh(vtkCamera* camera, double x, double y, double z)
    {
        camera->Setting[0] = x; camera->Setting[1] = y; camera->Setting[2] = z;
    }

    /// <summary>The camera's position.</summary>
    internal static unsafe void vtkCameraSetPosition(vtkCamera* camera, double x, double y, double z)
    {
        camera->Position[0] = x; camera->Position[1] = y; camera->Position[2] = z;
    }

    /// <summary>The camera's focal point.</summary>
    internal static unsafe void vtkCameraSetFocalPoint(vtkCamera* camera, double x, double y, double z)
    {
        camera->FocalPoint[0] = x; camera->FocalPoint[1] = y; camera->FocalPoint[2] = z;
    }

    /// <summary>The camera's view angle in degrees.</summary>
    internal static unsafe void vtkCameraSetViewAngle(vtkCamera* camera, double angle) => camera->ViewAngle = angle;
}
