// Stand-in for OpenNETCF's Led class (OpenNETCF.WindowsCE.Notification), which drives a pocket
// device's LEDs and vibration motor. No such device is here: each change is written to standard
// output instead, so that vibration can be seen.
using System;

namespace OpenNETCF.WindowsCE.Notification
{
    public class Led
    {
        public enum LedState
        {
            Off,
            On,
        }

        public void SetLedStatus(int led, LedState newState)
        {
            Console.WriteLine("Led {0}: {1}", led, newState);
        }
    }
}
