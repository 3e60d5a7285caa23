namespace Telbezo.Palplus.PalPlusApi
{
   /// <summary>
   /// Host-side access to the emulated wheel or knob and to the USB disk. The wheel members only
   /// have an effect while the wheel is enabled.
   /// </summary>
   public interface IHardwareAccessService
   {      
      /// <summary>
      /// Enables the emulated wheel/knob
      /// </summary>
      void EnableWheel();
      
      /// <summary>
      /// Disables the emulated wheel/knob
      /// </summary>
      void DisableWheel();

      /// <summary>
      /// The button values are in the following order:
      ///   0bit 0= released 1=pressed button left
      ///   1bit 0= released 1=pressed button forward
      ///   2bit 0= released 1=pressed button right
      /// </summary>
      WheelData WaitForKnobReading(int returnOnTimeAbsolute);

      /// <summary>
      /// Gets the file system path of the attached USB disk.
      /// </summary>
      string UsbDiskPath { get; }
   }
}
