// Stand-in for the Revit API (not the real Autodesk assembly): categories of the in-memory document. The
// numbers of BuiltInCategory are this stand-in's own.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Walls = -2000100,
        OST_Floors = -2000101,
        OST_Roofs = -2000102,
        OST_StructuralFraming = -2000103,
        OST_StructuralTruss = -2000104,
        OST_Parts = -2000105,
        OST_Dimensions = -2000106,
        OST_GenericModel = -2000107,
        OST_ProjectInformation = -2000108,
        OST_Views = -2000109,
        OST_AreaRein = -2000110,
        OST_Areas = -2000111,
        OST_Assemblies = -2000112,
        OST_AudioVisualDevices = -2000113,
        OST_CableTray = -2000114,
        OST_CableTrayFitting = -2000115,
        OST_Casework = -2000116,
        OST_Ceilings = -2000117,
        OST_Columns = -2000118,
        OST_CommunicationDevices = -2000119,
        OST_Conduit = -2000120,
        OST_ConduitFitting = -2000121,
        OST_Coupler = -2000122,
        OST_CurtaSystem = -2000123,
        OST_CurtainWallMullions = -2000124,
        OST_CurtainWallPanels = -2000125,
        OST_DataDevices = -2000126,
        OST_DetailComponents = -2000127,
        OST_Doors = -2000128,
        OST_DuctAccessory = -2000129,
        OST_DuctCurves = -2000130,
        OST_DuctFitting = -2000131,
        OST_DuctInsulations = -2000132,
        OST_DuctLinings = -2000133,
        OST_DuctSystem = -2000134,
        OST_DuctTerminal = -2000135,
        OST_ElectricalCircuit = -2000136,
        OST_ElectricalEquipment = -2000137,
        OST_ElectricalFixtures = -2000138,
        OST_Entourage = -2000139,
        OST_FabricAreas = -2000140,
        OST_FabricReinforcement = -2000141,
        OST_FabricationContainment = -2000142,
        OST_FabricationDuctwork = -2000143,
        OST_FabricationHangers = -2000144,
        OST_FabricationPipework = -2000145,
        OST_FireAlarmDevices = -2000146,
        OST_FireProtection = -2000147,
        OST_FlexDuctCurves = -2000148,
        OST_FlexPipeCurves = -2000149,
        OST_FoodServiceEquipment = -2000150,
        OST_Furniture = -2000151,
        OST_FurnitureSystems = -2000152,
        OST_HVAC_Zones = -2000153,
        OST_Hardscape = -2000154,
        OST_LightingDevices = -2000155,
        OST_LightingFixtures = -2000156,
        OST_MEPSpaces = -2000157,
        OST_Mass = -2000158,
        OST_MechanicalEquipment = -2000159,
        OST_MedicalEquipment = -2000160,
        OST_NurseCallDevices = -2000161,
        OST_Parking = -2000162,
        OST_PathRein = -2000163,
        OST_PipeAccessory = -2000164,
        OST_PipeCurves = -2000165,
        OST_PipeFitting = -2000166,
        OST_PipeInsulations = -2000167,
        OST_PipingSystem = -2000168,
        OST_PlaceHolderDucts = -2000169,
        OST_PlaceHolderPipes = -2000170,
        OST_Planting = -2000171,
        OST_PlumbingFixtures = -2000172,
        OST_Ramps = -2000173,
        OST_Rebar = -2000174,
        OST_Roads = -2000175,
        OST_Rooms = -2000176,
        OST_SecurityDevices = -2000177,
        OST_ShaftOpening = -2000178,
        OST_Sheets = -2000179,
        OST_Signage = -2000180,
        OST_Site = -2000181,
        OST_SpecialityEquipment = -2000182,
        OST_Sprinklers = -2000183,
        OST_Stairs = -2000184,
        OST_StairsRailing = -2000185,
        OST_StructConnections = -2000186,
        OST_StructuralColumns = -2000187,
        OST_StructuralFoundation = -2000188,
        OST_StructuralFramingSystem = -2000189,
        OST_StructuralStiffener = -2000190,
        OST_TelephoneDevices = -2000191,
        OST_TemporaryStructure = -2000192,
        OST_Topography = -2000193,
        OST_VerticalCirculation = -2000194,
        OST_Windows = -2000195,
        OST_Wire = -2000196
    }

    public class Category
    {
        internal Category(BuiltInCategory builtInCategory)
        {
            BuiltInCategory = builtInCategory;
            Id = new ElementId(builtInCategory);
            Name = builtInCategory.ToString().Replace("OST_", "");
        }

        public ElementId Id { get; }

        public string Name { get; }

        public BuiltInCategory BuiltInCategory { get; }

        public static Category GetCategory(Document document, BuiltInCategory categoryId) => document.GetCategory(categoryId);
    }
}
