/*
 * Covers binary round trips of [Serializable] classes, a null result for a type lacking that
 * attribute, and raw byte copies of structs.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public class ObjectSerializerTests
{
    [Serializable]
    public class Saved
    {
        public string Name;
    }

    public class NotSerializable
    {
    }

    /// <summary>
    /// Sequential layout fixes the field order, so the struct's bytes map back onto the same fields
    /// when read again.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Point3
    {
        public int X;
        public short Y;
        public double Z;
    }

    [Fact]
    public void SerializableObjectRoundTrips()
    {
        var copy = (Saved)ObjectSerializer.Deserialize(ObjectSerializer.Serialize(new Saved { Name = "abc" }));

        Assert.Equal("abc", copy.Name);
    }

    [Fact]
    public void TypeWithoutSerializableGivesNull()
    {
        Assert.Null(ObjectSerializer.Serialize(new NotSerializable()));
    }

    [Fact]
    public void StructRoundTripsAndShortDataGivesNull()
    {
        byte[] data = ObjectSerializer.SerializeStruct(new Point3 { X = 7, Y = -2, Z = 1.5 });

        Assert.Equal(new Point3 { X = 7, Y = -2, Z = 1.5 }, ObjectSerializer.DeserializeStruct(data, typeof(Point3)));
        // A buffer one byte shorter than the struct must give null instead of a partly filled
        // struct.
        Assert.Null(ObjectSerializer.DeserializeStruct(new byte[data.Length - 1], typeof(Point3)));
    }
}
