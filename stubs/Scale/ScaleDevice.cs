// Stand-in for the store's weighing scale (a device that cannot be had here).
// It reads the weight in kg from a text file named by the ScaleFile setting, so a tester
// can change the weight while the weighing window is open; ScaleCapacity is the scale's capacity.
using System;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace Scale
{
    public static class ScaleDevice
    {
        /// <summary>
        /// 秤的最大称重(kg)
        /// </summary>
        public static decimal Capacity
        {
            get
            {
                string value = ConfigurationManager.AppSettings["ScaleCapacity"];
                return string.IsNullOrEmpty(value) ? 15m : decimal.Parse(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 读取当前重量(kg)，秤上无文件时为0
        /// </summary>
        public static decimal ReadWeight()
        {
            string path = ConfigurationManager.AppSettings["ScaleFile"] ?? "scale.txt";
            if (!Path.IsPathRooted(path))
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }
            if (!File.Exists(path))
            {
                return 0m;
            }
            string text = File.ReadAllText(path).Trim();
            return text.Length == 0 ? 0m : decimal.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
