/*
 * Stand-in for the math parser library whose interfaces the program's formula functions
 * implement (MTFunctionI) and are registered through (MTCompilerI, MTRegistrarI).
 */
internal struct MTFunctionI { }
internal struct MTCompilerStateI { }
internal struct MTCompilerI { }
internal struct MTRegistrarI { }
