/*
 * Defines a tree-view tab that hands its weak add/remove actions and can-add/can-remove checks to
 * MouseMoveChangeImageTabBase, then sets its TAG and an inner-image pack URI.
 */
using RalroRa.CommonControls.UI.TreeConfiguration.Classes;
using RalroRa.Revit.FramingExtensions4D.Classes.Utils;
using RalroRa.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Runtime.InteropServices;

namespace RalroRa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Win32 GDI import that frees a GDI object handle, such as a bitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            // Passes the image name through LocalizedFileNameProvider first, then appends the
            // result to the assembly's Tabs resource folder URI.
            TabInnerImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
