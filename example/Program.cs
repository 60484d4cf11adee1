/*
 * Joins the command-line arguments into one line of text and runs it through each helper in turn:
 * word splitting, key-based scrambling and restoring, a serialization round trip of the word
 * array, a shuffled reordering, a Windows version check, and finally a gradient painted into a PNG
 * in the temp folder. The resolver is registered first, before any helper is called.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Calls each helper of Security.dll once on a line of text given as arguments.
/// </summary>
internal static class Program
{
    static void Main(string[] args)
    {
        string text = string.Join(" ", args);
        EmbeddedResourceResolver.RegisterResolver();

        string[] words = WordSplitter.Split(text, false).ToArray();
        Console.WriteLine("Words: " + string.Join(", ", words));

        byte[] key = Encoding.UTF8.GetBytes("key");
        // AddKey cycles the three key bytes over the text bytes, and SubtractKey with the same key
        // gives the original bytes back, so the restored line matches the input.
        byte[] bytes = ByteArithmetic.AddKey(Encoding.UTF8.GetBytes(text), key);
        Console.WriteLine("Scrambled: " + BitConverter.ToString(bytes));
        Console.WriteLine("Restored: " + Encoding.UTF8.GetString(ByteArithmetic.SubtractKey(bytes, key)));

        words = (string[])ObjectSerializer.Deserialize(ObjectSerializer.Serialize(words));
        Console.WriteLine("Deserialized: " + string.Join(", ", words));
        // ShuffledRange yields each index from 0 to Length-1 once, so the words are only reordered
        // and none are dropped.
        Console.WriteLine("Shuffled: " + string.Join(" ", RandomIndexGenerator.ShuffledRange(words.Length).Select(i => words[i])));
        Console.WriteLine("Windows version: " + WindowsVersionDetector.GetVersion());

        string png = Path.Combine(Path.GetTempPath(), "gradient.png");
        using (Bitmap bitmap = new Bitmap(200, 100))
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The PaintEventArgs wraps the bitmap's Graphics, so the painter draws into the
                // 200x100 image and not onto a control.
                GradientPainter.FillGradientRectangle(0, 0, 200, 100, Color.Navy, Color.Gold, 45f, new PaintEventArgs(g, new Rectangle(0, 0, 200, 100)));
            }
            bitmap.Save(png, ImageFormat.Png);
        }
        Console.WriteLine("Gradient: " + png);
    }
}
