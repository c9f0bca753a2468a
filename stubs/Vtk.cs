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
