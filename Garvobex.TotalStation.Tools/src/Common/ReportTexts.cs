/*
 * Builds the report footer from the application's name and version, in the form "Name vVersion".
 */
namespace Garvobex.TotalStation.Tools.Common
{
    public class ReportTexts
    {
        public static string FooterText
        {
            get
            {
                return ApplicationTypeSingleton.Instance.Name
                  + " v" + ApplicationTypeSingleton.Instance.Version;
            }
        }
    }
}
