/*
 * Starts the application with MainForm and declares a native call to the IP helper library that
 * reads network adapter information.
 */
using System;
using System.Runtime.InteropServices;

namespace Rfid
{
  static class Program
  {
    [DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", SetLastError = true)]
    public static extern int GetAdaptersInfo(byte[] info, ref UInt32 size);

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [MTAThread]
    static void Main()
    {
      System.Windows.Forms.Application.Run(new MainForm());
    }

    static public bool GetMacAddress()
    {
      bool result = false;
      UInt32 size = 0;
      // The first call, made with a null buffer, writes the required byte count into size; the
      // second fills the buffer, and a return of 0 means success.
      GetAdaptersInfo(null, ref size);
      Byte[] info = new Byte[size];
      int error = GetAdaptersInfo(info, ref size);
      if (error == 0)
      {
        String descr = "";
        Int32 nlen = System.BitConverter.ToInt32(info, 400);
        descr = BitConverter.ToString(info, 404, nlen);
        descr = descr.Replace("-", ":");
      }
      return result;
    }
  }
}
