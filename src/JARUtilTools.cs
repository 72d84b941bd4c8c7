using UnityEngine;

/// <summary>
/// Device figures for the battle window's debug label: memory in KB and the top CPU clock in MHz.
/// </summary>
public class JARUtilTools : MonoBehaviour
{
    public long getTotalMemoryKB()
    {
        return System.GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / 1024;
    }

    public long getAvailableMemoryKB()
    {
        return getTotalMemoryKB() - System.GC.GetTotalMemory(false) / 1024;
    }

    public int getCPUMaxFreqM()
    {
        string path = "/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq";
        int khz;
        return System.IO.File.Exists(path) && int.TryParse(System.IO.File.ReadAllText(path).Trim(), out khz) ? khz / 1000 : 0;
    }
}
