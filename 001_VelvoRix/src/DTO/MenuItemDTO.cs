/*
 * Describes one menu entry: name, type, path, side position, integer row and a mobile icon
 * customization string.
 */
namespace VelvoRix.DTO
{
    public class MenuItemDTO
    {
        public string MenuName { get; set; }
        public string MenuType { get; set; }
        public string Path { get; set; }
        public string SidePosition { get; set; }
        public int Row { get; set; }
        public string IconCustomizationOnMobile { get; set; }
    }
}
