/*
 * Classifies trusses by family name. GetAllTrussFromSelection keeps selected elements that are
 * Truss instances whose type's family falls into a non-empty group. GetTypeGroup tests the family
 * name against CoreConst names as prefixes in a fixed order, takes the first match and falls back
 * to the two rafter names; an unmatched name yields an empty string.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RalroRa.ElementUtils;
using Autodesk.Revit.UI;

namespace RalroRa.CncMetalExporter.TrussUtils
{
    public static class TrussSelectionUtils
    {
	    public static List<Truss> GetAllTrussFromSelection(UIDocument uiDoc)
	    {
		    var list = new List<Truss>();

		    foreach (var selectedElement in uiDoc.GetElementsFromSelection())
		    {
			    var oTruss = selectedElement as Truss;
			    if (oTruss == null)
				    continue;

			    // Trusses from unrecognized families are dropped here.
			    if (string.IsNullOrEmpty(GetTrussTypeGroup(oTruss.TrussType)))
				    continue;

			    list.Add(oTruss);
		    }

		    return list;
	    }

	    public static string GetTrussTypeGroup(FamilySymbol oTrussType)
	    {
		    return GetTypeGroup(oTrussType.Family.Name);
	    }

	    public static string GetTypeGroup(string trussFamilyName)
        {
            var res = "";
            // Order matters because matching is by prefix: a jack F_Truss family starts with the
            // plain jack name, so the Jack test excludes it, letting it reach F_Jack further down.
            if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_Common))
                res = "Common";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_Scissors))
                res = "Scissors";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_SpecialMultitype))
                res = "SpecialMultitype";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_HipEnd))
                res = "HipEnd";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_Jack) && !CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_F_Jack))
                res = "Jack";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_MonoPitch))
                res = "MonoPitch";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_Valley))
                res = "Valley";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_HipGirder))
                res = "HipGirder";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_Gable))
                res = "Gable";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_HipFrame))
                res = "HipFrame";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_F_Common))
                res = "F_Common";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_F_Jack))
                res = "F_Jack";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_F_Gable))
                res = "F_Gable";

            // Rafter names are tried only when no truss name matched.
            if (string.IsNullOrWhiteSpace(res))
                return GetTypeGroup4Rafters(trussFamilyName);
            
            return res;
        }

        public static string GetTypeGroup4Rafters(string trussFamilyName)
        {
            var res = "";
            if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_Jack_Rafter))
                res = "JackRafter";
            else if (CompareByLeft(trussFamilyName, CoreConst.FAMILY_TRUSSB_HipGirder_Rafter))
                res = "HipGirderRafter";

            return res;
        }

        /// <summary>
        /// Case-sensitive ordinal prefix test; null on either side gives false, and an empty
        /// leftPart matches any non-null text. For text M_Truss_Jack F_Truss and leftPart
        /// M_Truss_Jack, the first 12 characters are equal, so it returns true.
        /// </summary>
        public static bool CompareByLeft(string text, string leftPart)
        {
            if (text == null || leftPart == null)
                return false;

            if (text.Length < leftPart.Length)
                return false;

            return text.Substring(0, leftPart.Length) == (leftPart);
        }
	}
}
