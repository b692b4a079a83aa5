using System.IO;

namespace MapEngine
{
    public partial class IconPointer
    {
        /// <summary>The icon file icon_name (with .png when it has no extension) in folder, else default_name there.</summary>
        public unsafe void SetIcon(string icon_name, string folder, string default_name)
        {
            string path = Path.Combine(folder, Path.HasExtension(icon_name) ? icon_name : icon_name + ".png");
            SetIcon(File.Exists(path) ? path : Path.Combine(folder, default_name));
        }

        /// <summary>Keeps the position of the icon it replaces.</summary>
        public unsafe void SetIcon(string icon_file)
        {
            MPoint position = Position;
            ReleaseScreenIconCentered();
            screen_icon = ScreenIconCentered.Create(icon_file);
            Position = position;
        }

        /// <summary>Invalid while no icon is set.</summary>
        public unsafe MPoint Position
        {
            get { return screen_icon == null ? MPoint.Invalid : new MPoint(screen_icon->x, screen_icon->y); }
            set
            {
                if (screen_icon == null)
                    return;
                screen_icon->x = value.x;
                screen_icon->y = value.y;
            }
        }
    }
}
