namespace RalroRa.CncMetalExporter.Classes
{
    public class CNCSharedParametersCreator
    {
        public CNCSharedParametersCreator()
        {
        }
    }
}
