/*
 * Maps each truss family kind to its family name for the current unit system: every property reads
 * GuiUnits.UnitSystem on each call and returns an M_ prefixed name for metric, an I_ prefixed name
 * for imperial and an empty string otherwise. Core sets the unit system from the active document
 * before the command runs, so a value read earlier can differ. TrussSelectionUtils compares these
 * names as prefixes of family names.
 */
using Autodesk.Revit.DB;

namespace RalroRa.CncMetalExporter.TrussUtils
{
    public static class CoreConst
    {
	    #region truss family name
	    /// <summary>
	    /// If the unit system is neither metric nor imperial every name here is empty, and
	    /// CompareByLeft then matches any non-null family name, so every family would classify as
	    /// Common.
	    /// </summary>
	    public static string FAMILY_TRUSSB_Common {
		    get
		    {
			    switch(GuiUnits.UnitSystem)
			    {
				    case DisplayUnit.METRIC:
					    return "M_Truss_Common Truss";
				    case DisplayUnit.IMPERIAL:
					    return "I_Truss_Common Truss";
				    default:
					    return "";
			    }
		    }
        }
		public static string FAMILY_TRUSSB_Scissors
		{
			get
			{
				switch (GuiUnits.UnitSystem)
				{
					case DisplayUnit.METRIC:
						return "M_Truss_Scissors Truss";
					case DisplayUnit.IMPERIAL:
						return "I_Truss_Scissors Truss";
					default:
						return "";
				}
			}
		}
        public static string FAMILY_TRUSSB_SpecialMultitype
        {
	        get
	        {
		        switch (GuiUnits.UnitSystem)
		        {
			        case DisplayUnit.METRIC:
				        return "M_Truss_Special Multitype Truss";
			        case DisplayUnit.IMPERIAL:
				        return "I_Truss_Special Multitype Truss";
			        default:
				        return "";
		        }
	        }
        }
        public static string FAMILY_TRUSSB_HipEnd
        {
	        get
	        {
		        switch (GuiUnits.UnitSystem)
		        {
			        case DisplayUnit.METRIC:
				        return "M_Truss_Hip End Truss";
			        case DisplayUnit.IMPERIAL:
				        return "I_Truss_Hip End Truss";
			        default:
				        return "";
		        }
	        }
        }
		/// <summary>
		/// This name is also a prefix of the jack F_Truss name, so GetTypeGroup has to exclude that
		/// family explicitly before returning Jack.
		/// </summary>
		public static string FAMILY_TRUSSB_Jack
		{
			get
			{
				switch (GuiUnits.UnitSystem)
				{
					case DisplayUnit.METRIC:
						return "M_Truss_Jack";
					case DisplayUnit.IMPERIAL:
						return "I_Truss_Jack";
					default:
						return "";
				}
			}
		}
		/// <summary>
		/// Rafter names are matched only after every truss name fails, in GetTypeGroup4Rafters.
		/// </summary>
		public static string FAMILY_TRUSSB_Jack_Rafter
		{
			get
			{
				switch (GuiUnits.UnitSystem)
				{
					case DisplayUnit.METRIC:
						return "M_Truss_Rafter";
					case DisplayUnit.IMPERIAL:
						return "I_Truss_Rafter";
					default:
						return "";
				}
			}
		}
        public static string FAMILY_TRUSSB_Valley
        {
	        get
	        {
		        switch (GuiUnits.UnitSystem)
		        {
			        case DisplayUnit.METRIC:
				        return "M_Truss_Valley Truss";
			        case DisplayUnit.IMPERIAL:
				        return "I_Truss_Valley Truss";
			        default:
				        return "";
		        }
	        }
        }
        /// <summary>
        /// The hip rafter name below is separate and is reached only through the rafter lookup.
        /// </summary>
        public static string FAMILY_TRUSSB_HipGirder
        {
	        get
	        {
		        switch (GuiUnits.UnitSystem)
		        {
			        case DisplayUnit.METRIC:
				        return "M_Truss_Corner Girder";
			        case DisplayUnit.IMPERIAL:
				        return "I_Truss_Corner Girder";
			        default:
				        return "";
		        }
	        }
        }
		public static string FAMILY_TRUSSB_HipGirder_Rafter
		{
			get
			{
				switch (GuiUnits.UnitSystem)
				{
					case DisplayUnit.METRIC:
						return "M_Truss_Hip Rafter";
					case DisplayUnit.IMPERIAL:
						return "I_Truss_Hip Rafter";
					default:
						return "";
				}
			}
		}
        public static string FAMILY_TRUSSB_MonoPitch
        {
	        get
	        {
		        switch (GuiUnits.UnitSystem)
		        {
			        case DisplayUnit.METRIC:
				        return "M_Truss_Mono Pitch Truss";
			        case DisplayUnit.IMPERIAL:
				        return "I_Truss_Mono Pitch Truss";
			        default:
				        return "";
		        }
	        }
        }
        public static string FAMILY_TRUSSB_HipFrame
        {
	        get
	        {
		        switch (GuiUnits.UnitSystem)
		        {
			        case DisplayUnit.METRIC:
				        return "M_Truss_Hip Frame";
			        case DisplayUnit.IMPERIAL:
				        return "I_Truss_Hip Frame";
			        default:
				        return "";
		        }
	        }
        }
        public static string FAMILY_TRUSSB_Gable
        {
	        get
	        {
		        switch (GuiUnits.UnitSystem)
		        {
			        case DisplayUnit.METRIC:
				        return "M_Truss_Gable Truss";
			        case DisplayUnit.IMPERIAL:
				        return "I_Truss_Gable Truss";
			        default:
				        return "";
		        }
	        }
        }

        /// <summary>
        /// F_Truss names share the plain names only up to the kind: M_Truss_Common F_Truss differs
        /// from M_Truss_Common Truss at the F, so it does not match Common and classifies as
        /// F_Common.
        /// </summary>
        public static string FAMILY_TRUSSB_F_Common
        {
	        get
	        {
		        switch (GuiUnits.UnitSystem)
		        {
			        case DisplayUnit.METRIC:
				        return "M_Truss_Common F_Truss";
			        case DisplayUnit.IMPERIAL:
				        return "I_Truss_Common F_Truss";
			        default:
				        return "";
		        }
	        }
        }
        public static string FAMILY_TRUSSB_F_Jack
        {
	        get
	        {
		        switch (GuiUnits.UnitSystem)
		        {
			        case DisplayUnit.METRIC:
				        return "M_Truss_Jack F_Truss";
			        case DisplayUnit.IMPERIAL:
				        return "I_Truss_Jack F_Truss";
			        default:
				        return "";
		        }
	        }
        }
        public static string FAMILY_TRUSSB_F_Gable
        {
	        get
	        {
		        switch (GuiUnits.UnitSystem)
		        {
			        case DisplayUnit.METRIC:
				        return "M_Truss_Gable F_Truss";
			        case DisplayUnit.IMPERIAL:
				        return "I_Truss_Gable F_Truss";
			        default:
				        return "";
		        }
	        }
        }
		#endregion
    }
}
