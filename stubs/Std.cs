/*
 * Stand-in for the C++ standard library types that the program's declarations name.
 */
namespace std
{
    internal struct exception { public int _vfptr, _Mywhat, _Mydofree; }
    internal struct _Container_base0 { }
}
