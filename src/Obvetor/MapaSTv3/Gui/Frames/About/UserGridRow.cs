namespace Obvetor.MapaSTv3.Gui.Frames.About
{
    /// <summary>
    /// One row of the user list on the information screen: the user, the address it works from
    /// and its application.
    /// </summary>
    public class UserGridRow
    {
        public UserGridRow() { }

        public UserGridRow(string name, string ipAddress, string application)
        {
            Name = name;
            IPAddress = ipAddress;
            Application = application;
        }

        public string Name { get; set; }

        public string IPAddress { get; set; }

        public string Application { get; set; }

        public string ApplicationVersion { get; set; }
    }
}
