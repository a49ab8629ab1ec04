// Stand-in for the Android.OS battery members the head's alarm receiver calls: the battery level
// read from the machine's power supply, if it has one.
using System.IO;
using System.Linq;

namespace Android.OS
{
    public enum BatteryProperty { ChargeCounter = 1, CurrentNow = 2, CurrentAverage = 3, Capacity = 4, EnergyCounter = 5 }

    public partial class BatteryManager
    {
        // Android answers Integer.MIN_VALUE for a property the device does not support.
        public int GetIntProperty(int id)
        {
            if (id == (int)BatteryProperty.Capacity && Directory.Exists("/sys/class/power_supply"))
            {
                var capacity = Directory.GetDirectories("/sys/class/power_supply").Select(d => Path.Combine(d, "capacity")).FirstOrDefault(File.Exists);
                if (capacity != null && int.TryParse(File.ReadAllText(capacity).Trim(), out int percent))
                {
                    return percent;
                }
            }
            return int.MinValue;
        }
    }
}
