/*
 * Seven string properties with no parsing or validation; any value not supplied stays null.
 */
namespace DRANOREL.Entity
{
    public class DeviceEnt
    {
        public string CORDOVA_VER { get; set; }
        public string MANUFACTURER { get; set; }
        public string MODEL { get; set; }
        public string PLATFORM { get; set; }
        public string SERIAL { get; set; }
        public string UUID { get; set; }
        public string VERSION { get; set; }
    }
}
