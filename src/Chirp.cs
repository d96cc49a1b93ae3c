 using System;
 using System.Linq;

 namespace ChirpSDK
 {
     /// <summary>
     /// Chirp API for C#
     /// </summary>
     unsafe static public class Chirp
        {
          /// <summary>
          /// message id shoud listen, musb be add to your App Window prodedure: case message.msg:
          /// </summary>
          public const int WM_CHIRP_SENDSUCCESS = 0x8001;
          /// <summary>
          /// message id shoud listen, musb be add to your App Window prodedure: case message.msg:
          /// </summary>
          public const int WM_CHIRP_RECVSUCCESS = 0x8002;

          [System.Runtime.InteropServices.DllImport("ChirpSDK.dll")]
          static public extern void Start(IntPtr listener);

          [System.Runtime.InteropServices.DllImport("ChirpSDK.dll")]
          static public extern void Stop();

          /// <summary>
          /// Default marshalling passes dataId as an ANSI string.
          /// </summary>
          [System.Runtime.InteropServices.DllImport("ChirpSDK.dll")]
          static public extern void Send(string dataId);

          [System.Runtime.InteropServices.DllImport("ChirpSDK.dll")]
          static public extern IntPtr GetWaweData();

          /// <summary>
          /// get the dataId from reveiced data, for method: case Chirp.WM_CHIRP_RECVSUCCESS:
          /// </summary>
          /// <param name="m">message object, get from windows prodedure</param>
          /// <returns>string id</returns>
          static public string GetDataId(ref System.Windows.Forms.Message m)
          {
              // WParam is read as a pointer to a null-terminated ANSI string, so only pass
              // messages of type WM_CHIRP_RECVSUCCESS.
              return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(m.WParam);
          }

          /// <summary>
          /// Copies the native samples into a managed array, and returns null when the library
          /// gives no buffer.
          /// </summary>
          static public short[] GetWaweData_CS()
          {
              IntPtr pWave = GetWaweData();

              short[] waveData = null;
              if (pWave != IntPtr.Zero)
              {
                  short* pdata = (short*)pWave;
                  // Exactly 256 samples are read, so the native buffer must hold at least 256
                  // shorts.
                  waveData = new short[256];
                  for (int i = 0; i < 256; i++)
                  {
                      waveData[i] = pdata[i];
                  }
              }

              return waveData;
          }

      }
 }
