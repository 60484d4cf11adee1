using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

internal sealed class ObjectSerializer
{
    /// <summary>
    /// Serializes a Serializable object using BinaryFormatter.
    /// </summary>
    /// <param name="src">Serializable object to serialize.</param>
    /// <returns>Byte array of serialized object.</returns>
    public static byte[] Serialize(object src)
    {
        // Any failure, including a type that is not serializable, returns null instead of
        // throwing, so a null result cannot be told apart from a failed call.
        try
        {
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, src);
            return ms.ToArray();
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Deserializes a Serializable object using BinaryFormatter.
    /// </summary>
    /// <param name="src">Serialized object to deserialize.</param>
    /// <returns>Deserialized object.</returns>
    public static object Deserialize(byte[] src)
    {
        try
        {
            // MemoryStream over the array already starts at position 0. A null array throws inside
            // the try block and so returns null.
            MemoryStream ms = new MemoryStream(src);
            BinaryFormatter bf = new BinaryFormatter();
            ms.Position = 0;
            return bf.Deserialize(ms);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Serializes a Object type using Marshall.
    /// </summary>
    /// <param name="src">Object type to serialize.</param>
    /// <returns>Byte array of serialized object.</returns>
    public static byte[] SerializeStruct(object src)
    {
        // SizeOf needs a type with a marshalable layout. A generic or non-structure object throws,
        // and there is no try block here.
        int SizeOfObject = Marshal.SizeOf(src);
        IntPtr intPtr = Marshal.AllocHGlobal(SizeOfObject);
        Marshal.StructureToPtr(src, intPtr, false);
        byte[] dest = new byte[SizeOfObject];
        Marshal.Copy(intPtr, dest, 0, SizeOfObject);
        // Freeing happens only on the success path, so an exception from StructureToPtr or Copy
        // leaks the unmanaged block.
        Marshal.FreeHGlobal(intPtr);
        return dest;
    }

    /// <summary>
    /// Deserialize a Object type serialized using SerializeStruct().
    /// </summary>
    /// <param name="src">Serialized object to deserialize.</param>
    /// <param name="objType">Object type to cast.</param>
    /// <returns>Deserialized object, or null if the data is too short.</returns>
    public static object DeserializeStruct(byte[] src, Type objType)
    {
        int size = Marshal.SizeOf(objType);
        // Longer input is accepted, and only the first size bytes are read.
        if (size > src.Length)
            return null;
        IntPtr intPtr = Marshal.AllocHGlobal(size);
        Marshal.Copy(src, 0, intPtr, size);
        object dest = Marshal.PtrToStructure(intPtr, objType);
        Marshal.FreeHGlobal(intPtr);
        return dest;
    }
}
