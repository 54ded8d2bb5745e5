/*
 * Returns the product names of the wave-in capture devices known to NAudio.
 */
using System.Collections.Generic;
using NAudio;
using NAudio.Wave;

namespace EvreDor
{
   public class SouderHelper
    {
       public static List<string> GetMicName()
       {
           int waveInDevices = WaveIn.DeviceCount;
           List<string> deviceName = new List<string>();
           // The list position equals the WaveIn device number, so an index into it can select a
           // device.
           for (int waveInDevice = 0; waveInDevice < waveInDevices; ++waveInDevice)
           {
               WaveInCapabilities deviceInfo = WaveIn.GetCapabilities(waveInDevice);
               deviceName.Add(deviceInfo.ProductName);          
           } 
           return deviceName;
       }
    }
}
