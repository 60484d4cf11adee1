using System;
using System.Security.Cryptography;

internal sealed class ByteArithmetic
{
    /// <summary>
    /// Adds the key bytes, repeated as needed, to each byte of the input.
    /// </summary>
    /// <param name="input">Bytes to transform; changed in place.</param>
    /// <param name="key">Key bytes to add.</param>
    /// <returns>The transformed input array.</returns>
    public static byte[] AddKey(byte[] input, byte[] key)
    {
        int inputLenght = input.Length;
        int keyLenght = key.Length;
        int keyCount = 0;

        // The key index wraps back to zero after its last byte. For example, with a 2-byte key,
        // input bytes 0, 2, 4 use key[0] and bytes 1, 3 use key[1]. An empty key throws on the
        // first byte.
        for (int i = 0; i < inputLenght; i++)
        {
            // Byte addition wraps modulo 256, so 250 + 10 gives 4. SubtractKey with the same key
            // restores the original.
            input[i] += key[keyCount++];
            if (keyCount == keyLenght)
            {
                keyCount = 0;
            }
        }
        return input;
    }

    /// <summary>
    /// Subtracts the key bytes, repeated as needed, from each byte of the input.
    /// </summary>
    /// <param name="input">Bytes to transform; changed in place.</param>
    /// <param name="key">Key bytes to subtract.</param>
    /// <returns>The transformed input array.</returns>
    public static byte[] SubtractKey(byte[] input, byte[] key)
    {
        int inputLenght = input.Length;
        int keyLenght = key.Length;
        int keyCount = 0;

        for (int i = 0; i < inputLenght; i++)
        {
            // Byte subtraction wraps, so 4 - 10 gives 250. This undoes AddKey when the same key
            // and start position are used.
            input[i] -= key[keyCount++];
            if (keyCount == keyLenght)
            {
                keyCount = 0;
            }
        }
        return input;
    }

    /// <summary>
    /// Complement of each byte in array.
    /// </summary>
    /// <param name="input">Bytes to transform; changed in place.</param>
    /// <returns>The transformed input array.</returns>
    public static byte[] Complement(byte[] input)
    {
        int inputLenght = input.Length;
        for (int i = 0; i < inputLenght; i++)
        {
            // Applying this twice returns the original bytes. For example, 0x0F becomes 0xF0.
            input[i] = (Byte)~input[i];
        }
        return input;
    }
}
