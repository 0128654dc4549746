using System.Linq;

namespace RalroRa.Tests
{
    /// <summary>
    /// Element XML of framed hosts and their members, as the frame data convention stores them.
    /// </summary>
    internal static class FrameModels
    {
        public static string Host(int id, string elementClass, string category, string extra, params (string Id, string ConfigType, int[] Members)[] frames)
        {
            var framesXml = string.Concat(frames.Select(f =>
                $"<TotalFrame><Id>{f.Id}</Id><DefaultFrameInfo><DefaultCommonFramingSettings><ConfigType>{f.ConfigType}</ConfigType>" +
                "</DefaultCommonFramingSettings></DefaultFrameInfo><MemberUniqueIds>" +
                string.Concat(f.Members.Select(m => $"<string>uid-{m}</string>")) + "</MemberUniqueIds></TotalFrame>"));
            return $"<Element Id=\"{id}\" UniqueId=\"uid-{id}\" Class=\"{elementClass}\" Category=\"{category}\" {extra}>" +
                   $"<Parameter Name=\"FM Frames\"><ArrayOfTotalFrame>{framesXml}</ArrayOfTotalFrame></Parameter></Element>";
        }

        public static string Member(int id, int hostId, string frameId, string studType, double[] line, bool buildInPlace = false, string extra = "")
        {
            return $"<Element Id=\"{id}\" UniqueId=\"uid-{id}\" Class=\"FamilyInstance\" Category=\"OST_StructuralFraming\" Family=\"M_Stud\" Type=\"C89\" {extra}>" +
                   $"<Line X0=\"{line[0]}\" Y0=\"{line[1]}\" Z0=\"{line[2]}\" X1=\"{line[3]}\" Y1=\"{line[4]}\" Z1=\"{line[5]}\" />" +
                   $"<Parameter Name=\"FM StudInfo\"><StudInfo><HostUniqueId>uid-{hostId}</HostUniqueId><FrameId>{frameId}</FrameId>" +
                   $"<StudType>{studType}</StudType><BuildInPlace>{(buildInPlace ? "true" : "false")}</BuildInPlace></StudInfo></Parameter></Element>";
        }
    }
}
