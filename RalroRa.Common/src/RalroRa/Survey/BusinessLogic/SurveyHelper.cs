// Plain stand-in for the suite's user survey, whose survey service cannot be had here: there is nothing to ask, so
// starting it does nothing.
namespace RalroRa.Survey.BusinessLogic
{
    public static class SurveyHelper
    {
        public static void InitializeSurvey()
        {
        }
    }
}
