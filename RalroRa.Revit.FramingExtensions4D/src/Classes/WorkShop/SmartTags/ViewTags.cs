/*
 * Keeps a list of view tag instances as XML text in a parameter of a Revit view, reads that list
 * back, and deletes the tagged elements from the document. GetViewTags turns the parameter text
 * into a ViewTags object, Persist writes the current object back to the same parameter, and
 * DeleteTags removes each listed tag by its TagUID. Errors are caught and dropped: a failed read
 * gives an empty ViewTags and a failed write returns false.
 */
using Autodesk.Revit.DB;
using RalroRa.ElementUtils;
using RalroRa.Utilities.SerializationUtils;
using System.Collections.Generic;

namespace RalroRa.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    //_______________________________________________________________
    public class ViewTags
    {
        //_______________________________________________________________
        // Constructor
        public ViewTags() {}

        //_______________________________________________________________
        public List<ViewTagInstance> TagInstances
        {
            get { return _tagInstances; }
            set { _tagInstances = value; }
        }
        /// <summary>
        /// Starts empty, so a new instance, including the fallback from GetViewTags, holds no tags.
        /// </summary>
        private List<ViewTagInstance> _tagInstances = new List<ViewTagInstance>();

        //_______________________________________________________________
        public static ViewTags GetViewTags(
            View view, string parameterName = "AssemblyTags")
        {
            // Returned as is when the view is null, the parameter text is blank or whitespace, or
            // reading throws.
            ViewTags resultViewTags = new ViewTags();

            try
            {
                if (view != null)
                {
                    string strXml = ParameterUtilsAc.GetParameterValueString(
                        view, parameterName);

                    if (!string.IsNullOrWhiteSpace(strXml))
                    {
                        // The as cast yields null if the deserialized object is not a ViewTags.
                        resultViewTags = Serializer.DeserializeXml(
                            strXml, typeof(ViewTags), true) as ViewTags;
                    }
                }
            }
            catch { }

            return resultViewTags;
        }

        //_______________________________________________________________
        public bool Persist(
             View view, string parameterName = "AssemblyTags")
        {
            try
            {
                if (view != null)
                {
                    // Replaces the parameter's whole content with this object's XML; the result
                    // tells whether the write succeeded.
                    return ParameterUtilsAc.SetParameterValue(
                        view, parameterName, Serializer.SerializeXml(this));
                }
            }
            catch { }

            return false;
        }

        //_______________________________________________________________
        public void DeleteTags(Document document)
        {
            try
            {
                // Null entries are skipped, but an exception stops the loop, so later tags stay
                // undeleted.
                foreach (ViewTagInstance viewTagInstance in TagInstances)
                {
                    if (viewTagInstance != null)
                    {
                        DocumentUtils.DeleteElement(
                            document, viewTagInstance.TagUID);
                    }
                }
            }
            catch { }
        }
    }
}
