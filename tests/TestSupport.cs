using System;
using System.Reflection;
using Xunit;

// The stand-ins keep global state (heap, window and GDI tables, the drawing log).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static unsafe class Native
{
    /// <summary>A zeroed T in the module's low heap, for objects whose address the code keeps in an int.</summary>
    public static T* New<T>() where T : unmanaged => (T*)Module1.calloc(1, (uint)sizeof(T));

    /// <summary>
    /// The address of one of Module1's private helpers (those of src/Module1.AtlHelpers.cs),
    /// to be called through a function pointer of the same signature.
    /// </summary>
    public static nint Fn(string name, params Type[] parameters) =>
        (typeof(Module1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static, parameters)
            ?? throw new MissingMethodException("Module1", name)).MethodHandle.GetFunctionPointer();
}
