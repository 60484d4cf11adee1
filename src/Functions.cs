/*
 * Builds a random ordering of 0 to n-1, and opens files, web addresses and folders through
 * Process.Start. Each launcher shows any exception's message in a dialog instead of passing it on.
 * The URL and folder overloads append their argument to a fixed prefix, and the file overload
 * passes its path unchanged. The parameterless overloads open a fixed target.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

internal sealed class RandomIndexGenerator {

  public static List< int > ShuffledRange(int numOfElements){
    List<int> shuffled = new List<int>();
    // Each step seeds a fresh Random from this one. For n = 3 the list starts as [0], then 1 goes
    // at index 0 or 1, giving say [0,1]. Then 2 goes at index 1, giving [0,2,1].
    Random rndseed = new Random();
    for (int idx = 0; idx < numOfElements; idx++) {
       // Inserting idx at a random position from 0 to idx builds a permutation of 0..n-1. At
       // idx 0, Next(1) returns 0. A count of zero or less gives an empty list.
       shuffled.Insert(new Random(rndseed.Next() - idx).Next(idx + 1), idx);
    }
    return shuffled;
  }

}

internal sealed class ProcessLauncher {

  /// <summary>
  /// The call returns normally even when starting fails, because the error only appears in a
  /// message box titled Error with an information icon.
  /// </summary>
  public static void LaunchFile(string path)
  {
      try {
          System.Diagnostics.Process.Start(path);
      } catch (Exception ex) {
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
  }

  public static void LaunchFile()
  {
      try {
          System.Diagnostics.Process.Start("<default file>");
      } catch (Exception ex) {
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
  }

  public static void LaunchUrl(string url)
  {
      try {
          System.Diagnostics.Process.Start("<url prefix>" + url);
      } catch (Exception ex) {
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
  }

  public static void LaunchUrl()
  {
      try {
          System.Diagnostics.Process.Start("<default url>");
      } catch (Exception ex) {
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
  }

  public static void LaunchFolder(string folder)
  {
      try {
          System.Diagnostics.Process.Start("<folder prefix>" + folder);
      } catch (Exception ex) {
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
  }

  public static void LaunchFolder()
  {
      try {
          System.Diagnostics.Process.Start("<default folder>");
      } catch (Exception ex) {
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
  }

}
