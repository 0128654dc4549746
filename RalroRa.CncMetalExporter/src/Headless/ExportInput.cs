/*
 * Holds the settings for a headless CNC export read from a JSON file. Parse deserializes the file
 * through the JsonConstructor and falls back to an all-default instance when the file is missing
 * or reading throws. CncCommand is the element type of the command list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using RalroRa.Utilities.Extensions;
using Newtonsoft.Json;

namespace RalroRa.CncMetalExporter.Headless
{
    class ExportInput
    {
        /// <summary>
        /// A flag absent from the JSON arrives in the constructor as false, and a missing number as
        /// 0.
        /// </summary>
        internal bool InverseWallLabels { get; private set; } = default;
        internal bool InverseFloorLabels { get; private set; } = default;
        internal bool InverseRoofLabels { get; private set; } = default;
        internal bool InverseWallCommands { get; private set; } = default;
        internal bool InverseFloorCommands { get; private set; } = default;
        internal bool InverseRoofCommands { get; private set; } = default;
        internal bool AnalyzeCutsForInverseConnections { get; private set; } = default;
        internal double PinnacleLabelDistance { get; private set; } = default;
        internal bool PinnacleRecalculateOrigin { get; private set; } = default;
        /// <summary>
        /// Stays null when the JSON has no commands, unlike ElementIds, which always starts as an
        /// empty list.
        /// </summary>
        internal List<CncCommand> CncCommands { get; private set; } = default;
        internal string DefaultSeparator { get; private set; } = default;
        internal string DefaultProfile { get; private set; } = default;

        internal List<ElementId> ElementIds { get; private set; } = new List<ElementId>();
        internal string ConfigurationName { get; private set; } = string.Empty;

        private ExportInput() { }

        /// <summary>
        /// Newtonsoft matches JSON property names to these parameters case-insensitively; any
        /// property left out is passed as the parameter type's default.
        /// </summary>
        [JsonConstructor]
        internal ExportInput
        (
            ICollection<long> ids,
            string configurationName,
            bool inverseWallLabels,
            bool inverseFloorLabels,
            bool inverseRoofLabels,
            bool inverseWallCommands,
            bool inverseFloorCommands,
            bool inverseRoofCommands,
            bool analyzeCutsForInverseConnections,
            double pinnacleLabelDistance,
            bool pinnacleRecalculateOrigin,
            List<CncCommand> cncCommands,
            string defaultSeparator,
            string defaultProfile
        )
        {
            // Each long id goes through ElementIdWrapper.Create; null ids leave the list empty.
            if (ids != null)
                ElementIds.AddRange(ids.Select(ElementIdWrapper.Create));

            // A null name keeps the empty-string default.
            if (configurationName != null)
                ConfigurationName = configurationName;

            if(cncCommands != null)
                CncCommands = cncCommands;

            InverseWallLabels = inverseWallLabels;
            InverseFloorLabels = inverseFloorLabels;
            InverseRoofLabels = inverseRoofLabels;
            InverseWallCommands = inverseWallCommands;
            InverseFloorCommands = inverseFloorCommands;
            InverseRoofCommands = inverseRoofCommands;
            AnalyzeCutsForInverseConnections = analyzeCutsForInverseConnections;
            PinnacleLabelDistance = pinnacleLabelDistance;
            PinnacleRecalculateOrigin = pinnacleRecalculateOrigin;
            DefaultSeparator = defaultSeparator;
            DefaultProfile = defaultProfile;
        }

        internal static ExportInput Parse(string jsonFilePath)
        {
            try
            {
                if (!File.Exists(jsonFilePath))
                    return new ExportInput();

                var fileInfo = new FileInfo(jsonFilePath);
                // Integer division: a 16000-byte file prints 15kb. The 16kb figure is only printed
                // here.
                Console.WriteLine($"Input file size: {fileInfo.Length / 1024}kb. Max 16kb.");

                // Empty text or a bare JSON null deserializes to null, which is returned as is.
                return JsonConvert.DeserializeObject<ExportInput>(File.ReadAllText(jsonFilePath));
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception happens when parsing the json file: " + e);
                // Any read or parse exception is logged and swallowed, so callers get a default
                // instance instead.
                return new ExportInput();
            }
        }
    }


    /// <summary>
    /// Public setters let Newtonsoft fill each entry of the cncCommands array.
    /// </summary>
    public class CncCommand
    {
        public string Command { get; set; }
        public string CommandCode { get; set; }
        public double DimensionFromStartEnd { get; set; }
        public double CommandTolerance { get; set; }
        public double CommandLength { get; set; }
    }
}
